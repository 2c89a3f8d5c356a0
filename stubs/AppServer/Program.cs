// Stands in for the application server: publishes the RemotingUtility services (IRDataAccess,
// IRUsersManage, IRDownLoadFile) over a .NET Remoting TCP channel bound to 127.0.0.1, under the
// names the client's RemotingFactory asks for, and runs the client's SQL on MariaDB (one
// database per account set). Settings are in AppServer.exe.config.
using System;
using System.Collections;
using System.Configuration;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Serialization.Formatters;
using System.Threading;

namespace AppServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = int.Parse(ConfigurationManager.AppSettings["Port"] ?? "8085");
            var props = new Hashtable { { "name", "AppServer" }, { "port", port }, { "bindTo", "127.0.0.1" } };
            var server = new BinaryServerFormatterSinkProvider { TypeFilterLevel = TypeFilterLevel.Full };
            var client = new BinaryClientFormatterSinkProvider();
            ChannelServices.RegisterChannel(new TcpChannel(props, client, server), false);
            RemotingConfiguration.CustomErrorsMode = CustomErrorsModes.Off;

            // The client asks for each service by its interface's name without "IR".
            RemotingConfiguration.RegisterWellKnownServiceType(typeof(DataAccess), "DataAccess", WellKnownObjectMode.Singleton);
            RemotingConfiguration.RegisterWellKnownServiceType(typeof(UsersManage), "UsersManage", WellKnownObjectMode.Singleton);
            RemotingConfiguration.RegisterWellKnownServiceType(typeof(DownLoadFile), "DownLoadFile", WellKnownObjectMode.Singleton);

            Console.WriteLine("AppServer: tcp://127.0.0.1:" + port + "/ serving account sets "
                + string.Join(", ", Db.AccountSets.ConvertAll(a => a.Key)) + " on MariaDB");
            new ManualResetEvent(false).WaitOne();
            return 0;
        }
    }
}
