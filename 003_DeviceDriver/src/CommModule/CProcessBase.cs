/*
 * Base for handlers of incoming packages. CreateProcess picks a subclass by the package's CZType
 * and stamps it with that CZType and bSource, and IsProcess later routes further packages carrying
 * the same pair to that handler. The base Process sends nothing and reports the exchange finished.
 */
using ERPInterface.Model;
using RemotingUtility;
using System.Data;

namespace DeviceDriver.CommModule
{
    public class CProcessBase
    {
        private byte byOperateCode = 0;
        private byte byID = 0;
        public DataSet ds;
        /// <summary>
        /// Shared by all handlers; CProcessPrice assigns it on each barcode lookup.
        /// </summary>
        public static IRDataAccess da;

        public virtual bool Process(Package Pack, out Package packSend)
        {
            packSend = null;
            return true;
        }

        public virtual bool IsProcess(Package Pack)
        {
            return byOperateCode == Pack.CZType && byID == Pack.bSource;
        }

        public static CProcessBase CreateProcess(Package pack)
        {
            CProcessBase cProcessBase = null;
            switch (pack.CZType)
            {
                // CZType 1 goes to price lookup, 2 and 3 go to CProcessSheet, and any other value
                // gets no handler, so the method returns null.
                case 1:
                    cProcessBase = new CProcessPrice();
                    break;
                case 2:
                case 3:
                    cProcessBase = new CProcessSheet();
                    break;
                default:
                    break;
            }
            if (cProcessBase != null)
            {
                cProcessBase.byOperateCode = pack.CZType;
                cProcessBase.byID = pack.bSource;
            }
            return cProcessBase;
        }
    }
}
