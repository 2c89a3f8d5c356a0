/*
 * Runs checkout and item entry for the POS sheet in the current bsHeader row, all working on the
 * shared ds, dsCommon and dsPromot data sets. Payment first settles the stored-value card
 * promotion record for returns. It stops if payment rows or promoted lines are left over, and
 * recomputes promotions through Func_P into dtposdetailtemp. It then copies the sheet tables into
 * dsCommon for the F005 payment dialog, and on Yes rebuilds the detail and payment rows, checks
 * coupons and card balance, spreads the non-performance amount over the lines, and may offer card
 * opening. Func_I looks up a typed or card-read code, picks a match through F004 and adds it with
 * NewRowPosSheetDetail. CouponDel clears coupons and re-adds each goods/guide group through
 * ReloadGoods.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ClientSys;
using HX.PublicModule;

namespace P050.M010
{
    public partial class F001 : FormBase
    {
        #region 事件=======================

        /// <summary>
        /// 结账
        /// </summary>
        private bool Payment()
        {
            // Every exit, including the catch, passes through the finally block, which points the
            // goods grid back at bsPosSheetDetail after it may have been switched to
            // dtposdetailtemp.
            try
            {
                DataRowView drvhead = bsHeader.Current as DataRowView;
                // Payment rows already stored for this sheet; any found here are left over from an
                // earlier attempt and block payment below.
                DataRow[] drpayments = ds.Tables[Tables[2]].Select("SheetID = '" + drvhead["SheetID"].ToString() + "'");

                #region 当单据退货，储值卡没有进行挂失操作，则默认进行挂失操作

                // Detail lines that carry a promotion sheet ID; only the first one's Quantity is
                // tested, both here and in the leftover check.
                DataRow[] promotitems = ds.Tables[Tables[1]].Select("SheetID = '" + drvhead["SheetID"].ToString() + "' and PSheetID <> ''");
                if (promotitems.Length > 0)
                {
                    // A negative first promoted quantity is taken as a return, and the branch runs
                    // only when dsPromot has no card-promotion row yet or its SheetCode is empty;
                    // dsPromot must already hold that table or this line throws.
                    if (Convert.ToDecimal(promotitems[0]["Quantity"]) < 0 && (dsPromot.Tables["VC_ValueCardOfPromotion"].Rows.Count == 0 || dsPromot.Tables["VC_ValueCardOfPromotion"].Rows[0]["SheetCode"].ToString() == ""))
                    {
                        string strsheetcode = ds.Tables[0].Rows[0]["Description"].ToString();
                        // Drops the first three characters of header row 0's Description to get
                        // the code; e.g. "XYZ1001" gives "1001". A Description shorter than three
                        // characters throws, and Payment returns false through the catch.
                        strsheetcode = strsheetcode.Substring(3, strsheetcode.Length - 3);
                        string sql1 = @"select AccDate,LocID,UserID,SheetTypeID,SheetID,DetailID,SheetCode,StatusID,VCID,AddBalance,PSheetID,PDetailID 
                            from VC_ValueCardOfPromotion where SheetCode='" + strsheetcode.Replace("'", "''") + "'";
                        // Loads the card promotion records for that code; the first row's VCID and
                        // AddBalance drive the balance check.
                        DataTable dtSheetcode = da.DataSetLoad(ClientSys.User.HostName, "VC_ValueCardOfPromotion", sql1).Tables["VC_ValueCardOfPromotion"];
                        if (dtSheetcode.Rows.Count > 0)
                        {
                            string strccsql = @"select * from VC_ValueCard where VCID ='" + dtSheetcode.Rows[0]["VCID"] + "'";
                            DataTable dsvcitems = da.DataSetLoad(ClientSys.User.HostName, "VC_ValueCard", strccsql).Tables["VC_ValueCard"];
                            // If the card's Balance is below AddBalance, payment stops and the
                            // message shows the shortfall rounded up; e.g. AddBalance 100 and
                            // Balance 37.5 show 63. A missing card row throws on Rows[0].
                            if (Convert.ToDecimal(dsvcitems.Rows[0]["Balance"]) < Convert.ToDecimal(dtSheetcode.Rows[0]["AddBalance"]))
                            {
                                MessageBox.Show("卡余额不足，请先充值" + Math.Ceiling(Convert.ToDecimal(dtSheetcode.Rows[0]["AddBalance"]) - Convert.ToDecimal(dsvcitems.Rows[0]["Balance"])) + "元！");
                                return false;
                            }
                            // DataSet.Tables.Add throws on a duplicate name, so the old table is
                            // removed before the copy is added.
                            if (dsPromot.Tables.Contains("VC_ValueCardOfPromotion")) dsPromot.Tables.Remove("VC_ValueCardOfPromotion");
                            dsPromot.Tables.Add(dtSheetcode.Copy());
                        }
                        else
                        {
                            // The query result is installed even when empty, so the table later
                            // copied into dsCommon reflects this lookup.
                            if (dsPromot.Tables.Contains("VC_ValueCardOfPromotion")) dsPromot.Tables.Remove("VC_ValueCardOfPromotion");
                            dsPromot.Tables.Add(dtSheetcode.Copy());
                        }
                    }
                }
                #endregion

                // Leftover payment rows, or a first promoted line with positive quantity, block
                // payment. OK clears them through ClearPay_Sale, but both answers return false, so
                // the cashier has to start payment again.
                if (drpayments.Length > 0 || (promotitems.Length > 0 && Convert.ToDecimal(promotitems[0]["Quantity"]) > 0))
                {
                    DialogResult drResult = MessageBox.Show("单据中存在残留的付款条目或促销方案，再次付款时需要清除，否则不能过账，是否继续？", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                    if (drResult == DialogResult.OK)
                    {
                        ClearPay_Sale(drpayments, promotitems, drvhead);
                        return false;
                    }
                    else
                        return false;

                }
                #region 付款

                //此处要要重新计算促销价格和促销金额
                //加载商品信息
                dtposdetailtemp = null;
                dtposdetailtemp = new DataTable();
                // Func_P must leave recomputed lines in dtposdetailtemp; a false result ends
                // payment with false.
                if (!Func_P()) //计算各种促销
                    return false;

                //案销售还原到开单界面
                DataRow dr;
                // Adds to the recomputed lines each sheet line whose GCodeID is not already there,
                // so goods that no promotion touched stay on the sheet. The SheetID filter is
                // unquoted, so the ID is compared as a number.
                if (dtposdetailtemp.Rows.Count > 0)
                {
                    foreach (DataRow drtemp in ds.Tables[Tables[1]].Select("SheetID=" + drvhead["SheetID"].ToString()))
                    {
                        // Matching uses only SheetID and GCodeID, so a second line with the same
                        // GCodeID, for example under another guide, is skipped once one copy is
                        // present.
                        if (dtposdetailtemp.Select("SheetID=" + drtemp["SheetID"].ToString() + " and GCodeID=" + drtemp["GCodeID"].ToString()).Length == 0)
                        {
                            // Every column named below must exist in dtposdetailtemp, otherwise
                            // the indexer throws and Payment returns false.
                            dr = dtposdetailtemp.NewRow();

                            dr["DetailID"] = drtemp["DetailID"];
                            dr["SheetID"] = drtemp["SheetID"];
                            dr["GCodeID"] = drtemp["GCodeID"];
                            dr["GCodeCode"] = drtemp["GCodeCode"];
                            dr["BarCode"] = drtemp["BarCode"];
                            dr["GoodsCode"] = drtemp["GoodsCode"];
                            dr["GoodsName"] = drtemp["GoodsName"];
                            dr["Color"] = drtemp["Color"];
                            dr["GSName"] = drtemp["GSName"];
                            dr["ShowOrder"] = drtemp["ShowOrder"];

                            dr["GoodsID"] = drtemp["GoodsID"];
                            dr["BrandID"] = drtemp["BrandID"];
                            dr["BSTypeID"] = drtemp["BSTypeID"];
                            dr["BMTypeID"] = drtemp["BMTypeID"];
                            dr["BBTypeID"] = drtemp["BBTypeID"];
                            dr["GSizeID"] = drtemp["GSizeID"];
                            dr["StoryID"] = drtemp["StoryID"];
                            dr["ChannelID"] = drtemp["ChannelID"];
                            dr["DivisionID"] = drtemp["DivisionID"];
                            dr["GenderID"] = drtemp["GenderID"];
                            dr["SeasonID"] = drtemp["SeasonID"];
                            dr["DecadeID"] = drtemp["DecadeID"];
                            dr["PostSeasonID"] = drtemp["PostSeasonID"];
                            dr["SeriesID"] = drtemp["SeriesID"];
                            dr["ModPriceReason"] = drtemp["ModPriceReason"];
                            dr["Price"] = drtemp["Price"];
                            dr["PSheetID"] = drtemp["PSheetID"];
                            dr["PModeID"] = drtemp["PModeID"];
                            dr["IsSetSpecial"] = drtemp["IsSetSpecial"];
                            dr["GoodsGroupID"] = drtemp["GoodsGroupID"];
                            dr["BusiTypeId"] = drtemp["BusiTypeId"];
                            dr["Quantity"] = drtemp["Quantity"];
                            dr["DiscountAmount"] = drtemp["DiscountAmount"];
                            dr["Nonperformance"] = drtemp["Nonperformance"];
                            dr["DiscountPrice"] = drtemp["DiscountPrice"];
                            dr["Amount"] = drtemp["Amount"];
                            dr["Discount"] = drtemp["Discount"];
                            dr["GuideUserID"] = drtemp["GuideUserID"];
                            dr["GuideUserCode"] = drtemp["GuideUserCode"];
                            dr["GuideUserName"] = drtemp["GuideUserName"];
                            dr["RegionID"] = drtemp["RegionID"];
                            dr["RegionCode"] = drtemp["RegionCode"];
                            dr["RegionName"] = drtemp["RegionName"];
                            dr["Remark"] = drtemp["Remark"];
                            dr["Points"] = drtemp["Points"];
                            dr["Description"] = drtemp["Description"];
                            dr["RefPrice"] = drtemp["RefPrice"];
                            dtposdetailtemp.Rows.Add(dr);
                        }
                    }
                }
                if (dtposdetailtemp.Rows.Count != 0)
                {
                    // Shows the recomputed lines while the dialog is open; the finally block
                    // restores the normal binding.
                    gcGoods.DataSource = dtposdetailtemp;
                }
                //清除原有数据
                if (dsCommon.Tables.Contains("BRT_PosSheet"))
                    dsCommon.Tables.Remove("BRT_PosSheet");
                // Copy keeps each source table's name, and Add rejects duplicates, so the names
                // are removed first.
                if (dsCommon.Tables.Contains("BRT_PosSheetDetail"))
                    dsCommon.Tables.Remove("BRT_PosSheetDetail");
                if (dsCommon.Tables.Contains("VC_ValueCardOfPromotion"))
                    dsCommon.Tables.Remove("VC_ValueCardOfPromotion");
                //付款过程中使用到的数据
                dsCommon.Tables.Add(ds.Tables[0].Copy());
                dsCommon.Tables.Add(ds.Tables[1].Copy());
                dsCommon.Tables.Add(dsPromot.Tables["VC_ValueCardOfPromotion"].Copy());
                // F005 gets dsCommon and the payment table; its entered payments are read back
                // from f005.dsPayment after a Yes.
                F005 f005 = new F005(dsCommon, ds.Tables[2]);
                f005.OldCouponPay = OldCouponPay;
                DataRowView drv = (DataRowView)bsHeader.Current;
                if (dtposdetailtemp.Rows.Count != 0)
                {
                    // The recomputed total goes through the POS amount rule, and the difference is
                    // kept as RemoveCoin; e.g. if the rule turns 99.87 into 99.80, RemoveCoin is
                    // -0.07 and the dialog amount is 99.80.
                    decimal total = Convert.ToDecimal(dtposdetailtemp.Compute("sum(Amount)", ""));
                    decimal removeCoin = ClientUtility.SysOptionManage.GetPosFormatValue(total, this.paraAmountTag, this.paraAmountValue);
                    drv["RemoveCoin"] = removeCoin - total;
                    // bst is true only when the total is negative, which means a return.
                    f005.bst = Convert.ToDecimal(dtposdetailtemp.Compute("sum(Amount)", "")) >= 0 ? false : true;//大于零是销售
                    f005.amount = Math.Abs(removeCoin);
                    f005.discamount = Math.Abs(Convert.ToDecimal(dtposdetailtemp.Compute("sum(DiscountAmount)", "")));
                }
                else
                {
                    // Without recomputed lines an empty RemoveCoin becomes 0, and the amount is
                    // |sum(Amount) + RemoveCoin|; e.g. lines summing to -120 give amount 120 with
                    // bst true.
                    if (drv["RemoveCoin"].ToString() == "")
                    {
                        drv["RemoveCoin"] = 0;
                    }
                    f005.bst = Convert.ToDecimal(ds.Tables[Tables[1]].Compute("sum(Amount)", "SheetID=" + drv["SheetID"])) >= 0 ? false : true;//大于零是销售
                    f005.amount = Math.Abs(Convert.ToDecimal(ds.Tables[Tables[1]].Compute("sum(Amount)", "SheetID=" + drv["SheetID"])) + Convert.ToDecimal(drv["RemoveCoin"]));
                    f005.discamount = Math.Abs(Convert.ToDecimal(ds.Tables[Tables[1]].Compute("sum(DiscountAmount)", "SheetID=" + drv["SheetID"])));
                }

                // CardID is converted directly, so DBNull throws here; an empty CardTypeID becomes
                // -1 and an empty VIPPoint becomes 0.
                f005.cardid = Convert.ToInt32(drv["CardID"]);
                f005.cardtypeid = Convert.ToInt32(drv["CardTypeID"].ToString() == "" ? -1 : drv["CardTypeID"]);
                f005.vippoint = Convert.ToDecimal(drv["VIPPoint"].ToString() == "" ? 0 : drv["VIPPoint"]);
                f005.paraAmountTag = paraAmountTag;
                f005.paraAmountValue = paraAmountValue;
                f005.sheetID = Convert.ToInt32(drv["SheetID"]);//销售单ID传给分页
                // Only DialogResult.Yes continues; any other result reaches the final return
                // false.
                if (f005.ShowDialog() == DialogResult.Yes)
                {
                    //获取付款条目数据
                    DataTable dtPayments = f005.dsPayment.Tables["PosPayment"];
                    // The loop increments before each use, so after this decrement the first
                    // payment row gets exactly the value GetMaxID returned and later rows count up
                    // from it.
                    int mDetailID = GetMaxID(Tables[2], "DetailID");
                    mDetailID--;
                    //删除原有的销售条目，并重新生成单据条目
                    if (dtposdetailtemp.Rows.Count != 0)
                    {
                        // RemoveCoin is held across the detail rebuild and written back
                        // afterwards; the cast needs a decimal value in the column.
                        decimal remove = (decimal)drv["RemoveCoin"];
                        // The sheet's lines are marked deleted in memory and removed from
                        // brt_possheetdetail at once, before the recomputed lines are merged in.
                        DataRow[] drTemps = ds.Tables[Tables[1]].Select("SheetID=" + drv["SheetID"]);
                        foreach (DataRow drTemp in drTemps)
                        {
                            drTemp.Delete();
                        }
                        string sql = "delete from brt_possheetdetail where sheetid=" + drv["SheetID"];
                        da.ExecuteSQL(ClientSys.User.HostName, sql);

                        // Merge adds missing columns to the target by default, so PromQuantity is
                        // dropped to keep it out of the detail table.
                        if (dtposdetailtemp.Columns.Contains("PromQuantity"))
                        {
                            dtposdetailtemp.Columns.Remove("PromQuantity");
                        }
                        // AcceptChanges here marks the merged rows Unchanged, and on the target it
                        // removes the rows marked deleted. SetAdded works only on Unchanged rows,
                        // so this order is needed.
                        dtposdetailtemp.AcceptChanges();

                        ds.Tables[Tables[1]].Merge(dtposdetailtemp);
                        ds.Tables[Tables[1]].AcceptChanges();
                        for (int j = 0; j < ds.Tables[Tables[1]].Select("SheetID=" + drv["SheetID"]).Length; j++)
                        {
                            // Each merged line is marked Added so a later save inserts it again
                            // after the database delete above.
                            ds.Tables[Tables[1]].Select("SheetID=" + drv["SheetID"])[j].SetAdded();
                        }
                        drv["RemoveCoin"] = remove;
                    }

                    // Existing payment rows for the sheet are marked deleted and then replaced by
                    // the rows entered in the dialog.
                    DataRow[] drTemp1 = ds.Tables[Tables[2]].Select("SheetID=" + drv["SheetID"]);
                    foreach (DataRow drTemp in drTemp1)
                    {
                        drTemp.Delete();
                    }

                    decimal curAmount = 0;
                    //复制对象
                    for (int i = 0; i < dtPayments.Rows.Count; i++)
                    {

                        // The test is on the text, so only a value that prints as exactly "0", or
                        // an empty one, is skipped.
                        string paymentAmount = dtPayments.Rows[i]["PayAmount"].ToString();
                        if (paymentAmount != "0" && paymentAmount != "")
                        {
                            DataRow row = dtPayments.Rows[i];
                            mDetailID++;
                            dr = ds.Tables[Tables[2]].NewRow();
                            dr["DetailID"] = mDetailID;
                            dr["SheetID"] = drv["SheetID"].ToString();
                            dr["PaymentID"] = row["PaymentID"];
                            dr["PaymentCode"] = row["PaymentCode"];
                            dr["PaymentName"] = row["PaymentName"];
                            dr["PayAmount"] = row["PayAmount"];
                            dr["CurrencyAmount"] = row["CurrencyAmount"];
                            dr["NoChangeAmount"] = row["NoChangeAmount"];
                            dr["ChangeAmount"] = row["ChangeAmount"];
                            dr["Points"] = row["Points"];
                            dr["Remark"] = row["Remark"];
                            dr["VCSerialNum"] = row["VCSerialNum"];
                            dr["CardNum"] = row["CardNum"];
                            dr["PaymentType"] = row["PaymentType"];
                            dr["Param1"] = row["Param1"];
                            dr["Param2"] = row["Param2"];
                            dr["Isperform"] = row["Isperform"];
                            dr["ShowOrder"] = GetMaxID(Tables[2], "ShowOrder");
                            ds.Tables[Tables[2]].Rows.Add(dr);
                            // PayAmount of rows flagged Isperform is summed into curAmount, which
                            // becomes the sheet's non-performance amount; the casts need bool and
                            // decimal columns.
                            if ((bool)row["Isperform"])
                                curAmount += (decimal)(row["PayAmount"]);

                        }
                    }

                    //优惠券是否无效
                    string strCouponID = "";
                    // Builds a quoted, comma-separated ID list with single quotes doubled; e.g. A1
                    // and B'2 give 'A1','B''2'.
                    foreach (DataRow drVipcoupon in dsCommon.Tables["VC_VipCoupon"].Rows)
                    {
                        strCouponID += strCouponID == "" ? "'" + drVipcoupon["CouponID"].ToString().Replace("'", "''") + "'" : ",'" + drVipcoupon["CouponID"].ToString().Replace("'", "''") + "'";
                    }
                    if (strCouponID != "")
                    {
                        //查询无效优惠券
                        //判断优惠券是否有效
                        DataSet dsVipcoupon = da.DataSetLoad(ClientSys.User.HostName, "VC_VipCoupon", "select * from VC_VipCoupon where IsUse!=0 and CouponID in (" + strCouponID + ")");
                        // Any coupon whose IsUse is not 0 stops payment; the payment rows already
                        // added above stay in the table.
                        if (dsVipcoupon.Tables["VC_VipCoupon"].Rows.Count > 0)
                        {
                            MessageBox.Show("当前存在无效优惠券！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }

                    }

                    //储值卡
                    decimal vcamount = 0;
                    // Compute returns DBNull when no row matches, so it is checked before the
                    // cast. The total covers rows whose serial is neither empty nor '0'.
                    if (DBNull.Value != ds.Tables[Tables[2]].Compute("Sum(PayAmount)", "SheetID =" + drv["SheetID"] + " and VCSerialNum<>'' and VCSerialNum<>'0'"))
                        vcamount = (decimal)ds.Tables[Tables[2]].Compute("Sum(PayAmount)", "SheetID =" + drv["SheetID"] + " and VCSerialNum<>'' and VCSerialNum<>'0'");
                    string vcserialnum = "";
                    // Only the first card row's serial is checked; for a negative total the serial
                    // stays empty, and the balance query filters on an empty serial.
                    if (vcamount > 0)
                        vcserialnum = ds.Tables[Tables[2]].Select("SheetID =" + drv["SheetID"] + " and VCSerialNum<>'' and VCSerialNum<>'0'")[0]["VCSerialNum"].ToString();
                    if (vcamount != 0 && da.DataSetLoad(ClientSys.User.HostName, "VC_ValueCard", "select * from VC_ValueCard where Balance < " + vcamount + " and SerialNum='" + vcserialnum.Replace("'", "''") + "'").Tables["VC_ValueCard"].Rows.Count > 0)
                    {
                        MessageBox.Show("储值卡余额不足！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                    //设置业绩比例
                    decimal teamamount = (decimal)ds.Tables[Tables[1]].Compute("Sum(Amount)", "SheetID=" + drv["SheetID"]);
                    // If the non-performance amount exceeds the sheet total in size, every row of
                    // the payment table is cleared, not only this sheet's, and entry mode is
                    // reset.
                    if (Math.Abs(teamamount) < Math.Abs(curAmount))
                    {
                        ds.Tables[Tables[2]].Clear();
                        MessageBox.Show("金额小计不能小于非业绩金额");
                        SetFunc("1", "输入商品代码或扫描商品条码");
                        return false;
                    }
                    foreach (DataRow dtemp in ds.Tables[Tables[1]].Select("SheetID=" + drv["SheetID"]))
                    {

                        // Each line's share is Amount / total × curAmount, rounded to two places,
                        // and Amount is then reduced by it. E.g. lines of 60 and 40 with curAmount
                        // 20 give 12 and 8, leaving 48 and 32. A zero total divides by 1 instead.
                        dtemp["Nonperformance"] = ((decimal)(dtemp["Amount"]) / (teamamount == 0 ? 1 : teamamount) * curAmount).ToString("0.00");
                        dtemp["Amount"] = ((decimal)(dtemp["Amount"]) - (decimal)(dtemp["Nonperformance"])).ToString("0.00");
                    }

                    // The header keeps the whole non-performance total that was spread over the
                    // lines.
                    drv["Nonperformance"] = curAmount;

                    //新增开卡功能
                    if (drv["CardID"].ToString() != "-1")
                    {
                        // A sheet that already has a card (CardID not -1) finishes here without
                        // the card-opening offer.
                        return true;
                    }

                    // 开卡设置项1012
                    string openCardOption = ClientUtility.SysOptionManage.GetStringOption("1012");
                    // An empty option 1012 turns the offer off; "y" in any case counts only lines
                    // with DiscountAmount 0, and any other value counts all lines.
                    if (openCardOption != "")
                    {
                        bool undiscountedOnly = (openCardOption.ToLower() == "y");

                        string amountFilter = "SheetID=" + drv["SheetID"] + " and DiscountAmount=0";
                        if (!undiscountedOnly)
                        {
                            amountFilter = "SheetID=" + drv["SheetID"];
                        }
                        object saleAmount = ds.Tables[Tables[1]].Compute("sum(Amount)", amountFilter);
                        // With no matching line Compute gives DBNull, whose text is empty, so no
                        // card types are loaded.
                        if (saleAmount.ToString() != "")
                        {
                            ArrayList paramNames = new ArrayList();
                            paramNames.Add("@PosID");
                            paramNames.Add("@OrgID");
                            ArrayList paramValues = new ArrayList();
                            paramValues.Add(posid);
                            paramValues.Add(ClientSys.User.OrganizationID);
                            // The card types come back in procedure order. The first whose
                            // OneAmount is at most the sale amount opens F002 for that type, and
                            // the method returns true; e.g. thresholds 500 then 200 with a sale of
                            // 300 pick the second.
                            DataTable cardTypes = da.LoadSP(ClientSys.User.HostName, "OpenCard", "BPT_PaySheet_AutoOpenCard", paramNames, paramValues);
                            foreach (DataRow dr1 in cardTypes.Rows)
                            {
                                if (Convert.ToDecimal(saleAmount) >= Convert.ToDecimal(dr1["OneAmount"]))
                                {
                                    P005.M070.F002 f002 = new P005.M070.F002(dr1["CardTypeID"].ToString(), posid, drv["GuideUserID"].ToString());
                                    f002.WindowState = FormWindowState.Normal;
                                    f002.ShowDialog();
                                    return true;
                                }
                            }
                        }
                    }
                    // Payment succeeds when no card type qualifies or the option is off.
                    return true;
                }
                // Reached when the payment dialog did not return Yes.
                return false;
                #endregion
            }
            catch (Exception ex)
            {
                // Any exception ends payment with false and shows no message.
                return false;
            }
            finally
            {
                gcGoods.DataSource = bsPosSheetDetail;
            }
        }

        /// <summary>
        /// 输入商品代码或条码
        /// </summary>
        private void Func_I()
        {
            // When option 1017 is "n", the card reader is read first, and a non-empty ID other
            // than "0" replaces the typed code.
            if (ClientUtility.SysOptionManage.GetStringOption("1017").ToLower() == "n")
            {
                //读卡
                string  shaotiao_temp = ((DeviceDriver.ReadCardBase)ClientSys.Driver.CardReader).ReadCardID();
                if (shaotiao_temp != "" && shaotiao_temp != "0")
                    txt_Code.Text = shaotiao_temp;
            }

            try
            {
                // Entry continues only if IsEdit and then NewHeader both succeed; the exception
                // handler ignores all errors.
                if (!IsEdit())
                    return;
                if (txt_Code.Text.Trim() != "")
                {
                    string sGCodeCode = txt_Code.Text.Trim();
                    if (NewHeader())
                    {
                        DataRowView drv = (DataRowView)bsHeader.Current;
                        DataTable dt1 = ds.Tables[Tables[1]];
                        // A card already on this sheet is refused. The check uses the untrimmed
                        // text, while the lookup uses the trimmed code.
                        DataRow[] drs = dt1.Select("SheetID = '" + drv["SheetID"].ToString() + "' and VCSerialNum='" + txt_Code.Text.Replace("'", "''") + "'");
                        if (drs.Length > 0)
                        {
                            MessageBox.Show("已添加过该卡，不能重复添加！");
                            return;
                        }
                        bool ItemFlag = false;
                       
                        DataSet ds1 = new DataSet();
                        // queryValueCardSql takes the storage ID, the escaped code and the sheet's
                        // POSID as its three format arguments.
                        string findvalueCardSql = string.Format(this.queryValueCardSql
                                                                , storageid
                                                                , sGCodeCode.Replace("'", "''")
                                                                , drv["POSID"].ToString());
                        ds1.Merge(da.DataSetLoad(ClientSys.User.HostName, "Goods", findvalueCardSql));

                        BindingSource bsGoods = new BindingSource();
                        bsGoods.DataSource = ds1.Tables["Goods"];
                        // Table 0 is the loaded Goods table; an empty result or a first row with
                        // StatusID other than 0 stops entry, and the cast needs an int column.
                        if (ds1.Tables[0].Rows.Count == 0)
                        {
                            MessageBox.Show("卡不存在，不能销售！");
                           
                            return;
                        }
                        if ((int)ds1.Tables[0].Rows[0]["StatusID"] != 0)
                        {
                            MessageBox.Show("卡已经卖出或注销，不能销售！");

                            return;
                        }

                        // A single match is taken at once if the code equals its GCodeCode
                        // (compared upper-cased), BarCode or VCSerialNum; otherwise F004 must
                        // return OK. Several matches always go through F004.
                        if (ds1.Tables[0].Rows.Count == 1)
                        {
                            if (ds1.Tables[0].Rows[0]["GCodeCode"].ToString() != sGCodeCode.ToUpper() && ds1.Tables[0].Rows[0]["BarCode"].ToString() != sGCodeCode && ds1.Tables[0].Rows[0]["VCSerialNum"].ToString() != sGCodeCode)
                            {
                                F004 f004 = new F004(bsGoods);
                                DialogResult dialogResult = f004.ShowDialog();

                                if (dialogResult == DialogResult.OK)
                                {
                                    ItemFlag = true;
                                }
                            }
                            else
                            {
                                ItemFlag = true;
                            }
                        }
                        else if (ds1.Tables["Goods"].Rows.Count > 1)
                        {
                            F004 f004 = new F004(bsGoods);
                            DialogResult dialogResult = f004.ShowDialog();

                            if (dialogResult == DialogResult.OK)
                            {
                                ItemFlag = true;
                            }
                        }
                        else
                        {
                            MessageBox.Show("款号无效！");
                            return;
                        }

                        if (ItemFlag)
                        {
                            // The row used is bsGoods.Current: the only row, or wherever F004 left
                            // the shared binding position.
                            DataRowView drvGoods = (DataRowView)bsGoods.Current;
                            //库存提示
                            DataTable dtTemp = ds.Tables["BRT_PosSheetDetail"];
                            string strExpression3 = "SUM(Quantity)";
                            // Quantity of this GCodeID already on the sheet; DBNull means none and
                            // is treated as 0.
                            object quantityOnSheet = dtTemp.Compute(strExpression3, "SheetID = '" + drv["SheetID"].ToString() + "' and GCodeID = '" + drvGoods["GCodeID"].ToString() + "'");
                            if (quantityOnSheet == DBNull.Value)
                            {
                                quantityOnSheet = 0;
                            }

                            // The check only warns and the line is still added. It fires when
                            // stock or available quantity (empty counts as 0) is at most 0 or
                            // below the sheet quantity + 1; e.g. BalQuantity 2 with 2 already on
                            // the sheet gives 2 < 3.
                            if (ce_Msg.Checked == true)
                            {
                                if (Convert.ToDecimal(drvGoods["BalQuantity"].ToString() == "" ? "0" : drvGoods["BalQuantity"]) < (Convert.ToDecimal(quantityOnSheet) + 1) ||
                                                       Convert.ToDecimal(drvGoods["Quantity"].ToString() == "" ? "0" : drvGoods["Quantity"].ToString()) < Convert.ToDecimal(quantityOnSheet) + 1 ||
                                                       (Convert.ToDecimal(drvGoods["BalQuantity"].ToString() == "" ? "0" : drvGoods["BalQuantity"].ToString()) <= 0) || (Convert.ToDecimal(drvGoods["Quantity"].ToString() == "" ? "0" : drvGoods["Quantity"].ToString()) <= 0))
                                {
                                    MessageBox.Show("该商品库存量或可用量不足！", "系统提示");
                                }
                            }
                            // Empty strings are passed for the three guide fields.
                            NewRowPosSheetDetail(drvGoods, "", "", "");
                        }
                        SetFunc("1", "输入商品代码或扫描商品条码");
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 联营查库存
        /// </summary>
        private void Func_K()
        {
            // Any parameter row with code 014 and default tag N makes F026's second argument true.
            int i = dsCommon.Tables["FOR_PosParameters"].Select("ParaCode = '014' and DefaultTag = 'N'").Length;
            F026 oF026 = new F026(true, (i > 0));
            oF026.ShowDialog();
            SetFunc("1", "输入商品代码或扫描商品条码");
        }
        /// <summary>
        /// 客户购物卡
        /// </summary>
        private void Func_L()//f12客户购物卡
        {
            F027 oF027 = new F027(dsCommon);
            // The popup of btn_A is closed before the modal F027 opens.
            btn_A.ClosePopup();
            oF027.ShowDialog();
        }
        #endregion

        #region 方法函式
        /// <summary>
        /// 查删优惠券
        /// </summary>
        /// <param name="strMsg">删除优惠券时提示信息</param>
        private void CouponDel(string strMsg)
        {
            try
            {
                // Runs only while coupons are loaded: it clears them and rebuilds every line of
                // the sheet.
                if (dsCommon.Tables["VC_VipCoupon"].Rows.Count > 0)
                {
                    DataRowView drv = (DataRowView)bsHeader.Current;
                    if (strMsg != "")
                        MessageBox.Show(strMsg, "系统提示");
                    dsCommon.Tables["VC_VipCoupon"].Clear();
                    Dictionary<string, decimal> dic = new Dictionary<string, decimal>();
                    DataRow[] drs = ds.Tables["BRT_PosSheetDetail"].Select("SheetID=" + drv["SheetID"].ToString());
                    if (drs.Length > 0)
                    {
                        foreach (DataRow dr in drs)
                        {
                            // Quantity is summed per GCodeID and guide across the sheet's
                            // remaining rows. Only the first row of each group stores its total,
                            // taken before any of that group is removed; e.g. rows of 1 and 2 for
                            // goods 7 and guide 3 give one entry of 3.
                            decimal quantity = Convert.ToDecimal(ds.Tables["BRT_PosSheetDetail"].Compute("SUM(Quantity)", "SheetID = '" + dr["SheetID"].ToString() + "' and GCodeID = '" + dr["GCodeID"].ToString() + "' and GuideUserID = '" + dr["GuideUserID"].ToString() + "'"));

                            // The key's fields are split by position on commas in ReloadGoods, so
                            // this order (goods, guide ID, guide code, guide name) must be kept.
                            if (!dic.ContainsKey(dr["GCodeID"].ToString() + "," + dr["GuideUserID"].ToString() + "," + dr["GuideUserCode"].ToString() + "," + dr["GuideUserName"].ToString()))
                            {
                                dic.Add(dr["GCodeID"].ToString() + "," + dr["GuideUserID"].ToString() + "," + dr["GuideUserCode"].ToString() + "," + dr["GuideUserName"].ToString(), quantity);
                            }
                            // Rows.Remove detaches the row outright instead of marking it deleted.
                            ds.Tables["BRT_PosSheetDetail"].Rows.Remove(dr);
                        }

                        // Each goods/guide group comes back as one line carrying its summed
                        // quantity.
                        foreach (KeyValuePair<string, decimal> kv in dic)
                            ReloadGoods(kv.Value, kv.Key);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors, including those thrown in ReloadGoods, are shown here and the loop
                // stops.
                MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// 重新加载商品
        /// </summary>
        /// <param name="Quantity"></param>
        private void ReloadGoods(decimal Quantity, string gcodeid)
        {
            // The local ds holds only the goods lookup; the sheet tables are reached through
            // this.ds.
            DataRowView drv = (DataRowView)bsHeader.Current;
            DataSet ds = new DataSet();
            string findGoodsSql1 = string.Format(queryGoodsSql
                                                    , storageid
                                                    , drv["POSID"].ToString());
            // The GCodeID condition is appended with "and", so the formatted queryGoodsSql must
            // already end in a WHERE clause.
            ds.Merge(da.DataSetLoad(ClientSys.User.HostName, "Goods"
                                        , findGoodsSql1
                                        + " and FGT_GoodsCode.GCodeID='"
                                        + gcodeid.Split(',')[0] + "' "
                                        + " order by FGR_GoodsGroupSize.ShowOrder asc"));

            BindingSource bsGoods = new BindingSource();
            bsGoods.DataSource = ds.Tables["Goods"];
            // The first row of the result is used. An empty result throws, and CouponDel's catch
            // shows the exception message.
            DataRowView drvGoods = (DataRowView)bsGoods.Current;
            //库存提示
            DataTable dtTemp = this.ds.Tables["BRT_PosSheetDetail"];
            string strExpression3 = "SUM(Quantity)";
            // Quantity already on the sheet for this goods and the guide ID from the key's second
            // field.
            object quantityOnSheet = dtTemp.Compute(strExpression3, "SheetID = '" + drv["SheetID"].ToString() + "' and GCodeID = '" + drvGoods["GCodeID"].ToString() + "' and GuideUserID = '" + gcodeid.Split(',')[1] + "'");
            if (quantityOnSheet == DBNull.Value)
            {
                quantityOnSheet = 0;
            }
            // The IsGradeLimit field changes only when the query returns a value; otherwise the
            // previous setting stays.
            object gradeLimit = da.GetFieldValue(ClientSys.User.HostName, "select IsGradeLimit from FOT_Storage where stoid = " + storageid);
            if (gradeLimit != null)
                IsGradeLimit = (bool)gradeLimit;//查询联营类是否需要货位管理

            // With location control and option 1026 set to "y", goods whose DomainID is "0" get a
            // message and no line is added, yet the steps at the end still edit the table's last
            // row.
            if (IsGradeLimit && ClientUtility.SysOptionManage.GetStringOption("1026").ToLower() == "y")
            {
                if (drvGoods["DomainID"].ToString() == "0")
                    MessageBox.Show("该商品未设置货位，请先维护！", "系统提示");
                else
                {
                    if (ce_Msg.Checked == true)
                    {
                        // Same warn-only stock check as in Func_I: a value that is empty, at most
                        // 0, or below the sheet quantity + 1 gives a warning.
                        if (Convert.ToDecimal(drvGoods["BalQuantity"].ToString() == "" ? "0" : drvGoods["BalQuantity"]) < (Convert.ToDecimal(quantityOnSheet) + 1) ||
                                               Convert.ToDecimal(drvGoods["Quantity"].ToString() == "" ? "0" : drvGoods["Quantity"].ToString()) < Convert.ToDecimal(quantityOnSheet) + 1 ||
                                               (Convert.ToDecimal(drvGoods["BalQuantity"].ToString() == "" ? "0" : drvGoods["BalQuantity"].ToString()) <= 0) || (Convert.ToDecimal(drvGoods["Quantity"].ToString() == "" ? "0" : drvGoods["Quantity"].ToString()) <= 0))
                        {
                            MessageBox.Show("该商品库存量或可用量不足！", "系统提示");
                        }
                    }
                    // Guide ID, code and name come from the key's second, third and fourth fields.
                    NewRowPosSheetDetail(drvGoods, gcodeid.Split(',')[1], gcodeid.Split(',')[2], gcodeid.Split(',')[3]);
                }
            }
            else
            {
                if (ce_Msg.Checked == true)
                {
                    if (Convert.ToDecimal(drvGoods["BalQuantity"].ToString() == "" ? "0" : drvGoods["BalQuantity"]) < (Convert.ToDecimal(quantityOnSheet) + 1) ||
                                           Convert.ToDecimal(drvGoods["Quantity"].ToString() == "" ? "0" : drvGoods["Quantity"].ToString()) < Convert.ToDecimal(quantityOnSheet) + 1 ||
                                           (Convert.ToDecimal(drvGoods["BalQuantity"].ToString() == "" ? "0" : drvGoods["BalQuantity"].ToString()) <= 0) || (Convert.ToDecimal(drvGoods["Quantity"].ToString() == "" ? "0" : drvGoods["Quantity"].ToString()) <= 0))
                    {
                        MessageBox.Show("该商品库存量或可用量不足！", "系统提示");
                    }
                }
                NewRowPosSheetDetail(drvGoods, gcodeid.Split(',')[1], gcodeid.Split(',')[2], gcodeid.Split(',')[3]);
            }
            // The newly added line is taken to be the table's last row. A negative group quantity
            // sets BusiTypeId to "2", and Quantity is overwritten with the group total; e.g. -2
            // gives BusiTypeId "2" and Quantity -2.
            int vt = this.ds.Tables[Tables[1]].Rows.Count - 1;
            if (Quantity < 0)
                this.ds.Tables[Tables[1]].Rows[vt]["BusiTypeId"] = "2";
            this.ds.Tables[Tables[1]].Rows[vt]["Quantity"] = Quantity;
        }
        #endregion
    }
}
