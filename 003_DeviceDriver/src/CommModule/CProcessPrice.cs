/*
 * Answers a scan command by looking the barcode up in the goods views and replying with one
 * operation-answer package carrying that product's details.
 */
using System;
using System.Data;
using ERPInterface.Model;
using System.Windows.Forms;
using RemotingUtility;

using ClientSys;
namespace DeviceDriver.CommModule
{
    public class CProcessPrice : CProcessBase
    {
        private DataSet dsBarCode;

        public bool AddBarCode(string barCode)
        {
            da = User.RemotingFactory.CreatePDataAccess();
            // Single quotes are doubled before the code goes inside the quoted SQL literal. A null
            // code stays null and string.Format renders it as empty.
            string safeBarCode = barCode == null ? null : barCode.Replace("'", "''");
            string str = string.Format("select * from View_ArchiveGoodsCode left join View_GoodsColorInfo on \n               View_GoodsColorInfo.GoodsID=View_ArchiveGoodsCode.GoodsID and StoID='{0}' where BarCode='{1}'", "16", safeBarCode);
            dsBarCode = da.DataSetLoad(User.HostName, "BarCode", str);
            // When no row matches, a message box is shown on the calling thread and false is
            // returned, so Process sends no reply.
            if (dsBarCode.Tables["BarCode"].Rows.Count == 0)
            {
                MessageBox.Show("该条码不存在！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            return true;
        }

        public override bool Process(Package pack, out Package packSend)
        {
            if (pack != null)
            {
                SaoMaPack saoMaPack;
                EPackageType packType = pack.PackType;
                if (packType == EPackageType.扫码指令)
                {
                    saoMaPack = pack as SaoMaPack;
                    if (AddBarCode(saoMaPack.sBarCode))
                    {
                        // DataContent joins the first row's name, unit, stock, purchase price and
                        // retail price as label:value pairs, each followed by '|'.
                        packSend = new YingDaExPack
                        {
                            bSource = pack.bSource,
                            bDataType = (byte)EPackageType.操作应答,
                            CZType = 1,
                            YDResult = 1,
                            DataContent = "产品名称:" + dsBarCode.Tables[0].Rows[0]["GoodsGroupName"] + "|单位:" + dsBarCode.Tables[0].Rows[0]["Unit"] + "|库存数量:" + dsBarCode.Tables[0].Rows[0]["BalQuantity"] + "|采购价:" + dsBarCode.Tables[0].Rows[0]["BuyPrice"] + "|零售价:" + dsBarCode.Tables[0].Rows[0]["Price"] + "|"
                        };
                        return true;
                    }
                }
            }
            // Every path returns true, so CommProcessor never keeps this handler waiting for a
            // later package.
            packSend = null;
            return true;
        }
    }
}
