/*
 * Runs the serial conversation on a worker thread. Exec opens the port and starts ThreadProcess,
 * which polls CommMgr about every 500 ms for one package. Each package is routed to a waiting
 * handler or to a new one from CProcessBase.CreateProcess, and any reply is sent back. Stop must
 * follow Exec, since it uses the event and thread that Exec creates.
 */
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading;
namespace DeviceDriver.CommModule
{
    public class CommProcessor
    {
        private readonly CommMgr Mgr = new CommMgr();
        protected Thread thread;
        private AutoResetEvent exitEvent;
        protected bool IsOk = false;
        /// <summary>
        /// Handlers that returned false from Process and are waiting for more packages; only the
        /// worker thread touches this list.
        /// </summary>
        private readonly List<CProcessBase> lstProcess = new List<CProcessBase>();
        public bool ShowPosition = true;

        public void Exec()
        {
            if (!Init()) return;
            StartThread();
        }

        protected virtual bool Init()
        {
            exitEvent = new AutoResetEvent(false);
            Mgr.Init("COM2", 9600, Parity.None, 8, StopBits.One);
            return true;
        }

        public void Stop()
        {
            exitEvent.Set();
            thread.Join();
        }

        protected virtual bool StartThread()
        {
            thread = new Thread(ThreadProcess);
            thread.Start();
            return true;
        }

        protected virtual bool Process()
        {
            CProcessBase cProcessBase = null;
            Package package = Mgr.ReadData();
            Package packSend = null;
            bool claimed = false;
            if (package == null) return false;
            foreach (CProcessBase processor in lstProcess)
            {
                if (processor.IsProcess(package))
                {
                    bool finished = processor.Process(package, out packSend);
                    // Removing an item during foreach works here only because the loop breaks
                    // right after, before the enumerator moves on.
                    if (finished) lstProcess.Remove(processor);
                    claimed = true;
                    break;
                }
            }

            if (!claimed)
            {
                cProcessBase = CProcessBase.CreateProcess(package);
                if (cProcessBase != null)
                {
                    bool finished = cProcessBase.Process(package, out packSend);
                    // A handler that is not finished is kept, so the next package with the same
                    // CZType and bSource reaches it through IsProcess.
                    if (!finished) lstProcess.Add(cProcessBase);
                }
            }
            if (packSend != null) Mgr.SendData(packSend);
            return true;
        }

        protected void ThreadProcess()
        {
            while (true)
            {
                // The wait also serves as the poll delay; it returns true only once Stop sets the
                // event.
                if (exitEvent.WaitOne(500))
                {
                    return;
                }
                IsOk = Process();
            }
        }
    }
}
