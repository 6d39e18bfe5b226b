/*
 * Holds what RunTest returns for one test: a message and its outcome code.
 */
namespace Config
{
    public class TestResult
    {
        public string Message;
        public ResultCode Code;
    }
}
