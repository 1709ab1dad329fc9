// Stand-in for the template server: starts TemplateServer on a templates folder and a port, and
// serves until the process is ended (Ctrl+C).
using System;
using System.Threading;

namespace KXNetServer
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.WriteLine("KXNetServer <templates folder> [port, default 200]");
                return;
            }
            TemplateServer xServer = new TemplateServer(args[0], args.Length > 1 ? int.Parse(args[1]) : 200);
            Console.WriteLine("Serving " + args[0] + " at " + xServer.mURL + " (set the registry value KXNetURL to it); Ctrl+C ends.");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
