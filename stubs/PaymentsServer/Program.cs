// A stand-in for the payments service, used for tests and the example: the real service can't be
// had here. Usage: dotnet run --project stubs/PaymentsServer -- <port>
using System;
using System.Threading;

namespace PaymentsServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port;
            if (args.Length != 1 || !int.TryParse(args[0], out port) || port < 1 || port > 65535)
            {
                Console.Error.WriteLine("usage: PaymentsServer <port>");
                return 2;
            }
            var stop = new ManualResetEventSlim(false);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
            AppDomain.CurrentDomain.ProcessExit += (s, e) => stop.Set();
            using (var service = new StandInService(port))
            {
                service.Start();
                Console.WriteLine("Stand-in payments service listening on http://127.0.0.1:" + port + "/payments/v1/");
                stop.Wait();
            }
            return 0;
        }
    }
}
