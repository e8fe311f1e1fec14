// Stand-in for AutoCAD itself: acadhost.exe loads one plug-in and runs the command lines read from standard input.
using System;
using System.Text;

namespace AcadHost
{
    internal static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: mono acadhost.exe path/to/plugin.dll < commands");
                return 2;
            }
            Console.OutputEncoding = new UTF8Encoding(false);
            Console.InputEncoding = new UTF8Encoding(false);
            Console.WriteLine("acadhost - AutoCAD stand-in. Type a command, (lispfunction args...), !symbol, or QUIT.");
            // Echo prints each line's output as it comes, so prompts show before their answer is read.
            using (var host = new Host { Echo = Console.Out, ReadInput = Console.ReadLine })
            {
                try { host.Load(args[0]); }
                catch (Exception e)
                {
                    Console.WriteLine("; error: cannot load " + args[0] + ": " + e.GetType().FullName + ": " + e.Message);
                    return 1;
                }
                string line;
                while (!host.HasQuit && (line = Console.ReadLine()) != null)
                {
                    if (Console.IsInputRedirected) host.Mark("Command: " + line);
                    host.Run(line);
                }
                host.EndLine();
            }
            return 0;
        }
    }
}
