using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using ClientSys;
using HX.PublicModule;

namespace P050.M010
{
    /// <summary>
    /// 零售单: confirming and posting a paid sheet, and the coupons it hands out (promotion
    /// coupons, welfare packs).
    /// </summary>
    public partial class F001 : FormBase
    {
        /// <summary>The remark the promotion's coupons are issued with (set by setVipCoupon).</summary>
        string sendCouponRemark = "";

        /// <summary>
        /// 确认单据 (F1): in the payment step it posts the sheet, otherwise it starts payment.
        /// </summary>
        private void Func_Confirm()
        {
            if (currentfunc == "10") Func_Payment();
            else Func_7();
        }

        /// <summary>
        /// 确认并过账: posts the paid sheet (status 1, numbered on save), then books what the sale
        /// moves outside the sheet — coupons used and handed out, value card balances, promotion
        /// top-ups — prints the receipt, opens the drawer and starts the next sheet.
        /// </summary>
        private void Func_Payment()
        {
            if (bsHeader.Current == null) return;
            DataRowView drv = (DataRowView)bsHeader.Current;
            if (Convert.ToInt32(drv["StatusID"]) != (int)PublicDefineEnum.Status.Hold) return;
            if (!CheckOK()) return;
            if (ds.Tables[Tables[2]].Select("SheetID = '" + drv["SheetID"] + "'").Length == 0)
            {
                MessageBox.Show("付款条目不能为空", "系统提示");
                SetFunc("1", "输入商品代码或扫描商品条码");
                return;
            }
            drv["StatusID"] = 1;
            drv["AuditorID"] = User.UserID;
            drv["AuditorCode"] = User.UserCode;
            drv["AuditorName"] = User.UserName;
            drv["AccDate"] = DateTime.Now;
            if (drv["PrintCount"] == DBNull.Value) drv["PrintCount"] = 0;
            drv.EndEdit();
            AddEvent("50010", "零售单", drv["SheetID"].ToString(), drv["SheetCode"].ToString(), 2, "确认并过账");
            // Saving numbers the sheet, and the new SheetID reloads the coupon list from the
            // database (bsDetail_CurrentChanged), where this sheet's coupons are not yet.
            DataTable used = dsCommon.Tables["VC_VipCoupon"].Copy();
            if (Save(false) != 0)
            {
                drv["StatusID"] = 0;
                MessageBox.Show("单据过账失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            try
            {
                PostOutside(drv, used);
            }
            catch (Exception ex)
            {
                MessageBox.Show("单据已过账，但卡券或储值卡更新失败：" + ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            Print();
            Func_20();
            ClearDs();
        }

        /// <summary>Books the posted sheet's coupons, value card payments and promotion top-ups.</summary>
        private void PostOutside(DataRowView drv, DataTable usedCoupons)
        {
            int sheetID = Convert.ToInt32(drv["SheetID"]);
            bool isReturn = Convert.ToDecimal(drv["Amount"]) < 0;
            DateTime now = DateTime.Now;
            // Coupons paid with: used by this sheet, or given back by a return.
            foreach (DataRow c in usedCoupons.Rows)
            {
                Hashtable used = new Hashtable { { "@SheetID", sheetID }, { "@CouponID", Convert.ToInt32(c["CouponID"]) } };
                da.ExecuteSQL(User.HostName, "insert into BRT_PosSheetCoupon (SheetID, CouponID) values (@SheetID, @CouponID)", used);
                da.ExecuteSQL(User.HostName, isReturn ? "update VC_VipCoupon set IsUse = 0, UseSheetID = null where CouponID = @CouponID"
                    : "update VC_VipCoupon set IsUse = 1, UseSheetID = @SheetID where CouponID = @CouponID", used);
            }
            // Coupons handed out (promotion, welfare pack): one member coupon per row.
            foreach (DataRow s in dsCommon.Tables["BRT_SendCoupon"].Rows)
            {
                int couponsID = Convert.ToInt32(s["CouponsID"]);
                Hashtable ofCoupons = new Hashtable { { "@CouponsID", couponsID } };
                DataTable coupons = da.DataSetLoad(User.HostName, "VC_Coupons", "select * from VC_Coupons where CouponsID = @CouponsID", ofCoupons).Tables["VC_Coupons"];
                if (coupons.Rows.Count == 0) continue;
                DataRow t = coupons.Rows[0];
                DateTime begin = DateTime.Today, end = DateTime.Today.AddDays(t["DayNum"] == DBNull.Value ? 0 : Convert.ToInt32(t["DayNum"]));
                if (t["TimeRange"].ToString() == "1" && t["BeginDate"] != DBNull.Value && t["EndDate"] != DBNull.Value)
                {
                    begin = Convert.ToDateTime(t["BeginDate"]);
                    end = Convert.ToDateTime(t["EndDate"]);
                }
                int couponID = da.GetTableID(User.HostName, "VC_VipCoupon");
                Hashtable sent = new Hashtable
                {
                    { "@CouponID", couponID }, { "@CouponCode", t["CouponsCode"].ToString() + couponID.ToString("D8") }, { "@CouponsID", couponsID },
                    { "@CardID", Convert.ToInt32(s["CardID"]) }, { "@TimeRange", t["TimeRange"] == DBNull.Value ? 0 : Convert.ToInt32(t["TimeRange"]) },
                    { "@BeginDate", begin.Date }, { "@EndDate", end.Date },
                    { "@Remark", Convert.ToInt32(s["WelfareID"]) == -1 ? sendCouponRemark : "福利包 " + drv["WelfareCode"] },
                    { "@Now", now }, { "@SheetID", sheetID }, { "@CardNum", s["CardNum"].ToString() },
                    { "@WelfareID", Convert.ToInt32(s["WelfareID"]) }, { "@PromPlan", s["PSheetPromPlan"].ToString() },
                };
                da.ExecuteSQL(User.HostName, "insert into VC_VipCoupon (CouponID, CouponCode, CouponsID, CardID, TimeRange, BeginDate, EndDate, IsUse, IsDeleted, CouponRemark, ReceiveDate, ReceiveSheetID) "
                    + "values (@CouponID, @CouponCode, @CouponsID, @CardID, @TimeRange, @BeginDate, @EndDate, 0, 0, @Remark, @Now, @SheetID)", sent);
                da.ExecuteSQL(User.HostName, "insert into BRT_SendCoupon (SheetID, CardID, CardNum, CouponsID, CouponID, WelfareID, PSheetPromPlan, Quantity, SendDate) "
                    + "values (@SheetID, @CardID, @CardNum, @CouponsID, @CouponID, @WelfareID, @PromPlan, 1, @Now)", sent);
                da.ExecuteSQL(User.HostName, "update VC_Coupons set Received = isnull(Received,0) + 1 where CouponsID = @CouponsID", ofCoupons);
            }
            // Value card payments come off the card (a return's negative payment goes back on).
            foreach (DataRow p in ds.Tables[Tables[2]].Select("SheetID = " + sheetID + " and VCSerialNum <> '' and VCSerialNum <> '0'"))
                da.ExecuteSQL(User.HostName, "update VC_ValueCard set Balance = Balance - @Amount where SerialNum = @SerialNum",
                    new Hashtable { { "@Amount", Convert.ToDecimal(p["PayAmount"]) }, { "@SerialNum", p["VCSerialNum"].ToString() } });
            // A value card sold by a line (储值卡 I) is in use from now, at this POS; a return takes it back.
            foreach (DataRow l in ds.Tables[Tables[1]].Select("SheetID = " + sheetID + " and VCSerialNum <> ''"))
                da.ExecuteSQL(User.HostName, "update VC_ValueCard set StatusID = @StatusID, SheetLocID = @LocID, PosID = @PosID where SerialNum = @SerialNum",
                    new Hashtable { { "@StatusID", isReturn ? 0 : 1 }, { "@LocID", drv["SheetLocID"] }, { "@PosID", drv["PosID"] }, { "@SerialNum", l["VCSerialNum"].ToString() } });
            // A promotion's top-up goes on the member's value card; a return takes it back.
            if (dsPromot != null && dsPromot.Tables.Contains("VC_ValueCardOfPromotion"))
                foreach (DataRow v in dsPromot.Tables["VC_ValueCardOfPromotion"].Rows)
                {
                    if (v["VCID"] == DBNull.Value || v["AddBalance"] == DBNull.Value) continue;
                    Hashtable topUp = new Hashtable
                    {
                        { "@Add", Convert.ToDecimal(v["AddBalance"]) * (isReturn ? -1 : 1) }, { "@VCID", Convert.ToInt32(v["VCID"]) },
                        { "@AccDate", nowDate.Date }, { "@LocID", User.LocationID }, { "@UserID", User.UserID }, { "@SheetID", sheetID },
                        { "@SheetCode", drv["SheetCode"].ToString() }, { "@AddBalance", Convert.ToDecimal(v["AddBalance"]) },
                        { "@PSheetID", v["PSheetID"] == DBNull.Value ? null : (object)Convert.ToInt32(v["PSheetID"]) },
                        { "@PDetailID", v["PDetailID"] == DBNull.Value ? null : (object)Convert.ToInt32(v["PDetailID"]) },
                    };
                    da.ExecuteSQL(User.HostName, "update VC_ValueCard set Balance = Balance + @Add where VCID = @VCID", topUp);
                    if (!isReturn)
                        da.ExecuteSQL(User.HostName, "insert into VC_ValueCardOfPromotion (AccDate, LocID, UserID, SheetTypeID, SheetID, SheetCode, StatusID, VCID, AddBalance, PSheetID, PDetailID) "
                            + "values (@AccDate, @LocID, @UserID, 50010, @SheetID, @SheetCode, 1, @VCID, @AddBalance, @PSheetID, @PDetailID)", topUp);
                }
        }

        /// <summary>
        /// 福利包 (M): the welfare pack whose code (or name) was typed, valid today in this store,
        /// goes on the sheet of a member who has not had it yet; its coupons are handed out when
        /// the sheet is posted. Several matches open the picker F032.
        /// </summary>
        private void Func_M()
        {
            if (!NewHeader()) return;
            DataRowView cur = (DataRowView)bsHeader.Current;
            if (cur["CardID"].ToString() == "-1" || cur["CardID"].ToString() == "")
            {
                MessageBox.Show("必须先输入会员卡");
                SetFunc("4", "输入会员编号");
                return;
            }
            string code = txt_Code.Text.Trim();
            Hashtable search = new Hashtable { { "@LocID", User.LocationID }, { "@Today", nowDate.Date }, { "@CodeStart", code + "%" }, { "@CodeAny", "%" + code + "%" } };
            DataTable dt = da.DataSetLoad(User.HostName, "VC_Welfare", "select w.WelfareID, w.WelfareCode, w.WelfareName, w.BeginDate, w.EndDate, l.LocName "
                + "from VC_Welfare w left join FOT_Location l on l.LocID = w.LocID where w.StatusID = 1 and isnull(w.IsDeleted,0) = 0 and w.LocID = @LocID"
                + " and w.BeginDate <= @Today and w.EndDate >= @Today and (w.WelfareCode like @CodeStart or w.WelfareName like @CodeAny) order by w.WelfareCode", search).Tables["VC_Welfare"];
            if (dt.Rows.Count == 0)
            {
                MessageBox.Show("福利包无效！");
                return;
            }
            dt.Columns.Add("HorizonDate", typeof(string));
            foreach (DataRow r in dt.Rows)
                r["HorizonDate"] = Convert.ToDateTime(r["BeginDate"]).ToString("yyyy-MM-dd") + " ~ " + Convert.ToDateTime(r["EndDate"]).ToString("yyyy-MM-dd");
            DataRow welfare = dt.Rows[0];
            if (dt.Rows.Count > 1)
            {
                F032 f032 = new F032(dt);
                f032.PosID = posid;
                f032.Code = txt_Code.Text.Trim();
                if (f032.ShowDialog() != DialogResult.Yes || f032.WelfareID == "") return;
                welfare = dt.Select("WelfareID = " + Convert.ToInt32(f032.WelfareID))[0];
            }
            int welfareID = Convert.ToInt32(welfare["WelfareID"]);
            Hashtable ofWelfare = new Hashtable { { "@WelfareID", welfareID }, { "@CardID", Convert.ToInt32(cur["CardID"]) } };
            object had = da.GetFieldValue(User.HostName, "select count(1) from BRT_SendCoupon where WelfareID = @WelfareID and CardID = @CardID", ofWelfare);
            if (had != null && had.ToString() != "" && had.ToString() != "0")
            {
                MessageBox.Show("该会员已领取过此福利包！");
                return;
            }
            DataTable detail = da.DataSetLoad(User.HostName, "VC_WelfareDetail", "select CouponsID, Quantity from VC_WelfareDetail where WelfareID = @WelfareID", ofWelfare).Tables["VC_WelfareDetail"];
            if (detail.Rows.Count == 0)
            {
                MessageBox.Show("福利包中没有优惠券！");
                return;
            }
            cur["WelfareID"] = welfare["WelfareID"];
            cur["WelfareCode"] = welfare["WelfareCode"];
            cur["WelfareName"] = welfare["WelfareName"];
            foreach (DataRow d in detail.Rows)
                AddSendCoupon(cur, d["CouponsID"], d["Quantity"] == DBNull.Value ? 1 : Convert.ToInt32(d["Quantity"]), welfareID, "");
            SetFunc("1", "输入商品代码或扫描商品条码");
        }

        /// <summary>
        /// Puts a promotion's coupons (BRT_PromotionCoupons rows: CouponsID and how many, Value)
        /// on the sheet for its member, replacing the promotion coupons put there before; they are
        /// issued with the remark when the sheet is posted. A sale without a member gets none.
        /// </summary>
        private void setVipCoupon(DataRowView cur, DataRow[] drCoupon, string remark)
        {
            if (cur["CardID"].ToString() == "-1" || cur["CardID"].ToString() == "") return;
            DataTable send = dsCommon.Tables["BRT_SendCoupon"];
            foreach (DataRow r in send.Select("SheetID = '" + cur["SheetID"] + "' and WelfareID = -1"))
                send.Rows.Remove(r);
            foreach (DataRow dr in drCoupon)
            {
                int quantity = dr["Value"] == DBNull.Value ? 1 : Math.Max(1, Convert.ToInt32(dr["Value"]));
                AddSendCoupon(cur, dr["CouponsID"], quantity, -1, dr["SheetID"].ToString());
            }
            sendCouponRemark = remark;
        }

        /// <summary>Adds quantity rows of one coupon to hand out to the sheet's member.</summary>
        private void AddSendCoupon(DataRowView cur, object couponsID, int quantity, int welfareID, string promPlan)
        {
            DataTable send = dsCommon.Tables["BRT_SendCoupon"];
            for (int i = 0; i < quantity; i++)
            {
                object min = send.Compute("min(ID)", "");
                DataRow r = send.NewRow();
                r["ID"] = min == DBNull.Value ? -1 : Math.Min(-1, Convert.ToInt32(min) - 1);
                r["SheetID"] = cur["SheetID"];
                r["CardID"] = cur["CardID"];
                r["CardNum"] = cur["CardCode"];
                r["CouponsID"] = couponsID;
                r["CouponID"] = -1;
                r["WelfareID"] = welfareID;
                r["PSheetPromPlan"] = promPlan;
                r["Quantity"] = 1;
                r["SendDate"] = DateTime.Now;
                send.Rows.Add(r);
            }
        }
    }
}
