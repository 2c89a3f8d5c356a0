/*
 * Handles the cashier's function keys on a point-of-sale sheet: assigning a sales guide, changing
 * a line's quantity and business type, attaching a member card, changing discount percent or
 * discounted price, holding the sheet, and loading current promotions. Each handler reads what the
 * cashier typed in txt_Code and writes to the current header row (bsHeader) or the current detail
 * row (bsPosSheetDetail) in ds. Lookups come from dsCommon, and some handlers also query the
 * server through da. Most handlers first check IsEdit and finish with SetFunc, which sets the next
 * input mode and its prompt. The form-wide storageid is set by the guide handler and read by the
 * stock check.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using ClientSys;
using ClientUtility;
using System.Threading;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Drawing;

namespace P050.M010
{
    public partial class F001 : HX.PublicModule.FormBase
    {
        /// <summary>
        /// F2选导购
        /// </summary>
        private void Func_2()
        {
            // Any exception in the body is caught and discarded below, so a failed lookup or cast
            // ends the method with no message to the cashier.
            try
            {
                if (!IsEdit())
                    return;
                // With a current detail line the guide is set on detail rows; without one it is
                // set on the sheet header further down.
                if (bsPosSheetDetail.Current != null)
                {
                    DataRowView drv = (DataRowView)bsPosSheetDetail.Current;
                    DataRowView drvheader = (DataRowView)bsHeader.Current;
                    string code = txt_Code.Text.Trim();
                    // The typed text is used as a code prefix, so "12" matches "12", "120" and
                    // "125". An empty code matches every row, which opens the picker whenever the
                    // table holds more than one guide.
                    DataRow[] drGuideUser = dsCommon.Tables["PosGuide"].Select("code like '" + code + "%'");
                    bool isAll = false;
                    // isAll becomes true when no row of the current sheet has a guide yet
                    // (GuideUserID above -1). The first guide chosen is then stamped on every line
                    // of the sheet, not only on the current one.
                    if (ds.Tables[Tables[1]].Select("GuideUserID > -1 and SheetID = '" + drvheader["SheetID"].ToString() + "'").Length == 0)
                    {
                        isAll = true;
                    }
                    if (drGuideUser.Length > 1)
                    {
                        // With several matches, the F011 dialog picks one, starting from the typed
                        // code and this POS. Nothing is written unless it closes with Yes.
                        F011 guser = guser = new F011(dsCommon.Tables["PosGuide"]) ;
                        guser.PosID = posid;
                        guser.Code = code;
                        guser.ShowDialog();
                        if (guser.DialogResult == DialogResult.Yes)
                        {
                            // guser.IsALL lets the dialog ask for whole-sheet assignment even when
                            // some lines already carry a guide.
                            if (isAll || guser.IsALL)
                            {
                                DataRow[] drs = ds.Tables[Tables[1]].Select("SheetID =" + drvheader["SheetID"]);
                                for (int i = 0; i < drs.Length; i++)
                                {
                                    DataRow dr = drs[i];
                                    // Deleted rows are skipped because writing a field of a
                                    // deleted DataRow throws.
                                    if (dr.RowState != DataRowState.Deleted)
                                    {
                                        dr["GuideUserID"] = guser.GuideUserID;
                                        dr["GuideUserCode"] = guser.GuideUserCode;
                                        dr["GuideUserName"] = guser.GuideUserName;
                                        dr["RegionID"] = guser.RegionID;
                                        dr["RegionCode"] = guser.RegionCode;
                                        dr["RegionName"] = guser.RegionName;
                                    }
                                }
                                
                            }
                            else
                            {
                                drv["GuideUserID"] = guser.GuideUserID;
                                drv["GuideUserCode"] = guser.GuideUserCode;
                                drv["GuideUserName"] = guser.GuideUserName;
                                drv["RegionID"] = guser.RegionID;
                                drv["RegionCode"] = guser.RegionCode;
                                drv["RegionName"] = guser.RegionName;
                            }
                        }
                    }
                    else
                    {
                        // With zero or one match no dialog is shown. Zero matches return without
                        // changes, and a single match is used directly.
                        if (isAll)
                        {
                            if (drGuideUser.Length == 0)
                                return;

                            DataRow[] drs = ds.Tables[Tables[1]].Select("SheetID =" + drvheader["SheetID"]);
                            for (int i = 0; i < drs.Length; i++)
                            {
                                DataRow dr = drs[i];
                                // The guide's ID, code, name and region are copied from the
                                // PosGuide row onto every row of the sheet.
                                dr["GuideUserID"] = drGuideUser[0]["ID"];
                                dr["GuideUserCode"] = drGuideUser[0]["Code"];
                                dr["GuideUserName"] = drGuideUser[0]["Name"];
                                dr["RegionID"] = drGuideUser[0]["RegionID"];
                                dr["RegionCode"] = drGuideUser[0]["RegionCode"];
                                dr["RegionName"] = drGuideUser[0]["RegionName"];
                            }
                        }
                        else
                        {
                            if (drGuideUser.Length == 0)
                                return;

                            drv["GuideUserID"] = drGuideUser[0]["ID"];
                            drv["GuideUserCode"] = drGuideUser[0]["Code"];
                            drv["GuideUserName"] = drGuideUser[0]["Name"];
                            drv["RegionID"] = drGuideUser[0]["RegionID"];
                            drv["RegionCode"] = drGuideUser[0]["RegionCode"];
                            drv["RegionName"] = drGuideUser[0]["RegionName"];
                        }
                    }
                    // After a guide is set on detail lines, input goes back to item-code entry.
                    SetFunc("1", "输入商品代码或扫描商品条码");
                }
                else
                {
                    // With no current detail line, NewHeader must succeed before the guide is
                    // written onto the header row.
                    if (!IsEdit())
                        return;
                    string code = txt_Code.Text.Trim();
                    if (NewHeader())
                    {
                        DataRowView drvheader = (DataRowView)bsHeader.Current;                        
                        // Same prefix lookup as above, but the result goes onto the header.
                        DataRow[] drGuideUser = dsCommon.Tables["PosGuide"].Select("Code like '" + code + "%'");
                        if (drGuideUser.Length > 1)
                        {
                            F011 guser = new F011(dsCommon.Tables["PosGuide"]);
                            guser.PosID = posid;
                            guser.Code = code;
                            guser.ShowDialog();
                            if (guser.DialogResult == DialogResult.Yes)
                            {
                                drvheader["GuideUserID"] = guser.GuideUserID;
                                drvheader["GuideUserCode"] = guser.GuideUserCode;
                                drvheader["GuideUserName"] = guser.GuideUserName;
                                drvheader["RegionID"] = guser.RegionID;
                                drvheader["RegionCode"] = guser.RegionCode;
                                drvheader["RegionName"] = guser.RegionName;
                            }
                            else
                            {
                                // Cancelling the dialog leaves the header guide unchanged and also
                                // skips the switch to member-number entry.
                                return;
                            }
                            // When parameter 017 has DefaultTag Y, a non-empty storage of the
                            // chosen guide replaces the form-wide storageid and the header StoID.
                            // Func_3 later queries stock against that storageid.
                            DataRow[] drPara = dsCommon.Tables["FOR_PosParameters"].Select("ParaCode = '017' and DefaultTag = 'Y'");
                            if (drPara.Length > 0)
                            {
                                if (guser.StorageID != "")
                                {
                                    storageid = guser.StorageID;
                                    drvheader["StoID"] = storageid;
                                }                                
                            }                            
                        }
                        else
                        {
                            if (drGuideUser.Length == 0)
                                return;

                            drvheader["GuideUserID"] = drGuideUser[0]["ID"];
                            drvheader["GuideUserCode"] = drGuideUser[0]["Code"];
                            drvheader["GuideUserName"] = drGuideUser[0]["Name"];
                            drvheader["RegionID"] = drGuideUser[0]["RegionID"];
                            drvheader["RegionCode"] = drGuideUser[0]["RegionCode"];
                            drvheader["RegionName"] = drGuideUser[0]["RegionName"];
                            // Same storage rule for a single match, read from the guide row's
                            // StoID column.
                            DataRow[] drPara = dsCommon.Tables["FOR_PosParameters"].Select("ParaCode = '017' and DefaultTag = 'Y'");
                            if (drPara.Length > 0)
                            {
                                if (drGuideUser[0]["StoID"].ToString() != "")
                                {
                                    storageid = drGuideUser[0]["StoID"].ToString();
                                    drvheader["StoID"] = storageid;
                                }                                 
                            }                             
                        }
                    }
                    //输入会员编号
                    SetFunc("4", "输入会员编号");
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// F3选会员
        /// </summary>
        private void Func_3()
        {
            // Exceptions are swallowed here as in Func_2, so a bad cast or failed stock query
            // silently abandons the change.
            try
            {
                if (!IsEdit())
                    return;
                if (bsPosSheetDetail.Current != null)
                {
                    // A quantity of exactly "0" is refused before any parsing.
                    if (txt_Code.Text.Trim() == "0")
                    {
                        MessageBox.Show("录入错误！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    DataRowView drv = (DataRowView)bsPosSheetDetail.Current;
                    string code = txt_Code.Text.Trim();
                    string SheetType = drv["BusiTypeId"].ToString();
                    //1常规 2退货 3赠送 4赠退
                    int busitypeid = -1;
                    // busitypeid stays -1 and Qty stays 0 unless the input parses to a non-zero
                    // number. For example, "3" gives type 1 with quantity 3, and "-2" gives type 2
                    // with quantity -2.
                    decimal Qty = 0;
                    if (code.Trim() != "")
                    {
                        // A plain signed decimal: its sign alone chooses between regular sale and
                        // return.
                        if (Regex.IsMatch(code, @"^(-?\d+)(\.\d+)?$"))
                        {
                            decimal dec = Convert.ToDecimal(code);
                            if (dec > 0)
                            {
                                busitypeid = 1;
                                Qty = dec;
                            }
                            else if (dec < 0)
                            {
                                busitypeid = 2;
                                Qty = dec;
                            }
                        }
                        else if (code.ToLower().Substring(0, 1) == "z")
                        {
                            // A leading "z" in either case marks a gift line. "z2" becomes type 3
                            // with quantity 2, and "z-1" becomes type 4 with quantity -1, each
                            // behind its own permission check.
                            code = code.Substring(1);
                            if (Regex.IsMatch(code, @"^(-?\d+)(\.\d+)?$"))
                            {
                                decimal dec = Convert.ToDecimal(code);
                                // "z0" passes the pattern but neither sign branch. busitypeid then
                                // stays -1, so no line field is written below, but the coupon and
                                // welfare clearing still run.
                                if (dec > 0)
                                {
                                    if (!PermissionManage.Permission("50010005", false))
                                    {
                                        MessageBox.Show("您没有赠送的权限！", "系统提示");
                                        return;
                                    }
                                    else
                                    {
                                        busitypeid = 3;
                                        Qty = dec;
                                    }
                                }
                                else if (dec < 0)
                                {
                                    if (!PermissionManage.Permission("50010006", false))
                                    {
                                        MessageBox.Show("您没有赠退的权限！", "系统提示");
                                        return;
                                    }
                                    else
                                    {
                                        busitypeid = 4;
                                        Qty = dec;
                                    }
                                }
                            }
                            else
                            {
                                // A "z" not followed by a number is refused, and the text box is
                                // focused and selected for retyping.
                                txt_Code.Focus();
                                txt_Code.SelectAll();
                                MessageBox.Show("输入有误，请重新输入！", "系统提示");
                                return;
                            }
                        }
                        else
                        {
                            // Input that is neither a number nor z-prefixed is refused the same
                            // way.
                            txt_Code.Focus();
                            txt_Code.SelectAll();
                            MessageBox.Show("输入有误，请重新输入！", "系统提示");
                            return;
                        }
                        // Only positive quantities are checked against stock, whether regular or
                        // gift.
                        if (Qty > 0)
                        {
                            // Sums the quantity of every line with the same GCodeID in this sheet,
                            // the current line included.
                            object value = ds.Tables["BRT_PosSheetDetail"].Compute("SUM(Quantity)", "SheetID = '" + drv["SheetID"].ToString() + "' and GCodeID = '" + drv["GCodeID"].ToString() + "'");
                            if (value == DBNull.Value)
                            {
                                // With no matching rows the sum is DBNull, which is treated as
                                // zero.
                                value = 0;
                            }
                            // Num is the item's sheet total after the change: the other lines of
                            // that item plus the new quantity. For example, lines of 2 and 3 where
                            // the current line is the 3, and a new quantity of 5, give 5 - 3 + 5 =
                            // 7.
                            decimal Num = Convert.ToDecimal(value) - Convert.ToDecimal(drv["Quantity"]) + Qty;
                            // Stock is read from View_JXCALL for this item, the current storageid
                            // and the user's location. Single quotes in the values are doubled
                            // before building the query.
                            string s = "SELECT Quantity FROM View_JXCALL where GCodeID = '" + drv["GCodeID"].ToString().Replace("'", "''") + "' and StoID = '" + (storageid ?? "").Replace("'", "''") + "' and LocID=" + ClientSys.User.LocationID;
                            decimal invqty = Convert.ToDecimal(da.GetFieldValue(ClientSys.User.HostName,s));
                            decimal Invert = invqty;
                            decimal InvDefault = invqty;
                            // A shortage only shows a warning with the stock figure; the new
                            // quantity is still written below.
                            if (Invert < Num || InvDefault < Num)
                            {
                                MessageBox.Show("该商品库存量:" + Invert.ToString("F2") + ",库存不足！", "系统提示");
                            }
                        }
                        if (busitypeid == 1 || busitypeid == 2)
                        {
                            // A return quantity needs the Return flag of the current POS user to
                            // read "True", otherwise the mode resets with a refusal prompt.
                            if (Qty < 0)
                            {
                                if (drPosUser[0]["Return"].ToString() != "True")
                                {
                                    SetFunc("1", "您没有退货的权限");
                                    return;
                                }
                                // When parameter 013 is enabled (DefaultTag Y), a return cannot be
                                // typed here at all, and the message directs the cashier to
                                // reference a sales sheet instead.
                                int RefRowCount = dsCommon.Tables["FOR_PosParameters"].Select("ParaCode = '013' and DefaultTag = 'Y'").Length;
                                if (RefRowCount != 0)
                                {
                                    MessageBox.Show("退货必须引用销售单", "系统提示");
                                    return;
                                }
                            }
                            // SheetType holds the line's previous business type. Turning a gift
                            // line back into a sale or return restores full price: Discount 100
                            // with no discount amount.
                            if (SheetType == "3" || SheetType == "4")
                            {
                                //赠送类型单据
                                drv["Discount"] = 100;
                                drv["DiscountAmount"] = 0;
                            }
                            drv["BusiTypeId"] = busitypeid;
                            drv["Quantity"] = Qty;
                        }
                        else if (busitypeid == 3 || busitypeid == 4)
                        {
                            //赠送赠退
                            drv["BusiTypeId"] = busitypeid;
                            // Gift lines carry Discount 0.
                            drv["Quantity"] = Qty;
                            drv["Discount"] = 0;
                            // A sale or return line under an enforced promotion (PModeID 1) loses
                            // that promotion when it becomes a gift.
                            if (drv["PModeID"].ToString() == "1" && (SheetType == "1" || SheetType == "2"))
                            {
                                drv["PSheetID"] = "";
                                drv["PSheetCode"] = "";
                                drv["PSheetPromPlan"] = "";
                                drv["PModeID"] = -1;
                                drv["Discount"] = 0;
                            }
                        }
                        // Any change to a line's quantity or type drops applied coupons through
                        // CouponDel. A sheet-level welfare and the coupons it sent
                        // (BRT_SendCoupon) are cleared too.
                        CouponDel("明细变更，卡券或包自动清除");
                        DataRowView drw = (DataRowView)bsHeader.Current;
                        if (drw["WelfareID"].ToString() != "")//判断整单福利是否清除
                        {
                            drw["WelfareID"] = System.DBNull.Value;
                            drw["WelfareCode"] = System.DBNull.Value;
                            drw["WelfareName"] = System.DBNull.Value;
                            dsCommon.Tables["BRT_SendCoupon"].Clear();
                        }
                        //输入商品代码或扫描商品条码
                        SetFunc("1", "输入商品代码或扫描商品条码");
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// F4选会员卡
        /// </summary>
        private void Func_4()
        {
            // This handler has no try/catch, so exceptions from the card query or date conversion
            // propagate to its caller.
            if (!IsEdit())
                return;
            string code = txt_Code.Text.Trim();
            // Member data lives on the header, so NewHeader must first provide one.
            if (NewHeader())
            {
                if (bsHeader.Current != null)
                {
                    DataRowView drv = (DataRowView)bsHeader.Current;
                    // Empty input while no card is attached (CardID -1) just returns to item
                    // entry.
                    if (code == "" && drv["CardID"].ToString() == "-1")
                    {
                        SetFunc("1", "输入商品代码或扫描商品条码");
                        return;
                    }
                    // Empty input while a card is attached detaches it, resetting card and VIP
                    // fields to their empty values.
                    if (code == "")
                    {
                        drv["CardTypeID"] = -1;
                        drv["CardID"] = -1;
                        drv["CardCode"] = "";
                        drv["VIPCode"] = "";
                        drv["VIPName"] = "";
                        drv["VIPPoint"] = 0;
                    }
                    else
                    {
                        DataSet dsCard = new DataSet();
                        // Matches the input exactly against card code, mobile or phone, or as a
                        // substring of the help code. Only active VIPs and active cards count,
                        // either at this location or of a shared card type. Single quotes are
                        // doubled before formatting.
                        string strCardSql = string.Format(@"SELECT FCT_Card.CardID,FCT_Card.CardCode,FCT_Card.CardTypeID,
                        FCT_Card.CreateDate,FCD_CardType.Name CardName, 
                        FCD_CardType.PeriodDate,FCT_VIP.Birthday,
                        FCT_VIP.VIPCode,FCT_VIP.VIPName,FCT_VIP.Sex, FCT_VIP.WXUserName,isnull(View_JF.Point, 0) Point FROM FCT_Card 
                        left join FCT_VIP on FCT_Card.VIPID = FCT_VIP.VIPID 
                        left join FCD_CardType on FCD_CardType.ID = FCT_Card.CardTypeID
                        left join View_JF on View_JF.CardID=FCT_Card.CardID
                        where FCT_VIP.Status=1 and FCT_Card.CardStatusID=1 and (FCT_VIP.LocID={1} or FCD_CardType.IsShare=1) and 
                        (FCT_Card.CardCode = '{0}' or FCT_VIP.Mobile='{0}' or FCT_VIP.Tel='{0}' or FCT_VIP.HelpCode like '%{0}%') ", code.Replace("'", "''"), ClientSys.User.LocationID);

                        dsCard.Merge(da.DataSetLoad(ClientSys.User.HostName, "Card", strCardSql));
                        if (dsCard.Tables[0].Rows.Count > 0)
                        {
                            // If any matched card has CardTypeID -1, the whole lookup is refused,
                            // even when other matches are valid.
                            if (dsCard.Tables[0].Select("CardTypeID=-1").Length > 0)
                            {
                                MessageBox.Show("此会员存在卡类型异常，不可使用！");
                                return;
                            }

                            // The first row is the default. With several matches, F028 lets the
                            // cashier choose one, and any result other than OK abandons the
                            // lookup.
                            DataRow dr = dsCard.Tables[0].Rows[0];

                            if (dsCard.Tables[0].Rows.Count > 1)
                            {
                                F028 f028 = new F028(dsCard);
                                if (f028.ShowDialog() != DialogResult.OK) return;
                                if (f028.SelectRow != null) dr = f028.SelectRow;
                            }

                            // PeriodDate counts years, so a value of 2 allows 730 days after
                            // CreateDate. An empty PeriodDate leaves 0 days, so the card counts as
                            // expired once the business date passes its creation date.
                            DateTime createD = Convert.ToDateTime(dr["CreateDate"]);
                            double day = 0;
                            if (dr["PeriodDate"].ToString() != "")
                                day = Convert.ToDouble(dr["PeriodDate"]);

                            // Expiry is measured against the business date ClientSys.User.DDate,
                            // not the machine clock.
                            if (createD.AddDays(day * 365) < ClientSys.User.DDate)
                            {
                                // An expired card only raises a message. The header is left
                                // unchanged, yet the flow still moves on to item entry.
                                MessageBox.Show("该卡已到期，不能继续使用，若想使用则必须重新开卡或补卡", "系统提示");
                            }
                            else
                            {
                                // The chosen card's type, VIP details, birthday, point balance and
                                // ID are copied onto the header.
                                drv["CardTypeID"] = dr["CardTypeID"].ToString();
                                drv["VIPCode"] = dr["VIPCode"].ToString();
                                drv["VIPName"] = dr["VIPName"].ToString();
                                drv["CardCode"] = dr["CardCode"].ToString();
                                drv["VIPBirthDay"] = dr["Birthday"];
                                drv["VIPPoint"] = dr["Point"];
                                drv["CardID"] = dr["CardID"].ToString();
                            }
                        }
                        else
                        {
                            // No match: a message is shown and the input mode is not changed.
                            MessageBox.Show("没有该客户！");
                            return;
                        }
                    }
                    SetFunc("1", "输入商品代码或扫描商品条码");
                }
            }
        }
        /// <summary>
        /// F5 折扣修改
        /// </summary>
        private void Func_5()
        {
            if (!IsEdit())
                return;
            if (bsPosSheetDetail.Current != null)
            {
                    // Permissions are reloaded and then read as two flags: one lets an enforced
                    // promotion (PModeID 1) be dropped, the other lets a full-price line (Discount
                    // 100) be discounted.
                    PermissionManage.LoadPermission();
                    bool mayOverridePromotion = PermissionManage.Permission("50010001", false);  //修改折扣价允许访问
                    bool mayDiscountFullPrice = PermissionManage.Permission("50010003", false);  //正价商品也能打折
                    DataRowView drvheader = bsHeader.Current as DataRowView;
                    string code = txt_Code.Text.Trim().ToLower();
                    decimal discount;
                    DataRow dr;
                    // Input is a discount percent. A plain number from 0 to 100 applies to the
                    // current line, while "a" followed by a number, such as "a90", applies to
                    // every non-gift line of the sheet.
                    if (!Regex.IsMatch(code, @"^(-?\d+)(\.\d+)?$"))
                    {
                        if (code.Contains("a"))
                        {
                            if (Regex.IsMatch(code.Substring(1), @"^(-?\d+)(\.\d+)?$"))
                            {
                                discount = decimal.Parse(code.Replace("a",""));
                                // Out-of-range values such as "a120" change nothing but still
                                // return to item entry.
                                if (discount >= 0 && discount <= 100)
                                {
                                    // DiscountPermission decides whether this user may give this
                                    // percent; if it refuses, no line changes.
                                    if (DiscountPermission(discount))
                                    {
                                        DataRow[] drs = ds.Tables[Tables[1]].Select("SheetID =" + drvheader["SheetID"].ToString());
                                        for (int i = 0; i < drs.Length; i++)
                                        {
                                            dr = drs[i];
                                            // Gift lines (types 3 and 4) keep their own discount.
                                            if (Convert.ToInt32(dr["BusiTypeId"]) == 3 || Convert.ToInt32(dr["BusiTypeId"]) == 4)
                                                continue;
                                            // With permission, a line under an enforced promotion
                                            // is stripped of it and reset to Discount 100; the
                                            // typed percent is not applied to that line in this
                                            // pass. Without permission the line is skipped.
                                            if (dr["PModeID"].ToString() == "1")
                                            {
                                                if (mayOverridePromotion)
                                                {
                                                    dr["PSheetID"] = "";
                                                    dr["PSheetCode"] = "";
                                                    dr["PSheetPromPlan"] = "";
                                                    dr["PModeID"] = -1;
                                                    dr["Discount"] = 100;
                                                }
                                                else
                                                {
                                                    continue ;
                                                }
                                            }
                                            else if (dr["Discount"].ToString() == "100")
                                            {
                                                // A full-price line is discounted only with the
                                                // full-price flag; otherwise it is skipped without a
                                                // message.
                                                if (mayDiscountFullPrice)
                                                {
                                                    dr["Discount"] = discount;
                                                }
                                                else
                                                {
                                                    continue;
                                                }
                                            }
                                            else
                                            {
                                                dr["Discount"] = discount;
                                            }                                             
                                        }
                                    }
                                }
                            }
                            else
                            {
                                txt_Code.Focus();
                                txt_Code.SelectAll();
                                MessageBox.Show("输入有误，请重新输入！", "系统提示");
                                return;
                            }
                        }                        
                        else
                        {
                            txt_Code.Focus();
                            txt_Code.SelectAll();
                            MessageBox.Show("输入有误，请重新输入！","系统提示");
                            return;
                        }
                    }                    
                    else if (decimal.Parse(code) >= 0 && decimal.Parse(code) <= 100)
                    {
                        // Single-line path with the same promotion and full-price rules, but a
                        // refusal here shows a message and returns before SetFunc. A gift line, or
                        // a negative value, leaves the line unchanged.
                        DataRowView drv = (DataRowView)bsPosSheetDetail.Current;
                        if (Convert.ToInt32(drv["BusiTypeId"]) != 3 && Convert.ToInt32(drv["BusiTypeId"]) != 4)
                        {
                            if (DiscountPermission(Convert.ToDecimal(code)))
                            {
                                if (drv["PModeID"].ToString() == "1")
                                {
                                    if (mayOverridePromotion)
                                    {
                                        drv["PSheetID"] = "";
                                        drv["PSheetCode"] = "";
                                        drv["PSheetPromPlan"] = "";
                                        drv["PModeID"] = -1;
                                        drv["Discount"] = 100;
                                    }
                                    else
                                    {
                                        MessageBox.Show("当前促销方案为强制执行，无法修改", "系统提示");
                                        return;
                                    }
                                }
                                else if (drv["Discount"].ToString() == "100")
                                {
                                    if (mayDiscountFullPrice)
                                    {
                                        drv["Discount"] = code;
                                    }
                                    else
                                    {
                                        MessageBox.Show("当前正价商品必须正价销售", "系统提示");
                                        return;
                                    }
                                }
                                else
                                {
                                    drv["Discount"] = code;
                                }
                            }                            
                        }                        
                    }
                    SetFunc("1", "输入商品代码或扫描商品条码");
            }
        }
        /// <summary>
        /// F6 折扣额修改
        /// </summary>
        private void Func_6()
        {
            if (!IsEdit())
                return;
            PermissionManage.LoadPermission();
            bool mayOverridePromotion = PermissionManage.Permission("50010001", false);  //修改折扣价允许访问
            bool mayDiscountFullPrice = PermissionManage.Permission("50010003", false);  //正价商品也能打折
            string code = txt_Code.Text.Trim();
            // Empty input does nothing and stays in this mode.
            if (code == "") return;
            // "a" followed by a number is a target total for the whole sheet, handled by
            // SetPrice_A. When that returns false, the mode is not switched back.
            if (code.Substring(0, 1).ToLower() == "a")
            {
                if (Regex.IsMatch(code.Substring(1), @"^(-?\d+)(\.\d+)?$"))
                {
                    if (!SetPrice_A(code, mayOverridePromotion, mayDiscountFullPrice)) return;
                }              
                else
                {
                    txt_Code.Focus();
                    txt_Code.SelectAll();
                    MessageBox.Show("输入有误，请重新输入！", "系统提示");
                    return;
                }
            }
            else if (Regex.IsMatch(code, @"^(-?\d+)(\.\d+)?$"))
            {
                // A plain number is a new discounted unit price for the current non-gift line.
                if (bsPosSheetDetail.Current != null)
                {
                    DataRowView drv = (DataRowView)bsPosSheetDetail.Current;
                    if (Convert.ToInt32(drv["BusiTypeId"]) != 3 && Convert.ToInt32(drv["BusiTypeId"]) != 4)
                    {
                        decimal discountPrice = 0;
                        decimal typedPrice = decimal.Parse(txt_Code.Text.Trim());
                        decimal discount = 100;
                        // A typed price larger than the list price by absolute value needs
                        // permission 50010007 and a confirmation. Refusal or cancel returns with
                        // the text box selected.
                        if (Math.Abs(typedPrice) > Math.Abs(Convert.ToDecimal(drv["Price"])))
                        {
                            if (!PermissionManage.Permission("50010007", false))
                            {
                                MessageBox.Show("不能溢价销售！", "系统提示");
                                txt_Code.Focus();
                                txt_Code.SelectAll();
                                return;
                            }
                            if (MessageBox.Show("确定要溢价销售吗？", "溢价确认", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) != DialogResult.OK)
                            {
                                txt_Code.Focus();
                                txt_Code.SelectAll();
                                return;
                            }
                        }
                        // For non-negative input the percent is typed price over list price. Price
                        // 50 with 40 typed gives 80. A Price of 0 is first replaced by the typed
                        // value, giving 100. If both are 0, the percent stays 100.
                        if (typedPrice >= 0)
                        {
                            if (Convert.ToDecimal(drv["Price"].ToString()) == 0)
                                drv["Price"] = typedPrice;
                            if (Convert.ToDecimal(drv["Price"].ToString()) != 0)
                                discount = (typedPrice * 100) / (Convert.ToDecimal(drv["Price"]) == 0 ? 1 : Convert.ToDecimal(drv["Price"]));
                            discountPrice = typedPrice;
                        }
                        else if (typedPrice < 0)
                        {
                            // For negative input the absolute typed value is used: -40 against
                            // Price 50 gives 80, while DiscountPrice keeps the sign.
                            discountPrice = typedPrice;
                            discount = (Math.Abs(typedPrice) * 100) / (Convert.ToDecimal(drv["Price"]) == 0 ? 1 : Convert.ToDecimal(drv["Price"]));
                        }
                        // The derived percent goes through the same DiscountPermission check as
                        // Func_5. On refusal nothing is written, but the flow still returns to
                        // item entry.
                        if (DiscountPermission(discount))
                        {
                            // On an enforced promotion with permission, the promotion is removed
                            // and Discount reset to 100. DiscountPrice is not written in this
                            // pass.
                            if (drv["PModeID"].ToString() == "1")
                            {
                                if (mayOverridePromotion)
                                {
                                    drv["PSheetID"] = "";
                                    drv["PSheetCode"] = "";
                                    drv["PSheetPromPlan"] = "";
                                    drv["PModeID"] = -1;
                                    drv["Discount"] = 100;
                                }
                                else
                                {
                                    MessageBox.Show("当前促销方案为强制执行，无法修改", "系统提示");
                                    return;
                                }
                            }
                            else if (drv["Discount"].ToString() == "100")
                            {
                                if (mayDiscountFullPrice)
                                {
                                    // Unlike Func_5, this writes DiscountPrice rather than
                                    // Discount.
                                    drv["DiscountPrice"] = discountPrice;
                                }
                                else
                                {
                                    MessageBox.Show("当前正价商品必须正价销售", "系统提示");
                                    return;
                                }
                            }
                            else
                            {
                                drv["DiscountPrice"] = discountPrice;
                            }
                        }
                    }
                }
            }
            else
            {
                txt_Code.Focus();
                txt_Code.SelectAll();
                MessageBox.Show("输入有误，请重新输入！", "系统提示");
                return;
            }
            SetFunc("1", "输入商品代码或扫描商品条码");
        }
        /// <summary>
        /// 设定单头折扣额
        /// </summary>
        /// <param name="code"></param>
        /// <param name="isExec">是否会修改促销(强制促销折扣)</param>
        /// <param name="isSale">是否修改正价商品折扣</param>
        /// <returns></returns>
        private bool SetPrice_A(string code, bool isExec, bool isSale)
        {
            // Spreads a typed sheet total over the eligible lines as one common percent. Any
            // rounding residue is then pushed onto a single line or onto the header.
            DataRowView drvheader = (DataRowView)bsHeader.Current;
            DataRow[] rowsp = ds.Tables["BRT_PosSheetDetail"].Select("SheetID = '" + drvheader["SheetID"].ToString() + "' and (BusiTypeId =1)");
            DataRow[] rows = ds.Tables["BRT_PosSheetDetail"].Select("SheetID = '" + drvheader["SheetID"].ToString() + "' and (BusiTypeId =2)");
            // A sheet holding both regular (type 1) and return (type 2) lines is refused with a
            // message.
            if (rowsp.Length>0 && rows.Length>0)
            {
                MessageBox.Show("同时存在销售、退货条目时，不能使用此功能！");
                return false;
            }

            // "a150" gives 150; Replace removes every "a" in the input.
            decimal disPrice = decimal.Parse(code.ToLower().Replace("a", ""));
            decimal DisAmount = 0;
            decimal Amount = 0;
            // newCondition narrows which lines take part. Enforced-promotion lines are included
            // only when isExec is true, and full-price lines only when isSale is true. " and 1=1"
            // is a neutral start that the later clauses extend or replace.
            string newCondition=" and 1=1";
            if (!isExec)
            {
                newCondition = " and PModeID<>1";
            }
            if (!isSale)
            {
                newCondition += " and Discount<>100";
            }
            // With no eligible gift-free line the method returns false without a message.
            DataRow[] rowd = ds.Tables["BRT_PosSheetDetail"].Select("SheetID=" + drvheader["SheetID"] + " and (BusiTypeId < 3)" + newCondition);
            if (rowd.Length == 0)
            {
                return false;
            }
            // DisAmount plus Amount is the eligible lines' total before discount.
            DisAmount = Convert.ToDecimal(ds.Tables["BRT_PosSheetDetail"].Compute("sum(DiscountAmount)", "SheetID = '" + drvheader["SheetID"].ToString() + "' and (BusiTypeId < 3)" + newCondition));
            Amount = Convert.ToDecimal(ds.Tables["BRT_PosSheetDetail"].Compute("sum(Amount)", "SheetID = '" + drvheader["SheetID"].ToString() + "' and (BusiTypeId < 3)" + newCondition));

            // The target's sign must match the lines' total: a positive target on a return-only
            // sheet, or a negative one on a sales sheet, is rejected.
            if (Amount < 0 && disPrice > 0)
            {
                MessageBox.Show("价格输入有误");
                return false;
            }
            if (Amount > 0 && disPrice < 0)
            {
                MessageBox.Show("价格输入有误");
                return false;
            }
            // A target above the current total by absolute value needs the over-price permission
            // and a confirmation.
            if (Math.Abs(disPrice) > Math.Abs(Amount))
            {
                if (!ClientUtility.PermissionManage.Permission("50010007", false))
                {
                    MessageBox.Show("不能溢价销售！", "系统提示");
                    return false;
                }
                if (MessageBox.Show("确定要溢价销售吗？", "溢价确认", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) != DialogResult.OK)
                {
                    return false;
                }
            }

            // Example: Amount 180 and DiscountAmount 20 give a base of 200, and "a150" gives 75
            // percent. A zero base is divided as 1.
            decimal dis = disPrice * 100 / (DisAmount + Amount == 0 ? 1 : DisAmount + Amount);
            if (DiscountPermission(dis))
            {
                DataRow[] rowd2 = ds.Tables["BRT_PosSheetDetail"].Select("SheetID = '" + drvheader["SheetID"].ToString() + "' and (BusiTypeId < 3)" + newCondition);
                for (int i = 0; i < rowd2.Length; i++)
                {
                    // Enforced promotions are cleared without re-checking isExec, because when
                    // isExec is false newCondition already keeps such lines out.
                    if (rowd2[i]["PModeID"].ToString() == "1")
                    {
                        rowd2[i]["PSheetID"] = "";
                        rowd2[i]["PSheetCode"] = "";
                        rowd2[i]["PSheetPromPlan"] = "";
                        rowd2[i]["PModeID"] = -1;
                        rowd2[i]["Discount"] = 100;
                    }
                    rowd2[i]["Discount"] = dis;
                }
            }
            else
            {
                return false;
            }

            //此处计算舍去金额误差
            Amount = Convert.ToDecimal(ds.Tables["BRT_PosSheetDetail"].Compute("sum(Amount)", "SheetID = '" + drvheader["SheetID"].ToString() + "' and (BusiTypeId < 3)" + newCondition));
            // Amount is summed again after the writes. Any gap between it and the target is
            // settled so the eligible total matches what was typed.
            if (disPrice - Amount != 0)
            {
                // The gap goes to the largest-amount line among eligible lines with Quantity 1.
                // For example, target 150 against a sum of 149.98 gives a gap of 0.02: Amount
                // rises 0.02, DiscountAmount falls 0.02, and DiscountPrice rises 0.02.
                object objMax = ds.Tables["BRT_PosSheetDetail"].Compute("max(Amount)",
                    "SheetID = '" + drvheader["SheetID"].ToString() + "' and (BusiTypeId < 3) and (Quantity=1)" + newCondition);
                if (objMax != DBNull.Value)
                {
                    decimal maxValue = Convert.ToDecimal(objMax);
                    DataRow[] rowd2 = ds.Tables["BRT_PosSheetDetail"].Select("SheetID = '" + drvheader["SheetID"].ToString() + "' and Amount=" + maxValue + newCondition);
                    if (rowd2.Length > 0)
                    {
                        decimal chazhi = disPrice - Amount;
                        rowd2[0]["Amount"] = Convert.ToDecimal(rowd2[0]["Amount"]) + chazhi;
                        // Both branches lower DiscountAmount by the signed gap, so it always moves
                        // opposite to Amount.
                        if (chazhi < 0)
                        {
                            rowd2[0]["DiscountAmount"] = Convert.ToDecimal(rowd2[0]["DiscountAmount"]) + Math.Abs(chazhi);
                        }
                        else
                        {
                            rowd2[0]["DiscountAmount"] = Convert.ToDecimal(rowd2[0]["DiscountAmount"]) - chazhi;
                        }
                        rowd2[0]["DiscountPrice"] = Convert.ToDecimal(rowd2[0]["DiscountPrice"]) + chazhi / (Convert.ToDecimal(rowd2[0]["Quantity"]) == 0 ? 1 : Convert.ToDecimal(rowd2[0]["Quantity"]));
                    }
                }
                else
                {
                    // With no quantity-1 line, the gap is stored on the header as RemoveCoin. A
                    // sum of 150.02 against a target of 150 stores 0.02.
                    drvheader["RemoveCoin"] = Amount - disPrice;
                }
            }
            return true;
        }
        /// <summary>
        /// F9暂挂
        /// </summary>
        private void Func_9()
        {
            if (bsHeader.Current != null)
            {
                DataRowView drvheader = (DataRowView)bsHeader.Current;
                // Only a header whose StatusID equals the Hold status is saved here; any other
                // status does nothing.
                if (Convert.ToInt32(drvheader["StatusID"]) == (int)PublicDefineEnum.Status.Hold)
                {
                    // Welfare fields and coupon data are cleared before saving, so the held sheet
                    // is stored without them.
                    drvheader["WelfareID"] = System.DBNull.Value;
                    drvheader["WelfareCode"] = System.DBNull.Value;
                    drvheader["WelfareName"] = System.DBNull.Value;

                    if (dsCommon != null)
                    {
                        dsCommon.Tables["BRT_SendCoupon"].Clear();
                        // OldCouponPay is reset, and CouponDel runs only when VIP coupons are
                        // actually loaded.
                        OldCouponPay = 0;
                        if (dsCommon.Tables["VC_VipCoupon"].Rows.Count > 0)
                            CouponDel("暂挂单据，优惠券自动清除");
                    }

                    // After a successful Save, the dataset is emptied and the sheet date and user
                    // name are reset for the next sheet. If Save fails, everything stays as it
                    // was.
                    if (Save())
                    {
                        ds.Clear();
                        de_SheetDate.EditValue = nowDate;
                        txt_Username.Text = ClientSys.User.UserName;
                    }
                }
            }
        }

        /// <summary>
        /// Loads promotions for this POS and nowDate through the Search_50010_Promot procedure into
        /// dsPromot, binds BRT_PromotionSheet to the grid, and pops up a notice when Card1 has
        /// rows.
        /// </summary>
        private void GetPromotData()
        {
            ArrayList pm = new ArrayList();
            pm.Add("@PosID");
            pm.Add("@NowDate");
            ArrayList pv = new ArrayList();
            pv.Add(posid);
            pv.Add(nowDate);

            // Clearing first removes rows left from any earlier call.
            dsPromot.Clear();
            ClientUtility.DataManage.DataExportByMany(dsPromot, "[Search_50010_Promot]", pm, pv);
            gc.DataSource = dsPromot.Tables["BRT_PromotionSheet"];

            DataTable dt = dsPromot.Tables["Card1"];
            if (dt.Rows.Count != 0)
            {
                // The popup is built from the Card1 and Card2 tables.
                MessageForm frm = new MessageForm(dt, dsPromot.Tables["Card2"]);
                // The start point is the bottom-right of the primary screen's working area, with
                // the form just below its visible edge.
                Point p = new Point(Screen.PrimaryScreen.WorkingArea.Width - frm.Width, Screen.PrimaryScreen.WorkingArea.Height);
                frm.PointToScreen(p);
                frm.Location = p;
                frm.Show();
                //让窗体向上渐显
                for (int i = 0; i <= frm.Height; i++)
                {
                    // The slide moves one pixel every 10 ms on the calling thread, so a 200-pixel
                    // form blocks input for about two seconds.
                    frm.Location = new Point(p.X, p.Y - i);
                    Thread.Sleep(10);
                }
            }
        }
    }
}
