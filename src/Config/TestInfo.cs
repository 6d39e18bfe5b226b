/*
 * Describes one test by suite and name, with its share of total time.
 */
namespace Config
{
    public class TestInfo
    {
        public string Suite;
        public string Name;
        public int PercentOfTotalTime;
    }
}
