/*
 * Drives the keyboard and button input of a point-of-sale sheet form. RunFunc maps a key or button
 * tag to a function code and either runs an action at once or uses SetFunc to store a pending code
 * in currentfunc and show a prompt. Pressing Enter in XtraForm_KeyDown then runs the pending
 * function on the text in txt_Code. The sheet header sits in bsHeader over ds.Tables[Tables[0]],
 * and its lines sit in BRT_PosSheetDetail. NewHeader creates a placeholder header with SheetID -1,
 * and CreateNewSheet swaps that placeholder for a real serial number on the header and its child
 * rows before the base class runs. Header_GridColumnChanged reprices the lines when the member
 * card changes and rounds amount columns, using flagheader to block re-entry.
 */
using System;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraEditors;
using HX.PublicModule;
using System.Drawing;
using ClientSys;
using ClientUtility;
using DeviceDriver;
using P005.Common;

namespace P050.M010
{
    public partial class F001 : FormBase
    {
        /// <summary>
        /// Runs on every header column change. It works only on CardID and on the five amount
        /// columns named below. Any other column just gets EndEdit on its row.
        /// </summary>
        private void Header_GridColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            try
            {
                // The handler writes back into e.Row and into detail rows, and those writes can
                // raise this event again. While flagheader is true, such a nested call does
                // nothing, so a rounded amount written back is not rounded a second time and no
                // recursion occurs.
                if (flagheader == false)
                {
                    flagheader = true;
                    // A change of member card reloads the price of every line on the current sheet
                    // from the goods query, then reapplies discounts or promotions to match the
                    // new card type.
                    if (e.Column.ColumnName == "CardID")   //会员卡
                    {
                        if (bsHeader.Current != null)  //有单据时
                        {
                            DataRowView drv = (DataRowView)bsHeader.Current;
                            string cardtype = drv["CardTypeID"].ToString();
                            // An empty CardTypeID becomes "-1". That keeps the CardRule filter
                            // well formed and lets the no-card branch below match.
                            if (cardtype == "") cardtype = "-1";
                            // Any CardRule row for this card type selects the VIP pricing path. A
                            // card type that has no rules and is not -1 matches neither branch, so
                            // its lines keep their current prices.
                            DataRow[] rulers = dsCommon.Tables["CardRule"].Select("CardTypeID = '" + cardtype + "'");
                            if (rulers.Length > 0)  //有折扣
                            {
                                DataRow[] detailview = ds.Tables["BRT_PosSheetDetail"].Select("SheetID = '" + drv["SheetID"].ToString() + "'");

                                for (int i = 0; i < detailview.Length; i++)
                                {

                                    // queryGoodsSql is a format string filled with the storage id
                                    // and the sheet's POSID, then narrowed to one GCodeID. If the
                                    // query returns no rows, Rows[0] below throws, the catch
                                    // resets flagheader, and any remaining lines are left as they
                                    // were.
                                    string sqlstr = string.Format(queryGoodsSql, storageid, drv["POSID"].ToString()) + " and (FGT_GoodsCode.GCodeID = '" + detailview[i]["GCodeID"].ToString() + "') ";
                                    DataTable temp = da.DataSetLoad(User.HostName, "Goods", sqlstr + " order by FGR_GoodsGroupSize.ShowOrder asc").Tables["Goods"];
                                    // The VIP price is used only when system option 1023 is "y"
                                    // and the goods is not flagged IsSetSpecial. The flag is
                                    // compared with the text "True", which is how a boolean column
                                    // converts to a string.
                                    if (SysOptionManage.GetStringOption("1023").ToLower() == "y" && temp.Rows[0]["IsSetSpecial"].ToString()!= "True")
                                    {
                                        // VipPrice counts as unset when it is empty or exactly the
                                        // text "0.00000000". For example, a VipPrice stored as
                                        // zero with eight decimals falls back to the tag Price.
                                        if (temp.Rows[0]["VipPrice"].ToString() == "0.00000000" || temp.Rows[0]["VipPrice"].ToString() == "") //没有填写VIP或存储卡价格时
                                            detailview[i]["Price"] = Convert.ToDecimal(temp.Rows[0]["Price"].ToString()); //默认使用吊牌价
                                        else
                                            detailview[i]["Price"] = Convert.ToDecimal(temp.Rows[0]["VipPrice"].ToString());
                                    }
                                    else
                                    {
                                        detailview[i]["Price"] = Convert.ToDecimal(temp.Rows[0]["Price"].ToString());
                                    }
                                    // The price has just changed, so GetDiscount recomputes this
                                    // line from it.
                                    GetDiscount(detailview[i]);
                                }
                            }
                            else if (cardtype == "-1")
                            {
                                // Reached only when no CardRule row matched and the card type is
                                // empty or -1. Each line goes back to its tag Price, and GetPromot
                                // runs with card type -1 and a value of 100.
                                DataRow[] detailview = ds.Tables["BRT_PosSheetDetail"].Select("SheetID = '" + drv["SheetID"].ToString() + "'");

                                for (int i = 0; i < detailview.Length; i++)
                                {
                                    string sqlstr = string.Format(queryGoodsSql, storageid, drv["POSID"].ToString()) + " and (FGT_GoodsCode.GCodeID = '" + detailview[i]["GCodeID"].ToString() + "') ";
                                    DataTable temp = da.DataSetLoad(User.HostName, "Goods", sqlstr + " order by FGR_GoodsGroupSize.ShowOrder asc").Tables["Goods"];
                                    // Copies the raw column value, whereas the VIP branch above
                                    // goes through Convert.ToDecimal.
                                    detailview[i]["Price"] = temp.Rows[0]["Price"];
                                    GetPromot(cardtype, detailview[i], 100);
                                }

                            }
                        }
                    }

                    // The payment-related amount columns are reformatted through GetPosFormatValue
                    // using the POS amount parameters. The write-back raises this event again, but
                    // flagheader is still true, so it is ignored.
                    if (e.Column.ColumnName == "DiscountAmount" || e.Column.ColumnName == "PayAmount" || e.Column.ColumnName == "ChangeAmount" || e.Column.ColumnName == "NoChangeAmount" || e.Column.ColumnName == "CurrencyAmount")
                    {
                        if(e.Row[e.Column.ColumnName]!=null)
                        {
                            decimal value = Convert.ToDecimal(e.Row[e.Column.ColumnName]);
                            e.Row[e.Column.ColumnName] = SysOptionManage.GetPosFormatValue(value, paraAmountTag, paraAmountValue);
                        }
                    }

                    // Commits the pending edit on the changed header row once all the repricing
                    // and rounding is done.
                    e.Row.EndEdit();
                    flagheader = false;
                }

            }
            catch
            {
                // Every exception is swallowed. Clearing the flag here matters: otherwise every
                // later column change would be ignored for the rest of the session.
                flagheader = false;
            }
        }

