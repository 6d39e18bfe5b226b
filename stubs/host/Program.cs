// Stand-in for a configuration service: the program that runs ConfigService (the service
// RemoteConfigurationProvider talks to) on 127.0.0.1 until Ctrl+C.
// Usage: dotnet run --project stubs/host -- PORT FOLDER
using System;
using System.Threading;

namespace host
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port;
            if (args.Length != 2 || !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("usage: host PORT FOLDER");
                return 2;
            }
            ConfigService service = new ConfigService(port, args[1]);
            service.Start();
            Console.WriteLine("configuration service on http://127.0.0.1:" + port + "/ serving " + args[1]);
            ManualResetEvent stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stop.Set(); };
            stop.WaitOne();
            service.Stop();
            return 0;
        }
    }
}
