/*
 * Backs a retail point-of-sale sheet form: it keeps one sale's header, goods lines and payments in
 * the form's DataSet, and it holds SQL templates for looking up goods and value cards at a store.
 * The parameterless constructor opens a new, editable sheet. The sheet-ID constructor loads a
 * saved sheet through ReaderHeader, which clears the DataSet, loads the header and then calls
 * ReadDetail for lines and payments. The DataSet constructor shows rows the caller already holds.
 * Openflag is the shared switch: SetFunc reads it to make editors read-only and buttons disabled
 * for the two read-back constructors, which do not set it.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using RemotingUtility;
using ClientSys;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
namespace P050.M010
{
    public partial class F001 : HX.PublicModule.FormBase
    {
        #region //成员定义
        System.DateTime nowDate;
        BindingSource bsHeader = new BindingSource();
        BindingSource bsPosSheetDetail = new BindingSource();
        BindingSource bsPosSheetPay = new BindingSource();
        DataSet dsCommon = null;
        DataSet dsPromot = null;
        DataSet tempds = null;
        String posid, teamid, teamName;    //岗位信息
        String weatherid;//天气id                     
        string storageid;       //库房ID

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraGrid.GridControl gcGoods;
        private DevExpress.XtraGrid.Views.Grid.GridView gvGoods;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraGrid.GridControl gcPay;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPay;
        private HX.PublicModule.CardNumEdit txt_Code;
        private DevExpress.XtraEditors.LabelControl lb_Code;
        private DevExpress.XtraEditors.ButtonEdit txt_SheetCode;
        private DevExpress.XtraEditors.TextEdit txt_Username;
        private DevExpress.XtraEditors.TextEdit txt_Remark;
        private DevExpress.XtraEditors.TextEdit txt_Reference;
        private DevExpress.XtraEditors.TextEdit txt_VIPName;
        private DevExpress.XtraEditors.TextEdit txt_VIPID;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.TextEdit de_SheetDate;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.TextEdit txt_CardID;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private P001.M080.TextEditDecimal txt_Description0;
        private DevExpress.XtraEditors.SimpleButton btn_X;
        private DevExpress.XtraEditors.SimpleButton btn_H;
        private DevExpress.XtraEditors.SimpleButton btn_F;
        private DevExpress.XtraEditors.SimpleButton btn_E;
        private DevExpress.XtraEditors.SimpleButton btn_B;
        private DevExpress.XtraEditors.SimpleButton btn_0;
        private DevExpress.XtraEditors.SimpleButton btn_9;
        private DevExpress.XtraEditors.SimpleButton btn_4;
        private DevExpress.XtraEditors.SimpleButton btn_7;
        private DevExpress.XtraEditors.SimpleButton btn_G;
        private DevExpress.XtraEditors.SimpleButton btn_D;
        private DevExpress.XtraEditors.SimpleButton btn_2;
        private DevExpress.XtraEditors.SimpleButton btn_C;
        private DevExpress.XtraEditors.SimpleButton btn_8;
        private DevExpress.XtraEditors.SimpleButton btn_6;
        private DevExpress.XtraEditors.SimpleButton btn_5;
        private DevExpress.XtraEditors.SimpleButton btn_3;
        private DevExpress.XtraEditors.SimpleButton btn_1;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbe_SalesModel;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbe_Status;
        private DevExpress.XtraEditors.TextEdit txt_Team;
        private DevExpress.XtraGrid.Columns.GridColumn colBusiness;
        private DevExpress.XtraGrid.Columns.GridColumn colGuideUserName;
        private DevExpress.XtraGrid.Columns.GridColumn colColor;
        private DevExpress.XtraGrid.Columns.GridColumn colSizeID;
        private DevExpress.XtraGrid.Columns.GridColumn colGoodsName;
        private DevExpress.XtraGrid.Columns.GridColumn colQuantity;
        private DevExpress.XtraGrid.Columns.GridColumn colPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colDiscountAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colPaymentName;
        private DevExpress.XtraGrid.Columns.GridColumn colPayAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colChangeAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colCurrencyAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark1;
        private DevExpress.XtraGrid.Columns.GridColumn colBarCode;
        private System.Windows.Forms.ImageList imageList1;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private P001.M080.TextEditDecimal txt_Points;
        private DevExpress.XtraEditors.TextEdit txt_AccDate;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraGrid.Columns.GridColumn colShowOrder;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox ricb_Business;
        private DevExpress.XtraEditors.PanelControl panelControl5;
        private DevExpress.XtraEditors.SimpleButton btn_P;
        private DevExpress.XtraEditors.PopupContainerEdit btn_A;
        private DevExpress.XtraEditors.PopupContainerControl pop_Func;
        private DevExpress.XtraEditors.SimpleButton btn_OK;
        private DevExpress.XtraEditors.SimpleButton btn_Acc;
        private DevExpress.XtraEditors.SimpleButton btn_UndoOK;
        private DevExpress.XtraEditors.SimpleButton btn_Cancel;
        private DevExpress.XtraEditors.SimpleButton btn_UndoCancel;
        private P001.M080.RepositoryItemTextEditDecimal rite_Quantity;
        private P001.M080.RepositoryItemTextEditDecimal rite_Price;
        private P001.M080.RepositoryItemTextEditDecimal rite_Amount;
        private P001.M080.RepositoryItemTextEditDecimal rite_Amount1;
        private DevExpress.XtraEditors.MemoEdit txt_Description;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txt_BillCode;
        private DevExpress.XtraGrid.Columns.GridColumn colNoChangeAmount;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbe_IsAcc;
        private DevExpress.XtraEditors.PanelControl panelControl7;
        private DevExpress.XtraEditors.SimpleButton btn_RecAcc;
        private DevExpress.XtraEditors.SimpleButton btn_VIP;
        private DevExpress.XtraEditors.SimpleButton btn_EndDate;
        private DevExpress.XtraEditors.SimpleButton btn_Error;
        private DevExpress.XtraEditors.SimpleButton btn_Day;
        private DevExpress.XtraEditors.PanelControl panelControl6;
        private DevExpress.XtraEditors.SimpleButton btnEvent;
        private DevExpress.XtraEditors.TextEdit txtLoginPos;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraGrid.Columns.GridColumn colRefPrice;
        private DevExpress.XtraEditors.TextEdit txt_VIP;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.PopupContainerEdit pce_Promotion;
        private DevExpress.XtraEditors.PopupContainerControl pcc_Promotion;
        private DevExpress.XtraGrid.GridControl gc;
        private DevExpress.XtraGrid.Views.Grid.GridView gv;
        private DevExpress.XtraGrid.Columns.GridColumn colPromPlan;
        private DevExpress.XtraGrid.Columns.GridColumn colBeginDate;
        private DevExpress.XtraGrid.Columns.GridColumn colEndDate;
        private DevExpress.XtraGrid.Columns.GridColumn colPromTypeID;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox rite_Mode;
        private DevExpress.XtraEditors.PanelControl panelControl9;
        private DevExpress.XtraEditors.SimpleButton btnPromCancel;
        private DevExpress.XtraEditors.SimpleButton btnPromOK;
        private DevExpress.XtraEditors.PanelControl panelControl8;
        private DevExpress.XtraEditors.SimpleButton btn_Search2;
        private DevExpress.XtraEditors.TextEdit txt_PromPlan;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraGrid.Columns.GridColumn colPromPlanName;
        private DevExpress.XtraEditors.TextEdit txtPromPlanName;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.TextEdit txt_PosName;
        private DevExpress.XtraEditors.TextEdit txt_PosCode;
        private DevExpress.XtraGrid.Columns.GridColumn colPSheetPromPlan;
        private DevExpress.XtraEditors.SimpleButton btn_Open;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private P001.M080.TextEditDecimal txt_VIPPoint;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraEditors.SimpleButton btn_VCCardCombine;
        private DevExpress.XtraEditors.TextEdit txt_GuideUserName;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraGrid.Columns.GridColumn colOriginalPrice;
        private DevExpress.XtraEditors.TextEdit txt_RemoveCoin;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraGrid.Columns.GridColumn colBalQuantity;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        private DevExpress.XtraEditors.SimpleButton btn_WriteOffCoupons;
        private DevExpress.XtraEditors.SimpleButton btn_ReceiveWelfare;
        private DevExpress.XtraEditors.TextEdit te_Welfare;
        private DevExpress.XtraEditors.LabelControl lblWelfare;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.LookUpEdit lue_Coupon;
        private DevExpress.XtraGrid.Columns.GridColumn colNonperformance;
        private DevExpress.XtraEditors.SimpleButton btn_CopySheet;
        private DevExpress.XtraEditors.CheckEdit ce_Msg;

        private string posCode = "";
        private string posName = "";
        private string posWorkID = "";
        private bool IsNegativeStock = true;
        private bool IsGradeLimit = true;
        string posBillHeader = "";
        string posBillBottom = "";
        string posBillTemplate = "";
        string posBillGoodsTemplate = "";
        string posBillPayTemplate = "";
        string posPrinter = "";      //当前岗位设置的小票打印名称
        bool IsCashAcc = false;//现金结算还是先刷卡
        System.Data.DataTable dtPosUser = new DataTable();        //岗位上的销售员 
        System.Data.DataRow[] drPosUser = null;

        #region//价格折扣
        string paraPriceTag = "A";         //单价是否经过业务策略调整        
        string paraPriceValue = "2";
        #endregion
        #region//促销折扣
        String strGoodsGroupId = "";//记录输入的上一个货号
        string paraAmountTag = "A";      //小计是否经过业务策略调整             
        string paraAmountValue = "2";
        #endregion
        string OldSheetId = "-1";
        decimal OldCouponPay = 0;//电子券支付
        #region//按钮功能

        /// <summary>
        /// Openflag starts false. The parameterless constructor sets it to true only after InitData
        /// and _LoadForm have run, so those calls still see false. SetFunc turns this one flag into
        /// the editable or read-only state of the whole form.
        /// </summary>
        Boolean Openflag = false;
        bool flagpay = false;
        bool recalculatingDetail = false;
        bool flagheader = false;
        string currentfunc = "1";
        /// <summary>
        /// Composite format text: {0} is a store ID used for stock, store prices, goods domains,
        /// the allowed-brand filter and promotions, and {1} is matched against GoodsGroupJF.POSID.
        /// Price takes the promotion's NewPrice, else the store's price, else the code's own; with
        /// 80, 99 and 120 the row shows 80, and without the promotion 99. A promotion counts when
        /// its sheet has StatusID 1, is linked to the store and today lies between BeginDate and
        /// EndDate plus one day; the highest SheetID per GoodsID wins. Quantity is balance minus
        /// ylquantity, 0 without a stock row; IsAllow defaults to 1.
        /// </summary>
        string queryGoodsSql = "\n        select FGT_GoodsCode.GCodeID,FGT_GoodsCode.GCodeCode,FGT_GoodsGroup.GoodsGroupID,FGT_GoodsCode.BarCode,FGT_Goods.GoodsCode,FGT_Goods.GoodsName,FGT_Goods.IsNoGoods,\n        FGT_Goods.GoodsProperty1,FGT_Goods.GoodsProperty2,FGT_Goods.GoodsProperty3,FGT_Goods.Color,FGR_GoodsGroupSize.SizeName GSName,isnull(k.NewPrice,isnull(FGT_GoodsCode_StoPrice.Price, \n        FGT_GoodsCode.Price)) Price,isnull( FGT_GoodsCode_StoPrice.VIPPrice,FGT_GoodsGroup.VIPPrice) VIPPrice,FGT_Goods.GoodsID,FGT_GoodsGroup.RelID,FGD_Brand.ID BrandID,\n        FGD_BrandSmallType.ID BSTypeID,FGD_BrandMidType.ID BMTypeID,isnull(IsSetSpecial,0) IsSetSpecial,FGD_BrandBigType.ID BBTypeID,FGR_GoodsGroupSize.SizeID GSizeID,\n        FGD_StoryType.ID StoryID,FGD_ChannelType.ID ChannelID,FGD_DivisionType.ID DivisionID,FGD_GenderType.ID GenderID,FGD_SeasonType.ID SeasonID,isnull(goodsgroupjf.IsAllow,1) IsAllow,\n        FGD_DecadeType.ID DecadeID,FGT_Goods.PostSeasonID,FGD_SeriesType.ID SeriesID,isnull(View_JXC_New.balquantity,0) BalQuantity,isnull(View_JXC_New.balquantity-View_JXC_New.ylquantity,0) Quantity, \n        '' VCSerialNum,isnull(DomainID,0) DomainID,OperateType from FGT_Goods left join FGT_GoodsCode on FGT_GoodsCode.goodsid=FGT_Goods.goodsid \n        LEFT join FGT_GoodsGroup on FGT_GoodsGroup.GoodsGroupID=FGT_Goods.GoodsGroupID left join FGR_GoodsGroupSize on FGR_GoodsGroupSize.sizeid=FGT_GoodsCode.gsizeid\n        Left Join FGD_Brand On FGD_Brand.ID = FGT_Goods.BrandID Left Join FGD_DivisionType On FGD_DivisionType.ID = FGT_Goods.DivisionID  \n        Left Join FGD_BrandBigType On FGD_BrandBigType.ID = FGT_Goods.BBTypeID Left Join FGD_BrandMidType On FGD_BrandMidType.ID = FGT_Goods.BMTypeID  \n        Left Join FGD_BrandSmallType On FGD_BrandSmallType.ID = FGT_Goods.BSTypeID Left Join FGD_SeriesType On FGD_SeriesType.ID = FGT_Goods.SeriesID  \n        Left Join FGD_PostSeasonType On FGD_PostSeasonType.ID = FGT_Goods.PostSeasonID Left Join FGD_DecadeType On FGD_DecadeType.ID = FGT_Goods.DecadeID  \n        Left Join FGD_SeasonType On FGD_SeasonType.ID = FGT_Goods.SeasonID Left Join FGD_GenderType On FGD_GenderType.ID = FGT_Goods.GenderID \n        left join FGD_StoryType on FGD_StoryType.ID=FGT_Goods.StoryID left join FGD_ChannelType on FGD_ChannelType.ID=FGT_Goods.ChannelID\n\t    left join (select d2.GoodsID, d2.NewPrice from (select GoodsID, MAX(SheetID) SheetID from (select NewPrice,GoodsID, SheetID, DetailID from BRT_PromotionRetailDetail\n                            where SheetID in \n                            (\n                                select BRT_PromotionRetailSheet.SheetID from BRT_PromotionRetailSheet left join BRT_PromotionRetailSheet_Sto on \n                                BRT_PromotionRetailSheet_Sto.SheetID =BRT_PromotionRetailSheet.SheetID\n                                where BRT_PromotionRetailSheet.StatusID=1 and BRT_PromotionRetailSheet_Sto.StoID={0} and \n                                getDate() between BRT_PromotionRetailSheet.BeginDate and dateadd(DAY, 1, BRT_PromotionRetailSheet.EndDate)\n                            ) \n                        ) detail group by GoodsID\n                    ) d1 left join \n                    (\n                        select NewPrice,GoodsID, SheetID, DetailID from BRT_PromotionRetailDetail\n                        where SheetID in \n                        (\n                            select BRT_PromotionRetailSheet.SheetID from BRT_PromotionRetailSheet left join BRT_PromotionRetailSheet_Sto on \n                            BRT_PromotionRetailSheet_Sto.SheetID =BRT_PromotionRetailSheet.SheetID\n                            where BRT_PromotionRetailSheet.StatusID=1 and BRT_PromotionRetailSheet_Sto.StoID={0} and \n                            getDate() between BRT_PromotionRetailSheet.BeginDate and dateadd(DAY, 1, BRT_PromotionRetailSheet.EndDate)\n                        ) \n                    ) d2 on d1.GoodsID=d2.GoodsID and d1.SheetID=d2.SheetID\n                ) k on k.GoodsID=FGT_Goods.GoodsID\n        left join View_JXC_New on View_JXC_New.gcodeid=FGT_GoodsCode.gcodeid and View_JXC_New.stoid={0}    \n        left join FGT_GoodsCode_StoPrice on FGT_GoodsCode_StoPrice.GCodeID=FGT_GoodsCode.GCodeID and FGT_GoodsCode_StoPrice.StoID={0}\n        left join FOT_GoodsDomain on FOT_GoodsDomain.GoodsGroupID=FGT_Goods.GoodsGroupID and FOT_GoodsDomain.StoID={0}\n        left join GoodsGroupJF on FGT_Goods.GoodsGroupID=GoodsGroupJF.GoodsGroupID and POSID={1}\n        where FGT_GoodsGroup.GoodsProperty3=1 and FGT_GoodsGroup.GoodsStatusID = 0 and FGD_Brand.ID in(select BrandID from FOR_StorageBrand where StoID={0}) ";
        /// <summary>
        /// Looks up a value card by serial number or card code, both compared with the quoted text
        /// placed at {1}; {0} is the store for stock and the brand filter, and {2} is the POS for
        /// GoodsGroupJF. The card's type leads to its goods code, whose plain list price is used
        /// with no store or promotion price. IsSetSpecial is fixed at 0, DomainID at '0' and
        /// OperateType at -1, and the card's StatusID is added. Several matches come back ordered
        /// by size ShowOrder.
        /// </summary>
        string queryValueCardSql = "\n        select FGT_GoodsCode.GCodeID,FGT_GoodsCode.GCodeCode,FGT_GoodsGroup.GoodsGroupID,FGT_GoodsCode.BarCode,FGT_Goods.GoodsCode,FGT_Goods.GoodsName,\n        FGT_Goods.GoodsProperty1,FGT_Goods.GoodsProperty2,FGT_Goods.GoodsProperty3,FGT_Goods.Color,FGR_GoodsGroupSize.SizeName GSName,FGT_GoodsCode.Price,\n        FGT_GoodsGroup.VIPPrice VIPPrice,FGT_Goods.GoodsID,FGT_GoodsGroup.RelID,FGD_Brand.ID BrandID,FGD_BrandSmallType.ID BSTypeID,FGD_BrandMidType.ID BMTypeID,\n        0 IsSetSpecial,FGD_BrandBigType.ID BBTypeID,FGR_GoodsGroupSize.SizeID GSizeID,FGD_StoryType.ID StoryID,FGD_ChannelType.ID ChannelID,FGD_DivisionType.ID DivisionID,\n        FGD_GenderType.ID GenderID,FGD_SeasonType.ID SeasonID,FGD_DecadeType.ID DecadeID,FGT_Goods.PostSeasonID,FGD_SeriesType.ID SeriesID,\n        isnull(View_JXC_New.balquantity,0) BalQuantity,'0' DomainID,isnull(View_JXC_New.balquantity-View_JXC_New.ylquantity,0) Quantity, isnull(goodsgroupjf.IsAllow,1) IsAllow,\n        VC_ValueCard.SerialNum VCSerialNum, VC_ValueCard.StatusID,-1 OperateType from VC_ValueCard left join BD_ValueCardType on VC_ValueCard.TypeID=BD_ValueCardType.ID \n        left join FGT_GoodsCode on FGT_GoodsCode.GCodeID=BD_ValueCardType.GCodeID left join FGT_Goods on FGT_Goods.goodsid=FGT_GoodsCode.goodsid\n        LEFT join FGT_GoodsGroup on FGT_GoodsGroup.GoodsGroupID=FGT_Goods.GoodsGroupID left join FGR_GoodsGroupSize on FGR_GoodsGroupSize.sizeid=FGT_GoodsCode.gsizeid\n        Left Join FGD_Brand On FGD_Brand.ID = FGT_Goods.BrandID Left Join FGD_DivisionType On FGD_DivisionType.ID = FGT_Goods.DivisionID  \n        Left Join FGD_BrandBigType On FGD_BrandBigType.ID = FGT_Goods.BBTypeID Left Join FGD_BrandMidType On FGD_BrandMidType.ID = FGT_Goods.BMTypeID  \n        Left Join FGD_BrandSmallType On FGD_BrandSmallType.ID = FGT_Goods.BSTypeID Left Join FGD_SeriesType On FGD_SeriesType.ID = FGT_Goods.SeriesID  \n        Left Join FGD_PostSeasonType On FGD_PostSeasonType.ID = FGT_Goods.PostSeasonID Left Join FGD_DecadeType On FGD_DecadeType.ID = FGT_Goods.DecadeID  \n        Left Join FGD_SeasonType On FGD_SeasonType.ID = FGT_Goods.SeasonID Left Join FGD_GenderType On FGD_GenderType.ID = FGT_Goods.GenderID \n        left join FGD_StoryType on FGD_StoryType.ID=FGT_Goods.StoryID left join FGD_ChannelType on FGD_ChannelType.ID=FGT_Goods.ChannelID\n        left join View_JXC_New on View_JXC_New.gcodeid=FGT_GoodsCode.gcodeid and View_JXC_New.stoid={0} \n        left join GoodsGroupJF on FGT_Goods.GoodsGroupID=GoodsGroupJF.GoodsGroupID and GoodsGroupJF.POSID={2}\n        where FGD_Brand.ID in(select BrandID from FOR_StorageBrand where StoID={0}) and (VC_ValueCard.SerialNum='{1}' or VC_ValueCard.VCCode='{1}') order by FGR_GoodsGroupSize.ShowOrder asc";
        System.Data.DataTable dtposdetailtemp = null;
        int psheetid = -1;
        string pPromPlan = "";
        string pPromPlanName = "";
        System.Data.DataTable dtTemp = new DataTable();
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Starts a new sheet: the controls are built, the data is prepared and the form is loaded
        /// before Openflag becomes true. SetFunc is not called here, so the editors and buttons
        /// keep whatever state the designer and those calls leave them in.
        /// </summary>
        public F001()
        {
            InitializeComponent();

            InitData();
            _LoadForm();
            Openflag = true;
           
        }
        /// <summary>
        /// Opens a saved sheet by ID for viewing. SetPosPara runs before the sheet is read, and
        /// ReaderHeader replaces the DataSet contents with that sheet. SetFunc then applies
        /// Openflag, which this constructor does not set. A SheetID that is not a whole number
        /// shows the parse error in a message box and leaves the DataSet cleared.
        /// </summary>
        public F001(string SheetID)
        {
            InitializeComponent();
            InitData();
            SetPosPara();
            ReaderHeader(SheetID);
            // ReaderHeader catches its own errors, so this call runs even when the sheet could not
            // be read.
            SetFunc();
        }
        /// <summary>
        /// Shows a sheet the caller already holds by copying its rows and its current position. Any
        /// exception in these steps is caught and dropped without a message, so the form still
        /// opens with whatever had been set up before the failure.
        /// </summary>
        public F001(DataSet ds, BindingSource bs)
        {
            try
            {
                InitializeComponent();
                InitData();
                SetPosPara();
                // Merging copies the caller's rows into this form's existing DataSet object rather
                // than replacing it, so anything already bound to ds keeps working.
                this.ds.Merge(ds);
                // Position is an index, not a key: with the caller at position 3, the form shows
                // the fourth row of its own header binding. That is the caller's record only when
                // the merged rows line up in the same order.
                bsHeader.Position = bs.Position;
                SetFunc();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Makes the form editable or read-only from the single Openflag. Six editors get ReadOnly
        /// = !Openflag, and the number, letter and function buttons, the message check box and the
        /// three plain simple buttons get Enabled = Openflag. btn_X, btn_F, btn_OK, btn_Cancel and
        /// fields such as txt_SheetCode are not touched, so they keep the state they already had.
        /// </summary>
        private void SetFunc()
        {
            txt_BillCode.Properties.ReadOnly = !Openflag;
            icbe_SalesModel.Properties.ReadOnly = !Openflag;
            txt_Reference.Properties.ReadOnly = !Openflag;
            txt_Remark.Properties.ReadOnly = !Openflag;
            txt_Code.Properties.ReadOnly = !Openflag;
            txt_Points.Properties.ReadOnly = !Openflag;

            this.btn_1.Enabled = Openflag;
            this.btn_2.Enabled = Openflag;
            this.btn_3.Enabled = Openflag;
            this.btn_4.Enabled = Openflag;
            this.btn_5.Enabled = Openflag;
            this.btn_6.Enabled = Openflag;
            this.btn_8.Enabled = Openflag;
            this.btn_C.Enabled = Openflag;
            this.btn_D.Enabled = Openflag;
            this.btn_G.Enabled = Openflag;
            this.btn_7.Enabled = Openflag;
            // btn_A is a PopupContainerEdit rather than a button, so disabling it also stops its
            // function popup from being opened.
            this.btn_A.Enabled = Openflag;
            this.btn_H.Enabled = Openflag;
            this.btn_P.Enabled = Openflag;
            this.btn_E.Enabled = Openflag;
            this.btn_B.Enabled = Openflag;
            this.btn_0.Enabled = Openflag;
            this.btn_9.Enabled = Openflag;
            this.ce_Msg.Enabled = Openflag;
            this.btn_Open.Enabled = Openflag;
            this.btn_CopySheet.Enabled = Openflag;
            this.btn_WriteOffCoupons.Enabled = Openflag;
            this.btn_ReceiveWelfare.Enabled = Openflag;
            this.simpleButton2.Enabled = Openflag;
            this.simpleButton1.Enabled = Openflag;
            this.simpleButton3.Enabled= Openflag;
        }
        /// <summary>
        /// Loads one sheet into ds: the header first, then lines and payments through ReadDetail,
        /// so detail rows are merged after their header row exists. The header query uses left
        /// joins throughout, so the sheet row comes back even without a card, VIP, maker, auditor,
        /// team or POS. VIPCode and VIPName come through the card's VIPID, so a sheet with no card
        /// shows no VIP.
        /// </summary>
        private void ReaderHeader(string sheeetID)
        {
            try
            {
                // Clearing first drops the previous sheet's header, lines and payments, so the
                // merges cannot mix two sheets. It happens before the ID is parsed, so a bad ID
                // still leaves ds empty. long.Parse puts the ID into the SQL as a formatted
                // number: " 42" becomes "where SheetID=42", and text that is not a whole number
                // throws before any query runs.
                ds.Clear();
                //----------------------------------单头-------------------------------------------------
                string sqlSheet = "Select BRT_PosSheet.*,FCT_Card.CardCode,FCT_Card.CardTypeID,Maker.UserCode AS MakerCode,Maker.UserName AS MakerName,\n                Auditor.UserCode AS AuditorCode,Auditor.UserName AS AuditorName,FCT_VIP.VIPCode,FCT_VIP.VIPName,\n                FOT_Pos.PosCode,FOT_Pos.PosName,FOT_PosTeam.TeamName\n                from BRT_PosSheet left join FCT_Card on FCT_Card.CardID=BRT_PosSheet.CardID\n                left join FOT_User AS Maker on BRT_PosSheet.MakerID = Maker.UserID \n                left join FOT_User AS Auditor on BRT_PosSheet.AuditorID = Auditor.UserID\n                left join FCT_VIP on FCT_VIP.VIPID=FCT_Card.VIPID \n                left join FOT_PosTeam on BRT_PosSheet.TeamID=FOT_PosTeam.TeamID \n                left join FOT_Pos on FOT_Pos.PosID=BRT_PosSheet.PosID\n                where SheetID=" + long.Parse(sheeetID);
                // The header result is merged under the table name BRT_PosSheet. ReadDetail is
                // reached only if this returns without an exception, so a failed header load also
                // skips the lines and payments.
                ds.Merge(da.DataSetLoad(ClientSys.User.HostName, "BRT_PosSheet", sqlSheet));
                ReadDetail(sheeetID);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Adds the lines and payments of one sheet to ds without clearing it, so it relies on
        /// ReaderHeader having cleared the DataSet first. Both queries go to the server in one
        /// DataSetLoad call, with table names and SQL texts given in matching order.
        /// </summary>
        private void ReadDetail(string sheetID)
        {
            // Lines are inner-joined to their sheet and to View_GoodsCode, so a line whose GCodeID
            // has no View_GoodsCode row is left out. IsAllow falls back to 1 when the goods group
            // has no GoodsGroupJF row for the sheet's POS. BalQuantity is the stock at the sheet's
            // own store and is null when bp_jxc_new has no row. GuideUserName and GuideUserCode
            // come from FOT_PosGuide through GuideUserID.
            try
            {
                //-----------------------------------子表-------------------------------------------------
                string sqlDetail = @"Select BRT_PosSheetDetail.*,View_GoodsCode.GCodeCode,View_GoodsCode.Price,View_GoodsCode.GSName,View_GoodsCode.GoodsCode,
            ISNULL(GoodsGroupJF.IsAllow,1) IsAllow,View_GoodsCode.GoodsName,View_GoodsCode.Color,View_GoodsCode.Unit,View_GoodsCode.GoodsID,View_GoodsCode.BrandID,
            View_GoodsCode.BSTypeID,View_GoodsCode.BMTypeID,View_GoodsCode.BBTypeID,View_GoodsCode.GSizeID,View_GoodsCode.StoryID,View_GoodsCode.ChannelID,
            View_GoodsCode.DivisionID,View_GoodsCode.GenderID,View_GoodsCode.SeasonID,View_GoodsCode.DecadeID,View_GoodsCode.PostSeasonID,View_GoodsCode.SeriesID,
            FOT_PosGuide.Name as GuideUserName,FOT_PosGuide.Code as GuideUserCode,jxc.BalQuantity from BRT_PosSheetDetail inner Join BRT_PosSheet on BRT_PosSheetDetail.SheetID 
            = BRT_PosSheet.SheetID inner join View_GoodsCode on View_GoodsCode.GCodeID=BRT_PosSheetDetail.GCodeID left join FOT_PosGuide on FOT_PosGuide.ID=BRT_PosSheetDetail.GuideUserID
            left join bp_jxc_new jxc on jxc.GCodeID=View_GoodsCode.GCodeID and jxc.StoID=BRT_PosSheet.StoID left join GoodsGroupJF on View_GoodsCode.GoodsGroupID=GoodsGroupJF.GoodsGroupID 
            and BRT_PosSheet.PosID=GoodsGroupJF.POSID where BRT_PosSheetDetail.SheetID=" + long.Parse(sheetID);
                // Payments are kept for any sheet that exists; PaymentName is null when the
                // PaymentID has no FOT_PosPayment row.
                string sqlPay = @"Select BRT_PosSheetPay.*,FOT_PosPayment.PaymentName from BRT_PosSheetPay left join FOT_PosPayment on FOT_PosPayment.PaymentID=BRT_PosSheetPay.PaymentID
            inner Join BRT_PosSheet on BRT_PosSheetPay.SheetID = BRT_PosSheet.SheetID where BRT_PosSheet.SheetID=" + long.Parse(sheetID);
                ds.Merge(da.DataSetLoad(ClientSys.User.HostName, new string[] { "BRT_PosSheetDetail", "BRT_PosSheetPay" }, new string[] { sqlDetail, sqlPay }));
                // AcceptChanges marks every loaded row in ds, the header included, as unchanged.
                // Later edits are then tracked against the saved sheet, and the loaded rows are
                // not treated as new inserts.
                ds.AcceptChanges();
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }
        #endregion
        #endregion

    }

}
