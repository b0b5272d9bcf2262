// The web shop API stand-in: the console program (starts ShowcaseServer and serves until it is stopped).
using System;
using System.Threading;

namespace ShowcaseStub
{
    public static class Program
    {
        /// <summary>
        /// Showcase.exe [--port 8090] [--key KEY] [--script api.php] [--data showcase.json]
        /// </summary>
        public static int Main(string[] args)
        {
            int port = 8090;
            string key = string.Empty, script = "api.php", data = "showcase.json";
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--port": port = int.Parse(args[i + 1]); break;
                    case "--key": key = args[i + 1]; break;
                    case "--script": script = args[i + 1]; break;
                    case "--data": data = args[i + 1]; break;
                    default:
                        Console.Error.WriteLine("Неизвестный параметр: " + args[i]);
                        return 1;
                }
            }

            var server = new ShowcaseServer(key, data, script);
            server.Start(port);
            Console.WriteLine("Витрина (заменитель веб-магазина) слушает {0}/{1}, данные в {2}", server.Host, server.ScriptFile, data);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
