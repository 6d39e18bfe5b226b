// Stand-in for the Visual J# class library (vjslib): java.lang.Thread over System.Threading.Thread.
namespace java.lang
{
    public class Thread
    {
        private readonly global::System.Threading.Thread thread;

        public Thread()
        {
            thread = new global::System.Threading.Thread(runToEnd);
        }

        // As in Java, an exception that escapes run() ends this thread alone, with its trace on the error stream.
        private void runToEnd()
        {
            try
            {
                run();
            }
            catch (global::System.Exception e)
            {
                global::System.Console.Error.WriteLine("Exception in thread: " + e);
            }
        }

        public virtual void run() { }

        public void start() { thread.Start(); }

        public void setDaemon(bool on) { thread.IsBackground = on; }

        public void join(long millis)
        {
            if (millis == 0) thread.Join();
            else thread.Join(global::System.TimeSpan.FromMilliseconds(millis));
        }

        public static void sleep(long millis)
        {
            try
            {
                global::System.Threading.Thread.Sleep(global::System.TimeSpan.FromMilliseconds(millis));
            }
            catch (global::System.Threading.ThreadInterruptedException)
            {
                throw new InterruptedException();
            }
        }
    }
}
