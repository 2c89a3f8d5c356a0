/*
 * Loads and runs the retail sheet form. InitData ties a typed dataset of header, detail and pay
 * tables to binding sources, grids and header editors, and hooks the change handlers. _LoadForm
 * makes sure a POS user is logged in, copies that login into form fields, and calls LoadData.
 * LoadData fetches the per-POS lookup tables into dsCommon in one batch and reads the parameters
 * that SetPosPara turns into control precision. When a detail column is edited, the handlers
 * recompute its prices and amounts, and row changes add detail and pay totals up into the header
 * row. Pay totals also get a card-type points rate. The handlers share ds, dsCommon, OldSheetId
 * and the re-entry flags recalculatingDetail and flagpay.
 */
using System;
using System.Data;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing;

namespace P050.M010
{
    public partial class F001 : HX.PublicModule.FormBase
    {
        /// <summary>
        /// Called once to set up the form before _LoadForm runs. All child binding sources hang off
        /// bsHeader, so every grid and editor follows whichever header row is current.
        /// </summary>
        public override void InitData()
        {
            #region 表格初始化
            this.SheetName = "50010、零售单";
            this.Name = "F001";
            // The order here matters. Tables[0], Tables[1] and Tables[2] are used below and in the
            // SumToParent calls to reach the header, detail and pay tables. BP_SheetEvent is
            // fourth and gets no handler in this file.
            this.Tables = new string[] { "BRT_PosSheet", "BRT_PosSheetDetail", "BRT_PosSheetPay","BP_SheetEvent" };
            da = ClientSys.User.RemotingFactory.CreatePDataAccess();
            BindingSourceObjs = new object[] { bsHeader, bsPosSheetDetail, bsPosSheetPay};//绑定源
            GridViewObjs = new object[] { gvGoods, gvPay };//相关GridView数组
            FormCheckOut = true;//表格是否使用离开检测
            ShowBar = true;
            ds = new DSF001();

            bsHeader.DataSource = ds;
            bsHeader.DataMember = "BRT_PosSheet";
            // The detail and pay sources bind to bsHeader through relation names, so gcGoods and
            // gcPay only show the child rows of the current header row.
            bsPosSheetDetail.DataSource = bsHeader;
            bsPosSheetDetail.DataMember = "FK_BRT_PS_REFERENCE_BRT_PSD";
            bsPosSheetPay.DataSource = bsHeader;
            bsPosSheetPay.DataMember = "FK_BRT_PS_REFERENCE_BRT_PSP";
            gcGoods.DataSource = bsPosSheetDetail;
            gcPay.DataSource = bsPosSheetPay;

            // Every header editor binds to a column of the current bsHeader row. The true argument
            // turns on formatting for the binding.
            txt_Points.DataBindings.Add(new Binding("Text", bsHeader, "PointsSum", true));
            txt_AccDate.DataBindings.Add(new Binding("EditValue", bsHeader, "AccDate", true));
            txt_CardID.DataBindings.Add(new Binding("Text", bsHeader, "CardCode", true));
            txt_VIPID.DataBindings.Add(new Binding("Text", bsHeader, "VIPCode", true));
            txt_VIPName.DataBindings.Add(new Binding("Text", bsHeader, "VIPName", true));
            txt_VIPPoint.DataBindings.Add(new Binding("Text", bsHeader, "VIPPoint", true));
            txt_BillCode.DataBindings.Add(new Binding("Text", bsHeader, "BillCode", true));
            txt_Team.DataBindings.Add(new Binding("Text", bsHeader, "TeamName", true));
            txt_PosCode.DataBindings.Add(new Binding("Text", bsHeader, "PosCode", true));
            txt_PosName.DataBindings.Add(new Binding("Text", bsHeader, "PosName", true));
            txt_Username.DataBindings.Add(new Binding("Text", bsHeader, "MakerName", true));
            txt_GuideUserName.DataBindings.Add(new Binding("Text", bsHeader, "GuideUserName", true));
            txt_Reference.DataBindings.Add(new Binding("Text", bsHeader, "Description", true));
            de_SheetDate.DataBindings.Add(new Binding("EditValue", bsHeader, "SheetDate", true));
            icbe_Status.DataBindings.Add(new Binding("EditValue", bsHeader, "StatusID", true));
            icbe_IsAcc.DataBindings.Add(new Binding("EditValue", bsHeader, "IsAcc", true));
            icbe_SalesModel.DataBindings.Add(new Binding("EditValue", bsHeader, "SaleModelD", true)); //修改类型（）
            txt_Remark.DataBindings.Add(new Binding("Text", bsHeader, "Remark", true));
            txt_SheetCode.DataBindings.Add(new Binding("Text", bsHeader, "SheetCode", true)); //单据编号
            txt_RemoveCoin.DataBindings.Add(new Binding("Text", bsHeader, "RemoveCoin", true));
            te_Welfare.DataBindings.Add(new Binding("Text", bsHeader, "WelfareName", true));
            // Column handlers recompute values inside a single row. The row handlers below add
            // child rows up into the header.
            ds.Tables[Tables[0]].ColumnChanged += new DataColumnChangeEventHandler(Header_GridColumnChanged);
            ds.Tables[Tables[1]].ColumnChanged += new DataColumnChangeEventHandler(Dateil_ColumnChanged);
            ds.Tables[Tables[2]].ColumnChanged += new DataColumnChangeEventHandler(Pay_ColumnChanged);
            // RowChanged and RowDeleted on the detail table share one handler, so the header
            // quantity and amount are re-added after adds, edits and deletes alike.
            ds.Tables[Tables[1]].RowChanged += new DataRowChangeEventHandler(PosSheetDetailRowDeletedChanged);
            ds.Tables[Tables[1]].RowDeleted += new DataRowChangeEventHandler(PosSheetDetailRowDeletedChanged);
            ds.Tables[Tables[2]].RowChanged += new DataRowChangeEventHandler(PosSheetPayRowDeletedChanged);
            ds.Tables[Tables[2]].RowDeleted += new DataRowChangeEventHandler(PosSheetPayRowDeletedChanged);
            // Changing either the status or the IsAcc editor reruns SetControl through the same
            // handler.
            icbe_Status.EditValueChanged += new EventHandler(icbe_Status_EditValueChanged);
            icbe_IsAcc.EditValueChanged += new EventHandler(icbe_Status_EditValueChanged);
            bsPosSheetDetail.PositionChanged += new EventHandler(bsPosSheetDetail_PositionChanged);
            bsPosSheetDetail.CurrentChanged += new EventHandler(bsDetail_CurrentChanged);
            txt_Code.Enter += new EventHandler(txt_Code_Enter);
            btn_ReceiveWelfare.Enabled = ClientUtility.PermissionManage.Permission("50010009", false);
            
            btn_0.Enabled = ClientUtility.PermissionManage.Permission("50012",false);
            // The balance quantity column shows for system users, or for users who do NOT hold
            // permission 50010010. Holding that permission hides it from other users.
            colBalQuantity.Visible = ClientSys.User.IsSys || !ClientUtility.PermissionManage.Permission("50010010", false);
            
            SetButton("Search,Print,Help,Exit");

            // Hooked on MouseDown, so the clipboard is cleared before a right-click paste menu can
            // be used.
            txt_Code.MouseDown += new MouseEventHandler(txtCodeMouseClick);
            #endregion
        }
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlText(object value)
        {
            // A null value becomes an empty string. Every single quote is doubled so the value can
            // sit inside a quoted SQL literal. For example, O'Neil becomes O''Neil.
            return value == null ? "" : value.ToString().Replace("'", "''");
        }
        private void txtCodeMouseClick(object sender, MouseEventArgs e)
        {
            // When txt_Code does not accept typed input, each mouse press empties the clipboard,
            // so there is nothing to paste into it.
            if (!txt_Code.IsAllowInput)
                System.Windows.Forms.Clipboard.Clear();
        }
        /// <summary>
        /// 当前指针发生变化需要事件(图片显示)        
        /// </summary>
        private void bsDetail_CurrentChanged(object sender, System.EventArgs e)
        {
            // Any exception in this handler is swallowed by the empty catch. The picture and the
            // coupon list then stay as they were.
            try
            {
                // With no current detail or header row, only the image is cleared. OldSheetId and
                // the coupon lookup stay unchanged.
                if (bsPosSheetDetail.Current == null || bsHeader.Current == null)
                {
                    pictureEdit1.Image = null;
                    ImageUtil.Util.NoneImg();
                    return;
                }
                DataRowView drv1 = (DataRowView)bsPosSheetDetail.Current;
                // A detail row with no GoodsID returns before the coupon logic, so OldSheetId is
                // not updated for this row.
                if (drv1["GoodsID"] == DBNull.Value) return;
                this.showMsg(drv1["GoodsID"].ToString());

                DataRowView drv = (DataRowView)bsHeader.Current;
                // dsCommon is created here when this event fires before LoadData has built it.
                if (dsCommon == null) dsCommon = new DSF002();
                // On a sheet whose StatusID is not "0", the coupons used by the sheet are reloaded
                // from BRT_PosSheetCoupon. This only happens when the current sheet differs from
                // OldSheetId, so moving between detail rows of one sheet does not query again.
                if (drv["StatusID"].ToString() != "0")
                {
                    if (OldSheetId != drv["SheetID"].ToString())
                    {
                        // The table is cleared first and merged only when rows come back. The list
                        // then holds just this sheet's coupons, or none at all.
                        dsCommon.Tables["VC_VipCoupon"].Clear();
                        string sql ="select b.CouponID,b.CouponCode,c.CouponsName CouponName,b.TimeRange,b.BeginDate,b.EndDate,b.IsUse,b.IsDeleted,\r\n                    c.CouponsType,c.LowSaleNum,c.ReducePrice,c.CheckGoods,a.SheetID UseSheetID,b.CardID from BRT_PosSheetCoupon a \r\n                    left join VC_VipCoupon b on a.CouponID=b.CouponID left join VC_Coupons c on b.CouponsID=c.CouponsID\r\n                    where a.SheetID='" + SqlText(drv["SheetID"]) + "'";
                        DataTable dt = da.DataSetLoad(ClientSys.User.HostName, "VC_VipCoupon", sql).Tables["VC_VipCoupon"];
                        if (dt.Rows.Count > 0) dsCommon.Tables["VC_VipCoupon"].Merge(dt);
                    }
                }
                else
                {
                    // On a status-0 sheet, an OldSheetId of "-1" skips the clearing below.
                    // txtSheetID_ButtonClick sets that value before opening or moving to another
                    // sheet.
                    if (OldSheetId !="-1")
                    {
                        if (OldSheetId != drv["SheetID"].ToString())
                        {
                            dsCommon.Tables["VC_VipCoupon"].Clear();
                            // When moving to a different status-0 sheet, a welfare already on that
                            // header row is removed, unless the row's SheetID is "-1".
                            if (drv["WelfareID"].ToString() != "" &&  drv["SheetID"].ToString() != "-1")
                            {
                                drv["WelfareID"] = DBNull.Value;
                                drv["WelfareCode"] = DBNull.Value;
                                drv["WelfareName"] = DBNull.Value;
                            }
                        }
                    }
                }
                // Stores the sheet just handled, so the next call can tell whether the header row
                // has changed.
                OldSheetId = drv["SheetID"].ToString();
                lue_Coupon.Properties.DataSource = dsCommon.Tables["VC_VipCoupon"];
                lue_Coupon.Properties.DisplayMember = "CouponName";
                lue_Coupon.Properties.ValueMember = "CouponCode";
                // Index 0 preselects the first coupon in the lookup, if the table has any.
                lue_Coupon.ItemIndex = 0;
            }
            catch { }   
       }
        /// <summary>
        /// 图片显示
        /// </summary>
        /// <param name="strGoodsId">商品id</param>
        protected void showMsg(string strGoodsId)
        {
            // The lookup only runs while pictureEdit1 is visible. LoadData hides it unless POS
            // parameter 018 allows it.
            if (pictureEdit1.Visible)
            {
                // Takes the first GoodsMsgDetail row for the goods group of this goods ID. Its
                // group ID and message name drive the picture.
                string imgPath = @"select top 1 gmd.* from GoodsMsgDetail gmd left join fgt_goods g on gmd.GoodsGroupID=g.GoodsGroupID where g.GoodsID='" + SqlText(strGoodsId) + "'";
                DataSet ds1 = da.DataSetLoad(ClientSys.User.HostName, "GoodsMsgDetail", imgPath);
                string strMsgName = "";
                if (ds1.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = ds1.Tables[0].Rows[0];
                    // strGoodsGroupId is a form field, so the last group found stays available to
                    // other members of the class.
                    strGoodsGroupId = dr["GoodsGroupID"].ToString();
                    strMsgName = dr["MsgName1"].ToString();
                }

                //显示广告内容
                var imgMsg = ImageUtil.Form1.LoadImgCache(strMsgName);
                // LoadImgCache returns a pair, and its second item is the image shown.
                pictureEdit1.Image = imgMsg.Item2;
            }
            // NoneImg runs whether or not the picture was updated.
            ImageUtil.Util.NoneImg();

        }
        /// <summary>
        /// 加载基本信息等
        /// </summary>
        private void _LoadForm()
        {
            // Any exception during login or loading closes the form rather than leaving it half
            // set up.
            try
            {
                
                F009 frm=new F009();
                  // When no POS user is logged in, the F009 dialog is shown. Any result other than
                  // OK closes the form and stops here.
                  if (ClientSys.User.PosLoginUser == null)
                {
                    if (frm.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    {
                        this.Close();
                        this.BaseFormClosed();
                        return;
                    }                  
                }
                nowDate = ClientSys.User.PosLoginUser.NowDate;
                // Passing the date through its short date string drops the time part, so nowDate
                // is midnight of the login date.
                nowDate = Convert.ToDateTime(nowDate.ToShortDateString());

                posid = ClientSys.User.PosLoginUser.PosID;
                posCode = ClientSys.User.PosLoginUser.PosCode;
                posName = ClientSys.User.PosLoginUser.PosName;
                posWorkID = ClientSys.User.PosLoginUser.PosWorkID;
                teamid = ClientSys.User.PosLoginUser.TeamID;
                teamName = ClientSys.User.PosLoginUser.TeamName;
                weatherid = ClientSys.User.PosLoginUser.WeatherID;
                storageid = ClientSys.User.PosLoginUser.StoID.ToString();
                posPrinter = ClientSys.User.PosLoginUser.PosPrinter;
                posBillHeader = ClientSys.User.PosLoginUser.PosBillHeader;
                posBillBottom = ClientSys.User.PosLoginUser.PosBillBottom;
                //营业员数据集
                dtPosUser.Clear();
                dtPosUser.Merge(ClientSys.User.PosLoginUser.DtPosUser);
                // drPosUser holds only the salesperson rows for this POS. The filter puts posid
                // into the expression without quotes.
                drPosUser = dtPosUser.Select("PosID = " + posid);

                txt_Team.Text = teamName;
                txt_Username.Text = ClientSys.User.UserName;
                txtLoginPos.Text = posCode + "-" + posName;

                de_SheetDate.EditValue = nowDate;
              
                // LoadData fills dsCommon and the amount and price parameters before focus moves
                // to the code box, GetCashAcc runs and SetControl sets up the controls.
                LoadData();
                txt_Code.Focus();
                this.GetCashAcc();
                SetControl();

            }
            catch
            {
                this.Close();
                this.BaseFormClosed();
                return;
            }
        }
        /// <summary>
        /// 读取数据
        /// </summary>
        private void LoadData()
        {
            // Errors here are shown in a message box and do not close the form, unlike errors in
            // _LoadForm.
            try
            {
                // dsCommon is rebuilt from scratch, which drops any coupon rows loaded earlier by
                // bsDetail_CurrentChanged.
                dsCommon = new DSF002();
                string sqlGuide = @"select FOT_PosGuide.ID, FOT_PosGuide.Code, FOT_PosGuide.Name, FOT_PosGuide.IsDeleted, FOT_PosGuide.PosID, 
                isnull(FOT_PosGuide.RegionID,-1) RegionID, StoID,FOT_Pos.PosName, FOT_PosRegion.Code RegionCode, 
                FOT_PosRegion.Name RegionName from FOT_PosGuide left join FOT_Pos on FOT_Pos.posid=FOT_PosGuide.posid
                left join FOT_PosRegion on FOT_PosRegion.ID=FOT_PosGuide.RegionID and FOT_PosRegion.PosID=FOT_PosGuide.PosID 
                where FOT_PosGuide.PosID = '" + SqlText(posid) + "' and FOT_PosGuide.IsDeleted = 0 and FOT_Pos.isclosed=0";
                string sqlPayment = "SELECT * FROM FOT_PosPayment where PosID = '" + SqlText(posid) + "' and IsDeleted = 0 and IsUse=1 order by PaymentCode";
                // Takes the POS-level card rules, plus the organization rules only for card types
                // that have no POS rule. A POS rule therefore replaces the organization rule for
                // the same CardTypeID.
                string strCardRule = "(select CardTypeID,Amount,Rate,IsEffect from BAT_PosCardRule where PosID = '" + SqlText(posid) + "') union all (select CardTypeID,Amount,Rate,IsEffect from BAT_OrgCardRule where OrgID = '" + SqlText(ClientSys.User.OrganizationID) + "' and CardTypeID  not in(select CardTypeID from BAT_PosCardRule where PosID = '" + SqlText(posid) + "'))";
                // Loads VIP discount details from sheets linked to this POS. Their date range must
                // include the user's DDate and their StatusID must be 1. A missing date type
                // becomes 6 and a missing tag becomes 'm'.
                string sqlVIPDISC = @"select BAR_CTypeVIPDis.TypeID as CardTypeID,FCD_CardType.Name as CardTypeName,isnull(DateTypeID,6) DateTypeID,
                isnull(ActivityDate,getdate()) ActivityDate,ISNULL(BD_Dict.Tag,'m') DateTypeTag,BAT_VIPDiscountDetail.RangeID,BD_Rang.RangeName,
                BAT_VIPDiscountDetail.TypeID,BAT_VIPDiscountDetail.TypeCode,BAT_VIPDiscountDetail.TypeName,BAT_VIPDiscountDetail.Rate,BirthDayDiscount,
                BAT_VIPDiscountSheet.IsEffect,OperateType from BAR_CTypeVIPDis full join BAT_VIPDiscountDetail on BAT_VIPDiscountDetail.SheetID = BAR_CTypeVIPDis.SheetID
                left join BAT_VIPDiscountSheet on BAT_VIPDiscountSheet.SheetID=BAT_VIPDiscountDetail.SheetID Left join BD_Rang on 
                BD_Rang.RangeID = BAT_VIPDiscountDetail.RangeID left join BD_Dict on BD_Dict.ID=isnull(BAT_VIPDiscountDetail.DateTypeID,6)
                left join FCD_CardType on FCD_CardType.ID = BAR_CTypeVIPDis.TypeID where BAT_VIPDiscountDetail.SheetID 
                in (select BAT_VIPDiscountSheet.SheetID from BAR_PosVIPDiscount inner join BAT_VIPDiscountSheet on BAT_VIPDiscountSheet.SheetID = BAR_PosVIPDiscount.SheetID  
                where BD_Dict.IsDeleted=0 and BD_Dict.TypeCode='45032001' and BAR_PosVIPDiscount.PosID = '" + SqlText(posid) + "' and BAT_VIPDiscountSheet.BeginDate<='" + ClientSys.User.DDate.ToShortDateString() + "' and BAT_VIPDiscountSheet.EndDate>='" + ClientSys.User.DDate.ToShortDateString() + "' and StatusID = 1)";
                string sqlReason = "select * from BRD_ModPriceReason where isdeleted=0";
                string sqlForPosParameters = "select * from FOR_PosParameters where PosID = '" + SqlText(posid) + "'";
                string sqlForPosUser = "select * from FOR_PosUser where PosID = '" + SqlText(posid) + "'";
                string sqlPosDayEnd = "select BRT_PosDayEnd.*,FOT_Pos.PosCode,FOT_Pos.PosName from BRT_PosDayEnd left join FOT_Pos on FOT_Pos.PosID = BRT_PosDayEnd.PosID where BRT_PosDayEnd.PosID = '" + SqlText(posid) + "'";
                string sqlCardType = "select * from BD_ValueCardType";
                string sqlForPosPrintTemplate = "select * from FOR_PosPrintTemplate where PosID='" + SqlText(posid) + "' and IsEnable='True'";
                //积分商品
                string sqlitem = string.Format(@"select BAT_VIPPointDetail.*,BAT_VIPPointSheet_CardType.TypeID from BAT_VIPPointDetail 
                    left join BAT_VIPPointSheet on BAT_VIPPointDetail.SheetID=BAT_VIPPointSheet.SheetID full join BAT_VIPPointSheet_CardType 
                    on BAT_VIPPointDetail.SheetID=BAT_VIPPointSheet_CardType.SheetID where BAT_VIPPointSheet.StatusID=1 and 
                    BAT_VIPPointSheet.BeginDate<=GETDATE() and BAT_VIPPointSheet.EndDate>=dateadd(day,-1,getdate())
                    and BAT_VIPPointSheet.SheetID in (select SheetID from BAT_VIPPointSheet_Pos where PosID='{0}')", SqlText(posid));

                // Both arrays hold 11 entries in matching order, so each result table name sits
                // beside its query.
                string[] tables = new string[11] { "PosGuide", "PosPayment", "CardRule", "VIPDISC", "ModPriceReason", "FOR_PosParameters", "FOR_PosUser", "BRT_PosDayEnd","BD_ValueCardType","FOR_PosPrintTemplate", "BAT_VIPPointDetail" };
                string[] sql = new string[11] { sqlGuide, sqlPayment, strCardRule, sqlVIPDISC, sqlReason, sqlForPosParameters, sqlForPosUser, sqlPosDayEnd,sqlCardType, sqlForPosPrintTemplate, sqlitem  };

                dsCommon.Merge(da.DataSetLoad(ClientSys.User.HostName, tables, sql));

                // Parameter 001 gives the tag and value for amount formatting, and parameter 002
                // those for price formatting. If either row is absent, drs[0] throws and the catch
                // reports an initialization error.
                DataRow[] drs = dsCommon.Tables["FOR_PosParameters"].Select("ParaCode = '001'");
                paraAmountTag = drs[0]["DefaultTag"].ToString();
                paraAmountValue = drs[0]["DefaultValue"].ToString();

                DataRow[] drs1 = dsCommon.Tables["FOR_PosParameters"].Select("ParaCode = '002'");
                paraPriceTag = drs1[0]["DefaultTag"].ToString();
                paraPriceValue = drs1[0]["DefaultValue"].ToString();

                // If no storage row is found, IsNegativeStock keeps its earlier value.
                object valueStorage = da.GetFieldValue(ClientSys.User.HostName, "select IsNegativeStock from FOT_Storage where stoid = '" + SqlText(storageid) + "'");
                if (valueStorage != null)
                    IsNegativeStock = (bool)valueStorage;

                // Print templates 1001, 100101 and 100102 fill the bill, goods-line and pay-line
                // templates. Each one is set only when its row exists.
                drs = dsCommon.Tables["FOR_PosPrintTemplate"].Select("Code='1001'");
                if (drs.Length > 0)
                    posBillTemplate = drs[0]["Template"].ToString();

                drs = dsCommon.Tables["FOR_PosPrintTemplate"].Select("Code='100101'");
                if (drs.Length > 0)
                    posBillGoodsTemplate = drs[0]["Template"].ToString();

                drs = dsCommon.Tables["FOR_PosPrintTemplate"].Select("Code='100102'");
                if (drs.Length > 0)
                    posBillPayTemplate = drs[0]["Template"].ToString();


                drs = dsCommon.Tables["FOR_PosParameters"].Select("ParaCode='018'");
                // The picture stays visible only when parameter 018 has the tag "Y" and IsModify
                // is true.
                if (drs[0]["DefaultTag"].ToString() != "Y" || (bool)drs[0]["IsModify"] == false)
                    pictureEdit1.Visible = false;

                btn_WriteOffCoupons.Enabled = ClientUtility.PermissionManage.Permission("50010008", false);

                // Any card with CardTypeID -1 gives a non-null result and a warning. Loading still
                // goes on.
                object valueCard = da.GetFieldValue(ClientSys.User.HostName, "select * from FCT_Card where CardTypeID=-1");
                if (valueCard != null)
                    MessageBox.Show("会员类型中存在异常类型，请检查!");

                // The promotion dataset is rebuilt before GetPromotData fills it, and SetPosPara
                // runs after the parameters above are set.
                dsPromot = new DSF019();
                GetPromotData();
                SetPosPara();
                txt_Code.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show("初始化出错：" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 设置控件精度等
        /// </summary>
        private void SetPosPara()
        {
            // The decimal type codes 1001, 1002 and 1005 are given to the quantity, price and
            // points editors.
            rite_Quantity.DecimalType = "1001";
            rite_Price.DecimalType = "1002";
            txt_Points.DecimalType = "1005";
            txt_VIPPoint.DecimalType = "1005";
            
           
            // Parameter values are parsed as whole numbers. A non-numeric value throws, and that
            // error is reported by LoadData's catch.
            Int32 paraAmountValueInt = Convert.ToInt32(paraAmountValue);

            //表体
            rite_Amount.Dot = Convert.ToInt32(paraPriceValue);
            rite_Amount1.Dot= paraAmountValueInt;

            colQuantity.SummaryItem.DisplayFormat = ClientUtility.SysOptionManage.GetSumFormat("1001");

            txt_Description0.Dot = Convert.ToInt32(paraPriceValue);
            colAmount.SummaryItem.DisplayFormat = ClientUtility.SysOptionManage.GetSumFormat(paraAmountValueInt);
            colDiscountAmount.SummaryItem.DisplayFormat = ClientUtility.SysOptionManage.GetSumFormat(paraAmountValueInt);
            colPayAmount.SummaryItem.DisplayFormat = ClientUtility.SysOptionManage.GetSumFormat(paraAmountValueInt);
            colChangeAmount.SummaryItem.DisplayFormat = ClientUtility.SysOptionManage.GetSumFormat(paraAmountValueInt);
            colNoChangeAmount.SummaryItem.DisplayFormat = ClientUtility.SysOptionManage.GetSumFormat(paraAmountValueInt);
            colCurrencyAmount.SummaryItem.DisplayFormat = ClientUtility.SysOptionManage.GetSumFormat(paraAmountValueInt);
            colNonperformance.SummaryItem.DisplayFormat = ClientUtility.SysOptionManage.GetSumFormat(paraAmountValueInt);
        }
        void txt_Code_Enter(object sender, EventArgs e)
        {
            // Entering the code box resets the sales model, remark and reference editors to a
            // white background.
            icbe_SalesModel.BackColor = Color.White;
            txt_Remark.BackColor = Color.White;                
            txt_Reference.BackColor = Color.White;
        }

        /// <summary>
        /// 单据号选择时使用
        /// </summary>
        private void txtSheetID_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The "-1" marker makes the next bsDetail_CurrentChanged reload coupons and skip the
            // welfare clearing. It is set before the IsChange check, so it stays set even when
            // IsChange returns true and the click stops there.
            OldSheetId = "-1";
            if (IsChange()) { return; }
       
                // Button 0 opens sheet 50011 with the dataset, bsHeader and posid, but only while
                // Openflag is true. Buttons 1 and 2 move to the previous or next header row.
                if (e.Button.Index == 0)
            {
                if (!Openflag) return;
                object[] paras1 = new object[] { ds, bsHeader, posid };//参数定义区
                ClientUtility.SheetManage.Open(@"50011", paras1, MdiParent);
            }
            else if (e.Button.Index == 1)
            {
                this.bsHeader.MovePrevious();
            }
            else if (e.Button.Index == 2)
            {              
                this.bsHeader.MoveNext();
            }
          
        }
        /// <summary>
        /// Status变换
        /// </summary>     
        private void icbe_Status_EditValueChanged(object sender, EventArgs e)
        {
            SetControl();
        }
        /// <summary>
        /// 更新商品信息显示 
        /// </summary>
        private void ChangeDescription()
        {
            try
            {
                // Uses the focused grid row, so the text follows the grid focus, not the binding
                // position alone.
                Int32 index = this.gvGoods.FocusedRowHandle;
                DataRow dr = this.gvGoods.GetDataRow(index);
                if (dr != null)
                {
                    // setvc runs only for rows with a VCSerialNum while currentfunc is "3".
                    if (dr["VCSerialNum"].ToString() != "" && currentfunc == "3")
                        setvc();
                    string RemarkInfo = "";
                    if (dr["Description"].ToString() != "")
                    {
                        // A line note is shown wrapped in asterisks. For example, gift becomes
                        // ***gift***, on a second line under the code and name.
                        RemarkInfo = "***" + dr["Description"] + "***";
                    }
                    
                  txt_Description.Text = dr["GCodeCode"] + " " +dr["GoodsName"] + Environment.NewLine + RemarkInfo;
                  // The second box shows the line amount. A missing row empties both boxes, and
                  // any exception leaves them as they were.
                  txt_Description0.Text = dr["Amount"].ToString();
                
                }
                else
                {
                    txt_Description.Text = "";
                    txt_Description0.Text = "";
                }
            }
            catch { }
        }
        private void bsPosSheetDetail_PositionChanged(object sender, EventArgs e)
        {
            ChangeDescription();
        }
        /// <summary>
        /// 刷新表头数据
        /// </summary>
        private void PosSheetPayRowDeletedChanged(object sender, DataRowChangeEventArgs e)
        {
            // The second if has no braces and is nested in the first. Pay totals are re-added only
            // for actions other than Change and Commit, such as Add and Delete, and only while ds
            // has changes.
            if (e.Action.ToString() != "Change" && e.Action.ToString() != "Commit")
            if (ds.HasChanges())
            {
                // Each pair separated by "|" names a header column and the child column added into
                // it. The pay totals, change, currency amount and points are all filled from
                // BRT_PosSheetPay.
                base.SumToParent(ds, this.bsHeader, this.Tables[0], "PayAmount,BRT_PosSheetPay.PayAmount|ChangeAmount,BRT_PosSheetPay.ChangeAmount|CurrencyAmount,BRT_PosSheetPay.CurrencyAmount|PointsSum,BRT_PosSheetPay.Points");
                // The points rate is applied right after PointsSum is re-added.
                CalcUserPoint();    //积分倍率只能放在支付时
            }
        }
        /// <summary>
        /// 计算积分倍率
        /// </summary>
        private void CalcUserPoint()
        {
            DataRowView drTarget = (DataRowView)bsHeader.Current;
            // Nothing is applied when the header has no card type, or when the type is zero or
            // less.
            if (drTarget["CardTypeID"] == DBNull.Value || (int)drTarget["CardTypeID"] <= 0) return;
            // Rules for this card type come sorted by rate from highest to lowest. The first one
            // that matches wins because of the break below, so the highest matching rate is used.
            DataRow[] drsTarget = dsCommon.Tables["BAT_VIPPointDetail"].Select("TypeID=" + drTarget["CardTypeID"], "Rate desc");
            foreach (DataRow dr in drsTarget)
            {
                DateTime curDateTime = DateTime.Now.Date;
                // Date type 5 compares the VIP birthday instead of today. A rule of that type is
                // skipped when the header has no birthday.
                if ((int)dr["DateTypeID"] == 5)
                {
                    if (drTarget["VIPBirthDay"] == DBNull.Value)
                        continue;
                    curDateTime = DateTime.Parse(drTarget["VIPBirthDay"].ToString());
                }
                string strDateFormat = dr["DateTypeTag"].ToString();
                DateTime activityDate = (DateTime)dr["ActivityDate"];
                // Both dates are formatted with the rule's DateTypeTag and then compared as text.
                // For example, with the tag MM-dd, a birthday of 1990-03-15 and an activity date
                // of 2020-03-15 both give 03-15 and match. Type 6 matches on any date.
                if (curDateTime.ToString(strDateFormat) == activityDate.ToString(strDateFormat) || (int)dr["DateTypeID"] == 6)
                {
                    // For example, a PointsSum of 120 with a rate of 1.5 becomes 180.
                    drTarget["PointsSum"] = (decimal)drTarget["PointsSum"] * (decimal)dr["Rate"];
                    break;
                }
            }
        }
       

        /// <summary>
        /// 刷新数量、金额
        /// </summary>        
        private void PosSheetDetailRowDeletedChanged(object sender, DataRowChangeEventArgs e)
        {
            // Unlike the pay handler, this runs for every row action, including Change and Commit,
            // whenever ds has changes.
            if (ds.HasChanges())
            {
                if (this.bsHeader.Current != null)
                {
                    DataRowView drTarget = this.bsHeader.Current as DataRowView;
                    // The header amount is read before adding up, so the code can tell whether the
                    // total actually changed.
                    decimal oldAmount = (decimal)drTarget["Amount"];
                    base.SumToParent(ds, this.bsHeader, this.Tables[0], "Quantity,BRT_PosSheetDetail.Quantity|Amount,BRT_PosSheetDetail.Amount|DiscountAmount,BRT_PosSheetDetail.DiscountAmount");                    

                    if (oldAmount != (decimal)drTarget["Amount"])
                    {
                        // oldAmount is reset to the freshly added total, so RemoveCoin is the gap
                        // between the formatted total and the raw total. For example, if
                        // GetPosFormatValue turned 10.37 into 10.30, RemoveCoin would be -0.07.
                        // When the total is unchanged, RemoveCoin keeps its earlier value.
                        oldAmount = (decimal)drTarget["Amount"];
                        //防止出现不设零头支付的格式而出现多出来的尾数，在扩钱的时候会出现支付不平的情况
                        drTarget["Amount"] = ClientUtility.SysOptionManage.GetPosFormatValue(Convert.ToDecimal(drTarget["Amount"]), paraAmountTag, paraAmountValue);
                        drTarget["CurrencyAmount"] = ClientUtility.SysOptionManage.GetPosFormatValue(Convert.ToDecimal(drTarget["CurrencyAmount"]), paraAmountTag, paraAmountValue);
                        drTarget["RemoveCoin"] = (decimal)drTarget["Amount"] - oldAmount;
                    }
                }              
            }
        }
        private void Pay_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            try
            {
                // flagpay stops the handler from running again if EndEdit raises another column
                // change on the same row. The catch resets it so one failure cannot leave it stuck
                // on.
                if (!flagpay)
                {
                    flagpay = true;
                    e.Row.EndEdit();
                    flagpay = false;
                }
            }
            catch
            {
                flagpay = false;
            }
        }
        private void Dateil_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            try
            {
                // The writes below change columns of the same row and raise ColumnChanged again.
                // recalculatingDetail makes those nested calls skip the recalculation, though they
                // still reach the description check at the end.
                if (!recalculatingDetail)
                {
                    recalculatingDetail = true;
                    if (e.Column.ColumnName == "Quantity")
                    {
                        // After a quantity change, the discount price is reformatted and Amount
                        // becomes discount price times quantity. DiscountAmount is the list total
                        // minus Amount. For example, Price 20, DiscountPrice 17 and Quantity 3
                        // give Amount 51 and DiscountAmount 9.
                        decimal discountPrice = Convert.ToDecimal(e.Row["DiscountPrice"]);
                        e.Row["DiscountPrice"] = ClientUtility.SysOptionManage.GetPosFormatValue(discountPrice, paraPriceTag, paraPriceValue);
                        decimal amount = Convert.ToDecimal(e.Row["DiscountPrice"]) * Convert.ToDecimal(e.Row["Quantity"]);
                        e.Row["Amount"] = amount;

                        decimal discountAmount = Convert.ToDecimal(e.Row["Price"]) * Convert.ToDecimal(e.Row["Quantity"]) - Convert.ToDecimal(e.Row["Amount"]);
                        e.Row["DiscountAmount"] = discountAmount;
                      
                    }
                    else if (e.Column.ColumnName == "Discount")   
                    {
                        // Discount is a percentage. For example, Price 20 with Discount 85 gives a
                        // discount price of 17 before formatting.
                        decimal discountPrice = Convert.ToDecimal(e.Row["Price"]) * Convert.ToDecimal(e.Row["Discount"]) / 100;
                        e.Row["DiscountPrice"] = ClientUtility.SysOptionManage.GetPosFormatValue(discountPrice, paraPriceTag, paraPriceValue);
                        // Here and in the DiscountPrice branch, the absolute discount price is
                        // used, so Amount takes the sign of Quantity. The Quantity branch
                        // multiplies the signed price.
                        decimal amount = Math.Abs(Convert.ToDecimal(e.Row["DiscountPrice"])) * Convert.ToDecimal(e.Row["Quantity"]);
                        e.Row["Amount"] =amount;

                        decimal discountAmount = Convert.ToDecimal(e.Row["Price"]) * Convert.ToDecimal(e.Row["Quantity"]) - Convert.ToDecimal(e.Row["Amount"]);
                        e.Row["DiscountAmount"] = discountAmount;

                      
                    }
                    else if (e.Column.ColumnName == "DiscountPrice")   
                    {
                        decimal discountPrice = Convert.ToDecimal(e.Row["DiscountPrice"]);
                        e.Row["DiscountPrice"] = ClientUtility.SysOptionManage.GetPosFormatValue(discountPrice, paraPriceTag, paraPriceValue);
                        // The discount is worked back from the prices. For example, a discount
                        // price of 15 on a Price of 20 gives 75. A zero Price divides by 1
                        // instead, so the discount equals the discount price times 100.
                        decimal discount = Convert.ToDecimal(e.Row["DiscountPrice"]) * 100 / (Convert.ToDecimal(e.Row["Price"]) == 0 ? 1 : Convert.ToDecimal(e.Row["Price"]));
                        e.Row["Discount"] = discount;
                        decimal amount =Math.Abs(Convert.ToDecimal(e.Row["DiscountPrice"])) * Convert.ToDecimal(e.Row["Quantity"]);
                        e.Row["Amount"] = amount;

                        decimal discountAmount = Convert.ToDecimal(e.Row["Price"]) * Convert.ToDecimal(e.Row["Quantity"]) - Convert.ToDecimal(e.Row["Amount"]);
                        e.Row["DiscountAmount"] = discountAmount;

                      
                    }
                    // Ends any edit in progress on the row so the recalculated values are
                    // committed before the guard is cleared.
                    e.Row.EndEdit();
                    recalculatingDetail = false;
                }
                // The description box is refreshed after changes to any of these four columns,
                // including the nested calls raised by the writes above.
                if(e.Column.ColumnName == "Description"|| e.Column.ColumnName == "DiscountPrice"
                    || e.Column.ColumnName == "Discount" || e.Column.ColumnName == "Quantity")
                {
                    ChangeDescription();
                }
            }
            catch
            {
                // The guard is cleared after a failure, so later edits are still recalculated.
                recalculatingDetail = false;
            }
        }
      
    }
}
