/*
 * Checks a scanned coupon code against the current POS sale and, when it qualifies, reprices the
 * sale's detail lines and records the coupon on the sale. Func_J first runs local checks against
 * the coupons already held in dsCommon's VC_VipCoupon table. It then loads the coupon with its
 * definition, card and member status through da.DataSetLoad, checks store applicability with
 * CheckPosCoupon, and finally calls checkCoupon. checkCoupon tests the spending threshold and
 * writes new Discount, DiscountPrice, Amount and DiscountAmount values into the sheet's detail
 * rows in ds. Func_J adds the coupon row only after checkCoupon returns true, so the threshold
 * sums in checkCoupon see only the coupons that were already on the sale. All three methods find
 * the sheet through the SheetID of bsHeader.Current.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using ClientSys;
using ClientUtility;
using HX.PublicModule;
namespace P050.M010
{
    public partial class F001 : FormBase
    {
        /// <summary>
        /// Handles a scanned coupon code for the current sale. It adds the coupon row to
        /// VC_VipCoupon and reprices the sale lines only when every check passes. Each failed check
        /// shows a message and leaves the sale unchanged. An exception part-way through is shown
        /// as an error.
        /// </summary>
        private void Func_J()
        {
            //检查是否是新单，新单则添加表头
            try
            {
                // When NewHeader returns false nothing below runs and no message is shown.
                if (NewHeader())
                {
                    // A current detail row must exist: a coupon is only accepted once the sale has
                    // at least one line.
                    if (bsPosSheetDetail.Current != null)
                    {

                        // An empty code acts as a clear command. CouponDel is called only when
                        // coupons are present, and then the input prompt is reset to mode "1".
                        if (txt_Code.Text.Trim() == "")
                        {
                            if (dsCommon.Tables["VC_VipCoupon"].Rows.Count > 0)
                                CouponDel("已清空优惠券");
                            SetFunc("1", "输入商品代码或扫描商品条码");
                            return;
                        }

                        //系统参数设置的优惠券张数
                        int couponMaxCount = -1;
                        // couponMaxCount stays -1, meaning no limit, unless FOR_PosParameters has
                        // a row with ParaCode 020 and DefaultTag Y.
                        if (dsCommon.Tables["FOR_PosParameters"].Select("ParaCode = '020' and DefaultTag = 'Y'").Length > 0)
                        {
                            // A DefaultValue that is not an integer throws here, and the catch at
                            // the end of Func_J reports it.
                            couponMaxCount = Convert.ToInt32(dsCommon.Tables["FOR_PosParameters"].Select("ParaCode = '020' and DefaultTag = 'Y'")[0]["DefaultValue"]);
                        }
                        //超出系统参数设置的优惠券张数
                        if (dsCommon.Tables["VC_VipCoupon"].Rows.Count >= couponMaxCount && couponMaxCount != -1)
                        {
                            // The check counts coupons before the new one is added. Example: limit
                            // 2 with two coupons already present gives 2 >= 2, so a third is
                            // refused. A limit of 0 refuses every coupon.
                            MessageBox.Show("已超出限制核销优惠券张数！");
                            return;
                        }
                        //添加重复优惠券
                        for (int i = 0; i < dsCommon.Tables["VC_VipCoupon"].Rows.Count; i++)
                        {
                            // The match is an exact, case-sensitive comparison against the trimmed
                            // input. This return, like the limit return above, skips the SetFunc
                            // reset at the end.
                            if (dsCommon.Tables["VC_VipCoupon"].Rows[i]["CouponCode"].ToString() == txt_Code.Text.Trim())
                            {
                                MessageBox.Show("此单已存在此张优惠券！");
                                return;
                            }
                        }

                        // The header row supplies the SheetID that is written into the new coupon
                        // row as UseSheetID.
                        DataRowView headerView = (DataRowView)bsHeader.Current;
                        // The left joins return the coupon even when no definition, card or member
                        // row exists; the missing columns then come back null. Single quotes in
                        // the code are doubled before it is put into the SQL text.
                        string comStr = "select a.CouponID, a.CouponCode, b.CouponsName CouponName, a.TimeRange, a.BeginDate, a.EndDate, IsUse, a.IsDeleted,\r\n                        b.CouponsType, b.LowSaleNum, b.ReducePrice, b.CouponsID, b.CheckGoods,c.CardStatusID,d.Status,a.CardID from VC_VipCoupon a left join VC_Coupons b \r\n                        on a.CouponsID=b.CouponsID LEFT JOIN FCT_Card C ON c.CardID=a.CardID left join FCT_VIP d on c.VIPID=d.VIPID\r\n                        where a.CouponCode='" + txt_Code.Text.Trim().Replace("'", "''") + "'";
                        // Only the first returned row is used below. Zero rows leads to the
                        // invalid-coupon message in the else branch.
                        DataTable dt = da.DataSetLoad(User.HostName, "VC_VipCoupon", comStr).Tables["VC_VipCoupon"];
                        if (dt.Rows.Count > 0)
                        {
                            // The checks run in a fixed order and stop at the first one that
                            // fails. First, any coupon already on the sale whose CouponsType
                            // differs from the new one blocks it, and the message is chosen by the
                            // new coupon's type.
                            if (dsCommon.Tables["VC_VipCoupon"].Select("CouponsType <>'" + dt.Rows[0]["CouponsType"].ToString() + "'").Length > 0)
                            {
                                if (dt.Rows[0]["CouponsType"].ToString() == "1")
                                    MessageBox.Show("已存在满减券，不可同时使用多种类型卡券");
                                else
                                    MessageBox.Show("已存在打折券，不可同时使用多种类型卡券");
                            }
                            else if (dsCommon.Tables["VC_VipCoupon"].Select("CouponsType =1").Length > 0)
                                MessageBox.Show("折扣券一单只能使用一张");
                            else if (dsCommon.Tables["VC_VipCoupon"].Select("CheckGoods <>'" + dt.Rows[0]["CheckGoods"].ToString() + "'").Length > 0)
                            {
                                // CheckGoods gets the same two-step treatment as CouponsType.
                                // Mixed CheckGoods values are refused, then a second coupon when
                                // one with CheckGoods 1 is already present. Example: one
                                // CouponsType 1 coupon on the sale and another of type 1 scanned:
                                // there is no type mismatch, but the CouponsType =1 select finds a
                                // row, so it is refused.
                                if (dt.Rows[0]["CheckGoods"].ToString() == "1")
                                    MessageBox.Show("已存在不指定商品券，不可同时使用多种类型卡券");
                                else
                                    MessageBox.Show("已存在指定商品券，不可同时使用多种类型卡券");
                            }
                            else if (dsCommon.Tables["VC_VipCoupon"].Select("CheckGoods =1").Length > 0)
                                MessageBox.Show("指定商品券一单只能使用一张");
                            else if (dt.Rows[0]["IsUse"].ToString() == "2")
                                MessageBox.Show("优惠券已停用！");
                            else if (dt.Rows[0]["IsDeleted"].ToString() == "1")
                                MessageBox.Show("优惠券已删除！");
                            else if (Convert.ToDateTime(dt.Rows[0]["BeginDate"]) > DateTime.Now)
                                MessageBox.Show("优惠券还未到适用时间！");
                            else
                            {
                                // drCoupon is only assigned when every remaining check passes.
                                // CheckPosCoupon queries the database and checkCoupon may change
                                // sale lines, so both come last in the chain.
                                DataRow drCoupon = null;
                                // One day is added to EndDate before comparing, so a coupon whose
                                // EndDate is midnight stays usable until the end of that day. The
                                // member check that follows treats null Status or CardStatusID
                                // from the left joins as empty strings, so an unlinked coupon
                                // fails it.
                                if (Convert.ToDateTime(dt.Rows[0]["EndDate"]).AddDays(1) < DateTime.Now)
                                    MessageBox.Show("优惠券已过期！");
                                else if (dt.Rows[0]["IsUse"].ToString() == "1")
                                    MessageBox.Show("优惠券已使用！");
                                else if (dt.Rows[0]["Status"].ToString() != "1" || dt.Rows[0]["CardStatusID"].ToString() != "1")
                                    MessageBox.Show("此优惠券所属会员不是有效状态！");
                                else if (!CheckPosCoupon(dt.Rows[0]["CouponsID"].ToString()))
                                    MessageBox.Show("此优惠券不适用本店！");
                                else if (checkCoupon(dt.Rows[0]))
                                {
                                    // The new row copies the loaded coupon's columns. CouponRemark
                                    // "1" and FirstOrLast "First" are fixed values set for every
                                    // coupon added here.
                                    drCoupon = dsCommon.Tables["VC_VipCoupon"].NewRow();
                                    drCoupon["CouponID"] = dt.Rows[0]["CouponID"];
                                    drCoupon["CouponCode"] = dt.Rows[0]["CouponCode"];
                                    drCoupon["CouponName"] = dt.Rows[0]["CouponName"];
                                    drCoupon["TimeRange"] = dt.Rows[0]["TimeRange"];
                                    drCoupon["BeginDate"] = dt.Rows[0]["BeginDate"];
                                    drCoupon["EndDate"] = dt.Rows[0]["EndDate"];
                                    drCoupon["IsUse"] = dt.Rows[0]["IsUse"];
                                    drCoupon["IsDeleted"] = dt.Rows[0]["IsDeleted"];
                                    drCoupon["CouponsType"] = dt.Rows[0]["CouponsType"];
                                    drCoupon["LowSaleNum"] = dt.Rows[0]["LowSaleNum"];
                                    drCoupon["ReducePrice"] = dt.Rows[0]["ReducePrice"];
                                    drCoupon["CheckGoods"] = dt.Rows[0]["CheckGoods"];
                                    drCoupon["UseSheetID"] = headerView["SheetID"];
                                    drCoupon["CardID"] = dt.Rows[0]["CardID"];
                                    drCoupon["CouponRemark"] = "1";
                                    drCoupon["FirstOrLast"] = "First";
                                    dsCommon.Tables["VC_VipCoupon"].Rows.Add(drCoupon);
                                    // Moves the coupon lookup editor to its first item after the
                                    // row is added.
                                    lue_Coupon.ItemIndex = 0;
                                }
                            }
                        }
                        else
                            MessageBox.Show("此优惠券不属于有效状态！");
                        // Runs after every outcome of the database lookup, whether the coupon was
                        // added or refused, so the entry field returns to product input.
                        SetFunc("1", "输入商品代码或扫描商品条码");
                    }
                    else
                    {
                        // With no detail line, a non-empty code is refused with a prompt. An empty
                        // code does nothing.
                        if (txt_Code.Text.Trim() != "")
                        {
                            MessageBox.Show("请先添加商品！", "系统提示");
                            SetFunc("1", "输入商品代码或扫描商品条码");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // checkCoupon changes detail rows before Func_J adds the coupon row, and nothing
                // here reverts rows that were already changed before an exception.
                MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Returns true when BRR_PosCoupons has at least one row pairing the coupon definition with
        /// this terminal's posid. A CouponsID left empty by the left join matches no row and gives
        /// false.
        /// </summary>
        private bool CheckPosCoupon(string CouponsID)
        {
            string comStr = "select * from BRR_PosCoupons where CouponsID='" + CouponsID + "' and PosID='" + posid + "'";
            DataTable dt = da.DataSetLoad(User.HostName, "BRR_PosCoupons", comStr).Tables["BRR_PosCoupons"];
            if (dt.Rows.Count > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// 判断是否满足优惠条件
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        private bool checkCoupon(DataRow dr)
        {
            // totalAmount collects current line amounts. discountAmount is only filled and used in
            // the CheckGoods branch further down.
            decimal totalAmount = 0;
            decimal discountAmount = 0;
            // The SheetID is used unquoted against ds.Tables[Tables[1]] and quoted against
            // BRT_PosSheetDetail in the rounding step.
            DataRowView headerView = (DataRowView)bsHeader.Current;
            // A CheckGoods of 0 applies the coupon to every line of the sheet. Any other value
            // goes to the range table branch, and a null CheckGoods throws in Convert.ToInt32.
            if (Convert.ToInt32(dr["CheckGoods"]) == 0)//不指定商品的卡券使用范围为全场
            {
                decimal ReducePrice = Convert.ToDecimal(dr["ReducePrice"]);
                // drArr holds every detail line of the sheet, and every one of them is repriced if
                // the threshold passes.
                DataRow[] drArr = ds.Tables[Tables[1]].Select("SheetID=" + headerView["SheetID"]);
                string gidsStr = "";
                string pscodesStr = "";
                // Saves the GCodeID and PSheetCode of each PModeID 1 line so that they can be
                // written back later. Example: GCodeIDs 11 and 12 with codes P1 and P2 give
                // gidsStr " and GCodeID in (11,12)" and pscodesStr "P1,P2,".
                DataRow[] gidsArr = ds.Tables[Tables[1]].Select("PModeID= 1 and SheetID=" + headerView["SheetID"]);
                foreach (DataRow drTem in gidsArr)
                {
                    gidsStr += Convert.ToDecimal(drTem["GCodeID"]) + ",";
                    pscodesStr += drTem["PSheetCode"] + ",";
                }
                if (gidsStr != "")
                    gidsStr = " and GCodeID in (" + gidsStr.Substring(0, gidsStr.Length - 1) + ")";

                foreach (DataRow dritem in drArr)
                {
                    // Amount holds each line's current, possibly already discounted, value.
                    totalAmount += Convert.ToDecimal(dritem["Amount"]);
                }
                // coponArr holds only the coupons already on the sale. Their thresholds are added
                // to the new coupon's LowSaleNum, and their ReducePrice values are added back to
                // the sale total.
                DataRow[] coponArr = dsCommon.Tables["VC_VipCoupon"].Select("1=1");
                decimal LowSaleNum = Convert.ToDecimal(dr["LowSaleNum"]);
                decimal LowReducePrice = 0;
                foreach (DataRow coponditem in coponArr)
                {
                    LowSaleNum += Convert.ToDecimal(coponditem["LowSaleNum"]);
                    LowReducePrice += Convert.ToDecimal(coponditem["ReducePrice"]);
                }
                //已有的和将要添加的减免满足添加条件
                if (totalAmount + LowReducePrice >= LowSaleNum)//满足优惠条件
                {
                    // For CouponsType "1", each line's Discount is scaled by ReducePrice * 10 /
                    // 100. Example: Discount 100 and ReducePrice 8 give 80. Price 50 then gives
                    // DiscountPrice 40, and Quantity 2 gives Amount 80 and DiscountAmount 2 * 50 -
                    // 80 = 20.
                    if (dr["CouponsType"].ToString() == "1")//满减
                    {
                        for (int i = 0; i < drArr.Length; i++)
                        {
                            decimal Discount = Convert.ToDecimal(drArr[i]["Discount"]) * ReducePrice * 10 / 100;
                            drArr[i]["Discount"] = Discount;
                            decimal discountPrice = Convert.ToDecimal(drArr[i]["Price"]) * Discount / 100;
                            drArr[i]["DiscountPrice"] = SysOptionManage.GetPosFormatValue(discountPrice, paraPriceTag, paraPriceValue);//单价
                            // Amount is built from the DiscountPrice just stored, after
                            // GetPosFormatValue formatted it with the POS price settings, not from
                            // the unformatted value.
                            decimal amount = Convert.ToDecimal(drArr[i]["Quantity"]) * Convert.ToDecimal(drArr[i]["DiscountPrice"]);
                            drArr[i]["Amount"] = SysOptionManage.GetPosFormatValue(amount, paraPriceTag, paraPriceValue);//金额
                            drArr[i]["DiscountAmount"] = Convert.ToDecimal(drArr[i]["Quantity"]) * Convert.ToDecimal(drArr[i]["Price"]) - Convert.ToDecimal(drArr[i]["Amount"]);//折扣额
                        }
                    }
                    else //打折
                    {
                        for (int i = 0; i < drArr.Length; i++)
                        {
                            PermissionManage.LoadPermission();
                            // discoPersent * 10 / 100 equals (totalAmount - ReducePrice) /
                            // totalAmount, so every line shrinks by the same ratio. Example: total
                            // 200 and ReducePrice 30 give 8.5, and a line at Discount 100 becomes
                            // 85. A totalAmount of zero makes this division throw, and Func_J's
                            // catch reports it.
                            decimal discoPersent = (totalAmount - ReducePrice) / totalAmount * 10;//开折券大类后的折扣
                            decimal Discount = Convert.ToDecimal(drArr[i]["Discount"]) * discoPersent * 10 / 100;
                            drArr[i]["Discount"] = Discount;
                            decimal discountPrice = Convert.ToDecimal(drArr[i]["Price"]) * Discount / 100;
                            drArr[i]["DiscountPrice"] = SysOptionManage.GetPosFormatValue(discountPrice, paraPriceTag, paraPriceValue);//单价
                            decimal amount = Convert.ToDecimal(drArr[i]["Quantity"]) * Convert.ToDecimal(drArr[i]["DiscountPrice"]);
                            drArr[i]["Amount"] = SysOptionManage.GetPosFormatValue(amount, paraPriceTag, paraPriceValue);//金额
                            drArr[i]["DiscountAmount"] = Convert.ToDecimal(drArr[i]["Quantity"]) * Convert.ToDecimal(drArr[i]["Price"]) - Convert.ToDecimal(drArr[i]["Amount"]);//折扣额
                            //开折券不允许和手动折扣同时存在
                            if (gidsStr != "")
                            {
                                // This runs on every pass of the line loop. Lines carrying the
                                // saved GCodeIDs get PModeID "1" and their saved PSheetCode back,
                                // paired by position: the k-th selected row gets the k-th saved
                                // code. The trailing comma leaves an extra empty element at the
                                // end of arrPScode.
                                DataRow[] drGCodeArr = ds.Tables[Tables[1]].Select("SheetID=" + headerView["SheetID"] + gidsStr);
                                string[] arrPScode = pscodesStr.Split(',');
                                for (int k = 0; k < drGCodeArr.Length; k++)
                                {
                                    drGCodeArr[k]["PSheetCode"] = arrPScode[k];
                                    drGCodeArr[k]["PSheetPromPlan"] = "单款";
                                    drGCodeArr[k]["PModeID"] = "1";
                                }
                            }
                        }
                        // The sum below covers every line, as totalAmount does. Without
                        // permission 50010001, PModeID 1 lines may not take the rounding
                        // difference; without permission 50010003, lines at Discount 100 may not.
                        // The starting " and 1=1" keeps the filter valid when both permissions are
                        // held.
                        bool no_promotion = PermissionManage.Permission("50010001", false);
                        bool no_free = PermissionManage.Permission("50010003", false);
                        string whereAdd = " and 1=1";
                        if (!no_promotion)
                        {
                            whereAdd = " and PModeID<>1";
                        }
                        if (!no_free)
                        {
                            whereAdd += " and Discount<>100";
                        }
                        //--检查是否有折扣额，如果有，折扣额记入最后一条小票行中
                        decimal sheetAmount = Convert.ToDecimal(ds.Tables["BRT_PosSheetDetail"].Compute("sum(Amount)", "SheetID = '" + headerView["SheetID"].ToString() + "'"));
                        decimal totalDiscount = totalAmount - ReducePrice;
                        if ((totalDiscount - sheetAmount) != 0)
                        {
                            // The gap goes to the largest-Amount line that has BusiTypeId below 3,
                            // Quantity 1 and passes the permission filter. Compute returns DBNull
                            // when no line qualifies.
                            object OSheetAmount = ds.Tables["BRT_PosSheetDetail"].Compute("max(Amount)", "SheetID = '" + headerView["SheetID"].ToString() + "' and (BusiTypeId < 3) and (Quantity=1)" + whereAdd);
                            if (!(OSheetAmount == System.DBNull.Value))
                            {
                                decimal SheetAmount = Convert.ToDecimal(OSheetAmount);
                                // Rows are matched by exact equality with the maximum, and only
                                // the first match takes the gap. Example: result 0.02 raises
                                // Amount by 0.02 and lowers DiscountAmount by 0.02. Both
                                // DiscountAmount branches amount to subtracting result.
                                DataRow[] row = ds.Tables["BRT_PosSheetDetail"].Select("SheetID = '" + headerView["SheetID"].ToString() + "' and Amount=" + SheetAmount + whereAdd);
                                if (row.Length != 0)
                                {
                                    decimal result = totalDiscount - sheetAmount;
                                    row[0]["Amount"] = Convert.ToDecimal(row[0]["Amount"]) + result;
                                    if (result < 0)
                                    {
                                        row[0]["DiscountAmount"] = Convert.ToDecimal(row[0]["DiscountAmount"]) + Math.Abs(result);
                                    }
                                    else
                                    {
                                        row[0]["DiscountAmount"] = Convert.ToDecimal(row[0]["DiscountAmount"]) - result;
                                    }
                                    // DiscountPrice moves by the gap divided by Quantity, and a
                                    // Quantity of 0 is treated as 1 to avoid dividing by zero.
                                    row[0]["DiscountPrice"] = Convert.ToDecimal(row[0]["DiscountPrice"]) + result / (Convert.ToDecimal(row[0]["Quantity"]) == 0 ? 1 : Convert.ToDecimal(row[0]["Quantity"]));
                                }
                            }
                            else
                            {
                                // When no line can take the gap it is stored on the header
                                // instead. Example: lines summing 170.03 against a target of 170
                                // store 0.03 in RemoveCoin.
                                headerView["RemoveCoin"] = sheetAmount - totalDiscount;
                            }
                        }
                    }
                    // True is returned for both coupon types, and only after the lines have been
                    // repriced.
                    return true;
                }
                else
                {
                    MessageBox.Show("不满足限制金额！", "系统提示");
                    return false;
                }
            }
            else
            {
                // VC_CouponsRang rows decide which lines count. The RangeID of the first row picks
                // the line column that is compared with each row's TypeID.
                string comStr = "select * from VC_CouponsRang where CouponsID='" + dr["CouponsID"] + "'";
                DataTable dt = da.DataSetLoad(User.HostName, "VC_CouponsRang", comStr).Tables["VC_CouponsRang"];
                string ids = "";
                DataRow[] ndrArr = null;
                // dArr limits ranges 2 to 11 to lines with BusiTypeId 1. Range 1 uses every line
                // of the sheet instead.
                DataRow[] dArr = ds.Tables[Tables[1]].Select("BusiTypeId = 1 and SheetID=" + headerView["SheetID"]);
                // An empty range table makes dt.Rows[0] throw, and so does a sheet with no lines
                // under range 1 when the empty ids string is cut. The catch turns either case, and
                // any failed Convert, into a refusal.
                try
                {
                    if (dt.Rows[0]["RangeID"].ToString() == "1")
                    {
                        // Range 1 counts every line, and its ndrArr reselects the same lines by
                        // their GCodeIDs.
                        DataRow[] drArr = ds.Tables[Tables[1]].Select("SheetID=" + headerView["SheetID"]);
                        foreach (DataRow drItem in drArr)
                        {
                            totalAmount += Convert.ToDecimal(drItem["Amount"]);
                            discountAmount += Convert.ToDecimal(drItem["DiscountAmount"]);
                            ids += Convert.ToInt32(drItem["GCodeID"]) + ",";
                        }
                        ids = ids.Substring(0, ids.Length - 1);
                        ndrArr = ds.Tables[Tables[1]].Select("SheetID=" + headerView["SheetID"] + " and GCodeID in (" + ids + ")");
                    }
                    else if (dt.Rows[0]["RangeID"].ToString() == "2")
                    {

                        // A line is added once for every range row whose TypeID equals the line's
                        // BrandID. An empty match list refuses the coupon with a brand message.
                        foreach (DataRow dr1 in dt.Rows)
                        {
                            foreach (DataRow dr2 in dArr)
                            {
                                if (Convert.ToInt32(dr1["TypeID"]) == Convert.ToInt32(dr2["BrandID"]))
                                {
                                    totalAmount += Convert.ToDecimal(dr2["Amount"]);
                                    discountAmount += Convert.ToDecimal(dr2["DiscountAmount"]);
                                    ids += Convert.ToDecimal(dr2["GCodeID"]) + ",";
                                }
                            }
                        }
                        if (ids.Length == 0)
                        {
                            MessageBox.Show("当前商品品牌不满足优惠券使用条件！", "系统提示");
                            return false;
                        }
                        ids = ids.Substring(0, ids.Length - 1);
                        // ndrArr is reselected from the whole sheet by GCodeID, so it holds every
                        // sheet line with a matched GCodeID whatever its BusiTypeId. Each of
                        // ranges 3 to 11 below reselects its lines the same way.
                        ndrArr = ds.Tables[Tables[1]].Select("SheetID=" + headerView["SheetID"] + " and GCodeID in (" + ids + ")");
                    }
                    else if (dt.Rows[0]["RangeID"].ToString() == "3")
                    {

                        // Range 3 follows the range 2 pattern but compares TypeID with BBTypeID.
                        foreach (DataRow dr1 in dt.Rows)
                        {
                            foreach (DataRow dr2 in dArr)
                            {
                                if (Convert.ToInt32(dr1["TypeID"]) == Convert.ToInt32(dr2["BBTypeID"]))
                                {
                                    totalAmount += Convert.ToDecimal(dr2["Amount"]);
                                    discountAmount += Convert.ToDecimal(dr2["DiscountAmount"]);
                                    ids += Convert.ToDecimal(dr2["GCodeID"]) + ",";
                                }
                            }
                        }
                        if (ids.Length == 0)
                        {
                            MessageBox.Show("当前商品大类不满足优惠券使用条件！", "系统提示");
                            return false;
                        }
                        ids = ids.Substring(0, ids.Length - 1);
                        ndrArr = ds.Tables[Tables[1]].Select("SheetID=" + headerView["SheetID"] + " and GCodeID in (" + ids + ")");
                    }
                    else if (dt.Rows[0]["RangeID"].ToString() == "4")
                    {

                        // Range 4 follows the same pattern, comparing TypeID with BMTypeID.
                        foreach (DataRow dr1 in dt.Rows)
                        {
                            foreach (DataRow dr2 in dArr)
                            {
                                if (Convert.ToInt32(dr1["TypeID"]) == Convert.ToInt32(dr2["BMTypeID"]))
                                {
                                    totalAmount += Convert.ToDecimal(dr2["Amount"]);
                                    discountAmount += Convert.ToDecimal(dr2["DiscountAmount"]);
                                    ids += Convert.ToDecimal(dr2["GCodeID"]) + ",";
                                }
                            }
                        }
                        if (ids.Length == 0)
                        {
                            MessageBox.Show("当前商品中类不满足优惠券使用条件！", "系统提示");
                            return false;
                        }
                        ids = ids.Substring(0, ids.Length - 1);
                        ndrArr = ds.Tables[Tables[1]].Select("SheetID=" + headerView["SheetID"] + " and GCodeID in (" + ids + ")");
                    }
                    else if (dt.Rows[0]["RangeID"].ToString() == "5")
                    {
                        // Range 5 follows the same pattern, comparing TypeID with BSTypeID.
                        foreach (DataRow dr1 in dt.Rows)
                        {
                            foreach (DataRow dr2 in dArr)
                            {
                                if (Convert.ToInt32(dr1["TypeID"]) == Convert.ToInt32(dr2["BSTypeID"]))
                                {
                                    totalAmount += Convert.ToDecimal(dr2["Amount"]);
                                    discountAmount += Convert.ToDecimal(dr2["DiscountAmount"]);
                                    ids += Convert.ToDecimal(dr2["GCodeID"]) + ",";
                                }
                            }
                        }
                        if (ids.Length == 0)
                        {
                            MessageBox.Show("当前商品小类不满足优惠券使用条件！", "系统提示");
                            return false;
                        }
                        ids = ids.Substring(0, ids.Length - 1);
                        ndrArr = ds.Tables[Tables[1]].Select("SheetID=" + headerView["SheetID"] + " and GCodeID in (" + ids + ")");
                    }
                    else if (dt.Rows[0]["RangeID"].ToString() == "6")
                    {
                        // Range 6 compares TypeID with PostSeasonID.
                        foreach (DataRow dr1 in dt.Rows)
                        {
                            foreach (DataRow dr2 in dArr)
                            {
                                if (Convert.ToInt32(dr1["TypeID"]) == Convert.ToInt32(dr2["PostSeasonID"]))
                                {
                                    totalAmount += Convert.ToDecimal(dr2["Amount"]);
                                    discountAmount += Convert.ToDecimal(dr2["DiscountAmount"]);
                                    ids += Convert.ToDecimal(dr2["GCodeID"]) + ",";
                                }
                            }
                        }
                        if (ids.Length == 0)
                        {
                            MessageBox.Show("当前商品发布季不满足优惠券使用条件！", "系统提示");
                            return false;
                        }
                        ids = ids.Substring(0, ids.Length - 1);
                        ndrArr = ds.Tables[Tables[1]].Select("SheetID=" + headerView["SheetID"] + " and GCodeID in (" + ids + ")");
                    }
                    else if (dt.Rows[0]["RangeID"].ToString() == "7")
                    {
                        // Range 7 compares TypeID with DecadeID.
                        foreach (DataRow dr1 in dt.Rows)
                        {
                            foreach (DataRow dr2 in dArr)
                            {
                                if (Convert.ToInt32(dr1["TypeID"]) == Convert.ToInt32(dr2["DecadeID"]))
                                {
                                    totalAmount += Convert.ToDecimal(dr2["Amount"]);
                                    discountAmount += Convert.ToDecimal(dr2["DiscountAmount"]);
                                    ids += Convert.ToDecimal(dr2["GCodeID"]) + ",";
                                }
                            }
                        }
                        if (ids.Length == 0)
                        {
                            MessageBox.Show("当前商品年代不满足优惠券使用条件！", "系统提示");
                            return false;
                        }
                        ids = ids.Substring(0, ids.Length - 1);
                        ndrArr = ds.Tables[Tables[1]].Select("SheetID=" + headerView["SheetID"] + " and GCodeID in (" + ids + ")");
                    }
                    else if (dt.Rows[0]["RangeID"].ToString() == "8")
                    {
                        // Range 8 compares TypeID with GenderID.
                        foreach (DataRow dr1 in dt.Rows)
                        {
                            foreach (DataRow dr2 in dArr)
                            {
                                if (Convert.ToInt32(dr1["TypeID"]) == Convert.ToInt32(dr2["GenderID"]))
                                {
                                    totalAmount += Convert.ToDecimal(dr2["Amount"]);
                                    discountAmount += Convert.ToDecimal(dr2["DiscountAmount"]);
                                    ids += Convert.ToDecimal(dr2["GCodeID"]) + ",";
                                }
                            }
                        }
                        if (ids.Length == 0)
                        {
                            MessageBox.Show("当前商品性别不满足优惠券使用条件！", "系统提示");
                            return false;
                        }
                        ids = ids.Substring(0, ids.Length - 1);
                        ndrArr = ds.Tables[Tables[1]].Select("SheetID=" + headerView["SheetID"] + " and GCodeID in (" + ids + ")");
                    }
                    else if (dt.Rows[0]["RangeID"].ToString() == "9")
                    {
                        // Range 9 compares TypeID with GoodsID.
                        foreach (DataRow dr1 in dt.Rows)
                        {
                            foreach (DataRow dr2 in dArr)
                            {
                                if (Convert.ToInt32(dr1["TypeID"]) == Convert.ToInt32(dr2["GoodsID"]))
                                {
                                    totalAmount += Convert.ToDecimal(dr2["Amount"]);
                                    discountAmount += Convert.ToDecimal(dr2["DiscountAmount"]);
                                    ids += Convert.ToDecimal(dr2["GCodeID"]) + ",";
                                }
                            }
                        }
                        if (ids.Length == 0)
                        {
                            MessageBox.Show("当前款号不满足优惠券使用条件！", "系统提示");
                            return false;
                        }
                        ids = ids.Substring(0, ids.Length - 1);
                        ndrArr = ds.Tables[Tables[1]].Select("SheetID=" + headerView["SheetID"] + " and GCodeID in (" + ids + ")");
                    }
                    else if (dt.Rows[0]["RangeID"].ToString() == "10")
                    {
                        // Range 10 compares TypeID with RelID.
                        foreach (DataRow dr1 in dt.Rows)
                        {
                            foreach (DataRow dr2 in dArr)
                            {
                                if (Convert.ToInt32(dr1["TypeID"]) == Convert.ToInt32(dr2["RelID"]))
                                {
                                    totalAmount += Convert.ToDecimal(dr2["Amount"]);
                                    discountAmount += Convert.ToDecimal(dr2["DiscountAmount"]);
                                    ids += Convert.ToDecimal(dr2["GCodeID"]) + ",";
                                }
                            }
                        }
                        if (ids.Length == 0)
                        {
                            MessageBox.Show("当前商品供应商不满足优惠券使用条件！", "系统提示");
                            return false;
                        }
                        ids = ids.Substring(0, ids.Length - 1);
                        ndrArr = ds.Tables[Tables[1]].Select("SheetID=" + headerView["SheetID"] + " and GCodeID in (" + ids + ")");
                    }
                    else if (dt.Rows[0]["RangeID"].ToString() == "11")
                    {
                        // Range 11 compares TypeID with GoodsGroupID. A RangeID outside 1 to 11
                        // matches no branch, leaving ndrArr null and totalAmount at 0.
                        foreach (DataRow dr1 in dt.Rows)
                        {
                            foreach (DataRow dr2 in dArr)
                            {
                                if (Convert.ToInt32(dr1["TypeID"]) == Convert.ToInt32(dr2["GoodsGroupID"]))
                                {
                                    totalAmount += Convert.ToDecimal(dr2["Amount"]);
                                    discountAmount += Convert.ToDecimal(dr2["DiscountAmount"]);
                                    ids += Convert.ToDecimal(dr2["GCodeID"]) + ",";
                                }
                            }
                        }
                        if (ids.Length == 0)
                        {
                            MessageBox.Show("当前商品组不满足优惠券使用条件！", "系统提示");
                            return false;
                        }
                        ids = ids.Substring(0, ids.Length - 1);
                        ndrArr = ds.Tables[Tables[1]].Select("SheetID=" + headerView["SheetID"] + " and GCodeID in (" + ids + ")");
                    }
                }
                catch
                {
                    MessageBox.Show("当前商品不满足优惠券使用条件！", "系统提示");
                    return false;
                }
                // The next lines are outside the try, so a conversion failure here reaches
                // Func_J's catch instead of the refusal message.
                decimal ReducePrice = Convert.ToDecimal(dr["ReducePrice"]);

                DataRow[] coponArr = dsCommon.Tables["VC_VipCoupon"].Select("1=1");
                decimal LowSaleNum = Convert.ToDecimal(dr["LowSaleNum"]);

                // Only existing coupons with CheckGoods "1" raise the threshold. Unlike the
                // whole-store branch, their ReducePrice is not added back to the total.
                foreach (DataRow coponditem in coponArr)
                {
                    if (coponditem["CheckGoods"].ToString() == "1")
                        LowSaleNum += Convert.ToDecimal(coponditem["LowSaleNum"]);
                }

                // Only the matched lines' current amounts count. Example: matched lines at 180
                // against LowSaleNum 150 pass.
                if (totalAmount >= LowSaleNum)//满足优惠条件
                {
                    for (int k = 0; k < ndrArr.Length; k++)
                    {
                        if (dr["CouponsType"].ToString() == "1")//满减
                        {
                            // This uses the same scaling by ReducePrice * 10 / 100 as the
                            // whole-store branch, but only on the matched lines.
                            decimal Discount = Convert.ToDecimal(ndrArr[k]["Discount"]) * ReducePrice * 10 / 100;
                            ndrArr[k]["Discount"] = Discount;
                            decimal discountPrice = Convert.ToDecimal(ndrArr[k]["Price"]) * Discount / 100;
                            ndrArr[k]["DiscountPrice"] = SysOptionManage.GetPosFormatValue(discountPrice, paraPriceTag, paraPriceValue);//单价
                            decimal amount = Convert.ToDecimal(ndrArr[k]["Quantity"]) * Convert.ToDecimal(ndrArr[k]["DiscountPrice"]);
                            ndrArr[k]["Amount"] = SysOptionManage.GetPosFormatValue(amount, paraPriceTag, paraPriceValue);//金额
                            ndrArr[k]["DiscountAmount"] = Convert.ToDecimal(ndrArr[k]["Quantity"]) * Convert.ToDecimal(ndrArr[k]["Price"]) - Convert.ToDecimal(ndrArr[k]["Amount"]);//折扣额
                        }
                        else //打折
                        {
                            // Discount is replaced, not scaled. The new value is the share the
                            // matched lines keep of their pre-discount value, Amount +
                            // DiscountAmount, and a zero denominator is treated as 1. Example:
                            // Amount 180, DiscountAmount 20 and ReducePrice 50 give 130 / 200 *
                            // 100 = 65, so Price 100 with Quantity 1 becomes Amount 65 and
                            // DiscountAmount 35.
                            decimal Discount = (totalAmount - ReducePrice) / (totalAmount + discountAmount == 0 ? 1 : totalAmount + discountAmount) * 100;
                            ndrArr[k]["Discount"] = Discount;
                            decimal discountPrice = Convert.ToDecimal(ndrArr[k]["Price"]) * Discount / 100;
                            ndrArr[k]["DiscountPrice"] = SysOptionManage.GetPosFormatValue(discountPrice, paraPriceTag, paraPriceValue);//单价
                            decimal amount = Convert.ToDecimal(ndrArr[k]["Quantity"]) * Convert.ToDecimal(ndrArr[k]["DiscountPrice"]);
                            ndrArr[k]["Amount"] = SysOptionManage.GetPosFormatValue(amount, paraPriceTag, paraPriceValue);//金额
                            ndrArr[k]["DiscountAmount"] = Convert.ToDecimal(ndrArr[k]["Quantity"]) * Convert.ToDecimal(ndrArr[k]["Price"]) - Convert.ToDecimal(ndrArr[k]["Amount"]);//折扣额

                        }
                    }
                    // Unlike the whole-store branch, this branch does not move any formatting gap
                    // onto a line or onto RemoveCoin.
                    return true;
                }
                else
                {
                    // Returned before any line is touched, so a refused coupon leaves the sheet as
                    // it was.
                    MessageBox.Show("优惠券不满足限制金额！", "系统提示");
                    return false;
                }
            }
        }
    }
}
