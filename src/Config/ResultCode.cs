/*
 * Outcome categories that a TestResult can report for one test run.
 */
namespace Config
{
    public enum ResultCode
    {
        Info,
        Failed,
        Success
    }
}
