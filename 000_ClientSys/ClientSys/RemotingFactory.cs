using System;
using RemotingUtility;

namespace ClientSys
{
    /// <summary>
    /// Makes the proxies of the application server's services. Server is "host:port", set by
    /// the start from ClientConfig.xml; each service is published under its interface's name.
    /// </summary>
    public class RemotingFactory
    {
        public string Server = "127.0.0.1:8085";

        private T Create<T>()
        {
            return (T)Activator.GetObject(typeof(T), "tcp://" + Server + "/" + typeof(T).Name.Substring(2));
        }

        public IRDataAccess CreatePDataAccess()
        {
            return Create<IRDataAccess>();
        }

        public IRUsersManage CreatePUsersManage()
        {
            return Create<IRUsersManage>();
        }

        public IRDownLoadFile CreatePDownLoadFile()
        {
            return Create<IRDownLoadFile>();
        }
    }
}