        /// <summary>
        /// Each function button carries its function code in Tag, and the code is lowercased before
        /// dispatch. For example, a Tag of "F1" becomes "f1" and runs Func_Confirm. The Tag must
        /// not be null.
        /// </summary>
        private void btn_Click(object sender, EventArgs e)
        {
            SimpleButton btn = (SimpleButton)sender;
            string tp = btn.Tag.ToString().ToLower();

            RunFunc(tp);
        }

        /// <summary>
        /// Enter runs the function stored in currentfunc. The payment state "10" is handled first
        /// and skips the IsEdit check; every other code needs IsEdit to be true.
        /// </summary>
        private void XtraForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (currentfunc == "10")
                {
                    Func_Payment();
                }
                else if (IsEdit())
                {
                    // currentfunc is lowercased because RunFunc stores "I" for both the i and k
                    // keys. After pressing k, Enter therefore runs Func_I, not Func_K.
                    switch (currentfunc.ToLower())
                    {
                        case "1":
                            Func_1();
                            break;
                        case "z":
                            Func_Z();
                            break;
                        case "2":
                            Func_2();
                            break;
                        case "3":
                            Func_3();
                            break;
                        case "4":
                            Func_4();
                            break;
                        case "5":
                            Func_5();
                            break;
                        case "6":
                            Func_6();
                            break;
                        case "7":
                            Func_7();
                            break;
                        case "8":
                            Func_8();
                            break;
                        case "e":
                            Func_E();
                            break;
                        case "h":
                            Func_H();
                            break;
                        case "i":
                            Func_I();
                            break;
                        case "k":                     
                            Func_K();
                            break;
                        case "j":
                            Func_J();
                            break;
                        case "m":
                            Func_M();
                            break;
                        default:
                            break;
                    }
                    // Selecting the text lets the next scan or typed code replace what was just
                    // processed.
                    txt_Code.SelectAll();
                }
            }
        }

        /// <summary>
        /// Turns key releases into function codes, except in the payment state "10", where
        /// shortcuts are ignored.
        /// </summary>
        private void XtraForm_KeyUp(object sender, KeyEventArgs e)
        {
            if (currentfunc == "10")
            {
                return;
            }
            // Keys names such as "F1", "Up" or "Down" become "f1", "up" and "down", which match
            // the RunFunc cases.
            string keycode = e.KeyCode.ToString().ToLower();

            // Alt+Enter (KeyValue 13) runs Func_7. Any other Alt key turns its key value into a
            // character: Alt+A gives 65, then 'A', then "a", which runs Func_A. Without Alt, only
            // f1, f2, f3, f4, f5, f7, f12, up and down are forwarded. RunFunc has no "f3" case, so
            // F3 falls through to its default and does nothing.
            if (e.Alt)
            {
                if (e.KeyValue == 13)
                {
                    Func_7();
                }
                else
                {
                    keycode = ((char)e.KeyValue).ToString().ToLower();
                    RunFunc(keycode);
                }
            }
            else if (keycode == "f1" || keycode == "f2" || keycode == "f7" || keycode == "f3" || keycode == "f4" || keycode == "f5" || keycode == "down" || keycode == "f12" || keycode == "up")
            {
                //快捷功能
                RunFunc(e.KeyCode.ToString().ToLower());
            }
        }

        /// <summary>
        /// Puts the form into a waiting state. It stores the code Enter will run, shows the prompt
        /// in lb_Code, and clears and focuses the input box. In state "10" the box shows a
        /// thank-you text instead of being empty.
        /// </summary>
        private void SetFunc(string txtcode, string lbcode)
        {
            currentfunc = txtcode;
            lb_Code.Text = lbcode;
            txt_Code.Text = "";
            txt_Code.Focus();
            txt_Code.SelectAll();

            if (currentfunc == "10")
            {
                txt_Code.Text = "谢谢！！！";
            }
        }

        /// <summary>
        /// The central dispatcher for codes from buttons and shortcuts. Each call first re-enables
        /// typing in txt_Code, because the coupon case can switch it off. Cases that return early
        /// skip the final SelectAll.
        /// </summary>
        private void RunFunc(string KeyCode)
        {
            
            txt_Code.IsAllowInput = true;

            switch (KeyCode)
            {
                case "0":
                    Func_0();
                    break;
                case "1":
                    SetFunc(KeyCode, "输入商品代码或扫描商品条码");
                    break;
                case "z":
                    SetFunc(KeyCode, "输入商品助记码");
                    break;
                case "2":
                    // Entering a guide is allowed only after existing coupons are cleared through
                    // CouponDel. Cancelling leaves the current state unchanged. If the form is
                    // already in state "2", pressing 2 again runs Func_2 at once instead of
                    // prompting again.
                    if (dsCommon.Tables["VC_VipCoupon"].Rows.Count > 0)
                    {
                        if (MessageBox.Show("已存在优惠券，是否清除？", "清除确认", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                        {
                            CouponDel("");

                            if (currentfunc == "2")
                            {
                                Func_2();
                            }
                            else
                            {
                                SetFunc(KeyCode, "输入导购编号");
                            }
                            txt_Code.Focus();
                        }
                        else
                        {
                            txt_Code.Focus();
                        }
                    }
                    else
                    {
                        if (currentfunc == "2")
                        {
                            Func_2();
                        }
                        else
                        {
                            SetFunc(KeyCode, "输入导购编号");
                        }
                    }
                    break;
                case "3":
                    // Quantity changes apply to the current detail line. Nothing happens when
                    // there is no line. A line with a VCSerialNum is refused through setvc, which
                    // switches back to goods entry.
                    DataRowView drv = (DataRowView)bsPosSheetDetail.Current;
                    if (drv == null) break;
                    if (drv["VCSerialNum"].ToString() != "")
                        setvc();
                    else
                        SetFunc(KeyCode, "修改商品数量");
                    break;
                case "4":
                    // NewHeader makes sure an editable header exists. If it returns false, or
                    // dsCommon is null, the member prompt is shown without any clearing.
                    if (dsCommon != null)
                    {
                        if (NewHeader())
                        {
                            DataRowView cur = (DataRowView)bsHeader.Current;
                            // Changing the member while a welfare package is attached first needs
                            // confirmation. It clears the package fields and BRT_SendCoupon, then
                            // any coupons. On Cancel the state stays as it was.
                            if (cur["WelfareID"].ToString() != "")  //有福利包时
                            {
                                if (MessageBox.Show("已存在福利包，是否清除？", "清除确认", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                                {
                                    cur["WelfareID"] = DBNull.Value;
                                    cur["WelfareCode"] = DBNull.Value;
                                    cur["WelfareName"] = DBNull.Value;
                                    dsCommon.Tables["BRT_SendCoupon"].Clear();

                                    if (dsCommon.Tables["VC_VipCoupon"].Rows.Count > 0)
                                    {
                                        CouponDel("");
                                    }
                                    SetFunc(KeyCode, "输入会员编号");
                                }
                                txt_Code.Focus();
                            }
                            else
                            {
                                if (dsCommon.Tables["VC_VipCoupon"].Rows.Count > 0)
                                {
                                    if (MessageBox.Show("已存在优惠券，是否清除？", "清除确认", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                                    {
                                        CouponDel("");
                                        SetFunc(KeyCode, "输入会员编号");
                                    }
                                    txt_Code.Focus();
                                }
                                else
                                    SetFunc(KeyCode, "输入会员编号");
                            }
                        }
                        else
                        {
                            SetFunc(KeyCode, "输入会员编号");
                        }
                    }
                    else
                    {
                        SetFunc(KeyCode, "输入会员编号");
                    }
                    break;
                case "5":
                    // The discount edit (case 5) and the price edit (case 6) follow the same rule:
                    // any coupons already applied must be cleared before the prompt is shown.
                    if (dsCommon != null)
                    {
                        if (dsCommon.Tables["VC_VipCoupon"].Rows.Count > 0)
                        {
                            if (MessageBox.Show("已存在优惠券，是否清除？", "清除确认", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                            {
                                CouponDel("");
                                SetFunc(KeyCode, "修改商品扣率");
                            }
                            txt_Code.Focus();
                        }
                        else
                            SetFunc(KeyCode, "修改商品扣率");
                    }
                    else
                        SetFunc(KeyCode, "修改商品扣率");
                    break;
                case "6":
                    if (dsCommon != null)
                    {
                        if (dsCommon.Tables["VC_VipCoupon"].Rows.Count > 0)
                        {
                            if (MessageBox.Show("已存在优惠券，是否清除？", "清除确认", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                            {
                                CouponDel("");
                                SetFunc(KeyCode, "修改商品价格");
                            }
                            txt_Code.Focus();
                        }
                        else
                            SetFunc(KeyCode, "修改商品价格");
                    }
                    else
                        SetFunc(KeyCode, "修改商品价格");
                    break;
                case "7":
                    Func_7();
                    break;
                case "8":
                    Func_8();
                    break;
                case "9":
                    Func_9();
                    break;
                case "a":
                    Func_A();
                    break;
                case "b":
                    Func_B();
                    break;
                case "c":
                    Func_C();
                    break;
                case "d":
                    Func_D();
                    break;
                case "e":
                    // With a posted header (StatusID "1"), Func_E runs at once. Otherwise the form
                    // waits for input under the goods-information prompt. Without a header,
                    // nothing happens.
                    if (bsHeader.Current != null)
                    {
                        DataRowView drv0 = bsHeader.Current as DataRowView;
                        if (drv0["StatusID"].ToString() == "1")
                        {
                            Func_E();
                        }
                        else
                        {
                            SetFunc(KeyCode, "商品信息");
                        }
                    }
                    break;
                case "f":
                    Func_F();
                    break;
                case "g":
                    Func_G();
                    break;
                case "h":
                    // The first press of h shows the remark prompt, and a second press while in
                    // state "h" runs Func_H.
                    if (currentfunc == "h")
                    {
                        Func_H();
                    }
                    else
                    {
                        SetFunc(KeyCode, "修改商品备注");
                    }
                    break;
                case "i":
                    // The state is set to uppercase "I", and Func_I also runs at once. A later
                    // Enter lowercases the state and runs Func_I again.
                    SetFunc("I", "储值卡卡号");
                    Func_I();
                    break;
                case "j":
                    if (NewHeader())
                    {
                        // Typing a coupon code is allowed only when FOR_PosParameters has ParaCode
                        // 019 with DefaultTag N. Otherwise the coupon must arrive some other way,
                        // for example by scan.
                        int ispos = dsCommon.Tables["FOR_PosParameters"].Select("ParaCode = '019' and DefaultTag = 'N'").Length;
                        txt_Code.IsAllowInput = ispos > 0;

                        DataRowView drv0 = (DataRowView)bsHeader.Current;

                        // Any line on this sheet with a negative quantity marks it as a return or
                        // exchange. Such sheets cannot take coupons, and the method returns before
                        // the prompt is set.
                        DataRow[] drr = ds.Tables["BRT_PosSheetDetail"].Select("SheetID = '" + drv0["SheetID"].ToString() + "' and Quantity < 0 ");
                        if (drr.Length > 0)
                        {
                            MessageBox.Show("退换货不可使用优惠券！");
                            return;
                        }

                        SetFunc(KeyCode, "输入优惠券代码或扫描优惠券条码");
                        txt_Code.Focus();
                    }
                    break;
                case "k":
                    // Uses the same "I" state and prompt as case i but runs Func_K now. A later
                    // Enter runs Func_I.
                    SetFunc("I", "储值卡卡号");
                    Func_K();
                    break;
                case "l":
                    Func_L();
                    break;
                case "m":
                    if (NewHeader())
                    {
                        DataRowView drv0 = (DataRowView)bsHeader.Current;

                        // Welfare packages have three preconditions: no negative-quantity lines, a
                        // member card, and confirmation to replace any existing package. A missing
                        // card (CardID -1 or empty) switches the form to member entry instead.
                        DataRow[] drr = ds.Tables["BRT_PosSheetDetail"].Select("SheetID = '" + drv0["SheetID"].ToString() + "' and Quantity < 0 ");
                        if (drr.Length > 0)
                        {
                            MessageBox.Show("退换货不可发放福利包！");
                            return;
                        }

                        if (drv0["CardID"].ToString() == "-1" || drv0["CardID"].ToString() == "")
                        {
                            MessageBox.Show("必须先输入会员卡");
                            SetFunc("4", "输入会员编号");
                            return;
                        }

                        if (drv0["WelfareID"].ToString() != "")  //有福利包时
                        {
                            if (MessageBox.Show("已存在福利包，是否清除？", "清除确认", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                            {
                                drv0["WelfareID"] = DBNull.Value;
                                drv0["WelfareCode"] = DBNull.Value;
                                drv0["WelfareName"] = DBNull.Value;
                                dsCommon.Tables["BRT_SendCoupon"].Clear();
                                SetFunc(KeyCode, "输入福利包代码或扫描福利包条码");
                            }
                            txt_Code.Focus();
                        }
                        else
                            SetFunc(KeyCode, "输入福利包代码或扫描福利包条码");
                    }
                    break;
                case "x":
                    Func_X();
                    break;
                case "f1":
                    Func_Confirm();
                    break;
                case "f2":
                    Func_13();
                    break;
                case "f4":
                    Func_11();
                    break;
                case "f5":
                    Func_12();
                    break;
                case "f6":
                    Func_15();
                    break;
                case "f7":
                    Func_16();
                    break;
                case "f8":
                    Func_17();
                    break;
                case "f9":
                    Func_18();
                    break;
                case "f10":
                    Func_19();
                    break;
                case "f11":
                    Func_EventLook();
                    break;
                case "f12":
                    Func_20();
                    break;
                case "up":
                    Func_UP();
                    break;
                case "down":
                    Func_DOWN();
                    break;
                case "copysheet":
                    // Copying is allowed only from a posted sheet (StatusID "1"). Afterwards the
                    // next prompt depends on whether the placeholder sheet -1 already has lines:
                    // if so, it asks for goods; if not, it asks for a guide.
                    if (bsHeader.Current != null)
                    {

                        DataRowView drv0 = (DataRowView)bsHeader.Current;
                        if (drv0["StatusID"].ToString() == "1")
                        {
                            Func_CopySheet();
                            if (ds.Tables["BRT_PosSheetDetail"].Select("SheetID = -1").Length >= 1)   //已有商品时，继续输入款号
                                SetFunc("1", "输入商品代码或扫描商品条码");
                            else //输入导购员
                                SetFunc("2", "输入导购编号");
                        }
                        else
                        {
                            MessageBox.Show("非过账状态，不可复制单据！", "系统提示");
                        }
                    }
                    else
                    {
                        MessageBox.Show("非过账状态，不可复制单据！", "系统提示");
                        return;
                    }
                    break;
                default:
                    break;
            }

            txt_Code.SelectAll();
        }

        /// <summary>
        /// Returns true when the sheet can be edited. That is the case when no header row exists,
        /// so a placeholder is created here, or when the existing header is in Hold status. Any
        /// other status shows a message and returns false.
        /// </summary>
        private bool NewHeader()
        {
            // Tables holds the form's table names, with index 0 being the header. Only an empty
            // header table triggers creation; otherwise the current header in bsHeader is checked.
            if (ds.Tables[Tables[0]].Rows.Count == 0)  //无表头
            {
                DataRow drNewHeader = ds.Tables[Tables[0]].NewRow();   //表头
                #region 表头
                // SheetID -1 marks an unsaved sheet. Detail rows copy it, and CreateNewSheet later
                // replaces every -1 with the real id.
                drNewHeader["SheetID"] = -1;
                drNewHeader["SheetCode"] = "";
                drNewHeader["SheetDate"] = nowDate;
                drNewHeader["AccDate"] = DBNull.Value;
                drNewHeader["SheetLocID"] = User.LocationID;
                drNewHeader["MakerID"] = User.UserID;
                drNewHeader["MakerCode"] = User.UserCode;
                drNewHeader["MakerName"] = User.UserName;
                drNewHeader["AuditorID"] = -1;
                drNewHeader["AuditorCode"] = "";
                drNewHeader["AuditorName"] = "";
                drNewHeader["SheetLocID"] = User.LocationID;
                drNewHeader["StatusID"] = 0;
                drNewHeader["StoID"] = storageid;
                drNewHeader["PosID"] = posid;
                drNewHeader["PosCode"] = posCode;
                drNewHeader["PosName"] = posName;
                drNewHeader["TeamID"] = teamid;
                drNewHeader["TeamName"] = teamName;
                drNewHeader["WeatherID"] = weatherid;
                drNewHeader["PosWorkID"] = posWorkID;
                // CardTypeID and CardID -1 mean no member. The repricing and welfare checks in
                // this file test for exactly that value.
                drNewHeader["CardTypeID"] = -1;
                drNewHeader["CardID"] = -1;
                drNewHeader["CardCode"] = "";
                drNewHeader["VIPCode"] = "";
                drNewHeader["VIPName"] = "";
                drNewHeader["VIPPoint"] = 0;
                drNewHeader["GuideUserID"] = -1;
                drNewHeader["GuideUserCode"] = "";
                drNewHeader["GuideUserName"] = "";
                drNewHeader["RegionID"] = -1;
                drNewHeader["RegionCode"] = "";
                drNewHeader["RegionName"] = "";
				// Takes the sales model from the combo box, or 1 when nothing is selected.
				drNewHeader["SaleModelD"] = icbe_SalesModel.SelectedIndex == -1 ? 1 : icbe_SalesModel.EditValue;
                drNewHeader["IsAcc"] = false;
                drNewHeader["Quantity"] = 0;
                drNewHeader["Amount"] = 0;
                drNewHeader["RemoveCoin"] = 0;
                drNewHeader["PayAmount"] = 0;
                drNewHeader["ChangeAmount"] = 0;
                drNewHeader["CurrencyAmount"] = 0;
                drNewHeader["PointsSum"] = 0;
                drNewHeader["BillCode"] = txt_BillCode.Text.Trim();
                drNewHeader["Remark"] = txt_Remark.Text.Trim();
                drNewHeader["Description"] = "";
                #endregion
                ds.Tables[Tables[0]].Rows.Add(drNewHeader);
                txt_Team.Text = teamName;
                txt_Username.Text = User.UserName;

                return true;
            }
            else
            {
                DataRowView drv = (DataRowView)bsHeader.Current;
                if (Convert.ToInt32(drv["StatusID"]) == (int)PublicDefineEnum.Status.Hold)
                {
                    return true;
                }
                else
                {
                    MessageBox.Show("请先清除数据！");
                    return false;
                }
            }
        }

        /// <summary>
        /// Fetches the next serial number for the header table, location, date and POS, and splits
        /// it on commas. A returned string such as "123,0005" gives element 0 as the SheetID and
        /// element 1 as the code suffix used by CreateNewSheet.
        /// </summary>
        private string[] CreateSheetCode()
        {
            string SheetMyID = da.GetSerialNumber(User.HostName, Convert.ToInt32(User.LocationID), Tables[0], nowDate, Convert.ToInt32(posid)).ToString();
            string[] temp = SheetMyID.Split(',');
            return temp;
        }

        /// <summary>
        /// Before the base save, gives an unsaved sheet its real SheetID and a SheetCode of the
        /// form posCode-suffix. It then moves every child row still on -1, in BRT_PosSheetDetail
        /// and in Tables[2], to the new id. Any exception returns false without calling the base.
        /// An already-numbered sheet goes straight to the base.
        /// </summary>
        public override bool CreateNewSheet()
        {
            try
            {
                if (bsHeader.Current != null)
                {
                    DataRowView drvH = (DataRowView)bsHeader.Current;
                    if (Convert.ToInt32(drvH["SheetID"]) == -1)
                    {
                        string[] sheetids = CreateSheetCode();
                        drvH["SheetID"] = sheetids[0];
                        drvH["SheetCode"] = posCode + "-" + sheetids[1];

                        DataRow[] dr = ds.Tables["BRT_PosSheetDetail"].Select("SheetID = -1");

                        for (int i = 0; i < dr.Length; i++)
                        {
                            dr[i]["SheetID"] = drvH["SheetID"];
                        }

                        DataRow[] dr2 = ds.Tables[Tables[2]].Select("SheetID = -1");

                        for (int i = 0; i < dr2.Length; i++)
                        {
                            dr2[i]["SheetID"] = drvH["SheetID"];
                        }
                    }
                }
            }
            catch
            {
                return false;
            }

            return base.CreateNewSheet();
        }

        /// <summary>
        /// Builds one sale line with quantity 1 and discount 100 from a goods row returned by the
        /// goods query. The optional guide arguments override the header's guide only when they are
        /// non-empty.
        /// </summary>
        private void NewRowPosSheetDetail(DataRowView drv, string GuideUserID = "", string GuideUserCode = "", string GuideUserName = "")
        {
            DataRow drNew = ds.Tables[Tables[1]].NewRow();
            drNew["SheetID"] = (bsHeader.Current as DataRowView)["SheetID"];
            drNew["DetailID"] = GetMaxID(Tables[1], "DetailID");
            drNew["GCodeID"] = drv["GCodeID"];
            drNew["GCodeCode"] = drv["GCodeCode"];
            drNew["BarCode"] = drv["BarCode"];
            drNew["GoodsCode"] = drv["GoodsCode"];
            drNew["GoodsName"] = drv["GoodsName"];
            drNew["Color"] = drv["Color"];
            drNew["GSName"] = drv["GSName"];
            drNew["BusiTypeId"] = (int)EnumCommonMode.营业类型.正常销售;
            drNew["ModPriceReason"] = -1;
            // The card is read from the first row of BRT_PosSheet, not from bsHeader. The VIP
            // price applies when option 1023 is "y" and a card is set. An empty or "0.00000000"
            // VipPrice falls back to the tag Price.
            if(SysOptionManage.GetStringOption("1023").ToLower()=="y" && ds.Tables["BRT_PosSheet"].Rows[0]["CardID"].ToString()!="-1")
            {
                if (drv["VipPrice"].ToString() == "0.00000000" || drv["VipPrice"].ToString() == "") //没有填写VIP或存储卡价格时
                    drNew["Price"] = Convert.ToDecimal(drv["Price"].ToString()); //默认使用吊牌价
                else
                    drNew["Price"] = Convert.ToDecimal(drv["VipPrice"].ToString());
            }
            else
            {
                drNew["Price"] = Convert.ToDecimal(drv["Price"].ToString());
            }
            // Goods flagged IsSetSpecial always take the tag Price, overriding the VIP choice made
            // just above.
            if(drv["IsSetSpecial"].ToString() == "True")
            {
                drNew["Price"] = Convert.ToDecimal(drv["Price"].ToString());
            }
            drNew["Quantity"] = 1;
            drNew["Discount"] = 100;

            DataRowView drvH = (DataRowView)bsHeader.Current;
            drNew["GuideUserID"] = GuideUserID == "" ? drvH["GuideUserID"] : GuideUserID;
            drNew["GuideUserCode"] = GuideUserCode == "" ? drvH["GuideUserCode"] : GuideUserCode;
            drNew["GuideUserName"] = GuideUserName == "" ? drvH["GuideUserName"] : GuideUserName;
            drNew["RegionID"] = drvH["RegionID"];
            drNew["RegionCode"] = drvH["RegionCode"];
            drNew["RegionName"] = drvH["RegionName"];
            drNew["Remark"] = "";          //备注暂时为空，库管部分暂时未修改，为保证可传货单，将内容不设置

            drNew["ShowOrder"] = GetMaxID(Tables[1], "ShowOrder");
            drNew["GoodsID"] = drv["GoodsID"];
            drNew["BrandID"] = drv["BrandID"];
            drNew["BSTypeID"] = drv["BSTypeID"];
            drNew["BMTypeID"] = drv["BMTypeID"];
            drNew["BBTypeID"] = drv["BBTypeID"];
            drNew["GSizeID"] = drv["GSizeID"];
            drNew["StoryID"] = drv["StoryID"];
            drNew["ChannelID"] = drv["ChannelID"];
            drNew["DivisionID"] = drv["DivisionID"];
            drNew["GenderID"] = drv["GenderID"];
            drNew["SeasonID"] = drv["SeasonID"];
            drNew["DecadeID"] = drv["DecadeID"];
            drNew["PostSeasonID"] = drv["PostSeasonID"];
            drNew["SeriesID"] = drv["SeriesID"];
            drNew["IsAllow"] = drv["IsAllow"];
            drNew["Points"] = 0;
            drNew["Description"] = "";

            // RefPrice is computed from the goods code and the tag Price, even when the line
            // itself got the VIP price.
            drNew["RefPrice"] = GetRefPrice(Convert.ToInt32(drNew["GCodeID"]), Convert.ToDecimal(drv["Price"].ToString()));
            drNew["VCSerialNum"] = drv["VCSerialNum"];
            drNew["OperateType"] = drv["OperateType"];
            drNew["BalQuantity"] = drv["BalQuantity"];
            drNew["GoodsProperty3"] = drv["GoodsProperty3"];
            drNew["RelID"] = drv["RelID"];
            drNew["DomainID"] = drv["DomainID"];
            drNew["GoodsGroupID"] = drv["GoodsGroupID"];

            drNew["IsSetSpecial"] = drv["IsSetSpecial"];	
			drNew["Nonperformance"] = 0;
            //计算折扣
            GetDiscount(drNew);

            // The row is added only after GetDiscount has filled in its pricing. The binding then
            // moves to the last row, so the new line becomes current in the grid.
            ds.Tables[Tables[1]].Rows.Add(drNew);

            bsPosSheetDetail.MoveLast();
        }





        /// <summary>
        /// Lines carrying a VCSerialNum cannot have their quantity changed. The user is told so and
        /// returned to goods entry.
        /// </summary>
        private void setvc()
        {
            MessageBox.Show("销售储值卡不能变更数量！", "系统提示");
            SetFunc("1", "输入商品代码或扫描商品条码");
        }

        /// <summary>
        /// Opens form F003 from P050.DLL as an MDI child, passing the storage and POS ids. A null
        /// result from CreateInstance means nothing is shown.
        /// </summary>
        private void Func_0()
        {
            object[] args = new object[] { storageid, posid };
            Form frm = SheetManage.CreateInstance("P050.DLL", "P050.M010.F003", args);
            if (frm != null)
            {
                frm.MdiParent = User.ParentForm;
                frm.Show();
            }
        }

        /// <summary>
        /// Adds goods by code, style or barcode. Empty input instead runs Func_7, the same action
        /// as Alt+Enter. Every exception is swallowed, so a failed lookup leaves the sheet
        /// unchanged.
        /// </summary>
        private void Func_1()
        {
            try
            {
                if (!IsEdit()) return;
                if (txt_Code.Text.Trim() != "")
                {
                    string GCode = txt_Code.Text.Trim();
                    if (NewHeader())
                    {
                        bool flags = false;
                        DataRowView drvHeader = (DataRowView)bsHeader.Current;
                        // Doubles single quotes so the typed code can sit inside the quoted SQL
                        // literals below. One value is matched against style code, goods code and
                        // barcode at once.
                        string safeCode = GCode.Replace("'", "''");
                        string sqlstr = string.Format(queryGoodsSql, storageid, drvHeader["posid"].ToString())
                            + " and (FGT_Goods.GoodsCode = '" + safeCode + "' or FGT_GoodsCode.GCodeCode = '" + safeCode + "' or FGT_GoodsCode.BarCode='" + safeCode + "') ";

                        DataSet setbs = new DataSet();
                        // Merges the result into a fresh DataSet so that querybs is bound to its
                        // own Goods table, independent of the sheet data.
                        setbs.Merge(da.DataSetLoad(User.HostName, "Goods", sqlstr + " order by FGR_GoodsGroupSize.ShowOrder asc"));
                        BindingSource querybs = new BindingSource();
                        querybs.DataSource = setbs.Tables["Goods"];

                        if (setbs.Tables[0].Rows.Count == 1)
                        {
                            // A single match is accepted directly only when its GCodeCode equals
                            // the typed code in uppercase, or its BarCode equals it exactly. A
                            // single match found through GoodsCode alone still opens the F004
                            // picker for confirmation.
                            if (setbs.Tables[0].Rows[0]["GCodeCode"].ToString() != GCode.ToUpper() && setbs.Tables[0].Rows[0]["BarCode"].ToString() != GCode)
                            {
                                F004 f004 = new F004(querybs);
                                DialogResult dr = f004.ShowDialog();
                                if (dr == DialogResult.OK) flags = true;
                            }
                            else
                            {
                                flags = true;
                            }
                        }
                        else if (setbs.Tables["Goods"].Rows.Count > 1)  //有商品时
                        {
                            // With several matches, F004 gets the same querybs. The row left
                            // current in querybs after OK is the one read below and added.
                            F004 f004 = new F004(querybs);
                            DialogResult dr = f004.ShowDialog();
                            if (dr == DialogResult.OK) flags = true;
                        }
                        else //无商品时
                        {
                            MessageBox.Show("款号无效！");
                            return;
                        }
                        if (flags)
                        {
                            DataRowView drv = (DataRowView)querybs.Current;

                            // Sums the quantity of this goods code already on the sheet, treating
                            // DBNull (no lines yet) as 0. For example, two existing lines of 1
                            // give 2, so the checks below test stock against 3.
                            object objquantity = ds.Tables["BRT_PosSheetDetail"].Compute("SUM(Quantity)", "SheetID = '" + drvHeader["SheetID"].ToString() + "' and GCodeID = '" + drv["GCodeID"].ToString() + "'");
                            if (objquantity == DBNull.Value)
                            {
                                objquantity = 0;
                            }
                            //新增获取货位控制权限！！
                            object gradeLimit = da.GetFieldValue(User.HostName, "select IsGradeLimit from FOT_Storage where stoid = " + storageid);
                            if (gradeLimit != null)
                                IsGradeLimit = (bool)gradeLimit;
                            // When both the storage and option 1026 enable location control, goods
                            // with DomainID "0" are refused with a message, and no line is added.
                            if (IsGradeLimit && SysOptionManage.GetStringOption("1026").ToLower() == "y")//若有货位控制权限且系统启用货位控制
                            {
                                if (drv["DomainID"].ToString() == "0")
                                    MessageBox.Show("该商品未设置货位，请先维护！", "系统提示");
                                else
                                {
                                    // The stock check only warns, and only when ce_Msg is ticked.
                                    // For example, a BalQuantity of 2 with 2 already on the sheet
                                    // gives 2 < 3, so a warning appears, but the line is still
                                    // added.
                                    if (ce_Msg.Checked)
                                    {
                                        if (Convert.ToDecimal(drv["BalQuantity"].ToString() == "" ? "0" : drv["BalQuantity"]) < Convert.ToDecimal(objquantity) + 1
                                            || Convert.ToDecimal(drv["Quantity"].ToString() == "" ? "0" : drv["Quantity"].ToString()) < Convert.ToDecimal(objquantity) + 1
                                            || Convert.ToDecimal(drv["BalQuantity"].ToString() == "" ? "0" : drv["BalQuantity"].ToString()) <= 0
                                            || Convert.ToDecimal(drv["Quantity"].ToString() == "" ? "0" : drv["Quantity"].ToString()) <= 0)
                                        {
                                            MessageBox.Show("该商品库存量或可用量不足！", "系统提示");
                                        }
                                    }
                                    NewRowPosSheetDetail(drv);
                                }
                            }
                            else
                            {
                                // Same warning rule as the location-controlled path. Without
                                // location control, any goods may be added.
                                if (ce_Msg.Checked)
                                {
                                    if (Convert.ToDecimal(drv["BalQuantity"].ToString() == "" ? "0" : drv["BalQuantity"]) < Convert.ToDecimal(objquantity) + 1
                                        || Convert.ToDecimal(drv["Quantity"].ToString() == "" ? "0" : drv["Quantity"].ToString()) < Convert.ToDecimal(objquantity) + 1
                                        || Convert.ToDecimal(drv["BalQuantity"].ToString() == "" ? "0" : drv["BalQuantity"].ToString()) <= 0
                                        || Convert.ToDecimal(drv["Quantity"].ToString() == "" ? "0" : drv["Quantity"].ToString()) <= 0)
                                    {
                                        MessageBox.Show("该商品库存量或可用量不足！", "系统提示");
                                    }
                                }
                                NewRowPosSheetDetail(drv);
                            }
                        }
                        // Every outcome except "no match" returns the form to goods entry, ready
                        // for the next scan.
                        SetFunc("1", "输入商品代码或扫描商品条码");
                    }
                }
                else
                {
                    // Pressing Enter on an empty code box runs Func_7.
                    Func_7();
                }
            }
            catch
            {
            }
        }
    }
}
