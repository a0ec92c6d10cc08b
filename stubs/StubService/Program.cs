// Starts the stand-in service of LocalService.cs: StubService.exe [port [store folder]], port 8790 and
// the folder uploads beside StubService.exe by default.
using System;
using System.IO;
using System.Threading;

namespace StubService
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8790;
            string store = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "uploads");
            LocalService service = new LocalService(port, Environment.GetEnvironmentVariable("LABELDESIGNER_APP_KEY"), store);
            service.Start();
            Console.WriteLine("Stand-in service listening on " + service.BaseAddress);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
