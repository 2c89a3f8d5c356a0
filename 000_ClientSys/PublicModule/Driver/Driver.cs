using System;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using DeviceDriver;

namespace ClientSys
{
    /// <summary>
    /// The client's devices and member service as the screens reach them: the card reader, the
    /// ERP member API (DeviceDriver.OBROTIXInterface) and the coupon table.
    /// </summary>
    public static class Driver
    {
        /// <summary>The card reader at the POS.</summary>
        public static readonly ReadCardLR CardReader = new ReadCardLR();

        /// <summary>The coupons GetCoupons last read.</summary>
        public static DataTable Coupons = new DataTable("VC_Coupons");

        /// <summary>The stored-value card number a member's pay code stands for; "" with the reason in msg when there is none.</summary>
        public static string GetCardByPayCode(string payCode, out string msg)
        {
            try
            {
                return OBROTIXInterface.GetCardByPayCode(payCode, out msg);
            }
            catch (Exception ex)
            {
                // No answer from the member service (RequestData passes its exception on).
                Log.WriteLog("GetCardByPayCode", ex.Message);
                msg = "会员接口无应答";
                return "";
            }
        }

        /// <summary>
        /// Sends the member the message of typeCode about a card sheet (e.g. 100202, a balance
        /// merge): to the owner of the sheet's main card (MainVCID among the detail rows, else the
        /// first), with the sheet code, the other cards, the balance and the date. A message that
        /// cannot be sent does not stop the sheet: false is returned and the reason logged.
        /// </summary>
        public static bool SendMsg(string typeCode, string url, DataRowView master, DataTable detail)
        {
            try
            {
                DataRow[] rows = detail.Select("SheetID = '" + master["SheetID"] + "'");
                if (rows.Length == 0) return false;
                DataRow main = rows.FirstOrDefault(r => master.Row.Table.Columns.Contains("MainVCID") && Convert.ToString(r["VCID"]) == Convert.ToString(master["MainVCID"])) ?? rows[0];
                string others = string.Join(",", rows.Where(r => r != main).Select(r => Convert.ToString(r["CardNum"])));
                decimal balance = rows.Sum(r => r["Balance"] == DBNull.Value ? 0m : Convert.ToDecimal(r["Balance"]));
                ERPInterface.Model.Response.ResponseModel res = OBROTIXInterface.SendWXMsg(Convert.ToString(main["ClientMobile"]), User.OrganizationID, url, typeCode,
                    Convert.ToString(master["SheetCode"]), others, balance.ToString("0.00"), Convert.ToDateTime(master["SheetDate"]).ToString("yyyy-MM-dd"), "",
                    Convert.ToString(master["Remark"]), Convert.ToString(main["CardNum"]));
                if (res != null && res.body != null && res.body.respcode == "S0000") return true;
                Log.WriteLog("SendMsg", typeCode + ": " + (res == null || res.body == null ? "无应答" : res.body.respdesc));
            }
            catch (Exception ex)
            {
                Log.WriteLog("SendMsg", typeCode + ": " + ex.Message);
            }
            return false;
        }

        /// <summary>Reads the coupons in use (VC_Coupons, not deleted) into Coupons and returns them; the last ones when the server cannot be read.</summary>
        public static DataTable GetCoupons()
        {
            try
            {
                Coupons = User.RemotingFactory.CreatePDataAccess().DataSetLoad(User.HostName, "VC_Coupons",
                    "select * from VC_Coupons where IsDeleted = 0 order by CouponsCode").Tables["VC_Coupons"];
            }
            catch (Exception ex)
            {
                Log.WriteLog("GetCoupons", ex.Message);
            }
            return Coupons;
        }

        /// <summary>
        /// Takes the fields a receipt template still holds unfilled ({name} or {name:format}) out of
        /// content; with removeLine, the lines that held one go as a whole.
        /// </summary>
        public static string RemoveNullFiled(string content, bool removeLine)
        {
            if (removeLine)
                return Regex.Replace(content, @"^[^\r\n]*\{[^{}\r\n]+\}[^\r\n]*(\r?\n|$)", "", RegexOptions.Multiline);
            return Regex.Replace(content, @"\{[^{}\r\n]+\}", "");
        }
    }
}
