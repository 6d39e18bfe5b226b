/*
 * Interface for a checker that lists its tests and runs any one by name, returning a TestResult.
 */
using System.Collections.Generic;

namespace Config
{
    public interface IChecker
    {
        List<TestInfo> GetTestsInfo();

        TestResult RunTest(string testName);
    }
}
