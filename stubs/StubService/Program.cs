// Starts the stand-in service of LocalService.cs: StubService.exe [port], port 8790 by default.
using System;
using System.Threading;

namespace StubService
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8790;
            LocalService service = new LocalService(port, Environment.GetEnvironmentVariable("LABELDESIGNER_APP_KEY"));
            service.Start();
            Console.WriteLine("Stand-in service listening on " + service.BaseAddress);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
