/*
 * Holds the validation, printing and toolbar command handlers of the retail sheet form, all
 * working on the current header row of bsHeader and the shared ds, dsCommon and da objects.
 * CheckOK runs before a save: it rejects empty or zero-quantity sheets, checks that a return still
 * matches its original sheet held in tempds, and checks in the database that gift coupons can
 * still be issued. Print picks a copy count, blocks unposted sheets and unauthorised reprints, and
 * raises and saves PrintCount before producing output. The output is either a fixed-width text
 * file from PrintInfoToFile or a string from the configured template via PrintInfoToFileByTempale.
 * The Func_ handlers change StatusID, log an event, save, then clear or reload ds, or open dialog
 * forms.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using ClientUtility;
using System.IO;
using DevExpress.XtraEditors.Controls;
using System.Text;
using HX.PublicModule;
using P001.M050;


namespace P050.M010
{
	/// <summary>
	/// 零售单
	/// </summary>
	public partial class F001 :  HX.PublicModule.FormBase
	{
        /// <summary>
        /// 检查是否存在可用小票
        /// </summary>
        /// <returns></returns>
        private bool CheckOK()
        {
            // The current header row supplies the SheetID that every detail query below filters
            // on.
            DataRowView drvHeader = (DataRowView)bsHeader.Current;
            // A sheet with no detail lines is rejected before any other check.
            if (bsPosSheetDetail.Count == 0)
            {
                MessageBox.Show("销售条目不能为空");
                return false;
            }
            // A non-empty Description marks a return made from an original sheet, and the original
            // sheet code is the text after the last "-->". For example, "退货-->S001" has the marker
            // at index 2, so index becomes 5 and SheetCode is "S001". Without a marker, the whole
            // Description is used as the code.
            if (drvHeader["Description"].ToString() != "")//退货单保存
            {
                int index = drvHeader["Description"].ToString().LastIndexOf("-->");
                index = index != -1 ? index + 3 : 0;
                string SheetCode = drvHeader["Description"].ToString().Substring(index);
                // The original sheet is looked up by code in tempds, and its first match supplies
                // the SheetID used in both comparisons below.
                DataRow[] dr = tempds.Tables["BRT_PosSheet"].Select("SheetCode='" + SheetCode + "'");
                // The original and the return must have the same number of lines. Any added or
                // removed line makes ClearDs discard the edited sheet.
                if (tempds.Tables["BRT_PosSheetDetail"].Select("SheetID = '" + dr[0]["SheetID"].ToString() + "'").Length != ds.Tables["BRT_PosSheetDetail"].Select("SheetID = '" + drvHeader["SheetID"].ToString() + "'").Length)
                {
                    MessageBox.Show("原单退不允许变更单据内容");
                    ClearDs();
                    return false;

                }
                else
                {
                    // Each return line needs an original line with the same GCodeID and exactly
                    // the negated Quantity and Amount. For example, a return line of -2 for -100
                    // needs an original line of 2 for 100. The first unmatched line clears the
                    // sheet and stops the save.
                    foreach (DataRow drPosSheetDetail in ds.Tables["BRT_PosSheetDetail"].Select("SheetID = '" + drvHeader["SheetID"].ToString() + "'"))
                    {
                        DataRow drTempds = drPosSheetDetail;
                        if (tempds.Tables["BRT_PosSheetDetail"].Select("SheetID = '" + dr[0]["SheetID"].ToString() + "' and GCodeID='" + drTempds["GCodeID"] + "' and Quantity= " + drTempds["Quantity"] + " * -1 and Amount= " + drTempds["Amount"] + " * -1").Length == 0)
                        {
                            MessageBox.Show("原单退不允许变更单据内容");
                            ClearDs();
                            return false;
                        }
                    }
                }
            }
            if (bsPosSheetDetail.Count == 0)
            {
                MessageBox.Show("付款条目不能为空");
                return false;
            }
            // Any line with a zero quantity blocks the save. The message shows the ShowOrder of
            // the first such line.
            DataRow[] drs = ds.Tables["BRT_PosSheetDetail"].Select("SheetID = '" + drvHeader["SheetID"].ToString() + "' and Quantity = 0");
            if (drs.Length > 0)
            {
                MessageBox.Show("序号为[" + drs[0]["ShowOrder"].ToString() + "]的条目，销售数量不能为零");
                return false;
            }
            // Coupons waiting to be given away are held in dsCommon's BRT_SendCoupon, one row per
            // coupon to issue.
            if (dsCommon.Tables["BRT_SendCoupon"].Rows.Count > 0)
            {
                // Rows are counted per CouponsID, so each coupon is checked once against the total
                // number to be handed out. For example, three rows for coupon 7 become the entry 7
                // → 3.
                Dictionary<string, int> CouponsDict = new Dictionary<string, int>();
                foreach (DataRow dr in dsCommon.Tables["BRT_SendCoupon"].Rows)//统计相同优惠券赠送的数量
                {
                    string ID = dr["CouponsID"].ToString();
                    if (CouponsDict.ContainsKey(ID))
                    {
                        CouponsDict[ID]++;
                    }
                    else
                        CouponsDict.Add(dr["CouponsID"].ToString(), 1);
                }
                foreach (KeyValuePair<string, int> pair in CouponsDict)
                {
                    // The query counts the coupon as unusable in four cases. The first is a
                    // limited TotalNum (not -1) with fewer coupons left unreceived than requested:
                    // TotalNum 100, Received 98 and a request of 3 fails because 3 > 2. The others
                    // are a deleted coupon, a time-limited coupon whose EndDate plus one day has
                    // passed, and a StatusID other than 1.
                    string s = @" select count(1) from VC_Coupons b 
                                    where ((case when b.TotalNum!=-1 then case when '" + pair.Value + @"'>b.TotalNum-Received then 1 end end)=1 or b.IsDeleted=1 
                                    or (case when b.TimeRange=1 then case when EndDate+1 <= GETDATE() then 1 end end)=1 or StatusID!=1 ) and CouponsID ='" + pair.Key.Replace("'", "''") + "'";
                    // Any non-zero count for any coupon stops the whole save.
                    object invalidCount = da.GetFieldValue(ClientSys.User.HostName, s);
                    if (invalidCount.ToString() != "0")
                    {
                        MessageBox.Show("需要赠送的优惠券有异常请检查！");
                        return false;
                    }
                }
            }
            // True is reached only after every check above has passed.
            return true;
        }

        /// <summary>
        /// Loads one sheet header from the database and merges it into ds under BRT_PosSheet.
        /// Alongside the sheet columns it brings in the card code and type, the maker and auditor
        /// codes and names, and the VIP code and name.
        /// </summary>
        private void ReadHeader(string SheetID)
        {
            // All joins are left joins, so a sheet without a card, auditor or VIP still returns
            // one row with those columns null. Quotes in SheetID are doubled, and a null SheetID
            // becomes an empty string.
            string s = @"Select 
                BRT_PosSheet.*,
                FCT_Card.CardCode,
                FCT_Card.CardTypeID,
                Maker.UserCode AS MakerCode,
                Maker.UserName AS MakerName,
                Auditor.UserCode AS AuditorCode,
                Auditor.UserName AS AuditorName,
                FCT_VIP.VIPCode,
                FCT_VIP.VIPName
                from BRT_PosSheet 
                left join FCT_Card on FCT_Card.CardID=BRT_PosSheet.CardID
                left join FOT_User AS Maker on BRT_PosSheet.MakerID = Maker.UserID 
                left join FOT_User AS Auditor on BRT_PosSheet.AuditorID = Auditor.UserID
                left join FCT_VIP on FCT_VIP.VIPID=FCT_Card.VIPID
                where  SheetID = '" + (SheetID ?? "").Replace("'", "''") + "'";
            ds.Merge(da.DataSetLoad(ClientSys.User.HostName, "BRT_PosSheet", s));
        }

        /// <summary>
        /// 获取促销方案
        /// </summary>
        /// <param name="sheetID"></param>
        /// <returns></returns>
        private string GetPosDetailPromPlan(string sheetID)
        {
            // Copies this sheet's detail rows into a separate DataSet so that the distinct-value
            // view below does not touch ds.
            DataSet dsPosDetail = new DataSet();
            // The SheetID filter is unquoted, so sheetID is expected to be numeric text.
            dsPosDetail.Merge(ds.Tables[Tables[1]].Select("SheetID=" + sheetID));
            // ToTable(true, ...) keeps one row per distinct PSheetPromPlan value. For example,
            // lines with plans "A", "A" and "B" give two rows.
            DataTable dtPosDetailTemp = dsPosDetail.Tables[0].DefaultView.ToTable(true, new string[] { "PSheetPromPlan" });
            string tempPlan = "";
            foreach (DataRow dr in dtPosDetailTemp.Rows)
            {
                tempPlan += dr["PSheetPromPlan"].ToString() + ",";
            }
            // Each plan is followed by a comma, and only the outer commas are trimmed, so the "A",
            // "B" example returns "A,B". Empty plan values between others still leave doubled
            // commas.
            tempPlan = tempPlan.Trim(new char[] { ',' });
            return tempPlan;
        }

        /// <summary>
        /// 小票打印
        /// </summary>
        private void Func_8()
        {
            // The receipt print command simply runs the overridden Print.
            Print();
        }


        /// <summary>
        /// Prints the current sheet's receipt. It works out how many copies to print, checks status
        /// and reprint rights, saves the raised PrintCount, and then sends either the fixed layout
        /// or the template text to posPrinter. Any exception is shown in a message box and is not
        /// rethrown.
        /// </summary>
        public override void Print()
        {
            StreamReader sr = null;
            try
            {
                if (bsHeader.Current != null)
                {
                    // i is the number of copies and defaults to 1.
                    int i = 1;
                    // POS parameter '004' can override the copy count through DefaultValue. A
                    // DefaultTag of "N" turns printing off entirely, so Print returns without
                    // saving anything.
                    DataRow[] drs = dsCommon.Tables["FOR_PosParameters"].Select("ParaCode = '004'");
                    if (drs.Length > 0)
                    {
                        if (drs[0]["DefaultValue"].ToString() != "")
                            i = int.Parse(drs[0]["DefaultValue"].ToString());
                        if (drs[0]["DefaultTag"].ToString() == "N")
                        {
                            return;
                        }
                    }
                    DataRowView drHeader = (DataRowView)bsHeader.Current;
                    // Only a sheet whose StatusID is 1 can be printed. Any other status shows the
                    // "not yet posted" message.
                    if (!(Convert.ToInt32(drHeader["StatusID"]) == 1))
                    {
                        MessageBox.Show("单据尚未过账不能打印！");
                        return;
                    }

                    // When the sheet has been printed before, only one copy is made. This needs
                    // the POS user's RePrint right and a Yes to the confirmation; without the
                    // right, SetFunc shows the "no reprint permission" text instead.
                    int printCount = Convert.ToInt32(drHeader["PrintCount"]);
                    if (printCount > 0)
                    {
                        i = 1;
                        if (drPosUser[0]["RePrint"].ToString() == "True")
                        {
                            DialogResult result = MessageBox.Show("是否重复打印", "系统提示", MessageBoxButtons.YesNo);
                            if (result == DialogResult.No)
                            {
                                return;
                            }
                        }
                        else
                        {
                            SetFunc("1", "您没有重复打印的权限");
                            return;
                        }

                    }

                    // PrintCount is raised by the number of copies and saved before any output is
                    // produced, so the count printed on the receipt already includes this print.
                    // For example, a first print of 2 copies moves PrintCount from 0 to 2.
                    drHeader["PrintCount"] = printCount + i;
                    Save(false);
                    //打印小票       
                    if (posBillTemplate == "")
                    {
                        // With no bill template configured, the fixed layout is first written to
                        // PrintBill.txt in the startup folder. A false result means that method
                        // has already reported the error, so Print stops.
                        if (!PrintInfoToFile()) return;
                        string mailfilename = System.Windows.Forms.Application.StartupPath + "\\PrintBill.txt";
                        sr = new StreamReader(mailfilename, System.Text.Encoding.GetEncoding("GB2312"));
                        PrintBill printer = new PrintBill();
                        for (int j = 0; j < i; j++)
                        {
                            // Each copy rewinds the stream so the printer reads the file again
                            // from its start.
                            sr.BaseStream.Position = 0;
                            printer.StartPrint(sr, posPrinter);
                        }
                        sr.Close();
                    }
                    else
                    {
                        // In the template path the receipt text is built once and the same string
                        // is sent once per copy.
                        string str = PrintInfoToFileByTempale();
                        PrintBill printer = new PrintBill();
                        for (int j = 0; j < i; j++)
                        {
                            printer.StartPrint(str, posPrinter);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Closing the reader here releases PrintBill.txt when printing fails partway.
                if (sr != null) sr.Close();
                MessageBox.Show("小票打印失败！错误：" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        //打印写入文件
        /// </summary>
        private bool PrintInfoToFile()
        {
            // Writes the fixed-width receipt to PrintBill.txt. It returns true when the file is
            // complete and false after showing an error. Every column width is derived from the
            // line width iLine, measured in bytes.
            DataRowView drHeader = (DataRowView)bsHeader.Current;
            StreamWriter sw = null;
            try
            {
                // Any earlier file is removed, so the receipt never carries content from a
                // previous sheet.
                if (File.Exists(Application.StartupPath + "\\PrintBill.txt"))
                {
                    File.Delete(Application.StartupPath + "\\PrintBill.txt");
                }
                sw = new StreamWriter(Application.StartupPath + "\\PrintBill.txt", false, System.Text.Encoding.Default);
                //一行的最大字节数
                int iLine = 44;
                // The line width defaults to 44 bytes, and POS parameter '015' can replace it
                // through DefaultTag, which must then hold an integer.
                DataRow[] drsParam = dsCommon.Tables["FOR_PosParameters"].Select("ParaCode = '015'");
                if (drsParam.Length > 0)
                    iLine = Convert.ToInt32(drsParam[0]["DefaultTag"].ToString());
                string posID = drHeader["PosName"].ToString();
                DataRow[] drsDetail = ds.Tables["BRT_PosSheetDetail"].Select("SheetID = '" + drHeader["SheetID"].ToString() + "'");
                string printPos = drHeader["PosCode"].ToString() + "-" + drHeader["PosName"].ToString();
                string SheetCode = drHeader["SheetCode"].ToString();
                string strUser = drHeader["MakerName"].ToString();
                string date = Convert.ToDateTime(drHeader["SheetDate"]).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
                // The header's guide name comes from the first detail line, which relies on
                // CheckOK having required at least one line.
                string guide = drsDetail[0]["GuideUserName"].ToString();
                string count = drHeader["PrintCount"].ToString();
                //写入单头信息
                string billheadertemplate = posBillHeader;
                // The configured header text is printed one line per '\n', each line centered
                // (position 0).
                string[] headerString = billheadertemplate.Split(new char[] { '\n' });
                for (int i = 0; i < headerString.Length; i++)
                {
                    sw.WriteLine(PrintStringStyle(headerString[i], iLine, 0));
                }
                sw.WriteLine();
                printPos = PrintStringStyle("店号:" + printPos, iLine, -1);
                sw.WriteLine(printPos);
                SheetCode = PrintStringStyle("编号:" + SheetCode, iLine, -1);
                sw.WriteLine(SheetCode);
                // The date and cashier each get half the line, with halves rounded up. For
                // example, iLine 44 gives 22 bytes each, and iLine 33 gives (int)17.0 = 17.
                date = PrintStringStyle("日期:" + date, (int)(iLine / 2.0 + 0.5), -1);
                strUser = PrintStringStyle("收银员:" + strUser, (int)(iLine / 2.0 + 0.5), -1);
                sw.WriteLine(date + strUser);
                guide = PrintStringStyle("导购:" + guide, (int)(iLine / 2.0 + 0.5), -1);
                count = PrintStringStyle("打印次数:" + count, (int)(iLine / 2.0 + 0.5), -1);
                sw.WriteLine(guide + count);
                // The column titles that follow use 18/44, 15/44 and 11/44 of the width. Because
                // iLine*18/44 is integer division before the +0.5, iLine 32 gives 576/44 = 13, and
                // the cast leaves 13.
                sw.WriteLine();
                //写入商品列表
                sw.WriteLine(PrintStringStyle("款号", (int)(iLine * 18 / 44 + 0.5), -1) + PrintStringStyle("单价×数量", (int)(iLine * 15 / 44 + 0.5), 1) + PrintStringStyle("金额", (int)(iLine * 11 / 44 + 0.5), 1));

                sw.WriteLine(GetChar('-', iLine));
                // paraPriceValue picks the number format used for line amounts. Totals and
                // payments below use paraAmountValue instead.
                int priceValue = Convert.ToInt32(paraPriceValue);
                // Each item takes three lines. The first is the full-width name. The second is the
                // code (18), discounted price (10, right-aligned), '*', quantity (4) and amount
                // (11, right-aligned), which adds up to 44 at the default width. The third is the
                // guide code with color and size.
                for (int i = 0; i < drsDetail.Length; i++)
                {
                    string goods = PrintStringStyle(drsDetail[i]["GoodsName"].ToString(), iLine, -1);
                    sw.WriteLine(goods);
                    string gCode = PrintStringStyle(drsDetail[i]["GCodeCode"].ToString(), (int)(iLine * 18 / 44 + 0.5), -1);
                    decimal price = Convert.ToDecimal(drsDetail[i]["DiscountPrice"]);
                    string dis = PrintStringStyle(String.Format(SysOptionManage.GetSumFormat("1002"), price), (int)(iLine * 10 / 44 + 0.5), 1);
                    string quan = PrintStringStyle(String.Format(SysOptionManage.GetSumFormat("1001"), Convert.ToDecimal(drsDetail[i]["Quantity"])), (int)(iLine * 4 / 44 + 0.5), -1);
                    string amount = PrintStringStyle(String.Format(SysOptionManage.GetSumFormat(priceValue), Convert.ToDecimal(drsDetail[i]["Amount"])), (int)(iLine * 11 / 44 + 0.5), 1);
                    sw.WriteLine(gCode + dis + "*" + quan + amount);
                    string gui = PrintStringStyle("导购：" + drsDetail[i]["GuideUserCode"].ToString(), (int)(iLine * 14 / 44 + 0.5), -1);
                    string color = drsDetail[i]["Color"].ToString();
                    string gs = drsDetail[i]["GSName"].ToString();
                    sw.WriteLine(gui + " 颜色:" + color + "尺码：" + gs);
                }
                sw.WriteLine(GetChar('-', iLine));
                int amountValue = Convert.ToInt32(paraAmountValue);

                //写入金额信息
                DataRow[] payList = ds.Tables["BRT_PosSheetPay"].Select("SheetID='" + drHeader["SheetID"] + "'");
                // The printed total is Amount plus Nonperformance, with an empty Nonperformance
                // counted as 0. For example, an Amount of 200 and a Nonperformance of 15 print as
                // 215.
                decimal Nonperformance = Convert.ToDecimal(drHeader["Amount"]) + Convert.ToDecimal(drHeader["Nonperformance"].ToString() == "" ? 0 : drHeader["Nonperformance"]);

                // The total line puts the line count in 29/44 of the width, the header Quantity in
                // 4/44 and the total in 11/44 (right-aligned).
                sw.WriteLine(PrintStringStyle("总计: " + drsDetail.Length + "笔", (int)(iLine * 29 / 44 + 0.5), -1) + PrintStringStyle(String.Format(SysOptionManage.GetSumFormat("1001"), Convert.ToDecimal(drHeader["Quantity"])), (int)(iLine * 4 / 44 + 0.5), -1) + PrintStringStyle(String.Format(SysOptionManage.GetSumFormat(amountValue), Nonperformance), (int)(iLine * 11 / 44 + 0.5), 1));

                sw.WriteLine();
                // cardBalance ends up holding the balance of the last payment whose card number
                // was found. It is printed after the points section.
                string cardBalance = "";
                if (payList.Length > 0)
                {
                    for (int i = 0; i < payList.Length; i++)
                    {
                        String pPayment = "";
                        // Payment names longer than 9 characters are cut to their first 10 before
                        // PrintStringStyle fits them into 14/44 of the width, right-aligned.
                        if (payList[i]["PaymentName"].ToString().Length > 9)
                        {
                            pPayment = payList[i]["PaymentName"].ToString().Substring(0, 10);
                        }
                        else
                        {
                            pPayment = (payList[i]["PaymentName"].ToString()).PadRight(20 - payList[i]["PaymentName"].ToString().Length, ' ');
                        }
                        String pPay = "";
                        // Only the first payment line carries the "实收:" (amount received) label.
                        // Later lines are indented with two spaces instead.
                        if (i == 0)
                        {
                            pPay = "实收:";
                        }
                        else
                        {
                            pPay = "  ";
                        }
                        string pRealcardnum = "";
                        string s = "";
                        // A payment with a card number prints that number after the amount and
                        // looks up the card's current balance in VC_ValueCard. Quotes in the
                        // number are doubled before it goes into the query.
                        if (!payList[i].IsNull("CardNum") && payList[i]["CardNum"].ToString() != "")
                        {
                            pRealcardnum = "  NO:" + payList[i]["CardNum"].ToString();
                            s = string.Format(@"select Balance from VC_ValueCard  where CardNum='{0}'", payList[i]["CardNum"].ToString().Replace("'", "''"));
                            DataSet dsCard = da.DataSetLoad(ClientSys.User.HostName, "ValueCard", s);
                            if (dsCard.Tables["ValueCard"].Rows.Count > 0)
                                cardBalance = dsCard.Tables["ValueCard"].Rows[0]["Balance"].ToString();
                        }

                        sw.WriteLine(pPay + PrintStringStyle(pPayment, (int)(iLine * 14 / 44 + 0.5), 1) + PrintStringStyle(String.Format(SysOptionManage.GetSumFormat(amountValue), Convert.ToDecimal(payList[i]["PayAmount"])), (int)(iLine * 9 / 44 + 0.5), 1) + pRealcardnum);
                    }
                }
                sw.WriteLine();
                // The change line right-aligns ChangeAmount in 25/44 of the width after its label.
                sw.WriteLine("找零:" + PrintStringStyle(String.Format(SysOptionManage.GetSumFormat(amountValue), Convert.ToDecimal(drHeader["ChangeAmount"])), (int)(iLine * 25 / 44 + 0.5), 1));
                sw.WriteLine();
                //促销方案
                string temp = GetPosDetailPromPlan(drHeader["SheetID"].ToString());
                // Plans are split back on commas, and each plan after the first goes on its own
                // indented line. An empty plan string splits into one empty element, so only the
                // label is printed.
                string[] temppromplan = temp.Split(new char[] { ',' });
                if (temppromplan.Length > 0)
                {
                    if (temppromplan.Length == 1)
                    {
                        sw.WriteLine("促销：" + temppromplan[0]);
                    }
                    else
                    {
                        sw.WriteLine("促销：" + temppromplan[0]);
                        for (int f = 1; f < temppromplan.Length; f++)
                        {
                            sw.WriteLine("    " + temppromplan[f]);
                        }
                    }
                }
                else
                {
                    sw.WriteLine("促销：");
                }
                // The card section appears only when CardCode is non-empty. Points are printed
                // only when both VIPPoint and PointsSum are filled.
                if (drHeader["CardCode"] != DBNull.Value && drHeader["CardCode"].ToString() != "")
                {
                    sw.WriteLine("会员卡：" + drHeader["CardCode"]);
                    if (drHeader["VIPPoint"] != DBNull.Value && drHeader["VIPPoint"].ToString() != "" && drHeader["PointsSum"] != DBNull.Value && drHeader["PointsSum"].ToString() != "")
                    {
                        decimal intpoin = 0;
                        // Points spent on the sheet are read from Param1 of the first payment with
                        // PaymentType 2, and are 0 when there is none.
                        DataRow[] drs1 = ds.Tables["BRT_PosSheetPay"].Select("SheetID='" + drHeader["SheetID"] + "' and PaymentType=" + 2);
                        if (drs1.Length > 0)
                            intpoin = Convert.ToDecimal(drs1[0]["Param1"].ToString());
                        decimal s = Convert.ToDecimal(drHeader["PointsSum"]);
                        // Remaining points are the previous VIPPoint plus points earned minus
                        // points spent. For example, 500 + 30 - 100 = 430.
                        decimal d = Convert.ToDecimal(drHeader["VIPPoint"].ToString()) + s - intpoin;
                        sw.WriteLine("本次积分：" + PrintStringStyle(String.Format(SysOptionManage.GetSumFormat("1005"), s), (int)(iLine * 9 / 44 + 0.5), -1) + "剩余积分：" + PrintStringStyle(String.Format(SysOptionManage.GetSumFormat("1005"), d), (int)(iLine * 11 / 44 + 0.5), -1));
                    }
                }
                // Every payment named "储值卡" (stored-value card) prints a balance line, and each of
                // them uses the single cardBalance found above.
                for (int i = 0; i < payList.Length; i++)
                {
                    if (payList[i]["PaymentName"].ToString() == "储值卡" && cardBalance != "")
                    {
                        sw.WriteLine("储值卡余额：" + PrintStringStyle(String.Format(SysOptionManage.GetSumFormat(amountValue), Convert.ToDecimal(cardBalance)), (int)(iLine * 25 / 44 + 0.5), 1));
                    }
                }
                sw.WriteLine();
                // The print time uses DateTime.ToString() with the current culture's format.
                sw.WriteLine("打印时间:" + System.DateTime.Now.ToString());
                // The configured footer text is printed one line per '\n', each line centered like
                // the header.
                string s4template = posBillBottom;
                string[] s4string = s4template.Split(new char[] { '\n' });
                for (int i = 0; i < s4string.Length; i++)
                {
                    sw.WriteLine(PrintStringStyle(s4string[i], iLine, 0));
                }
                sw.Close();
            }
            catch (Exception ex)
            {
                // On any failure the writer is closed and false is returned, so Print sends
                // nothing to the printer.
                if (sw != null) sw.Close();
                MessageBox.Show("小票打印失败！错误：" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            return true;
        }

        /// <summary>
        //按照小票模板打印
        /// </summary>
        private string PrintInfoToFileByTempale()
        {
            // Builds the receipt text from the configured templates, filling placeholders from the
            // header, detail and payment rows. It returns an empty string when no template is set
            // or when any step throws.
            if (posBillTemplate == "") return "";
            DataRowView drHeader = (DataRowView)bsHeader.Current;
            // The header and footer texts wrap the main template, so their placeholders are filled
            // together with the header-row fields.
            string content = posBillHeader + posBillTemplate + posBillBottom;
            try
            {
                // Header-row fields are substituted first. The list placeholders that follow are
                // then replaced with text generated from the detail and payment rows.
                content = TextTemplate.TemplateReplce(content, drHeader.Row);//小票内容有关单头的模板解析
                //打印商品明细
                string s = "";
                // posBillGoodsTemplate is filled once per detail line, and the results are joined
                // in place of {商品信息} (goods information).
                DataRow[] drsDetail = ds.Tables["BRT_PosSheetDetail"].Select("SheetID = '" + drHeader["SheetID"].ToString() + "'");
                foreach (DataRow dr in drsDetail)
                {
                    string ss = TextTemplate.TemplateReplce(posBillGoodsTemplate, dr);
                    s += ss;
                }
                content = content.Replace("{商品信息}", s);
                string p = "";
                // posBillPayTemplate is filled once per payment row, and the results replace
                // {付款信息} (payment information).
                DataRow[] drsPay = ds.Tables["BRT_PosSheetPay"].Select("SheetID='" + drHeader["SheetID"] + "'");
                foreach (DataRow dr in drsPay)
                {
                    string pp = TextTemplate.TemplateReplce(posBillPayTemplate, dr);
                    // For a payment with a card number, the 余额 (balance) field of that payment's
                    // text is filled from the card's current balance in VC_ValueCard.
                    if (!dr.IsNull("CardNum") && dr["CardNum"].ToString() != "")
                    {
                        string sV = string.Format(@"select Balance from VC_ValueCard  where CardNum='{0}'", dr["CardNum"].ToString().Replace("'", "''"));
                        DataSet dsV = da.DataSetLoad(ClientSys.User.HostName, "ValueCard", sV);
                        if (dsV.Tables["ValueCard"].Rows.Count > 0)
                        {
                            pp = TextTemplate.PrintColumnReplace(pp, "余额", dsV.Tables["ValueCard"].Rows[0]["Balance"]);
                        }
                    }
                    p += pp;
                }
                content = content.Replace("{付款信息}", p);

                //取出促销方案
                string temp = GetPosDetailPromPlan(drHeader["SheetID"].ToString());
                // Plans are rejoined with four spaces instead of commas and replace {促销方案}
                // (promotion plan). For example, "A,B" becomes "A    B".
                string[] temppromplan = temp.Split(new char[] { ',' });
                string promplanstr = "";
                for (int m = 0; m < temppromplan.Length; m++)
                {
                    if (m == 0)
                        promplanstr = temppromplan[0];
                    else
                        promplanstr = promplanstr + "    " + temppromplan[m];
                }
                content = content.Replace("{促销方案}", promplanstr);

                content = TextTemplate.PrintColumnReplace(content, "打印时间", DateTime.Now);
                // Remaining points are filled only when both point columns are non-null. The
                // (decimal) casts unbox, so these columns must hold decimal values. The result is
                // VIPPoint + PointsSum minus Param1 of the first PaymentType 2 payment.
                if (drHeader["VIPPoint"] != DBNull.Value && drHeader["PointsSum"] != DBNull.Value)
                {
                    decimal intpoin = 0;
                    DataRow[] drs1 = ds.Tables["BRT_PosSheetPay"].Select("SheetID='" + drHeader["SheetID"] + "' and PaymentType=" + 2);
                    if (drs1.Length > 0)
                        intpoin = Convert.ToDecimal(drs1[0]["Param1"].ToString());
                    content = TextTemplate.PrintColumnReplace(content, "剩余积分", (decimal)drHeader["VIPPoint"] + (decimal)drHeader["PointsSum"] - intpoin);
                }
                // 付款笔数 (number of payments) is the count of payment rows for this sheet.
                content = TextTemplate.PrintColumnReplace(content, "付款笔数", drsPay.Length);
                content = ClientSys.Driver.RemoveNullFiled(content, false);
            }
            catch (Exception)
            {
                // Any exception yields an empty string, which Print still sends to the printer
                // once per copy.
                return "";
            }
            return content;
        }

        /// <summary>
        /// Fits str into exactly length bytes of Encoding.Default after trimming it, so a character
        /// that encodes to two bytes takes two columns. Position -1 left-aligns, 0 centers, and any
        /// other value right-aligns.
        /// </summary>
        private string PrintStringStyle(string str, int length, int position)
        {
            str = str.Trim();
            int i = Encoding.Default.GetBytes(str).Length;
            if (i < length)
            {
                int j = length - i;
                if (position == -1)
                {
                    str = str + GetSpace(j);
                }
                else if (position == 0)
                {
                    // When centering, the odd extra space goes on the right. For example, "AB" in
                    // 7 leaves j = 5, giving 3 spaces after the text and 2 before it.
                    str = str + GetSpace(j - j / 2);
                    str = GetSpace(j / 2) + str;
                }
                else
                {
                    str = GetSpace(j) + str;
                }
            }
            else if (i > length)
            {
                // Text that is too long loses characters from its end until it fits with 3 bytes
                // to spare, and is then filled with dots to exactly length. For example,
                // "ABCDEFGH" in 6 becomes "ABC...".
                int ii = str.Length;
                for (int j = 0; j < ii; j++)
                {
                    str = str.Substring(0, str.Length - 1);
                    // If length is below 3 this never holds, so every character is removed and an
                    // empty string is returned.
                    if (Encoding.Default.GetBytes(str).Length + 3 <= length)
                    {
                        str = str + GetDot(length - Encoding.Default.GetBytes(str).Length);
                        break;
                    }
                }
            }
            return str;
        }

        /// <summary>
        /// Builds a string of len copies of ch, used for the dashed separator lines. Zero or
        /// negative len gives an empty string.
        /// </summary>
        private string GetChar(char ch, int len)
        {
            string str = "";
            for (int i = 0; i < len; i++)
            {
                str = str + ch;
            }
            return str;
        }

        /// <summary>
        /// Builds the dot filler for shortened text. Zero or negative len gives an empty string.
        /// </summary>
        private string GetDot(int len)
        {
            string str = "";
            for (int i = 0; i < len; i++)
            {
                str += ".";
            }

            return str;
        }

        /// <summary>
        /// Builds the padding used by PrintStringStyle. Zero or negative len gives an empty string.
        /// </summary>
        private string GetSpace(int len)
        {
            string str = "";
            for (int i = 0; i < len; i++)
            {
                str += " ";
            }

            return str;
        }

        /// <summary>
        /// 快捷
        /// </summary>
        private void Func_10()
        {
            // Clearing ds drops any sheet on screen without saving it. The date and cashier fields
            // are then reset for the next sale.
            ds.Clear();
            de_SheetDate.EditValue = nowDate;
            txt_Username.Text = ClientSys.User.UserName;
            // SetFunc switches the input prompt to entering a guide code.
            SetFunc("2", "输入导购编号");
        }

        /// <summary>
        /// 审核
        /// </summary>
        private void Func_11()
        {
            // Does nothing when no sheet is loaded.
            if (bsHeader.Current == null) return;
            DataRowView drv = (DataRowView)bsHeader.Current;
            // Only a sheet in the Hold status is handled. It gets an event entry, StatusID 2 and
            // the current user as auditor.
            if (System.Convert.ToInt32(drv["StatusID"].ToString()) == (int)PublicDefineEnum.Status.Hold)
            {
                AddEvent("50010", "零售单", drv["SheetID"].ToString(), drv["SheetCode"].ToString(), 4, "");
                drv["StatusID"] = 2;
                drv["AuditorID"] = ClientSys.User.UserID;
                drv["AuditorName"] = ClientSys.User.UserName;
                // Save must run before ds.Clear, otherwise the status change would be discarded
                // together with the rows.
                Save(false);
                ds.Clear();

                de_SheetDate.EditValue = nowDate;
                txt_Username.Text = ClientSys.User.UserName;
            }
        }

        /// <summary>
        /// 反审核
        /// </summary>
        private void Func_12()
        {
            // Does nothing when no sheet is loaded.
            if (bsHeader.Current == null) return;
            DataRowView drv = (DataRowView)bsHeader.Current;
            // Moves a sheet from StatusID 2 back to 0 and records the current user as auditor. ds
            // is kept, so the sheet stays on screen.
            if (System.Convert.ToInt32(drv["StatusID"]) == 2)
            {
                AddEvent("50010", "零售单", drv["SheetID"].ToString(), drv["SheetCode"].ToString(), 5, "");
                drv["StatusID"] = 0;
                drv["AuditorID"] = ClientSys.User.UserID;
                drv["AuditorName"] = ClientSys.User.UserName;
                Save(false);
            }
        }

        /// <summary>
        /// 过帐
        /// </summary>
        private void Func_13()
        {
            // Does nothing when no sheet is loaded.
            if (bsHeader.Current == null) return;
            DataRowView drv = (DataRowView)bsHeader.Current;
            // Only a sheet with StatusID 1 that is not yet marked IsAcc is processed. It moves to
            // StatusID 4, with the event noting the stock and financial posting.
            if (Convert.ToInt32(drv["StatusID"]) == 1 && !Convert.ToBoolean(drv["IsAcc"]))
            {
                AddEvent("50010", "零售单", drv["SheetID"].ToString(), drv["SheetCode"].ToString(), 2, "库存及财务过帐");
                drv["StatusID"] = 4;
                drv["AuditorID"] = ClientSys.User.UserID;
                drv["AuditorName"] = ClientSys.User.UserName;
                Save(false);
                // After the save the form is cleared and reset for a new sheet, as in the other
                // status commands.
                ds.Clear();
                de_SheetDate.EditValue = nowDate;
                txt_Username.Text = ClientSys.User.UserName;
            }
        }

        /// <summary>
        /// 撤销过账
        /// </summary>
        private void Func_14()
        {
            // Does nothing when no sheet is loaded.
            if (bsHeader.Current == null) return;
            // Undoing a posting is refused once this shift's cash reconciliation is done
            // (IsCashAcc). It is also refused when IsPosDayEnd returns false, in which case the
            // day-settled message is shown.
            if (IsCashAcc)
            {
                MessageBox.Show("本班组已经完成收银对账，不能再做任何操作");
                return;
            }
            if (!IsPosDayEnd())
            {
                MessageBox.Show("本日已结算，单据不能撤销过账！", "系统提示");
                return;
            }
            DataRowView drv = (DataRowView)bsHeader.Current;

            // Only a sheet with StatusID 1 can be undone, and only after the user confirms. It
            // then moves to StatusID 5.
            if (Convert.ToInt32(drv["StatusID"]) == 1)
            {
                DialogResult r = MessageBox.Show("您确定撤销过账吗", "系统提示", MessageBoxButtons.OKCancel);
                if (r == DialogResult.OK)
                {
                    AddEvent("50010", "零售单", drv["SheetID"].ToString(), drv["SheetCode"].ToString(), 3, "");
                    drv["StatusID"] = 5;
                    drv["AuditorID"] = ClientSys.User.UserID;
                    drv["AuditorName"] = ClientSys.User.UserName;

                    Save(false);
                    // After saving, the header is read again from the database into ds, so the
                    // form shows the row as now stored.
                    ReadHeader(drv["SheetID"].ToString());
                }
            }
        }

        /// <summary>
        /// 销售
        /// </summary>
        private void Func_15()
        {
            // A new sale dialog opens only when no sheet is current, so an unfinished sheet is
            // never left behind.
            if (bsHeader.Current != null)
            {
                MessageBox.Show("请先处理当前零售单据！", "系统提示");
                return;
            }
            // F017 receives the POS identity, the working date, the shared data access and
            // dsCommon, plus the user's CancelDailyState setting.
            F017 FrmP017 = new F017(Convert.ToInt32(posid), posCode, posName, nowDate, da, dsCommon, drPosUser[0]["CancelDailyState"].ToString());
            FrmP017.ShowDialog();
            // SetControl runs after the modal dialog closes, whatever its result.
            SetControl();
        }

        /// <summary>
        /// 设置日期
        /// </summary>
        private void Func_17()
        {
            // Only an OK result changes the date. It updates nowDate, the current sheet's
            // SheetDate if a sheet exists, and the date editor.
            F015 formP015 = new F015(nowDate);
            DialogResult r = formP015.ShowDialog();
            if (r == DialogResult.OK)
            {
                nowDate = formP015.DT;
                DataRowView drv = bsHeader.Current as DataRowView;
                if (drv != null)
                    drv["SheetDate"] = nowDate.ToShortDateString();
                de_SheetDate.EditValue = nowDate.ToShortDateString();
            }
        }

        /// <summary>
        /// 查看会员卡信息
        /// </summary>
        private void Func_18()
        {
            // Does nothing when no sheet is loaded.
            if (bsHeader.Current != null)
            {
                DataRowView drv = (DataRowView)bsHeader.Current;
                // The card dialog opens only when the sheet has a CardID greater than 0.
                if (Convert.ToInt32(drv["CardID"]) > 0)
                {
                    F016 formP016 = new F016(Convert.ToInt32(drv["CardID"]), da);
                    formP016.ShowDialog();
                }
            }
        }

        /// <summary>
        /// 查看POS交收
        /// </summary>
        private void Func_19()
        {
            // The parameter order must match what SheetManage.CreateInstance passes to the
            // constructor of the type named by "P050.M010.F018".
            object[] parameters = new object[] { nowDate, posid, posCode, posName, teamid, teamName, dsCommon, posBillHeader, posBillBottom, posPrinter };
            Form form = SheetManage.CreateInstance("P050.DLL", "P050.M010.F018", parameters);
            if (form != null)
            {
                form.ShowDialog();
                // GetCashAcc is called again only when the form was created and its dialog has
                // closed.
                GetCashAcc();
            }
        }

        /// <summary>
        /// 查看单据事件记录F7
        /// </summary>
        private void Func_EventLook()
        {

            // Opens the event history of the current sheet. It does nothing when no sheet is
            // loaded.
            DataRowView drv = (DataRowView)bsHeader.Current;
            if (drv == null) return;
            object[] parameters = new object[] { "50010", "零售单", System.Convert.ToInt32(drv["SheetID"].ToString()), drv["SheetCode"].ToString() };
            P001.M050.F001 form = (P001.M050.F001)SheetManage.CreateInstance("P001.DLL", "P001.M050.F001", parameters);
            if (form != null)
            {
                // Unlike the other dialogs, this form is shown modelessly as an MDI child of the
                // user's parent form.
                form.MdiParent = ClientSys.User.ParentForm;
                form.Show();
            }
        }

        /// <summary>
        /// 大客户审批
        /// </summary>
        private void Func_16()
        {
            // Does nothing when no sheet is loaded.
            if (bsHeader.Current != null)
            {
                DataRowView drv = (DataRowView)bsHeader.Current;
                // && binds tighter than ||, so the condition reads: StatusID "4", or StatusID 1
                // with IsAcc false. The approval form then receives the sheet's location, the
                // business code "50010", the SheetID and the current StatusID.
                if (drv["StatusID"].ToString() == "4" || Convert.ToInt32(drv["StatusID"]) == 1 && !Convert.ToBoolean(drv["IsAcc"]))
                {

                    int SheetLocID = Convert.ToInt32(drv["SheetLocID"]);
                    string BusiType = "50010";
                    int SheetID = Convert.ToInt32(drv["SheetID"]);

                    P001.M060.F001 formF016 = new P001.M060.F001(SheetLocID, BusiType, SheetID, Convert.ToInt32(drv["StatusID"]));
                    formF016.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Moves the detail grid to the first line of the given sheet whose GCodeCode or BarCode
        /// equals code. Nothing moves when there is no such line.
        /// </summary>
        private void QueryGoods(DataRowView drv, string code)
        {
            // The count filters unquoted on SheetID, so the header's SheetID must be numeric. code
            // is placed between quotes as given.
            object count = ds.Tables[Tables[1]].Compute("count(GCodeID)", "SheetID=" + drv["SheetID"] + " and (GCodeCode='" + code + "' or BarCode='" + code + "')");
            if (count.ToString() != "0")
            {

                // The sheet's lines are scanned in Select order, and the index of the first match
                // becomes the binding source position.
                DataRow[] drscurr = ds.Tables[Tables[1]].Select("SheetID=" + drv["SheetID"]);
                for (int i = 0; i < drscurr.Length; i++)
                {
                    if (drscurr[i]["GCodeCode"].ToString() == code || drscurr[i]["BarCode"].ToString() == code)
                    {
                        bsPosSheetDetail.Position = i;
                        break;
                    }
                }
            }
        }
    }
}
