/*
 * Works out per-line sale discounts on a point-of-sale sheet and guards the steps around payment.
 * GetDiscount first takes the lowest matching member-card rate from the VIPDISC table. It then
 * passes that rate to GetPromot, which compares it with automatic promotions for the same card
 * type and writes the final percentage, plus any winning plan, into the detail row. Func_7 runs a
 * chain of checks on the current header before calling Payment(). ClearPay_Sale undoes payments,
 * promotion discounts and coupons, then calls GetDiscount again on full-price normal-sale lines.
 * Discounts are percentages throughout: 100 means full price and lower values mean cheaper.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ClientSys;
using HX.PublicModule;
using DeviceDriver;
using System.Drawing.Printing;
using P005.Common;
namespace P050.M010
{
    public partial class F001 : FormBase
   {

        #region 获取折扣


        /// <summary>
        /// Looks up a reference price for one goods code. If no row or an empty value comes back,
        /// it returns rp unchanged.
        /// </summary>
        private Decimal GetRefPrice(int GCodeID, Decimal rp)
        {
            Decimal iRefSalePrice = 0;
            // Only the single newest discount-adjustment sheet counts. That sheet must be linked
            // to this storage, have StatusID 1, and be in force on User.Date; the newest is chosen
            // by AccDate descending. Its RefPrice for GCodeID is then read. GCodeID is an int, so
            // it is concatenated without SqlText.
            string sqlprc = "select RefPrice from BRT_DiscountAdjDetail where BRT_DiscountAdjDetail.SheetID in (select top 1 BRR_DisAdjStorage.SheetID from BRR_DisAdjStorage left join BRT_DiscountAdjSheet on BRT_DiscountAdjSheet.SheetID = BRR_DisAdjStorage.SheetID \n" +
                          " where BRR_DisAdjStorage.StoID = '" + SqlText(storageid) + "' and BRT_DiscountAdjSheet.StatusID = 1 and BRT_DiscountAdjSheet.BeginDate <= '" + SqlText(User.Date) + "' and EndDate >='" + SqlText(User.Date) + "' order by AccDate desc) " +
                          " and GCodeID = '" + GCodeID + "'";

            var o = da.GetFieldValue(User.HostName, sqlprc);
            if (o != null && o.ToString() != "")
            {
                iRefSalePrice = Convert.ToDecimal(o);
            }
            else
            {
                iRefSalePrice = rp;
            }

            return iRefSalePrice;
        }




        #region 折扣
        //获取折扣
        private decimal GetDiscount(DataRow dr)
        {
            // Card type comes from the header row currently selected in bsHeader. A sheet with no
            // card falls back to "-1", so only rules stored under type -1 can match.
            DataRowView drv = bsHeader.Current as DataRowView;
            string cardtypeid = drv["CardTypeID"].ToString();
            if (cardtypeid == "")
                cardtypeid = "-1";

            // Starts at 100 (no discount). A rule can only replace it with a lower rate, so the
            // loop keeps the minimum matching rate.
            decimal discvip = 100;
            DataRow[] drsdisc = dsCommon.Tables["VIPDISC"].Select("CardTypeID = '" + cardtypeid + "'");
            for (int i = 0; i < drsdisc.Length; i++)
            {
                int rangeid = Convert.ToInt32(drsdisc[i]["RangeID"]);
                int typeid = Convert.ToInt32(drsdisc[i]["TypeID"]);
                decimal rate = Convert.ToDecimal(drsdisc[i]["Rate"]);
                decimal birdisc = Convert.ToDecimal(drsdisc[i]["BirthDayDiscount"]);
                string iseffect = drsdisc[i]["IsEffect"].ToString();
                string opertype = drsdisc[i]["OperateType"].ToString();
                DateTime vipbir = DateTime.Now.Date;
                // Date type 5 compares against the member's birthday and skips the rule when none
                // is stored. Any other date type compares against today's date.
                if (Convert.ToInt32(drsdisc[i]["DateTypeID"]) == 5)//按生日
                {
                    if (drv["VIPBirthDay"] == DBNull.Value)
                        continue;
                    vipbir = DateTime.Parse(drv["VIPBirthDay"].ToString());
                }
                string datetag = drsdisc[i]["DateTypeTag"].ToString();
                // Both dates are formatted with the rule's DateTypeTag as a .NET format string,
                // and the rule applies when the strings match. A tag such as "MM" compares only
                // the month. Date type 6 applies regardless of date.
                DateTime actdate = (DateTime)drsdisc[i]["ActivityDate"];
                if ((vipbir.ToString(datetag) == actdate.ToString(datetag)) || Convert.ToInt32(drsdisc[i]["DateTypeID"]) == 6)//判断当前日期是否是会员有优惠
                {
                    // Range -1 or 1 covers every item. Ranges 2 to 11 each compare the rule's
                    // TypeID with one goods attribute of the line. The rate < discvip test stops a
                    // higher rate from overwriting a lower one already found.
                    if (((rangeid == -1 || rangeid == 1)//全场
                         || (rangeid == 2 && typeid == Convert.ToInt32(dr["BrandID"]))//品牌
                         || (rangeid == 3 && typeid == Convert.ToInt32(dr["BBTypeID"]))//中分类
                         || (rangeid == 4 && typeid == Convert.ToInt32(dr["BMTypeID"]))//小分类
                         || (rangeid == 5 && typeid == Convert.ToInt32(dr["BSTypeID"]))//细分类
                         || (rangeid == 6 && typeid == Convert.ToInt32(dr["PostSeasonID"]))//季节
                         || (rangeid == 7 && typeid == Convert.ToInt32(dr["DecadeID"]))//年代
                         || (rangeid == 8 && typeid == Convert.ToInt32(dr["GenderID"]))//款性
                         || (rangeid == 9 && typeid == Convert.ToInt32(dr["GoodsID"]))//款号
                         || (rangeid == 10 && typeid == Convert.ToInt32(dr["RelID"]))//连带
                         || (rangeid == 11 && typeid == Convert.ToInt32(dr["GoodsGroupID"])))//商品组
                         && rate < discvip)//小于当前获取折扣退出
                    {
                        // When the rule is flagged IsEffect, lines marked IsSetSpecial are
                        // excluded. A rule with OperateType -1 applies to any operate type.
                        if (iseffect == "True" && dr["IsSetSpecial"].ToString() == "True")//面销特价品销不参与折扣
                            continue;
                        if (opertype != "-1" && dr["OperateType"].ToString() != opertype)
                            continue;
                        discvip = rate;
                        // If User.DDate falls on the member's birthday (month and day), the
                        // birthday discount replaces the matched rate, even when it is higher.
                        if (drv["VIPBirthDay"].ToString() != "")//判断当前日期是否是会员生日月
                        {
                            DateTime birth = DateTime.Parse(drv["VIPBirthDay"].ToString());
                            if (User.DDate.Month == birth.Month && User.DDate.Day == birth.Day)
                            {
                                discvip = birdisc;
                            }
                        }
                    }
                }
            }
            // GetPromot writes the line's Discount column itself. The value returned here is only
            // the lower of the promotion percentage and the member rate, and it can differ from
            // what was stored.
            decimal promot = GetPromot(cardtypeid, dr, discvip);
            if (promot < discvip)
            {
                discvip = promot;
            }
            return discvip;

        }
        //获取促销方案折扣
        private decimal GetPromot(string cardtypeid, DataRow dr, decimal discvip)

        {
            // Gathers every promotion sheet linked to the card type into a comma list for an IN
            // filter. The IDs are inserted unquoted.
            DataRow[] drscard = dsPromot.Tables["BRR_CardTypePromotion"].Select("TypeID = '" + cardtypeid + "'");
            string sheetid = "";
            for (int i = 0; i < drscard.Length; i++)
            {
                if (sheetid == "")
                {
                    sheetid = drscard[i]["SheetID"].ToString();
                }
                else
                {
                    sheetid = sheetid + "," + drscard[i]["SheetID"].ToString();
                }
            }
            // With no linked promotion, the member rate is stored as the line discount and
            // returned as is.
            if (sheetid == "")
            {
                dr["Discount"] = discvip;
                return discvip;
            }
            DataRow[] drsbill = dsPromot.Tables["BRT_PromotionRang1"].Select("SheetID in (" + sheetid + ")");//BRT_PromotionRang1表以sheetid、rangeid、typeid为索引

            // disc tracks the lowest promotion percentage found, starting at 100. drplan keeps the
            // header row that produced it, so plan codes can be copied later.
            decimal disc = 100;
            decimal tdisc = 0;
            decimal tdisc1 = 0;
            int tdisctype = 0;
            DataRow drplan = null;
            for (int i = 0; i < drsbill.Length; i++)
            {
                bool isdisc = false;
                // Range codes A to S map to the same goods attributes as the member rules; A
                // matches every item. isdisc only decides eligibility, and the header checks below
                // still apply.
                if (drsbill[i]["RangeCode"].ToString() == "A")//全场
                {
                    isdisc = true;
                }
                else if (drsbill[i]["RangeCode"].ToString() == "B" && Convert.ToInt32(drsbill[i]["TypeID"]) == Convert.ToInt32(dr["BrandID"]))
                {
                    isdisc = true;
                }
                else if (drsbill[i]["RangeCode"].ToString() == "C" && Convert.ToInt32(drsbill[i]["TypeID"]) == Convert.ToInt32(dr["BBTypeID"]))
                {
                    isdisc = true;
                }
                else if (drsbill[i]["RangeCode"].ToString() == "D" && Convert.ToInt32(drsbill[i]["TypeID"]) == Convert.ToInt32(dr["BMTypeID"]))
                {
                    isdisc = true;
                }
                else if (drsbill[i]["RangeCode"].ToString() == "E" && Convert.ToInt32(drsbill[i]["TypeID"]) == Convert.ToInt32(dr["BSTypeID"]))
                {
                    isdisc = true;
                }
                else if (drsbill[i]["RangeCode"].ToString() == "E1" && Convert.ToInt32(drsbill[i]["TypeID"]) == Convert.ToInt32(dr["PostSeasonID"]))
                {
                    isdisc = true;
                }
                else if (drsbill[i]["RangeCode"].ToString() == "E2" && Convert.ToInt32(drsbill[i]["TypeID"]) == Convert.ToInt32(dr["DecadeID"]))
                {
                    isdisc = true;
                }
                else if (drsbill[i]["RangeCode"].ToString() == "E3" && Convert.ToInt32(drsbill[i]["TypeID"]) == Convert.ToInt32(dr["GenderID"]))
                {
                    isdisc = true;
                }
                else if (drsbill[i]["RangeCode"].ToString() == "F" && Convert.ToInt32(drsbill[i]["TypeID"]) == Convert.ToInt32(dr["GoodsID"]))
                {
                    isdisc = true;
                }
                else if (drsbill[i]["RangeCode"].ToString() == "G" && Convert.ToInt32(drsbill[i]["TypeID"]) == Convert.ToInt32(dr["RelID"]))
                {
                    isdisc = true;
                }
                else if (drsbill[i]["RangeCode"].ToString() == "S" && Convert.ToInt32(drsbill[i]["TypeID"]) == Convert.ToInt32(dr["GoodsGroupID"]))
                {
                    isdisc = true;
                }
                // Only headers in automatic-promotion mode are considered. A range row whose sheet
                // has no such header is ignored.
                DataRow[] drshead = dsPromot.Tables["BRT_PromotionSheet"].Select("SheetID = '" + drsbill[i]["SheetID"].ToString() + "' and ModeID=" + (int)EnumCommonMode.营业促销模式.自动促销);//当前单据的促销方案
                // An effective header excludes lines whose BusiTypeId is not "1" and lines marked
                // IsSetSpecial. A header with an OperateType other than -1 only applies to lines
                // with the same operate type. The empty branches skip the range row.
                if (drshead.Length > 0 && drshead[0]["IsEffect"].ToString() == "True" && (dr["BusiTypeId"].ToString() != "1" || dr["IsSetSpecial"].ToString() == "True"))//有效且非清仓品不销促销商品参与优惠
                {
                }
                else if (drshead.Length > 0 && drshead[0]["OperateType"].ToString() != "-1" && dr["OperateType"].ToString() != drshead[0]["OperateType"].ToString())
                {
                }
                else if (isdisc && drshead.Length > 0)
                {
                    tdisc1 = 100;
                    // DiscTypeID 1 stores the percentage directly in Value.
                    if (Convert.ToInt32(drshead[0]["DiscTypeID"]) == 1)
                    {
                        tdisc1 = Convert.ToDecimal(drsbill[i]["Value"]);
                        tdisctype = 1;
                    }
                    else if (Convert.ToInt32(drshead[0]["DiscTypeID"]) == 2)
                    {

                        // DiscTypeID 2 treats Value as an amount off the price. For example, Price
                        // 200 and Value 50 give (200-50)*100/200 = 75. A zero price divides by 1
                        // instead.
                        tdisc1 = (Convert.ToDecimal(dr["Price"]) - Convert.ToDecimal(drsbill[i]["Value"])) * 100 / (Convert.ToDecimal(dr["Price"]) == 0 ? 1 : Convert.ToDecimal(dr["Price"]));
                        tdisc = Convert.ToDecimal(dr["Price"]) - Convert.ToDecimal(drsbill[i]["Value"]);
                        tdisctype = 2;
                    }
                    else if (Convert.ToInt32(drshead[0]["DiscTypeID"]) == 3)
                    {
                        // DiscTypeID 3 treats Value as a fixed selling price. For example, Price
                        // 200 and Value 150 give 150*100/200 = 75.
                        tdisc1 = Convert.ToDecimal(drsbill[i]["Value"]) * 100 / (Convert.ToDecimal(dr["Price"]) == 0 ? 1 : Convert.ToDecimal(dr["Price"]));
                        tdisc = Convert.ToDecimal(drsbill[i]["Value"]);
                        tdisctype = 3;
                    }
                    // Keeps the cheapest promotion. On ties the earlier range row wins, because
                    // the test is strict.
                    if (disc > tdisc1)
                    {
                        disc = tdisc1;
                        drplan = drshead[0];
                    }
                }
            }
            bool isCacul = false;
            // POS parameter 012 set to Y switches to stacking, where the two percentages are
            // multiplied instead of one being chosen.
            DataRow[] iPosPara = dsCommon.Tables["FOR_PosParameters"].Select("ParaCode = '012' and DefaultTag = 'Y'");
            //如果实际业做满减优惠
            if (iPosPara.Length > 0)
            {
                isCacul = true;
            }

            // The promotion plan's code, remark and mode are recorded only when the promotion
            // beats the member rate.
            if (disc < discvip)
            {
                //折扣和原价判断
                if (isCacul)
                {
                    // With stacking, disc 80 and discvip 90 give 80*0.9 = 72.
                    dr["Discount"] = disc * (discvip / 100);
                }
                else
                {
                    // Without stacking, the promotion percentage is stored only when there is no
                    // member discount (discvip 100). Otherwise the member rate is stored.
                    dr["Discount"] = discvip == 100 ? disc : discvip;
                }

                dr["PSheetCode"] = drplan["PromPlan"];
                dr["PSheetPromPlan"] = drplan["Remark"];
                dr["PModeID"] = (int)EnumCommonMode.营业促销模式.自动促销;
            }
            else
            {
                if (isCacul)
                {
                    // Same stacking product as above. Here the plan fields are left untouched.
                    dr["Discount"] = discvip * (disc / 100);
                }
                else
                {
                    dr["Discount"] = discvip == 100 ? disc : discvip;
                }


            }

            // Returns the raw promotion percentage, not the value written to Discount.
            return disc;
        }
        #endregion

        //折扣权限
        private bool DiscountPermission(decimal discount)
        {
            // System users always pass. Other users also pass when parameter 010 is not Y or they
            // have no FOR_PosUser row.
            bool ispermit = true;
            if (User.IsSys)
            {
                ispermit = true;
            }
            else
            {
                DataRow[] drspara = dsCommon.Tables["FOR_PosParameters"].Select("ParaCode = '010' and DefaultTag = 'Y'");
                if (drspara.Length > 0)
                {
                    DataRow[] drsuser = dsCommon.Tables["FOR_PosUser"].Select("UserID = '" + User.UserID + "'");
                    if (drsuser.Length > 0)
                    {
                        // The F014 dialog opens only when the requested discount is below the
                        // user's MinDiscount. For example, MinDiscount 85 and discount 80 opens
                        // it.
                        if (Convert.ToDecimal(drsuser[0]["MinDiscount"]) > discount)
                        {
                            F014 frm = new F014(dsCommon, da, discount);
                            DialogResult result = frm.ShowDialog();
                            if (result == DialogResult.OK)
                            {
                                // On OK, the approver returned by the dialog is stored on the
                                // header. Cancelling denies the discount.
                                DataRowView drv = (DataRowView)bsHeader.Current;
                                drv["PermissionUserID"] = frm.PermissionUserID;
                                ispermit = true;
                            }
                            else
                            {
                                ispermit = false;
                            }
                        }
                        else
                        {
                            ispermit = true;
                        }
                    }
                }
            }
            return ispermit;
        }
        #endregion

        #region 销售清除，消除移动端未完成的选中

        private void Func_7()
        {


            try
            {
                // The checks run in order, and each one can stop the method before Payment() is
                // reached. These checks cover edit state, a closed cashier shift, a settled day,
                // net prices, sales guides and stock.
                if (IsEdit() == false)
                {
                    return;
                }

                if (bsHeader.Current != null)
                {

                    if (isSaveAmount())//如果保存收银了，并且已操作了保存，
                    {
                        MessageBox.Show("本班组已经完成收银对账，不能再做任何操作");
                        return;
                    }

                    if (IsPosDayEnd() == false)
                    {
                        MessageBox.Show("本日已结算，单据不能过账！", "系统提示");
                        return;
                    }
                    DataRowView drv = (DataRowView)bsHeader.Current;
                    // For this POS, parameter 009 set to N enforces a price floor. A line fails
                    // when Price*Discount/100 falls below RefPrice; for example, 100 at 80% gives
                    // 80, which fails against a RefPrice of 85.
                    DataRow[] drppar = dsCommon.Tables["FOR_PosParameters"].Select("PosID = " + posid + " and ParaCode = '009' and DefaultTag = 'N'");
                    if (drppar.Length > 0)
                    {
                        DataRow[] drsprice = ds.Tables["BRT_PosSheetDetail"].Select("SheetID = '" + drv["SheetID"] + "' and Price*Discount/100 < RefPrice ");
                        if (drsprice.Length > 0)
                        {
                            MessageBox.Show("款号[" + drsprice[0]["GoodsCode"] + "][" + drsprice[0]["GSName"] + "]的净价格小于参考价，不能过账");
                            return;
                        }
                    }




                    // When parameter 003 is Y for this POS, every detail line must have a guide. A
                    // line with an empty or -1 guide shows a prompt and calls RunFunc("2") instead
                    // of continuing.
                    DataRow[] drpparGuideRe = dsCommon.Tables["FOR_PosParameters"].Select("PosID = " + posid + " and ParaCode = '003'");//过账应回写导购
                    if (drpparGuideRe.Length > 0)
                    {
                        if (drpparGuideRe[0]["DefaultTag"].ToString().ToLower() == "y")
                        {
                            // Walks the lines by moving the binding source's current position.
                            // This leaves the last line selected afterwards, or the offending line
                            // when one is missing a guide.
                            bsPosSheetDetail.MoveFirst();
                            for (int i = 0; i < bsPosSheetDetail.Count; i++)
                            {
                                DataRowView dv = (DataRowView)bsPosSheetDetail.Current;
                                if (dv["GuideUserID"].ToString() == "" || Convert.ToInt32(dv["GuideUserID"].ToString()) == -1)
                                {
                                    MessageBox.Show("请输入导购！");
                                    RunFunc("2");
                                    return;
                                }

                                bsPosSheetDetail.MoveNext();
                            }
                            bsHeader.EndEdit();
                        }
                    }
                    if (IsNegativeStock == false)
                    {
                        // When negative stock is not allowed, only positive-quantity lines with
                        // GoodsProperty3 equal to 1 are stock-checked. For example, BalQuantity 2
                        // and Quantity 3 gives -1 and blocks posting. The (decimal) casts require
                        // both columns to hold decimal values.
                        DataRow[] drsgoods = ds.Tables["BRT_PosSheetDetail"].Select("SheetID = '" + drv["SheetID"] + "' and Quantity > 0");
                        if (drsgoods.Length > 0)
                        {
                            foreach (DataRow dr in drsgoods)
                            {
                                if (dr["GoodsProperty3"] != DBNull.Value && Convert.ToInt32(dr["GoodsProperty3"]) == 1)
                                {
                                    if ((decimal)dr["BalQuantity"] - (decimal)dr["Quantity"] < 0)
                                    {
                                        MessageBox.Show(string.Format("款号[{0}][{1}][{2}]的库存量：{3}，库存不足，不能过账", dr["GoodsCode"], dr["Color"], dr["GSName"], dr["BalQuantity"]));
                                        return;
                                    }
                                }
                            }
                        }
                    }


                    // After a successful Payment(), function key 10 is relabelled to confirm and
                    // post.
                    if (Payment())
                    {
                        SetFunc("10", "确认并过账");
                    }
                }
            }
            catch (Exception)
            {

            }
        }
        private void ClearPay_Sale(DataRow[] drspay, DataRow[] drspSale, DataRowView drv)
        {
            // DataRow.Delete marks rows for deletion on the next update, and newly added rows are
            // dropped at once. Select with its default filter no longer returns them afterwards.
            if (drspay.Length > 0)
            {
                for (int i = 0; i < drspay.Length; i++)
                {
                    drspay[i].Delete();
                }
            }
            if (drspSale.Length > 0)
            {
                for (int i = 0; i < drspSale.Length; i++)
                {
                    //满减的时候参与组合优惠，以及商品本身的清仓信息不能恢复

                    if (drspSale[i]["PSheetID"].ToString() != "" && Convert.ToInt32(drspSale[i]["BusiTypeId"]) > 2)
                    {
                        drspSale[i].Delete();
                        continue;
                    }

                    // Other promotion lines go back to full price and lose their plan fields. This
                    // makes them qualify for the re-discount loop below.
                    if (drspSale[i]["PSheetID"].ToString() != "")
                    {
                        drspSale[i]["Discount"] = 100;
                        drspSale[i]["PSheetID"] = "";
                        drspSale[i]["PSheetCode"] = "";
                        drspSale[i]["PSheetPromPlan"] = "";
                    }


                }
            }

            DataRow[] drsdet = ds.Tables["BRT_PosSheetDetail"].Select("SheetID = '" + drv["SheetID"] + "'");
            for (int i = 0; i < drsdet.Length; i++)
            {
                // Only normal-sale lines at 100 or more are re-priced. GetDiscount writes the new
                // Discount through GetPromot, and its return value is not needed here.
                if (Convert.ToDecimal(drsdet[i]["Discount"]) >= 100 && Convert.ToInt32(drsdet[i]["BusiTypeId"]) == (int)EnumCommonMode.营业类型.正常销售)//无折扣时重新获取VIP折扣
                {
                    GetDiscount(drsdet[i]);
                }
                // Nonperformance is cleared on every line and on the header.
                drsdet[i]["Nonperformance"] = 0;
            }
            drv["Nonperformance"] = 0;
            //清空所有券优惠
            if (dsCommon.Tables["VC_VipCoupon"].Rows.Count > 0)
            {
                CouponDel("");
            }
            //清除预录入的册子的优惠
            DataRow[] drsp = dsCommon.Tables["BRT_SendCoupon"].Select("SheetID = '" + drv["SheetID"] + "' and WelfareID=-1");
            foreach (DataRow dr in drsp)
            {
                dsCommon.Tables["BRT_SendCoupon"].Rows.Remove(dr);
            }
            OldCouponPay = 0;//清空保存的支付券优惠金额值

            // GetPromotData runs only after the payments, discounts and coupons above have been
            // reset.
            GetPromotData();

            MessageBox.Show("清除完毕，请再次检查销售数据是否有误！");
        }
        #endregion
    }
}
