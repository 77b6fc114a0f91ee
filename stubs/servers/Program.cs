// Stand-in: starts every local server replacement (or those named on the command line, with
// name=port to choose a port) and runs until Enter or the process is stopped.
using System;
using System.Linq;
using System.Threading;

namespace lit.Servers
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            var all = typeof(LocalServer).Assembly.GetTypes()
                .Where(t => t.IsSubclassOf(typeof(LocalServer)) && !t.IsAbstract)
                .Select(t => (LocalServer)Activator.CreateInstance(t)).ToList();
            foreach (var s in all)
            {
                var arg = args.FirstOrDefault(a => a.Split('=')[0].Equals(s.Name, StringComparison.OrdinalIgnoreCase));
                if (args.Length > 0 && arg == null) continue;
                s.Start(arg != null && arg.Contains("=") ? int.Parse(arg.Split('=')[1]) : 0);
                Console.WriteLine(s.Name + " listening on " + s.BaseUrl);
            }
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
