/*
 * Implements a point-of-sale sheet form's command handlers: picking goods, copying a sale as a
 * reversing sheet, opening the cash drawer, deleting detail or payment rows, clearing the form,
 * setting price-change reasons and applying promotions. They all work on the shared datasets `ds`
 * (the sheet header, detail and payment tables named through `Tables`), `dsCommon` (parameters,
 * payment types, coupons) and `dsPromot` (promotion data). The binding sources `bsHeader`,
 * `bsPosSheetDetail` and `bsPosSheetPay` supply the current rows. `SetFunc` switches the input
 * mode and prompt after an action. `Func_P` must store its chosen rows in `dtposdetailtemp` before
 * it calls `SetPromot`, which reads that field.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using RemotingUtility;
using ClientUtility;
using DevExpress.XtraEditors;
using HX.PublicModule;
using ClientSys;
using DevExpress.XtraEditors.Controls;

namespace P050.M010
{
    public partial class F001 : FormBase
    {
        /// <summary>
        /// 选择商品
        /// </summary>
        private void Func_E()
        {
            try
            {
                // Does nothing unless the sheet already has detail rows. Any exception is
                // swallowed by the empty catch below.
                if (bsPosSheetDetail.Count > 0)
                {
                    if (bsHeader.Current == null) return;
                    DataRowView dr = bsHeader.Current as DataRowView;
                    // When the header status is "1", the goods code comes from the F023 picker
                    // dialog. Otherwise it comes from the code box, and the input mode is reset to
                    // goods entry afterwards.
                    if (dr["StatusID"].ToString() == "1")
                    {
                        F023 f23 = new F023();
                        if (f23.ShowDialog() == DialogResult.Yes)
                        {
                            QueryGoods(dr, f23.GCodeCode.ToUpper());
                        }
                    }
                    else
                    {
                        QueryGoods(dr, txt_Code.Text.Trim().ToUpper());
                        SetFunc("1", "输入商品代码或扫描商品条码");
                    }

                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 销售单复制
        /// </summary>
        private void Func_CopySheet()
        {
            try
            {
                if (bsHeader.Current != null)
                {
                    DataRowView drv = bsHeader.Current as DataRowView;
                    // The `like '%code'` pattern matches any sheet whose Description ends with
                    // this sheet's code. Copies get exactly such a Description at the `"-->"` step
                    // below, so a match means this sheet was probably copied before.
                    object temp = da.GetFieldValue(ClientSys.User.HostName, "select top 1 SheetID from BRT_PosSheet where Description like '%" + drv["SheetCode"].ToString().Replace("'", "''") + "'");
                    if (temp != null)
                    {
                        if (MessageBox.Show("此单据已被复制过，是否再次复制？", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) != DialogResult.OK) return;
                    }
                    // The header values are captured here because `ds.Clear()` below discards the
                    // rows that `drv` points to.
                    object[] paras = { drv["CardTypeID"], drv["CardID"], drv["CardCode"], drv["VIPCode"], drv["VIPName"], drv["SaleModelD"], drv["Quantity"], drv["Amount"], drv["BillCode"], drv["Description"], drv["SheetCode"], drv["Remark"], drv["SheetID"], drv["PointsSum"], drv["Nonperformance"] };
                    DataSet dsS = new DataSet();
                    tempds = new DataSet();
                    // `dsS` receives the detail rows first and then the payment rows of the source
                    // sheet. `dsS.Tables[0]` is therefore the detail table. `tempds` keeps a copy
                    // of these rows plus the header row.
                    dsS.Merge(ds.Tables[Tables[1]].Select("SheetID=" + drv["SheetID"].ToString()));
                    dsS.Merge(ds.Tables[Tables[2]].Select("SheetID=" + drv["SheetID"].ToString()));
                    tempds.Merge(dsS);
                    tempds.Merge(ds.Tables[Tables[0]].Select("SheetID=" + drv["SheetID"].ToString()));
                    //先清空数据集
                    ds.Clear();
                    DataRow dr = ds.Tables[Tables[0]].NewRow();
                    // SheetID -1 and StatusID 0 mark the header as new and unsaved. Maker fields
                    // take the logged-in user, and auditor fields are blanked.
                    dr["SheetID"] = -1;
                    dr["SheetCode"] = "";
                    dr["SheetDate"] = nowDate;
                    dr["AccDate"] = DBNull.Value;
                    dr["SheetLocID"] = ClientSys.User.LocationID;
                    dr["MakerID"] = ClientSys.User.UserID;
                    dr["MakerCode"] = ClientSys.User.UserCode;
                    dr["MakerName"] = ClientSys.User.UserName;
                    dr["AuditorID"] = -1;
                    dr["AuditorCode"] = "";
                    dr["AuditorName"] = "";
                    dr["SheetLocID"] = ClientSys.User.LocationID;
                    dr["StatusID"] = 0;
                    dr["StoID"] = storageid;
                    dr["PosID"] = posid;
                    dr["PosCode"] = posCode;
                    dr["PosName"] = posName;
                    dr["TeamID"] = teamid;
                    dr["TeamName"] = teamName;
                    dr["WeatherID"] = weatherid;
                    dr["PosWorkID"] = ClientSys.User.PosLoginUser.PosWorkID;
                    // Takes RegionID from the first source detail row, with -1 when it is DBNull.
                    // It becomes 0 when there are no detail rows.
                    dr["RegionID"] = dsS.Tables[0].Rows.Count > 0 ? Convert.ToInt32(dsS.Tables[0].Rows[0]["RegionID"] == DBNull.Value ? -1 : dsS.Tables[0].Rows[0]["RegionID"]) : 0;
                    dr["CardTypeID"] = paras[0];
                    dr["CardID"] = paras[1];
                    dr["CardCode"] = paras[2];
                    dr["VIPCode"] = paras[3];
                    dr["VIPName"] = paras[4];
                    dr["SaleModelD"] = paras[5];
                    dr["IsAcc"] = false;
                    dr["Quantity"] = paras[6];
                    dr["Amount"] = paras[7];
                    dr["PayAmount"] = 0;
                    dr["ChangeAmount"] = 0;
                    dr["CurrencyAmount"] = 0;
                    dr["BillCode"] = paras[8];
                    dr["Remark"] = paras[11];
                    // Negates the source Nonperformance, treating an empty value as 0. For example
                    // "15" becomes -15.
                    dr["Nonperformance"] = 0m - Convert.ToDecimal(paras[14].ToString() == "" ? "0" : paras[14].ToString());
                    // Links the new sheet to its source, e.g. "abc-->S001". This is the text that
                    // the duplicate check above searches for.
                    dr["Description"] = paras[9] + "-->" + paras[10];
                    // The guide user fields are read from the first source detail row.
                    dr["GuideUserID"] = dsS.Tables[Tables[1]].Rows[0]["GuideUserID"];
                    dr["GuideUserCode"] = dsS.Tables[Tables[1]].Rows[0]["GuideUserCode"];
                    dr["GuideUserName"] = dsS.Tables[Tables[1]].Rows[0]["GuideUserName"];
                    ds.Tables[Tables[0]].Rows.Add(dr);
                    int index = 0;
                    foreach (DataRow dr1 in dsS.Tables[0].Rows)
                    {
                        DataRow drNew = ds.Tables[Tables[1]].NewRow();
                        // Each copied detail row points at the new header's SheetID of -1.
                        // DetailID and ShowOrder come from `GetMaxID` on the detail table.
                        drNew["SheetID"] = dr["SheetID"];
                        drNew["DetailID"] = GetMaxID(Tables[1], "DetailID");
                        drNew["GCodeID"] = dr1["GCodeID"];
                        drNew["GCodeCode"] = dr1["GCodeCode"];
                        drNew["BarCode"] = dr1["BarCode"];
                        drNew["GoodsCode"] = dr1["GoodsCode"];
                        drNew["GoodsName"] = dr1["GoodsName"];
                        drNew["Color"] = dr1["Color"];
                        drNew["GSName"] = dr1["GSName"];
                        drNew["ShowOrder"] = GetMaxID(Tables[1], "ShowOrder");
                        drNew["GoodsID"] = dr1["GoodsID"];
                        drNew["BrandID"] = dr1["BrandID"];
                        drNew["BSTypeID"] = dr1["BSTypeID"];
                        drNew["BMTypeID"] = dr1["BMTypeID"];
                        drNew["BBTypeID"] = dr1["BBTypeID"];
                        drNew["GSizeID"] = dr1["GSizeID"];
                        drNew["StoryID"] = dr1["StoryID"];
                        drNew["ChannelID"] = dr1["ChannelID"];
                        drNew["DivisionID"] = dr1["DivisionID"];
                        drNew["GenderID"] = dr1["GenderID"];
                        drNew["SeasonID"] = dr1["SeasonID"];
                        drNew["DecadeID"] = dr1["DecadeID"];
                        drNew["PostSeasonID"] = dr1["PostSeasonID"];
                        drNew["SeriesID"] = dr1["SeriesID"];
                        drNew["ModPriceReason"] = dr1["ModPriceReason"];
                        drNew["Price"] = dr1["Price"];
                        drNew["PSheetID"] = dr1["PSheetID"];
                        drNew["PModeID"] = dr1["PModeID"];
                        drNew["IsSetSpecial"] = dr1["IsSetSpecial"];
                        drNew["GoodsGroupID"] = dr1["GoodsGroupID"];
                        int busiTypeId = Convert.ToInt32(dr1["BusiTypeId"]);

                        decimal qty = 0;
                        decimal discountAmount = 0;
                        decimal amount = 0;
                        decimal discount =  0; 

                        decimal nonperformance = 0;

                        decimal discountPrice = 0;

                        // Swaps the business type: 1 becomes 2, 2 becomes 1, 3 becomes 4, and
                        // every other value, including 4, becomes 3.
                        if (busiTypeId == 1)
                        {
                            busiTypeId = 2;
                        }
                        else if (busiTypeId == 2)
                        {
                            busiTypeId = 1;
                        }
                        else if (busiTypeId == 3)
                        {
                            busiTypeId = 4;
                        }
                        else
                        {
                            busiTypeId = 3;
                        }

                        // Flips the sign of the quantity: 3 becomes -3 and -2 becomes 2. Zero
                        // stays 0.
                        qty = Convert.ToDecimal(dr1["Quantity"]);
                        if (qty > 0)
                        {
                            qty = 0 - qty;
                        }
                        else
                        {
                            qty = Math.Abs(qty);
                        }

                        discountAmount = Convert.ToDecimal(dr1["DiscountAmount"]);
                        if (discountAmount > 0)
                        {
                            discountAmount = 0 - discountAmount;
                        }
                        else
                        {
                            discountAmount = Math.Abs(discountAmount);
                        }

                        discount = Convert.ToDecimal(dr1["Discount"]);

                        amount = Convert.ToDecimal(dr1["Amount"]);

                        nonperformance = Convert.ToDecimal(dr1["Nonperformance"].ToString() == "" ? "0" : dr1["Nonperformance"].ToString());

                        // Nonperformance follows the sign of Amount, not its own sign. Amount 100
                        // with nonperformance 20 gives -100 and -20. Amount -50 with
                        // nonperformance 5 gives 50 and 5.
                        if (amount > 0)
                        {
                            amount = 0 - amount;
                            nonperformance = 0 - nonperformance;
                        }
                        else
                        {
                            amount = Math.Abs(amount);
                            nonperformance = Math.Abs(nonperformance);
                        }
                        discountPrice = Convert.ToDecimal((dr1["DiscountPrice"]));
                        drNew["BusiTypeId"] = busiTypeId;
                        drNew["DiscountAmount"] = discountAmount;
                        drNew["Amount"] = amount;
                        drNew["Nonperformance"] = nonperformance;
                        drNew["Quantity"] = qty;
                        drNew["Discount"] = discount;
                        drNew["GuideUserID"] = dr1["GuideUserID"];
                        drNew["GuideUserCode"] = dr1["GuideUserCode"];
                        drNew["GuideUserName"] = dr1["GuideUserName"];
                        drNew["RegionID"] = dr1["RegionID"];
                        drNew["RegionCode"] = dr1["RegionCode"];
                        drNew["RegionName"] = dr1["RegionName"];
                        drNew["Remark"] = dr1["Remark"];
                        drNew["Points"] = dr1["Points"];
                        drNew["Description"] = dr1["Description"];
                        drNew["RefPrice"] = dr1["RefPrice"];
                        ds.Tables[Tables[1]].Rows.Add(drNew);
                        // The detail table was emptied by `ds.Clear()`, so `index` equals the
                        // position of the row just added. Amount is therefore written again to
                        // that same row.
                        ds.Tables[Tables[1]].Rows[index]["Amount"] = amount;
                        bsPosSheetDetail.MoveLast();
                        index += 1;
                    }
                    //获取优惠券付款金额
                    string sql = "select a.*,c.CouponsName CouponName from VC_VipCoupon a left join BRT_PosSheetCoupon b on a.CouponID=b.CouponID left join VC_Coupons c on a.CouponsID=c.CouponsID where b.SheetID=" + paras[12].ToString();
                    string sql1Pay = "select * from BRT_PosSheetPay where PaymentType=10 and SheetID=" + paras[12].ToString();
                    DataSet tmp = da.DataSetLoad(ClientSys.User.HostName, new string[] { "VC_VipCoupon", "BRT_PosSheetPay" }, new string[] { sql, sql1Pay });
                    dsCommon.Tables["VC_VipCoupon"].Merge(tmp.Tables["VC_VipCoupon"]);
                    // `OldCouponPay` changes only when such a payment row exists. Otherwise it
                    // keeps its earlier value, which `ClearDs` resets to 0.
                    if (tmp.Tables["BRT_PosSheetPay"].Rows.Count > 0) OldCouponPay = Convert.ToDecimal(tmp.Tables["BRT_PosSheetPay"].Rows[0]["PayAmount"]);
                    // When the source payment rows were merged into `dsS`, each one is copied
                    // under SheetID -1. Its amounts and points are negated, and its DetailID and
                    // ShowOrder are kept.
                    if (dsS.Tables.Contains("BRT_PosSheetPay"))
                    {
                        foreach (DataRow dr2 in dsS.Tables["BRT_PosSheetPay"].Rows)
                        {
                            DataRow dr3 = ds.Tables["BRT_PosSheetPay"].NewRow();
                            dr3["DetailID"] = dr2["DetailID"];
                            dr3["SheetID"] = -1;
                            dr3["PaymentID"] = dr2["PaymentID"];
                            dr3["PayAmount"] = 0m - Convert.ToDecimal(dr2["PayAmount"]);
                            dr3["ChangeAmount"] = 0m - Convert.ToDecimal(dr2["ChangeAmount"]);
                            dr3["NoChangeAmount"] = 0m - Convert.ToDecimal(dr2["NoChangeAmount"]);
                            dr3["CurrencyAmount"] = 0m - Convert.ToDecimal(dr2["CurrencyAmount"]);
                            dr3["ShowOrder"] = dr2["ShowOrder"];
                            dr3["Remark"] = dr2["Remark"];
                            dr3["Points"] = 0m - Convert.ToDecimal(dr2["Points"]);
                            dr3["VCSerialNum"] = dr2["VCSerialNum"];
                            dr3["CardNum"] = dr2["CardNum"];
                            dr3["PaymentType"] = dr2["PaymentType"];
                            dr3["PaymentName"] = dr2["PaymentName"];
                            dr3["Param1"] = dr2["Param1"];
                            dr3["Param2"] = dr2["Param2"];
                            dr3["Isperform"] = dr2["Isperform"];
                            ds.Tables["BRT_PosSheetPay"].Rows.Add(dr3);
                        }
                    }
                    else//添加nul支付方式
                    {
                        // Without source payments, a zero-amount row is built from the first
                        // PosPayment row marked IsDefault=1. It is added to `ds`.
                        DataRow dr3 = ds.Tables["BRT_PosSheetPay"].NewRow();
                        dr3["DetailID"] = 1;
                        dr3["SheetID"] = -1;
                        dr3["PaymentID"] = dsCommon.Tables["PosPayment"].Select("IsDefault=1")[0]["PaymentID"].ToString();
                        dr3["PayAmount"] = 0;
                        dr3["ChangeAmount"] = 0;
                        dr3["NoChangeAmount"] = 0;
                        dr3["CurrencyAmount"] = 0;
                        dr3["ShowOrder"] = 1;
                        dr3["Remark"] = "1";
                        dr3["Points"] = 0;
                        dr3["VCSerialNum"] = "";
                        dr3["PaymentType"] = dsCommon.Tables["PosPayment"].Select("IsDefault=1")[0]["PaymentType"].ToString();
                        dr3["PaymentName"] = dsCommon.Tables["PosPayment"].Select("IsDefault=1")[0]["PaymentName"].ToString();
                        dr3["Param1"] = "";
                        dr3["Param2"] = "";
                        dr3["Isperform"] = dsCommon.Tables["PosPayment"].Select("IsDefault=1")[0]["Isperform"].ToString();
                        ds.Tables["BRT_PosSheetPay"].Rows.Add(dr3);

                        dsS.Merge(ds.Tables[Tables[2]].Select("SheetID=" + dr3["SheetID"]));
                        // The new row is created before `Clear()`, so clearing the table does not
                        // remove it. `dsS` is left holding exactly one zero-amount default payment
                        // row, which is passed to the F034 dialog.
                        dr3 = dsS.Tables["BRT_PosSheetPay"].NewRow();
                        dsS.Tables["BRT_PosSheetPay"].Clear();
                        dr3["DetailID"] = 1;
                        dr3["SheetID"] = -1;
                        dr3["PaymentID"] = dsCommon.Tables["PosPayment"].Select("IsDefault=1")[0]["PaymentID"].ToString();
                        dr3["PayAmount"] = 0;
                        dr3["ChangeAmount"] = 0;
                        dr3["NoChangeAmount"] = 0;
                        dr3["CurrencyAmount"] = 0;
                        dr3["ShowOrder"] = 1;
                        dr3["Remark"] = "1";
                        dr3["Points"] = 0;
                        dr3["VCSerialNum"] = "";
                        dr3["PaymentType"] = dsCommon.Tables["PosPayment"].Select("IsDefault=1")[0]["PaymentType"].ToString();
                        dr3["PaymentName"] = dsCommon.Tables["PosPayment"].Select("IsDefault=1")[0]["PaymentName"].ToString();
                        dr3["Param1"] = "";
                        dr3["Param2"] = "";
                        dr3["Isperform"] = dsCommon.Tables["PosPayment"].Select("IsDefault=1")[0]["Isperform"].ToString();
                        dsS.Tables["BRT_PosSheetPay"].Rows.Add(dr3);
                    }

                    // Stores the negated points total of the source sheet on the new header.
                    ds.Tables[Tables[0]].Rows[0]["PointsSum"] = 0m - Convert.ToDecimal(paras[13]);
                    // The F034 dialog gets all rows of `dsS`'s payment table, with "1=1" selecting
                    // every row. It also gets a flag that is true when parameter '013' is enabled
                    // with DefaultTag 'Y'.
                    F034 f34 = new F034(dsS.Tables["BRT_PosSheetPay"].Select("1=1"), (dsCommon.Tables["FOR_PosParameters"].Select("ParaCode = '013' and DefaultTag='Y'").Length > 0));
                    DialogResult backRst = f34.ShowDialog();
                    // OK continues into payment and Cancel clears the whole form. Any other result
                    // keeps the copy but blanks its Description, removing the "-->" link text.
                    if (backRst == DialogResult.OK) Func_Payment(); else if (backRst == DialogResult.Cancel) ClearDs(); else ds.Tables["BRT_PosSheet"].Rows[0]["Description"] = "";
                }

            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }

        }
        /// <summary>
        /// 钱箱开启
        /// </summary>
        private void Func_20()
        {
            try
            {
                // The drawer command is sent only when parameter '006' is enabled with DefaultTag
                // 'Y'. Otherwise the method does nothing.
                DataRow[] drs = dsCommon.Tables["FOR_PosParameters"].Select("ParaCode='006' and DefaultTag='Y'");
                if (drs.Length > 0)
                {
                    // Builds a five-character control string from fixed character codes and sends
                    // it as raw text to the printer named by `posPrinter`. A failure is reported
                    // with a prefixed message.
                    System.Text.StringBuilder strBuInit = new System.Text.StringBuilder();
                    strBuInit.Append((char)27);
                    strBuInit.Append((char)112);
                    strBuInit.Append((char)0);
                    strBuInit.Append((char)60);
                    strBuInit.Append((char)255);
                    string str = strBuInit.ToString();
                    PrintBill.SendStringToPrinter(posPrinter, str);
                }

            }
            catch (Exception e)
            {
                MessageBox.Show("钱箱开启失败 " + e.Message);
            }
        }
        /// <summary>
        /// 弹出会员选择窗口
        /// </summary>
        private void Func_A()
        {
            btn_A.ShowPopup();
        }
        /// <summary>
        /// 弹出订金单窗口
        /// </summary>
        private void Func_B()
        {
            // Opens form F013 from P050.DLL by name, passing the storage, POS ID, POS name and POS
            // code. It is shown as an MDI child of the user's parent form, and nothing happens
            // when `CreateInstance` returns null.
            object[] val = new object[] { storageid, posid, posName, posCode };
            System.Windows.Forms.Form frm = SheetManage.CreateInstance("P050.DLL", "P050.M010.F013", val);
            if (frm != null)
            {
                frm.MdiParent = User.ParentForm;
                frm.Show();
            }
        }
        /// <summary>
        /// 删除明细项
        /// </summary>
        private void Func_C()
        {
            // Deletion is allowed only while `IsEdit()` is true.
            if (!IsEdit())
            {
                MessageBox.Show("这里不允许删除商品！");
            }
            else
            {
                if (bsPosSheetDetail.Current != null)
                {
                    bsPosSheetDetail.RemoveCurrent();
                    // Removing a detail row calls `CouponDel` with the "detail changed" reason. It
                    // then deletes this sheet's BRT_SendCoupon rows that have WelfareID -1.
                    CouponDel("明细变更，卡券自动清除");
                    DataRowView cur = (DataRowView)bsHeader.Current;
                    DataRow[] SheetRows = dsCommon.Tables["BRT_SendCoupon"].Select("SheetID = '" + cur["SheetID"].ToString() + "' and WelfareID=-1");
                    // `Select` returns a separate array, so rows can be removed from the table
                    // while this loop iterates over it.
                    foreach (DataRow rw in SheetRows)
                    {
                        dsCommon.Tables["BRT_SendCoupon"].Rows.Remove(rw);
                    }
                    SetFunc("1", "输入商品代码或扫描商品条码");
                }
            }

        }
        /// <summary>
        /// 删除付款
        /// </summary>
        private void Func_D()
        {
            if (!IsEdit())
            {
                MessageBox.Show("这里不允许删除付款！");
            }
            else
            {
                // Runs only when a payment row is selected, but it does not remove that row
                // directly. It checks the header sheet for leftover payment rows or promoted
                // detail rows, meaning rows with a non-empty PSheetID.
                if (bsPosSheetPay.Current != null)
                {
                    DataRowView cur = (DataRowView)bsHeader.Current;
                    DataRow[] PaySheets = ds.Tables[Tables[2]].Select("SheetID = '" + cur["SheetID"].ToString() + "'");
                    DataRow[] PaySales = ds.Tables[Tables[1]].Select("SheetID = '" + cur["SheetID"].ToString() + "' and PSheetID <> ''");
                    // Only the first promoted detail row is tested, and the cast expects Quantity
                    // to be stored as decimal. For example, with no payment rows and a first
                    // promoted row of Quantity -1, nothing is cleared.
                    if (PaySheets.Length > 0 || (PaySales.Length > 0 && (decimal)PaySales[0]["Quantity"] > 0))
                    {
                        DialogResult r = MessageBox.Show("单据中存在残留的付款条目或促销方案，再次付款时需要清除，否则不能过账，是否继续？", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                        if (r == DialogResult.OK)
                        {
                            // On confirmation, `ClearPay_Sale` receives both row sets and the
                            // current header.
                            ClearPay_Sale(PaySheets, PaySales, cur);
                        }
                    }
                }

            }
        }
        /// <summary>
        /// 设置其他
        /// </summary>
        private void Func_F()
        {
            icbe_SalesModel.Focus();
            // Highlights the sales model, remark and reference editors and moves focus to the
            // sales model. Nothing in this method restores their colours.
            icbe_SalesModel.BackColor = Color.Yellow;
            txt_Remark.BackColor = Color.Yellow;
            txt_Reference.BackColor = Color.Yellow;
        }
        /// <summary>
        /// 清除
        /// </summary>
        private void Func_G()
        {
            DialogResult r = MessageBox.Show("您确定清除吗？", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            if (r == DialogResult.OK)
            {
                ClearDs();
            }
        }
        /// <summary>
        /// 清空数据集
        /// </summary>
        private void ClearDs()
        {
            // `ds.Clear()` removes rows from every table in the sheet dataset but keeps its
            // schema. The VIP coupon and sent-coupon tables in `dsCommon` are also emptied.
            ds.Clear();
            dsCommon.Tables["VC_VipCoupon"].Clear();
            dsCommon.Tables["BRT_SendCoupon"].Clear();
            txt_Team.Text = teamName;
            txt_Username.Text = ClientSys.User.UserName;
            txtLoginPos.Text = posCode + "-" + posName;
            de_SheetDate.EditValue = nowDate;
            // After clearing, input starts again at the guide code prompt (mode "2"), rather than
            // at goods entry.
            SetFunc("2", "输入导购编号");
            // Resetting `OldCouponPay` keeps a coupon payment from an earlier sheet copy out of
            // the next sheet.
            OldCouponPay = 0;

        }

        /// <summary>
        /// 更改原因
        /// </summary>
        private void Func_H()
        {
            if (bsPosSheetDetail.Current != null)
            {
                DataRowView cur = (DataRowView)bsPosSheetDetail.Current;
                // Matches reason codes starting with the text in the code box, with single quotes
                // doubled. For example, codes "01" and "011" with input "01" give two matches and
                // open the chooser.
                DataRow[] rs = dsCommon.Tables["ModPriceReason"].Select("Code like '" + txt_Code.Text.Replace("'", "''") + "%'");
                if (rs.Length > 1)
                {
                    F012 f12_ = new F012(dsCommon.Tables["ModPriceReason"]);
                    f12_.Code = txt_Code.Text.Trim();
                    DialogResult r = f12_.ShowDialog();
                    if (r == DialogResult.Yes)
                    {
                        // With `IsALL` set, the chosen reason is written to every row of the
                        // detail table, not only the rows of the current sheet.
                        if (f12_.IsALL)
                        {
                            for (int i = 0; i < ds.Tables["BRT_PosSheetDetail"].Rows.Count; i++)
                            {
                                ds.Tables["BRT_PosSheetDetail"].Rows[i]["Description"] = f12_.ReasonCode + "-" + f12_.ReasonName;
                            }
                        }
                        else
                        {
                            cur["Description"] = f12_.ReasonCode + "-" + f12_.ReasonName;
                        }

                    }
                }
                else if (rs.Length == 0)
                {
                    // No matching reason leaves the current input mode unchanged.
                    return;
                }
                else
                {
                    // A single match is applied without a dialog, as "code-name".
                    cur["Description"] = rs[0]["Code"] + "-" + rs[0]["Name"];
                }
                // Input returns to goods entry after a single match, or after the chooser whether
                // or not a reason was chosen.
                SetFunc("1", "输入商品代码或扫描商品条码");
            }



        }
        /// <summary>
        /// 获取促销方案
        /// </summary>
        private bool Func_P()
        {
            try
            {
                // Returns false when there are no detail rows or the sheet is not editable.
                if (bsPosSheetDetail.Count > 0 && IsEdit())
                {
                    DataRowView cur = (DataRowView)bsHeader.Current;
                    DataRow[] rows = ds.Tables["BRT_PosSheetDetail"].Select("SheetID = '" + cur["SheetID"].ToString() + "'");
                    foreach (DataRow row in rows)
                    {
                        // Clears `IsSelected` on the current sheet's detail rows before the
                        // promotion search.
                        row["IsSelected"] = false;
                    }
                    bool payValue = false;
                    // Parameter '012' with DefaultTag 'Y' sets the flag passed to F019. The price
                    // and amount parameter fields are passed along with it.
                    DataRow[] payvalues = dsCommon.Tables["FOR_PosParameters"].Select("ParaCode = '012' and DefaultTag = 'Y'");
                    if (payvalues.Length > 0)
                    {
                        payValue = true;
                    }
                    F019 f19 = new F019(dsPromot, ds, bsHeader, payValue, paraPriceTag, paraPriceValue, paraAmountTag, paraAmountValue);
                    f19.StoID = storageid;
                    // An empty CardTypeID is passed as -1.
                    f19.CartTypeID = Convert.ToInt32(cur["CardTypeID"].ToString() == "" ? "-1" : cur["CardTypeID"]);
                    DataSet ds2 = f19.SelectMode();
                    System.Data.DataTable dtValue = null;
                    if (ds2 != null && ds2.Tables.Count != 0)
                    {
                        dtValue = ds2.Tables[0];
                        // Copies `Value` from the returned promotion coupons into `dsPromot`,
                        // matching rows on both SheetID and DetailID.
                        foreach (DataRow dr in dsPromot.Tables["BRT_PromotionCoupons"].Rows)
                        {
                            foreach (DataRow d in ds2.Tables["BRT_PromotionCoupons"].Rows)
                                if (dr["SheetID"].ToString() == d["SheetID"].ToString() && dr["DetailID"].ToString() == d["DetailID"].ToString())
                                    dr["Value"] = d["Value"].ToString();
                        }
                    }
                    // The meaning of the result depends on `MPS` and whether `SelectMode` returned
                    // tables. -1 with no tables gives true, and -1 with tables gives false.
                    if (f19.MPS == -1 && dtValue == null)// 由其他业务引起返回
                    {
                        return true;
                    }
                    else if (f19.MPS == -1)//未成功获取
                    {
                        return false;
                    }
                    else if (f19.MPS > 1)
                    {
                        // With more than one candidate, the user picks in the F019 dialog. The
                        // result is true whether or not anything was chosen, unless `SetPromot`
                        // fails.
                        f19.ShowDialog();
                        if (f19.dtReturn != null)
                        {
                            dtposdetailtemp = f19.dtReturn;//用于标记是否进行了促销活动
                            //有促销
                            if (f19.dtPromot != null)
                            {
                                // Promotion mode "10" empties `dtPromot`. `SetPromot` then skips
                                // the stored-value card lookup, because its table has no rows.
                                if (dtposdetailtemp.Rows[0]["PModeID"].ToString() == "10") f19.dtPromot.Clear();
                                if (!SetPromot(f19.dtPromot)) return false;
                            }
                            return true;
                        }
                        return true;
                    }
                    else if (f19.MPS == 1)
                    {
                        if (dtValue != null)
                        {
                            // With exactly one candidate, the first returned table marks the
                            // promoted rows, and the second table goes to `SetPromot`. When
                            // `SelectMode` returned nothing, the result is false.
                            dtposdetailtemp = dtValue;//用于标记是否进行了促销活动
                            if (!SetPromot(ds2.Tables[1]))
                            {
                                return false;
                            }
                            return true;
                        }
                        return false;//操作取消，返回
                    }

                    else
                    {
                        // `MPS` values of 0, or below -1, return true without applying anything.
                        return true;//不做操作后进入
                    }
                }
                return false;
            }
            catch
            {
                // Any exception during the promotion search returns false.
                return false;
            }
        }
        /// <summary>
        /// 获取促销方案后进行的相关操作
        /// </summary>
        private bool SetPromot(DataTable dt)
        {
            // Reads `dtposdetailtemp`, so `Func_P` must have set it first. The table of value
            // cards to top up is rebuilt from scratch on each call.
            dsPromot.Tables["VC_ValueCardOfPromotion"].Clear();
            bool proceed = false;
            object vcid = null;
            // The stored-value card lookup runs only when the header CardID is not "-1" and `dt`
            // has rows. Otherwise the method proceeds.
            if (ds.Tables["BRT_PosSheet"].Rows[0]["CardID"].ToString() != "-1" && dt.Rows.Count > 0)
            {//会员卡号不为-1
                string sql = "select VCID from VC_ValueCard where StatusID=1 and CardID='" + ds.Tables["BRT_PosSheet"].Rows[0]["CardID"].ToString().Replace("'", "''") + "'";
                vcid = da.GetFieldValue(ClientSys.User.HostName, sql);
                // With no active value card (StatusID 1), answering No continues the sale without
                // a top-up, and Yes makes the method return false. The promotion IDs below are
                // still stamped on the details in both cases.
                if (vcid == null)
                {
                    DialogResult r = MessageBox.Show("会员未绑定储值卡，“否”即不能返充值，\n\r         可继续销售；“是”则销售中断！", "系统提示", MessageBoxButtons.YesNo);
                    if (r == DialogResult.No) proceed = true;
                }
                else
                {
                    // Splits the first promoted row's PSheetID on '.'. For example, "123.4" gives
                    // PSheetID "123" and PDetailID "4".
                    dt.Rows[0]["PSheetID"] = dtposdetailtemp.Rows[0]["PSheetID"].ToString().Split('.')[0];
                    dt.Rows[0]["PDetailID"] = dtposdetailtemp.Rows[0]["PSheetID"].ToString().Split('.')[1];//单据明细号
                    dt.Rows[0]["VCID"] = vcid.ToString();
                    // Copies the row by `ItemArray`, so `dt` and VC_ValueCardOfPromotion must have
                    // the same column order.
                    dsPromot.Tables["VC_ValueCardOfPromotion"].Rows.Add(dt.Rows[0].ItemArray);
                    proceed = true;
                }
            }
            else proceed = true;
            // Every detail row whose GCodeID matches a promoted row gets that PSheetID and
            // PModeID. Repeated rows of the same goods code all receive the same values.
            foreach (DataRow drPosSheetDetail in dtposdetailtemp.Rows)
            {
                foreach (DataRow row in ds.Tables["BRT_PosSheetDetail"].Rows)
                {
                    if (drPosSheetDetail["GCodeID"].ToString() == row["GCodeID"].ToString())
                    {
                        row["PSheetID"] = drPosSheetDetail["PSheetID"].ToString();
                        row["PModeID"] = drPosSheetDetail["PModeID"].ToString();
                    }
                }
            }

            // A null PSheetID counts as '-1'. When the first row with a real PSheetID is in mode
            // "10", its promotion coupons are issued.
            if (dtposdetailtemp.Select("isnull(PSheetID,'-1')<>'-1'").Length > 0 && dtposdetailtemp.Select("isnull(PSheetID,'-1')<>'-1' and isnull(PSheetID,'-1')<>''")[0]["PModeID"].ToString() == "10")
            {
                string promSheetID = dtposdetailtemp.Select("isnull(PSheetID,'-1')<>'-1' and isnull(PSheetID,'-1')<>''")[0]["PSheetID"].ToString();
                string modeID = dtposdetailtemp.Select("isnull(PSheetID,'-1')<>'-1' and isnull(PSheetID,'-1')<>''")[0]["PModeID"].ToString();
                // Drops the mode and one separator character from the end of the PSheetID. For
                // example, "123.10" with mode "10" leaves "123".
                promSheetID = promSheetID.Substring(0, promSheetID.Length - (modeID.Length + 1));
                DataRow[] drCoupon = dsPromot.Tables["BRT_PromotionCoupons"].Select("SheetID='" + promSheetID + "'");
                DataRowView cur = (DataRowView)bsHeader.Current;
                // Issues the matching promotion coupons through `setVipCoupon` against the current
                // header, with a fixed remark.
                setVipCoupon(cur, drCoupon, "零售单促销自动发放优惠券");
            }

            return proceed;
        }
    }
}
