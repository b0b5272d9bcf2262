// SQL Server stand-in for tests and the program's start: command line (port, data folder, first sysadmin login and password).
using System;
using System.Globalization;
using System.Threading;

namespace SqlServer
{
    internal static class Program
    {
        /// <summary>
        /// SqlServer.exe [порт=1433] [папка данных=./sqlserver-data] [учётная запись=sa] [пароль=PriceMatcher1]
        /// </summary>
        private static int Main(string[] args)
        {
            var port = args.Length > 0 ? int.Parse(args[0], CultureInfo.InvariantCulture) : 1433;
            var folder = args.Length > 1 ? args[1] : "sqlserver-data";
            var server = new TdsServer(folder, port, args.Length > 2 ? args[2] : TdsServer.DefaultLogin, args.Length > 3 ? args[3] : TdsServer.DefaultPassword);
            server.Start();
            Console.WriteLine("SQL Server stand-in listening on {0} (loopback), data in {1}", server.DataSource, folder);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
