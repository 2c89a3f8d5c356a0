using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using HX.PublicModule;
using ClientSys;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using ClientUtility;
using P001.M080;
using ImageUtil;

namespace P050.M010
{
    public partial class F001 : FormBase
    {
        /// <summary>
        /// Designer-built layout; the Tag string on each button selects the action in the shared
        /// btn_Click handler.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F001));
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.te_Welfare = new DevExpress.XtraEditors.TextEdit();
            this.lblWelfare = new DevExpress.XtraEditors.LabelControl();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.txt_RemoveCoin = new DevExpress.XtraEditors.TextEdit();
            this.txt_GuideUserName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.txt_CardID = new DevExpress.XtraEditors.TextEdit();
            this.txt_VIPPoint = new P001.M080.TextEditDecimal();
            this.txt_VIPName = new DevExpress.XtraEditors.TextEdit();
            this.pce_Promotion = new DevExpress.XtraEditors.PopupContainerEdit();
            this.pcc_Promotion = new DevExpress.XtraEditors.PopupContainerControl();
            this.gc = new DevExpress.XtraGrid.GridControl();
            this.gv = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colPromPlan = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBeginDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEndDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPromTypeID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rite_Mode = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.colPromPlanName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl9 = new DevExpress.XtraEditors.PanelControl();
            this.btnPromCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnPromOK = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl8 = new DevExpress.XtraEditors.PanelControl();
            this.btn_Search2 = new DevExpress.XtraEditors.SimpleButton();
            this.txtPromPlanName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.txt_PromPlan = new DevExpress.XtraEditors.TextEdit();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.txtLoginPos = new DevExpress.XtraEditors.TextEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.icbe_IsAcc = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.icbe_Status = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.icbe_SalesModel = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.txt_SheetCode = new DevExpress.XtraEditors.ButtonEdit();
            this.txt_Username = new DevExpress.XtraEditors.TextEdit();
            this.txt_BillCode = new DevExpress.XtraEditors.TextEdit();
            this.txt_Team = new DevExpress.XtraEditors.TextEdit();
            this.txt_Remark = new DevExpress.XtraEditors.TextEdit();
            this.txt_Reference = new DevExpress.XtraEditors.TextEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.de_SheetDate = new DevExpress.XtraEditors.TextEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txt_VIPID = new DevExpress.XtraEditors.TextEdit();
            this.txt_VIP = new DevExpress.XtraEditors.TextEdit();
            this.txt_PosName = new DevExpress.XtraEditors.TextEdit();
            this.txt_PosCode = new DevExpress.XtraEditors.TextEdit();
            this.gcGoods = new DevExpress.XtraGrid.GridControl();
            this.gvGoods = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colBusiness = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ricb_Business = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.colGuideUserName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colColor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSizeID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGoodsName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rite_Quantity = new P001.M080.RepositoryItemTextEditDecimal();
            this.colPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rite_Price = new P001.M080.RepositoryItemTextEditDecimal();
            this.colDiscountAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rite_Amount = new P001.M080.RepositoryItemTextEditDecimal();
            this.colAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBarCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShowOrder = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRefPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPSheetPromPlan = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOriginalPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBalQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNonperformance = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.btn_CopySheet = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.btn_X = new DevExpress.XtraEditors.SimpleButton();
            this.btn_A = new DevExpress.XtraEditors.PopupContainerEdit();
            this.pop_Func = new DevExpress.XtraEditors.PopupContainerControl();
            this.panelControl7 = new DevExpress.XtraEditors.PanelControl();
            this.btn_VCCardCombine = new DevExpress.XtraEditors.SimpleButton();
            this.btn_RecAcc = new DevExpress.XtraEditors.SimpleButton();
            this.btn_VIP = new DevExpress.XtraEditors.SimpleButton();
            this.btn_EndDate = new DevExpress.XtraEditors.SimpleButton();
            this.btn_Error = new DevExpress.XtraEditors.SimpleButton();
            this.btn_E = new DevExpress.XtraEditors.SimpleButton();
            this.btn_Day = new DevExpress.XtraEditors.SimpleButton();
            this.btn_H = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl6 = new DevExpress.XtraEditors.PanelControl();
            this.ce_Msg = new DevExpress.XtraEditors.CheckEdit();
            this.btnEvent = new DevExpress.XtraEditors.SimpleButton();
            this.btn_UndoCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btn_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.btn_UndoOK = new DevExpress.XtraEditors.SimpleButton();
            this.btn_Acc = new DevExpress.XtraEditors.SimpleButton();
            this.btn_OK = new DevExpress.XtraEditors.SimpleButton();
            this.btn_B = new DevExpress.XtraEditors.SimpleButton();
            this.btn_WriteOffCoupons = new DevExpress.XtraEditors.SimpleButton();
            this.btn_ReceiveWelfare = new DevExpress.XtraEditors.SimpleButton();
            this.btn_0 = new DevExpress.XtraEditors.SimpleButton();
            this.btn_9 = new DevExpress.XtraEditors.SimpleButton();
            this.btn_4 = new DevExpress.XtraEditors.SimpleButton();
            this.btn_7 = new DevExpress.XtraEditors.SimpleButton();
            this.btn_Open = new DevExpress.XtraEditors.SimpleButton();
            this.btn_G = new DevExpress.XtraEditors.SimpleButton();
            this.btn_D = new DevExpress.XtraEditors.SimpleButton();
            this.btn_2 = new DevExpress.XtraEditors.SimpleButton();
            this.btn_C = new DevExpress.XtraEditors.SimpleButton();
            this.btn_8 = new DevExpress.XtraEditors.SimpleButton();
            this.btn_6 = new DevExpress.XtraEditors.SimpleButton();
            this.btn_5 = new DevExpress.XtraEditors.SimpleButton();
            this.btn_3 = new DevExpress.XtraEditors.SimpleButton();
            this.btn_1 = new DevExpress.XtraEditors.SimpleButton();
            this.btn_P = new DevExpress.XtraEditors.SimpleButton();
            this.btn_F = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.txt_Description = new DevExpress.XtraEditors.MemoEdit();
            this.txt_Description0 = new P001.M080.TextEditDecimal();
            this.txt_Code = new HX.PublicModule.CardNumEdit();
            this.lb_Code = new DevExpress.XtraEditors.LabelControl();
            this.gcPay = new DevExpress.XtraGrid.GridControl();
            this.gvPay = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colPaymentName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPayAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rite_Amount1 = new P001.M080.RepositoryItemTextEditDecimal();
            this.colChangeAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCurrencyAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRemark1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNoChangeAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.lue_Coupon = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.txt_Points = new P001.M080.TextEditDecimal();
            this.txt_AccDate = new DevExpress.XtraEditors.TextEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.dsEvent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsImport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.te_Welfare.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_RemoveCoin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_GuideUserName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_CardID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_VIPPoint.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_VIPName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pce_Promotion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcc_Promotion)).BeginInit();
            this.pcc_Promotion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Mode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl9)).BeginInit();
            this.panelControl9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl8)).BeginInit();
            this.panelControl8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPromPlanName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_PromPlan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoginPos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbe_IsAcc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbe_Status.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbe_SalesModel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_SheetCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Username.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_BillCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Team.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Remark.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Reference.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.de_SheetDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_VIPID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_VIP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_PosName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_PosCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcGoods)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvGoods)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricb_Business)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Quantity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Price)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Amount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_A.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pop_Func)).BeginInit();
            this.pop_Func.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).BeginInit();
            this.panelControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).BeginInit();
            this.panelControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ce_Msg.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Description.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Description0.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Code.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcPay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Amount1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lue_Coupon.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Points.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_AccDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).BeginInit();
            this.panelControl5.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.te_Welfare);
            this.panelControl1.Controls.Add(this.lblWelfare);
            this.panelControl1.Controls.Add(this.pictureEdit1);
            this.panelControl1.Controls.Add(this.txt_RemoveCoin);
            this.panelControl1.Controls.Add(this.txt_GuideUserName);
            this.panelControl1.Controls.Add(this.labelControl17);
            this.panelControl1.Controls.Add(this.txt_CardID);
            this.panelControl1.Controls.Add(this.txt_VIPPoint);
            this.panelControl1.Controls.Add(this.txt_VIPName);
            this.panelControl1.Controls.Add(this.pce_Promotion);
            this.panelControl1.Controls.Add(this.txtLoginPos);
            this.panelControl1.Controls.Add(this.labelControl11);
            this.panelControl1.Controls.Add(this.icbe_IsAcc);
            this.panelControl1.Controls.Add(this.icbe_Status);
            this.panelControl1.Controls.Add(this.icbe_SalesModel);
            this.panelControl1.Controls.Add(this.txt_SheetCode);
            this.panelControl1.Controls.Add(this.txt_Username);
            this.panelControl1.Controls.Add(this.txt_BillCode);
            this.panelControl1.Controls.Add(this.txt_Team);
            this.panelControl1.Controls.Add(this.txt_Remark);
            this.panelControl1.Controls.Add(this.txt_Reference);
            this.panelControl1.Controls.Add(this.labelControl10);
            this.panelControl1.Controls.Add(this.de_SheetDate);
            this.panelControl1.Controls.Add(this.labelControl9);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.labelControl8);
            this.panelControl1.Controls.Add(this.labelControl3);
            this.panelControl1.Controls.Add(this.labelControl18);
            this.panelControl1.Controls.Add(this.labelControl14);
            this.panelControl1.Controls.Add(this.labelControl7);
            this.panelControl1.Controls.Add(this.labelControl5);
            this.panelControl1.Controls.Add(this.labelControl6);
            this.panelControl1.Controls.Add(this.labelControl4);
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Controls.Add(this.txt_VIPID);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1223, 99);
            this.panelControl1.TabIndex = 0;
            this.panelControl1.Text = "panelControl1";
            // 
            // te_Welfare
            // 
            this.te_Welfare.Location = new System.Drawing.Point(315, 69);
            this.te_Welfare.Name = "te_Welfare";
            this.te_Welfare.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.te_Welfare.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.te_Welfare.Properties.Appearance.Options.UseBackColor = true;
            this.te_Welfare.Properties.Appearance.Options.UseForeColor = true;
            this.te_Welfare.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.te_Welfare.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.te_Welfare.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.te_Welfare.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.te_Welfare.Size = new System.Drawing.Size(180, 21);
            this.te_Welfare.TabIndex = 34;
            // 
            // lblWelfare
            // 
            this.lblWelfare.Location = new System.Drawing.Point(267, 72);
            this.lblWelfare.Name = "lblWelfare";
            this.lblWelfare.Size = new System.Drawing.Size(48, 14);
            this.lblWelfare.TabIndex = 33;
            this.lblWelfare.Text = "福利包：";
            // 
            // pictureEdit1
            // 
            this.pictureEdit1.Location = new System.Drawing.Point(996, 2);
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureEdit1.Size = new System.Drawing.Size(100, 96);
            this.pictureEdit1.TabIndex = 32;
            this.pictureEdit1.Click += new System.EventHandler(this.pictureEdit1_Click);
            // 
            // txt_RemoveCoin
            // 
            this.txt_RemoveCoin.Location = new System.Drawing.Point(812, 69);
            this.txt_RemoveCoin.Name = "txt_RemoveCoin";
            this.txt_RemoveCoin.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txt_RemoveCoin.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.txt_RemoveCoin.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txt_RemoveCoin.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txt_RemoveCoin.Properties.ReadOnly = true;
            this.txt_RemoveCoin.Size = new System.Drawing.Size(180, 21);
            this.txt_RemoveCoin.TabIndex = 31;
            // 
            // txt_GuideUserName
            // 
            this.txt_GuideUserName.Location = new System.Drawing.Point(555, 69);
            this.txt_GuideUserName.Name = "txt_GuideUserName";
            this.txt_GuideUserName.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txt_GuideUserName.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.txt_GuideUserName.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txt_GuideUserName.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txt_GuideUserName.Properties.ReadOnly = true;
            this.txt_GuideUserName.Size = new System.Drawing.Size(180, 21);
            this.txt_GuideUserName.TabIndex = 31;
            // 
            // labelControl17
            // 
            this.labelControl17.Location = new System.Drawing.Point(507, 72);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(48, 14);
            this.labelControl17.TabIndex = 30;
            this.labelControl17.Text = "导购员：";
            // 
            // txt_CardID
            // 
            this.txt_CardID.Location = new System.Drawing.Point(55, 47);
            this.txt_CardID.Name = "txt_CardID";
            this.txt_CardID.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txt_CardID.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.txt_CardID.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txt_CardID.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txt_CardID.Properties.ReadOnly = true;
            this.txt_CardID.Size = new System.Drawing.Size(148, 21);
            this.txt_CardID.TabIndex = 1;
            // 
            // txt_VIPPoint
            // 
            this.txt_VIPPoint.DecimalType = "";
            this.txt_VIPPoint.Dot = -1;
            this.txt_VIPPoint.Location = new System.Drawing.Point(408, 47);
            this.txt_VIPPoint.MaskType = "f";
            this.txt_VIPPoint.Name = "txt_VIPPoint";
            this.txt_VIPPoint.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txt_VIPPoint.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.txt_VIPPoint.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txt_VIPPoint.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txt_VIPPoint.Properties.Mask.EditMask = "f2";
            this.txt_VIPPoint.Properties.ReadOnly = true;
            this.txt_VIPPoint.Rounding = "A";
            this.txt_VIPPoint.Size = new System.Drawing.Size(87, 21);
            this.txt_VIPPoint.TabIndex = 1;
            // 
            // txt_VIPName
            // 
            this.txt_VIPName.Location = new System.Drawing.Point(321, 47);
            this.txt_VIPName.Name = "txt_VIPName";
            this.txt_VIPName.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txt_VIPName.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.txt_VIPName.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txt_VIPName.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txt_VIPName.Properties.ReadOnly = true;
            this.txt_VIPName.Size = new System.Drawing.Size(87, 21);
            this.txt_VIPName.TabIndex = 1;
            // 
            // pce_Promotion
            // 
            this.pce_Promotion.Location = new System.Drawing.Point(812, 47);
            this.pce_Promotion.Name = "pce_Promotion";
            this.pce_Promotion.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.pce_Promotion.Properties.PopupControl = this.pcc_Promotion;
            this.pce_Promotion.Size = new System.Drawing.Size(180, 21);
            this.pce_Promotion.TabIndex = 29;
            this.pce_Promotion.QueryResultValue += new DevExpress.XtraEditors.Controls.QueryResultValueEventHandler(this.pce_Promotion_QueryResultValue);
            // 
            // pcc_Promotion
            // 
            this.pcc_Promotion.Controls.Add(this.gc);
            this.pcc_Promotion.Controls.Add(this.panelControl9);
            this.pcc_Promotion.Controls.Add(this.panelControl8);
            this.pcc_Promotion.Location = new System.Drawing.Point(472, 127);
            this.pcc_Promotion.Name = "pcc_Promotion";
            this.pcc_Promotion.Size = new System.Drawing.Size(524, 262);
            this.pcc_Promotion.TabIndex = 13;
            this.pcc_Promotion.Text = "popupContainerControl1";
            // 
            // gc
            // 
            this.gc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gc.EmbeddedNavigator.Name = "";
            this.gc.Location = new System.Drawing.Point(0, 31);
            this.gc.MainView = this.gv;
            this.gc.Name = "gc";
            this.gc.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rite_Mode});
            this.gc.Size = new System.Drawing.Size(524, 196);
            this.gc.TabIndex = 18;
            this.gc.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gv});
            // 
            // gv
            // 
            this.gv.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gv.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gv.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colPromPlan,
            this.colBeginDate,
            this.colEndDate,
            this.colPromTypeID,
            this.colPromPlanName});
            this.gv.GridControl = this.gc;
            this.gv.Name = "gv";
            this.gv.OptionsView.ShowGroupPanel = false;
            this.gv.OptionsView.ShowPreview = true;
            this.gv.PreviewFieldName = "Remark";
            // 
            // colPromPlan
            // 
            this.colPromPlan.Caption = "方案编号";
            this.colPromPlan.FieldName = "PromPlan";
            this.colPromPlan.Name = "colPromPlan";
            this.colPromPlan.OptionsColumn.ReadOnly = true;
            this.colPromPlan.Visible = true;
            this.colPromPlan.VisibleIndex = 1;
            // 
            // colBeginDate
            // 
            this.colBeginDate.Caption = "起始日期";
            this.colBeginDate.FieldName = "BeginDate";
            this.colBeginDate.Name = "colBeginDate";
            this.colBeginDate.OptionsColumn.ReadOnly = true;
            this.colBeginDate.Visible = true;
            this.colBeginDate.VisibleIndex = 3;
            // 
            // colEndDate
            // 
            this.colEndDate.Caption = "截止日期";
            this.colEndDate.FieldName = "EndDate";
            this.colEndDate.Name = "colEndDate";
            this.colEndDate.OptionsColumn.ReadOnly = true;
            this.colEndDate.Visible = true;
            this.colEndDate.VisibleIndex = 4;
            // 
            // colPromTypeID
            // 
            this.colPromTypeID.Caption = "促销模式";
            this.colPromTypeID.ColumnEdit = this.rite_Mode;
            this.colPromTypeID.FieldName = "ModeID";
            this.colPromTypeID.Name = "colPromTypeID";
            this.colPromTypeID.OptionsColumn.ReadOnly = true;
            this.colPromTypeID.Visible = true;
            this.colPromTypeID.VisibleIndex = 0;
            // 
            // rite_Mode
            // 
            this.rite_Mode.AutoHeight = false;
            this.rite_Mode.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rite_Mode.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("单款打折", 1, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("买2款优惠", 2, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("返现", 3, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("电子优惠券", 4, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("买赠", 5, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("捆绑", 6, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("买几件打几折", 7, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("满减1", 8, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("消费返充值1", 9, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("线下优惠券1", 10, -1)});
            this.rite_Mode.Name = "rite_Mode";
            // 
            // colPromPlanName
            // 
            this.colPromPlanName.Caption = "方案名称";
            this.colPromPlanName.FieldName = "PromPlanName";
            this.colPromPlanName.Name = "colPromPlanName";
            this.colPromPlanName.Visible = true;
            this.colPromPlanName.VisibleIndex = 2;
            // 
            // panelControl9
            // 
            this.panelControl9.Controls.Add(this.btnPromCancel);
            this.panelControl9.Controls.Add(this.btnPromOK);
            this.panelControl9.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl9.Location = new System.Drawing.Point(0, 227);
            this.panelControl9.Name = "panelControl9";
            this.panelControl9.Size = new System.Drawing.Size(524, 35);
            this.panelControl9.TabIndex = 19;
            this.panelControl9.Text = "panelControl9";
            // 
            // btnPromCancel
            // 
            this.btnPromCancel.Location = new System.Drawing.Point(419, 6);
            this.btnPromCancel.Name = "btnPromCancel";
            this.btnPromCancel.Size = new System.Drawing.Size(75, 23);
            this.btnPromCancel.TabIndex = 0;
            this.btnPromCancel.Text = "取消";
            this.btnPromCancel.Click += new System.EventHandler(this.btnPromCancel_Click);
            // 
            // btnPromOK
            // 
            this.btnPromOK.Location = new System.Drawing.Point(261, 6);
            this.btnPromOK.Name = "btnPromOK";
            this.btnPromOK.Size = new System.Drawing.Size(75, 23);
            this.btnPromOK.TabIndex = 0;
            this.btnPromOK.Text = "选择";
            this.btnPromOK.Click += new System.EventHandler(this.btnPromOK_Click);
            // 
            // panelControl8
            // 
            this.panelControl8.Controls.Add(this.btn_Search2);
            this.panelControl8.Controls.Add(this.txtPromPlanName);
            this.panelControl8.Controls.Add(this.labelControl15);
            this.panelControl8.Controls.Add(this.txt_PromPlan);
            this.panelControl8.Controls.Add(this.labelControl16);
            this.panelControl8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl8.Location = new System.Drawing.Point(0, 0);
            this.panelControl8.Name = "panelControl8";
            this.panelControl8.Size = new System.Drawing.Size(524, 31);
            this.panelControl8.TabIndex = 17;
            this.panelControl8.Text = "panelControl8";
            // 
            // btn_Search2
            // 
            this.btn_Search2.Location = new System.Drawing.Point(444, 3);
            this.btn_Search2.Name = "btn_Search2";
            this.btn_Search2.Size = new System.Drawing.Size(75, 23);
            this.btn_Search2.TabIndex = 0;
            this.btn_Search2.Text = "查找";
            // 
            // txtPromPlanName
            // 
            this.txtPromPlanName.Location = new System.Drawing.Point(283, 5);
            this.txtPromPlanName.Name = "txtPromPlanName";
            this.txtPromPlanName.Size = new System.Drawing.Size(150, 21);
            this.txtPromPlanName.TabIndex = 1;
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(223, 8);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(60, 14);
            this.labelControl15.TabIndex = 0;
            this.labelControl15.Text = "方案名称：";
            // 
            // txt_PromPlan
            // 
            this.txt_PromPlan.Location = new System.Drawing.Point(68, 5);
            this.txt_PromPlan.Name = "txt_PromPlan";
            this.txt_PromPlan.Size = new System.Drawing.Size(150, 21);
            this.txt_PromPlan.TabIndex = 1;
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(8, 8);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(60, 14);
            this.labelControl16.TabIndex = 0;
            this.labelControl16.Text = "方案编号：";
            // 
            // txtLoginPos
            // 
            this.txtLoginPos.Location = new System.Drawing.Point(555, 3);
            this.txtLoginPos.Name = "txtLoginPos";
            this.txtLoginPos.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.Yellow;
            this.txtLoginPos.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.txtLoginPos.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtLoginPos.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtLoginPos.Properties.ReadOnly = true;
            this.txtLoginPos.Size = new System.Drawing.Size(180, 21);
            this.txtLoginPos.TabIndex = 2;
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(519, 6);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(36, 14);
            this.labelControl11.TabIndex = 28;
            this.labelControl11.Text = "门店：";
            // 
            // icbe_IsAcc
            // 
            this.icbe_IsAcc.Location = new System.Drawing.Point(931, 3);
            this.icbe_IsAcc.Name = "icbe_IsAcc";
            this.icbe_IsAcc.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.icbe_IsAcc.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.icbe_IsAcc.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.icbe_IsAcc.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.icbe_IsAcc.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, false, false, DevExpress.Utils.HorzAlignment.Center, null)});
            this.icbe_IsAcc.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("A", false, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("P", true, -1)});
            this.icbe_IsAcc.Properties.ReadOnly = true;
            this.icbe_IsAcc.Size = new System.Drawing.Size(61, 21);
            this.icbe_IsAcc.TabIndex = 4;
            // 
            // icbe_Status
            // 
            this.icbe_Status.Enabled = false;
            this.icbe_Status.Location = new System.Drawing.Point(812, 3);
            this.icbe_Status.Name = "icbe_Status";
            this.icbe_Status.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.icbe_Status.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.icbe_Status.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.icbe_Status.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.icbe_Status.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.icbe_Status.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.icbe_Status.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.icbe_Status.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.icbe_Status.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, false, false, DevExpress.Utils.HorzAlignment.Center, null)});
            this.icbe_Status.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("活动", 0, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("已过帐", 1, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("已取消", 2, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("非活动", 3, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("过账发出", 4, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("撤销过账发出", 5, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("过账失败", 6, -1)});
            this.icbe_Status.Size = new System.Drawing.Size(120, 21);
            this.icbe_Status.TabIndex = 3;
            // 
            // icbe_SalesModel
            // 
            this.icbe_SalesModel.Location = new System.Drawing.Point(555, 47);
            this.icbe_SalesModel.Name = "icbe_SalesModel";
            this.icbe_SalesModel.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.icbe_SalesModel.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.icbe_SalesModel.Properties.Appearance.Options.UseBackColor = true;
            this.icbe_SalesModel.Properties.Appearance.Options.UseForeColor = true;
            this.icbe_SalesModel.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.icbe_SalesModel.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.icbe_SalesModel.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.icbe_SalesModel.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.icbe_SalesModel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.icbe_SalesModel.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("零售", 1, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("团购", 2, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("特殊团购", 3, -1)});
            this.icbe_SalesModel.Size = new System.Drawing.Size(180, 21);
            this.icbe_SalesModel.TabIndex = 10;
            // 
            // txt_SheetCode
            // 
            this.txt_SheetCode.Location = new System.Drawing.Point(55, 3);
            this.txt_SheetCode.Name = "txt_SheetCode";
            this.txt_SheetCode.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txt_SheetCode.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.txt_SheetCode.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txt_SheetCode.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txt_SheetCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Minus)});
            this.txt_SheetCode.Properties.ReadOnly = true;
            this.txt_SheetCode.Size = new System.Drawing.Size(200, 21);
            this.txt_SheetCode.TabIndex = 0;
            this.txt_SheetCode.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtSheetID_ButtonClick);
            // 
            // txt_Username
            // 
            this.txt_Username.Location = new System.Drawing.Point(812, 25);
            this.txt_Username.Name = "txt_Username";
            this.txt_Username.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txt_Username.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.txt_Username.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txt_Username.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txt_Username.Properties.ReadOnly = true;
            this.txt_Username.Size = new System.Drawing.Size(180, 21);
            this.txt_Username.TabIndex = 8;
            // 
            // txt_BillCode
            // 
            this.txt_BillCode.Location = new System.Drawing.Point(55, 25);
            this.txt_BillCode.Name = "txt_BillCode";
            this.txt_BillCode.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txt_BillCode.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.txt_BillCode.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txt_BillCode.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txt_BillCode.Properties.ReadOnly = true;
            this.txt_BillCode.Size = new System.Drawing.Size(200, 21);
            this.txt_BillCode.TabIndex = 9;
            // 
            // txt_Team
            // 
            this.txt_Team.Location = new System.Drawing.Point(315, 25);
            this.txt_Team.Name = "txt_Team";
            this.txt_Team.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txt_Team.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.txt_Team.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txt_Team.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txt_Team.Properties.ReadOnly = true;
            this.txt_Team.Size = new System.Drawing.Size(180, 21);
            this.txt_Team.TabIndex = 6;
            // 
            // txt_Remark
            // 
            this.txt_Remark.Location = new System.Drawing.Point(55, 69);
            this.txt_Remark.Name = "txt_Remark";
            this.txt_Remark.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txt_Remark.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.txt_Remark.Properties.Appearance.Options.UseBackColor = true;
            this.txt_Remark.Properties.Appearance.Options.UseForeColor = true;
            this.txt_Remark.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txt_Remark.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.txt_Remark.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txt_Remark.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txt_Remark.Size = new System.Drawing.Size(200, 21);
            this.txt_Remark.TabIndex = 12;
            // 
            // txt_Reference
            // 
            this.txt_Reference.Enabled = false;
            this.txt_Reference.Location = new System.Drawing.Point(555, 25);
            this.txt_Reference.Name = "txt_Reference";
            this.txt_Reference.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txt_Reference.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.txt_Reference.Properties.Appearance.Options.UseBackColor = true;
            this.txt_Reference.Properties.Appearance.Options.UseForeColor = true;
            this.txt_Reference.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txt_Reference.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.txt_Reference.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txt_Reference.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txt_Reference.Properties.ReadOnly = true;
            this.txt_Reference.Size = new System.Drawing.Size(180, 21);
            this.txt_Reference.TabIndex = 11;
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(764, 28);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(48, 14);
            this.labelControl10.TabIndex = 0;
            this.labelControl10.Text = "收银员：";
            // 
            // de_SheetDate
            // 
            this.de_SheetDate.Location = new System.Drawing.Point(315, 3);
            this.de_SheetDate.Name = "de_SheetDate";
            this.de_SheetDate.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.de_SheetDate.Properties.Appearance.Options.UseBackColor = true;
            this.de_SheetDate.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.Yellow;
            this.de_SheetDate.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.de_SheetDate.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.de_SheetDate.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.de_SheetDate.Properties.Mask.EditMask = "yyyy/MM/dd";
            this.de_SheetDate.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTime;
            this.de_SheetDate.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.de_SheetDate.Properties.ReadOnly = true;
            this.de_SheetDate.Size = new System.Drawing.Size(180, 21);
            this.de_SheetDate.TabIndex = 1;
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(776, 6);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(36, 14);
            this.labelControl9.TabIndex = 0;
            this.labelControl9.Text = "状态：";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(7, 28);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(48, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "小票号：";
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(279, 28);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(36, 14);
            this.labelControl8.TabIndex = 0;
            this.labelControl8.Text = "班组：";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(19, 50);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(36, 14);
            this.labelControl3.TabIndex = 0;
            this.labelControl3.Text = "客户：";
            // 
            // labelControl18
            // 
            this.labelControl18.Location = new System.Drawing.Point(776, 72);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(36, 14);
            this.labelControl18.TabIndex = 0;
            this.labelControl18.Text = "抹零：";
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(752, 50);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(60, 14);
            this.labelControl14.TabIndex = 0;
            this.labelControl14.Text = "促销方案：";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(519, 28);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(36, 14);
            this.labelControl7.TabIndex = 0;
            this.labelControl7.Text = "参考：";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(519, 50);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(36, 14);
            this.labelControl5.TabIndex = 0;
            this.labelControl5.Text = "方式：";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(19, 72);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(36, 14);
            this.labelControl6.TabIndex = 0;
            this.labelControl6.Text = "备注：";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(279, 6);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(36, 14);
            this.labelControl4.TabIndex = 0;
            this.labelControl4.Text = "日期：";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(19, 6);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(36, 14);
            this.labelControl2.TabIndex = 0;
            this.labelControl2.Text = "编号：";
            // 
            // txt_VIPID
            // 
            this.txt_VIPID.Location = new System.Drawing.Point(203, 47);
            this.txt_VIPID.Name = "txt_VIPID";
            this.txt_VIPID.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txt_VIPID.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.txt_VIPID.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txt_VIPID.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txt_VIPID.Properties.ReadOnly = true;
            this.txt_VIPID.Size = new System.Drawing.Size(118, 21);
            this.txt_VIPID.TabIndex = 1;
            // 
            // txt_VIP
            // 
            this.txt_VIP.Location = new System.Drawing.Point(19, 186);
            this.txt_VIP.Name = "txt_VIP";
            this.txt_VIP.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txt_VIP.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.txt_VIP.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txt_VIP.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txt_VIP.Properties.ReadOnly = true;
            this.txt_VIP.Size = new System.Drawing.Size(48, 21);
            this.txt_VIP.TabIndex = 5;
            this.txt_VIP.Visible = false;
            // 
            // txt_PosName
            // 
            this.txt_PosName.Location = new System.Drawing.Point(19, 253);
            this.txt_PosName.Name = "txt_PosName";
            this.txt_PosName.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txt_PosName.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.txt_PosName.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txt_PosName.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txt_PosName.Properties.ReadOnly = true;
            this.txt_PosName.Size = new System.Drawing.Size(100, 21);
            this.txt_PosName.TabIndex = 1;
            this.txt_PosName.Visible = false;
            // 
            // txt_PosCode
            // 
            this.txt_PosCode.Location = new System.Drawing.Point(19, 220);
            this.txt_PosCode.Name = "txt_PosCode";
            this.txt_PosCode.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txt_PosCode.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.txt_PosCode.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txt_PosCode.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txt_PosCode.Properties.ReadOnly = true;
            this.txt_PosCode.Size = new System.Drawing.Size(100, 21);
            this.txt_PosCode.TabIndex = 1;
            this.txt_PosCode.Visible = false;
            this.txt_PosCode.TextChanged += new System.EventHandler(this.txt_PosCode_TextChanged);
            // 
            // gcGoods
            // 
            this.gcGoods.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcGoods.EmbeddedNavigator.Name = "";
            this.gcGoods.Location = new System.Drawing.Point(0, 99);
            this.gcGoods.MainView = this.gvGoods;
            this.gcGoods.Name = "gcGoods";
            this.gcGoods.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ricb_Business,
            this.rite_Quantity,
            this.rite_Price,
            this.rite_Amount});
            this.gcGoods.Size = new System.Drawing.Size(1223, 340);
            this.gcGoods.TabIndex = 1;
            this.gcGoods.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvGoods});
            // 
            // gvGoods
            // 
            this.gvGoods.Appearance.FocusedCell.BackColor = System.Drawing.Color.LightSkyBlue;
            this.gvGoods.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.gvGoods.Appearance.FocusedCell.Options.UseBackColor = true;
            this.gvGoods.Appearance.FocusedCell.Options.UseForeColor = true;
            this.gvGoods.Appearance.FocusedRow.BackColor = System.Drawing.Color.LightSkyBlue;
            this.gvGoods.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.gvGoods.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gvGoods.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gvGoods.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gvGoods.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gvGoods.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colBusiness,
            this.colGuideUserName,
            this.colColor,
            this.colSizeID,
            this.colGoodsName,
            this.colQuantity,
            this.colPrice,
            this.colDiscountAmount,
            this.colAmount,
            this.colBarCode,
            this.colShowOrder,
            this.colRefPrice,
            this.colPSheetPromPlan,
            this.colOriginalPrice,
            this.colBalQuantity,
            this.colNonperformance});
            this.gvGoods.GridControl = this.gcGoods;
            this.gvGoods.Name = "gvGoods";
            this.gvGoods.OptionsNavigation.EnterMoveNextColumn = true;
            this.gvGoods.OptionsSelection.InvertSelection = true;
            this.gvGoods.OptionsView.ColumnAutoWidth = false;
            this.gvGoods.OptionsView.ShowFooter = true;
            this.gvGoods.OptionsView.ShowGroupPanel = false;
            this.gvGoods.OptionsView.ShowIndicator = false;
            this.gvGoods.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gvGoods_CustomDrawCell);
            // 
            // colBusiness
            // 
            this.colBusiness.Caption = "业务";
            this.colBusiness.ColumnEdit = this.ricb_Business;
            this.colBusiness.FieldName = "BusiTypeId";
            this.colBusiness.Name = "colBusiness";
            this.colBusiness.OptionsColumn.ReadOnly = true;
            this.colBusiness.Visible = true;
            this.colBusiness.VisibleIndex = 1;
            this.colBusiness.Width = 50;
            // 
            // ricb_Business
            // 
            this.ricb_Business.AutoHeight = false;
            this.ricb_Business.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, false, false, DevExpress.Utils.HorzAlignment.Center, null)});
            this.ricb_Business.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("销售", 1, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("退货", 2, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("赠送", 3, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("赠退", 4, -1)});
            this.ricb_Business.Name = "ricb_Business";
            // 
            // colGuideUserName
            // 
            this.colGuideUserName.Caption = "导购员";
            this.colGuideUserName.FieldName = "GuideUserName";
            this.colGuideUserName.Name = "colGuideUserName";
            this.colGuideUserName.OptionsColumn.ReadOnly = true;
            this.colGuideUserName.Visible = true;
            this.colGuideUserName.VisibleIndex = 2;
            // 
            // colColor
            // 
            this.colColor.Caption = "颜色";
            this.colColor.FieldName = "Color";
            this.colColor.Name = "colColor";
            this.colColor.OptionsColumn.ReadOnly = true;
            this.colColor.Visible = true;
            this.colColor.VisibleIndex = 4;
            // 
            // colSizeID
            // 
            this.colSizeID.Caption = "尺码";
            this.colSizeID.FieldName = "GSName";
            this.colSizeID.Name = "colSizeID";
            this.colSizeID.OptionsColumn.ReadOnly = true;
            this.colSizeID.Visible = true;
            this.colSizeID.VisibleIndex = 5;
            // 
            // colGoodsName
            // 
            this.colGoodsName.Caption = "商品名称";
            this.colGoodsName.FieldName = "GoodsName";
            this.colGoodsName.Name = "colGoodsName";
            this.colGoodsName.OptionsColumn.ReadOnly = true;
            this.colGoodsName.Visible = true;
            this.colGoodsName.VisibleIndex = 6;
            this.colGoodsName.Width = 150;
            // 
            // colQuantity
            // 
            this.colQuantity.Caption = "数量";
            this.colQuantity.ColumnEdit = this.rite_Quantity;
            this.colQuantity.FieldName = "Quantity";
            this.colQuantity.Name = "colQuantity";
            this.colQuantity.OptionsColumn.ReadOnly = true;
            this.colQuantity.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colQuantity.Visible = true;
            this.colQuantity.VisibleIndex = 7;
            // 
            // rite_Quantity
            // 
            this.rite_Quantity.Appearance.Options.UseTextOptions = true;
            this.rite_Quantity.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.rite_Quantity.AutoHeight = false;
            this.rite_Quantity.DecimalType = "";
            this.rite_Quantity.Dot = -1;
            this.rite_Quantity.Mask.EditMask = "f2";
            this.rite_Quantity.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.rite_Quantity.Mask.UseMaskAsDisplayFormat = true;
            this.rite_Quantity.MaskType = "f";
            this.rite_Quantity.Name = "rite_Quantity";
            this.rite_Quantity.Rounding = "A";
            // 
            // colPrice
            // 
            this.colPrice.Caption = "零售价";
            this.colPrice.ColumnEdit = this.rite_Price;
            this.colPrice.FieldName = "Price";
            this.colPrice.Name = "colPrice";
            this.colPrice.OptionsColumn.ReadOnly = true;
            this.colPrice.Visible = true;
            this.colPrice.VisibleIndex = 8;
            // 
            // rite_Price
            // 
            this.rite_Price.Appearance.Options.UseTextOptions = true;
            this.rite_Price.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.rite_Price.AutoHeight = false;
            this.rite_Price.DecimalType = "";
            this.rite_Price.Dot = -1;
            this.rite_Price.Mask.EditMask = "f2";
            this.rite_Price.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.rite_Price.Mask.UseMaskAsDisplayFormat = true;
            this.rite_Price.MaskType = "f";
            this.rite_Price.Name = "rite_Price";
            this.rite_Price.Rounding = "A";
            // 
            // colDiscountAmount
            // 
            this.colDiscountAmount.Caption = "折扣金额";
            this.colDiscountAmount.ColumnEdit = this.rite_Amount;
            this.colDiscountAmount.FieldName = "DiscountAmount";
            this.colDiscountAmount.Name = "colDiscountAmount";
            this.colDiscountAmount.OptionsColumn.ReadOnly = true;
            this.colDiscountAmount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colDiscountAmount.Visible = true;
            this.colDiscountAmount.VisibleIndex = 9;
            // 
            // rite_Amount
            // 
            this.rite_Amount.Appearance.Options.UseTextOptions = true;
            this.rite_Amount.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.rite_Amount.AutoHeight = false;
            this.rite_Amount.DecimalType = "";
            this.rite_Amount.Dot = -1;
            this.rite_Amount.Mask.EditMask = "f2";
            this.rite_Amount.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.rite_Amount.Mask.UseMaskAsDisplayFormat = true;
            this.rite_Amount.MaskType = "f";
            this.rite_Amount.Name = "rite_Amount";
            this.rite_Amount.Rounding = "A";
            // 
            // colAmount
            // 
            this.colAmount.Caption = "金额小计";
            this.colAmount.ColumnEdit = this.rite_Amount;
            this.colAmount.FieldName = "Amount";
            this.colAmount.Name = "colAmount";
            this.colAmount.OptionsColumn.ReadOnly = true;
            this.colAmount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colAmount.Visible = true;
            this.colAmount.VisibleIndex = 10;
            // 
            // colBarCode
            // 
            this.colBarCode.Caption = "款号";
            this.colBarCode.FieldName = "GoodsCode";
            this.colBarCode.Name = "colBarCode";
            this.colBarCode.OptionsColumn.ReadOnly = true;
            this.colBarCode.Visible = true;
            this.colBarCode.VisibleIndex = 3;
            this.colBarCode.Width = 120;
            // 
            // colShowOrder
            // 
            this.colShowOrder.Caption = "序号";
            this.colShowOrder.FieldName = "ShowOrder";
            this.colShowOrder.Name = "colShowOrder";
            this.colShowOrder.OptionsColumn.AllowSize = false;
            this.colShowOrder.OptionsColumn.FixedWidth = true;
            this.colShowOrder.OptionsColumn.ReadOnly = true;
            this.colShowOrder.Visible = true;
            this.colShowOrder.VisibleIndex = 0;
            this.colShowOrder.Width = 50;
            // 
            // colRefPrice
            // 
            this.colRefPrice.Caption = "参考价";
            this.colRefPrice.ColumnEdit = this.rite_Price;
            this.colRefPrice.FieldName = "RefPrice";
            this.colRefPrice.Name = "colRefPrice";
            this.colRefPrice.OptionsColumn.ReadOnly = true;
            this.colRefPrice.Visible = true;
            this.colRefPrice.VisibleIndex = 12;
            // 
            // colPSheetPromPlan
            // 
            this.colPSheetPromPlan.Caption = "促销";
            this.colPSheetPromPlan.FieldName = "PSheetPromPlan";
            this.colPSheetPromPlan.Name = "colPSheetPromPlan";
            this.colPSheetPromPlan.OptionsColumn.ReadOnly = true;
            this.colPSheetPromPlan.Visible = true;
            this.colPSheetPromPlan.VisibleIndex = 13;
            this.colPSheetPromPlan.Width = 180;
            // 
            // colOriginalPrice
            // 
            this.colOriginalPrice.Caption = "原价小计";
            this.colOriginalPrice.DisplayFormat.FormatString = "{0:N2}";
            this.colOriginalPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colOriginalPrice.FieldName = "OriginalPrice";
            this.colOriginalPrice.Name = "colOriginalPrice";
            this.colOriginalPrice.Visible = true;
            this.colOriginalPrice.VisibleIndex = 11;
            // 
            // colBalQuantity
            // 
            this.colBalQuantity.Caption = "当前库存";
            this.colBalQuantity.DisplayFormat.FormatString = "{0:N0}";
            this.colBalQuantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colBalQuantity.FieldName = "BalQuantity";
            this.colBalQuantity.Name = "colBalQuantity";
            this.colBalQuantity.OptionsColumn.ReadOnly = true;
            this.colBalQuantity.Visible = true;
            this.colBalQuantity.VisibleIndex = 14;
            // 
            // colNonperformance
            // 
            this.colNonperformance.Caption = "非业绩";
            this.colNonperformance.ColumnEdit = this.rite_Amount;
            this.colNonperformance.FieldName = "Nonperformance";
            this.colNonperformance.Name = "colNonperformance";
            this.colNonperformance.OptionsColumn.AllowSize = false;
            this.colNonperformance.OptionsColumn.FixedWidth = true;
            this.colNonperformance.OptionsColumn.ReadOnly = true;
            this.colNonperformance.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colNonperformance.Visible = true;
            this.colNonperformance.VisibleIndex = 15;
            this.colNonperformance.Width = 80;
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.btn_CopySheet);
            this.panelControl2.Controls.Add(this.simpleButton3);
            this.panelControl2.Controls.Add(this.simpleButton2);
            this.panelControl2.Controls.Add(this.simpleButton1);
            this.panelControl2.Controls.Add(this.btn_X);
            this.panelControl2.Controls.Add(this.btn_A);
            this.panelControl2.Controls.Add(this.btn_WriteOffCoupons);
            this.panelControl2.Controls.Add(this.btn_ReceiveWelfare);
            this.panelControl2.Controls.Add(this.btn_0);
            this.panelControl2.Controls.Add(this.btn_9);
            this.panelControl2.Controls.Add(this.btn_4);
            this.panelControl2.Controls.Add(this.btn_7);
            this.panelControl2.Controls.Add(this.btn_Open);
            this.panelControl2.Controls.Add(this.btn_G);
            this.panelControl2.Controls.Add(this.btn_D);
            this.panelControl2.Controls.Add(this.btn_2);
            this.panelControl2.Controls.Add(this.btn_C);
            this.panelControl2.Controls.Add(this.btn_8);
            this.panelControl2.Controls.Add(this.btn_6);
            this.panelControl2.Controls.Add(this.btn_5);
            this.panelControl2.Controls.Add(this.btn_3);
            this.panelControl2.Controls.Add(this.btn_1);
            this.panelControl2.Controls.Add(this.btn_P);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl2.Location = new System.Drawing.Point(0, 580);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(1223, 88);
            this.panelControl2.TabIndex = 0;
            this.panelControl2.Text = "panelControl1";
            // 
            // btn_CopySheet
            // 
            this.btn_CopySheet.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btn_CopySheet.Appearance.Options.UseFont = true;
            this.btn_CopySheet.Location = new System.Drawing.Point(912, 45);
            this.btn_CopySheet.Name = "btn_CopySheet";
            this.btn_CopySheet.Size = new System.Drawing.Size(100, 40);
            this.btn_CopySheet.TabIndex = 14;
            this.btn_CopySheet.Tag = "CopySheet";
            this.btn_CopySheet.Text = "原单退货";
            this.btn_CopySheet.Click += new System.EventHandler(this.btn_Click);
            // 
            // simpleButton3
            // 
            this.simpleButton3.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.simpleButton3.Appearance.Options.UseFont = true;
            this.simpleButton3.Location = new System.Drawing.Point(911, 4);
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton3.Size = new System.Drawing.Size(100, 40);
            this.simpleButton3.TabIndex = 7;
            this.simpleButton3.TabStop = false;
            this.simpleButton3.Tag = "Z";
            this.simpleButton3.Text = "助记码(Z)";
            this.simpleButton3.Click += new System.EventHandler(this.btn_Click);
            // 
            // simpleButton2
            // 
            this.simpleButton2.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.simpleButton2.Appearance.Options.UseFont = true;
            this.simpleButton2.Location = new System.Drawing.Point(811, 45);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(100, 40);
            this.simpleButton2.TabIndex = 7;
            this.simpleButton2.TabStop = false;
            this.simpleButton2.Tag = "K";
            this.simpleButton2.Text = "储值查询(K)";
            this.simpleButton2.Click += new System.EventHandler(this.btn_Click);
            // 
            // simpleButton1
            // 
            this.simpleButton1.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.simpleButton1.Appearance.Options.UseFont = true;
            this.simpleButton1.Location = new System.Drawing.Point(811, 4);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(100, 40);
            this.simpleButton1.TabIndex = 7;
            this.simpleButton1.TabStop = false;
            this.simpleButton1.Tag = "I";
            this.simpleButton1.Text = "储值卡(I)";
            this.simpleButton1.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn_X
            // 
            this.btn_X.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btn_X.Appearance.Options.UseFont = true;
            this.btn_X.Location = new System.Drawing.Point(1011, 4);
            this.btn_X.Name = "btn_X";
            this.btn_X.Size = new System.Drawing.Size(100, 40);
            this.btn_X.TabIndex = 0;
            this.btn_X.TabStop = false;
            this.btn_X.Tag = "X";
            this.btn_X.Text = "退出(X)";
            this.btn_X.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn_A
            // 
            this.btn_A.Location = new System.Drawing.Point(1012, 45);
            this.btn_A.Name = "btn_A";
            this.btn_A.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 22F);
            this.btn_A.Properties.Appearance.Options.UseFont = true;
            this.btn_A.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            serializableAppearanceObject2.Font = new System.Drawing.Font("Tahoma", 12F);
            serializableAppearanceObject2.Options.UseFont = true;
            this.btn_A.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "功能(A)", -1, true, true, false, DevExpress.Utils.HorzAlignment.Center, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2)});
            this.btn_A.Properties.CloseUpKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None);
            this.btn_A.Properties.PopupControl = this.pop_Func;
            this.btn_A.Properties.PopupSizeable = false;
            this.btn_A.Properties.ShowPopupCloseButton = false;
            this.btn_A.Properties.ShowPopupShadow = false;
            this.btn_A.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.btn_A.Size = new System.Drawing.Size(100, 40);
            this.btn_A.TabIndex = 5;
            this.btn_A.TabStop = false;
            this.btn_A.Tag = "A";
            // 
            // pop_Func
            // 
            this.pop_Func.Controls.Add(this.panelControl7);
            this.pop_Func.Controls.Add(this.panelControl6);
            this.pop_Func.Location = new System.Drawing.Point(86, 84);
            this.pop_Func.Name = "pop_Func";
            this.pop_Func.Size = new System.Drawing.Size(380, 323);
            this.pop_Func.TabIndex = 12;
            this.pop_Func.Text = "popupContainerControl1";
            // 
            // panelControl7
            // 
            this.panelControl7.Controls.Add(this.btn_VCCardCombine);
            this.panelControl7.Controls.Add(this.btn_RecAcc);
            this.panelControl7.Controls.Add(this.btn_VIP);
            this.panelControl7.Controls.Add(this.btn_EndDate);
            this.panelControl7.Controls.Add(this.btn_Error);
            this.panelControl7.Controls.Add(this.btn_E);
            this.panelControl7.Controls.Add(this.btn_Day);
            this.panelControl7.Controls.Add(this.btn_H);
            this.panelControl7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl7.Location = new System.Drawing.Point(200, 0);
            this.panelControl7.Name = "panelControl7";
            this.panelControl7.Size = new System.Drawing.Size(180, 323);
            this.panelControl7.TabIndex = 13;
            this.panelControl7.Text = "panelControl7";
            // 
            // btn_VCCardCombine
            // 
            this.btn_VCCardCombine.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btn_VCCardCombine.Appearance.Options.UseFont = true;
            this.btn_VCCardCombine.Dock = System.Windows.Forms.DockStyle.Top;
            this.btn_VCCardCombine.Location = new System.Drawing.Point(2, 282);
            this.btn_VCCardCombine.Name = "btn_VCCardCombine";
            this.btn_VCCardCombine.Size = new System.Drawing.Size(176, 40);
            this.btn_VCCardCombine.TabIndex = 14;
            this.btn_VCCardCombine.Tag = "L";
            this.btn_VCCardCombine.Text = "储值卡合并(L)";
            this.btn_VCCardCombine.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn_RecAcc
            // 
            this.btn_RecAcc.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btn_RecAcc.Appearance.Options.UseFont = true;
            this.btn_RecAcc.Dock = System.Windows.Forms.DockStyle.Top;
            this.btn_RecAcc.Location = new System.Drawing.Point(2, 242);
            this.btn_RecAcc.Name = "btn_RecAcc";
            this.btn_RecAcc.Size = new System.Drawing.Size(176, 40);
            this.btn_RecAcc.TabIndex = 5;
            this.btn_RecAcc.Tag = "F10";
            this.btn_RecAcc.Text = "收银对账(F10)";
            this.btn_RecAcc.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn_VIP
            // 
            this.btn_VIP.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btn_VIP.Appearance.Options.UseFont = true;
            this.btn_VIP.Dock = System.Windows.Forms.DockStyle.Top;
            this.btn_VIP.Location = new System.Drawing.Point(2, 202);
            this.btn_VIP.Name = "btn_VIP";
            this.btn_VIP.Size = new System.Drawing.Size(176, 40);
            this.btn_VIP.TabIndex = 4;
            this.btn_VIP.Tag = "F9";
            this.btn_VIP.Text = "客户查询(F9)";
            this.btn_VIP.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn_EndDate
            // 
            this.btn_EndDate.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btn_EndDate.Appearance.Options.UseFont = true;
            this.btn_EndDate.Dock = System.Windows.Forms.DockStyle.Top;
            this.btn_EndDate.Location = new System.Drawing.Point(2, 162);
            this.btn_EndDate.Name = "btn_EndDate";
            this.btn_EndDate.Size = new System.Drawing.Size(176, 40);
            this.btn_EndDate.TabIndex = 3;
            this.btn_EndDate.Tag = "F8";
            this.btn_EndDate.Text = "修改销售日期(F8)";
            this.btn_EndDate.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn_Error
            // 
            this.btn_Error.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btn_Error.Appearance.Options.UseFont = true;
            this.btn_Error.Dock = System.Windows.Forms.DockStyle.Top;
            this.btn_Error.Location = new System.Drawing.Point(2, 122);
            this.btn_Error.Name = "btn_Error";
            this.btn_Error.Size = new System.Drawing.Size(176, 40);
            this.btn_Error.TabIndex = 12;
            this.btn_Error.Tag = "F7";
            this.btn_Error.Text = "查看单据错误(F7)";
            this.btn_Error.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn_E
            // 
            this.btn_E.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btn_E.Appearance.Options.UseFont = true;
            this.btn_E.Dock = System.Windows.Forms.DockStyle.Top;
            this.btn_E.Location = new System.Drawing.Point(2, 82);
            this.btn_E.Name = "btn_E";
            this.btn_E.Size = new System.Drawing.Size(176, 40);
            this.btn_E.TabIndex = 0;
            this.btn_E.TabStop = false;
            this.btn_E.Tag = "E";
            this.btn_E.Text = "商品定位(E)";
            this.btn_E.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn_Day
            // 
            this.btn_Day.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btn_Day.Appearance.Options.UseFont = true;
            this.btn_Day.Dock = System.Windows.Forms.DockStyle.Top;
            this.btn_Day.Location = new System.Drawing.Point(2, 42);
            this.btn_Day.Name = "btn_Day";
            this.btn_Day.Size = new System.Drawing.Size(176, 40);
            this.btn_Day.TabIndex = 13;
            this.btn_Day.Tag = "F6";
            this.btn_Day.Text = "日结关帐(F6)";
            this.btn_Day.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn_H
            // 
            this.btn_H.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btn_H.Appearance.Options.UseFont = true;
            this.btn_H.Dock = System.Windows.Forms.DockStyle.Top;
            this.btn_H.Location = new System.Drawing.Point(2, 2);
            this.btn_H.Name = "btn_H";
            this.btn_H.Size = new System.Drawing.Size(176, 40);
            this.btn_H.TabIndex = 0;
            this.btn_H.TabStop = false;
            this.btn_H.Tag = "H";
            this.btn_H.Text = "注释(H)";
            this.btn_H.Click += new System.EventHandler(this.btn_Click);
            // 
            // panelControl6
            // 
            this.panelControl6.Controls.Add(this.ce_Msg);
            this.panelControl6.Controls.Add(this.btnEvent);
            this.panelControl6.Controls.Add(this.btn_UndoCancel);
            this.panelControl6.Controls.Add(this.btn_Cancel);
            this.panelControl6.Controls.Add(this.btn_UndoOK);
            this.panelControl6.Controls.Add(this.btn_Acc);
            this.panelControl6.Controls.Add(this.btn_OK);
            this.panelControl6.Controls.Add(this.btn_B);
            this.panelControl6.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelControl6.Location = new System.Drawing.Point(0, 0);
            this.panelControl6.Name = "panelControl6";
            this.panelControl6.Size = new System.Drawing.Size(200, 323);
            this.panelControl6.TabIndex = 12;
            this.panelControl6.Text = "panelControl6";
            // 
            // ce_Msg
            // 
            this.ce_Msg.EditValue = true;
            this.ce_Msg.Location = new System.Drawing.Point(8, 293);
            this.ce_Msg.Name = "ce_Msg";
            this.ce_Msg.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.ce_Msg.Properties.Appearance.Options.UseFont = true;
            this.ce_Msg.Properties.Caption = "提示库存不足";
            this.ce_Msg.Size = new System.Drawing.Size(163, 24);
            this.ce_Msg.TabIndex = 11;
            // 
            // btnEvent
            // 
            this.btnEvent.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btnEvent.Appearance.Options.UseFont = true;
            this.btnEvent.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnEvent.Location = new System.Drawing.Point(2, 242);
            this.btnEvent.Name = "btnEvent";
            this.btnEvent.Size = new System.Drawing.Size(196, 40);
            this.btnEvent.TabIndex = 10;
            this.btnEvent.Tag = "F11";
            this.btnEvent.Text = "事件查看器(F11)";
            this.btnEvent.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn_UndoCancel
            // 
            this.btn_UndoCancel.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btn_UndoCancel.Appearance.Options.UseFont = true;
            this.btn_UndoCancel.Dock = System.Windows.Forms.DockStyle.Top;
            this.btn_UndoCancel.Location = new System.Drawing.Point(2, 202);
            this.btn_UndoCancel.Name = "btn_UndoCancel";
            this.btn_UndoCancel.Size = new System.Drawing.Size(196, 40);
            this.btn_UndoCancel.TabIndex = 9;
            this.btn_UndoCancel.Tag = "F5";
            this.btn_UndoCancel.Text = "撤销取消(F5)";
            this.btn_UndoCancel.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btn_Cancel.Appearance.Options.UseFont = true;
            this.btn_Cancel.Dock = System.Windows.Forms.DockStyle.Top;
            this.btn_Cancel.Location = new System.Drawing.Point(2, 162);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(196, 40);
            this.btn_Cancel.TabIndex = 6;
            this.btn_Cancel.Tag = "F4";
            this.btn_Cancel.Text = "取消单据(F4)";
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn_UndoOK
            // 
            this.btn_UndoOK.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btn_UndoOK.Appearance.Options.UseFont = true;
            this.btn_UndoOK.Dock = System.Windows.Forms.DockStyle.Top;
            this.btn_UndoOK.Location = new System.Drawing.Point(2, 122);
            this.btn_UndoOK.Name = "btn_UndoOK";
            this.btn_UndoOK.Size = new System.Drawing.Size(196, 40);
            this.btn_UndoOK.TabIndex = 4;
            this.btn_UndoOK.Tag = "F3";
            this.btn_UndoOK.Text = "撤销过帐(F3)";
            this.btn_UndoOK.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn_Acc
            // 
            this.btn_Acc.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btn_Acc.Appearance.Options.UseFont = true;
            this.btn_Acc.Dock = System.Windows.Forms.DockStyle.Top;
            this.btn_Acc.Location = new System.Drawing.Point(2, 82);
            this.btn_Acc.Name = "btn_Acc";
            this.btn_Acc.Size = new System.Drawing.Size(196, 40);
            this.btn_Acc.TabIndex = 3;
            this.btn_Acc.Tag = "F2";
            this.btn_Acc.Text = "库存/财务过帐(F2)";
            this.btn_Acc.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn_OK
            // 
            this.btn_OK.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btn_OK.Appearance.Options.UseFont = true;
            this.btn_OK.Dock = System.Windows.Forms.DockStyle.Top;
            this.btn_OK.Location = new System.Drawing.Point(2, 42);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(196, 40);
            this.btn_OK.TabIndex = 2;
            this.btn_OK.Tag = "F1";
            this.btn_OK.Text = "确认单据(F1)";
            this.btn_OK.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn_B
            // 
            this.btn_B.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btn_B.Appearance.Options.UseFont = true;
            this.btn_B.Dock = System.Windows.Forms.DockStyle.Top;
            this.btn_B.Enabled = false;
            this.btn_B.Location = new System.Drawing.Point(2, 2);
            this.btn_B.Name = "btn_B";
            this.btn_B.Size = new System.Drawing.Size(196, 40);
            this.btn_B.TabIndex = 0;
            this.btn_B.TabStop = false;
            this.btn_B.Tag = "B";
            this.btn_B.Text = "报表查询(B)";
            this.btn_B.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn_WriteOffCoupons
            // 
            this.btn_WriteOffCoupons.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btn_WriteOffCoupons.Appearance.Options.UseFont = true;
            this.btn_WriteOffCoupons.Location = new System.Drawing.Point(403, 45);
            this.btn_WriteOffCoupons.Name = "btn_WriteOffCoupons";
            this.btn_WriteOffCoupons.Size = new System.Drawing.Size(100, 40);
            this.btn_WriteOffCoupons.TabIndex = 13;
            this.btn_WriteOffCoupons.Tag = "J";
            this.btn_WriteOffCoupons.Text = "核销券(J)";
            this.btn_WriteOffCoupons.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn_ReceiveWelfare
            // 
            this.btn_ReceiveWelfare.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btn_ReceiveWelfare.Appearance.Options.UseFont = true;
            this.btn_ReceiveWelfare.Location = new System.Drawing.Point(712, 45);
            this.btn_ReceiveWelfare.Name = "btn_ReceiveWelfare";
            this.btn_ReceiveWelfare.Size = new System.Drawing.Size(100, 40);
            this.btn_ReceiveWelfare.TabIndex = 2;
            this.btn_ReceiveWelfare.Tag = "M";
            this.btn_ReceiveWelfare.Text = "福利包(M)";
            this.btn_ReceiveWelfare.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn_0
            // 
            this.btn_0.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btn_0.Appearance.Options.UseFont = true;
            this.btn_0.Location = new System.Drawing.Point(303, 45);
            this.btn_0.Name = "btn_0";
            this.btn_0.Size = new System.Drawing.Size(100, 40);
            this.btn_0.TabIndex = 0;
            this.btn_0.TabStop = false;
            this.btn_0.Tag = "0";
            this.btn_0.Text = "查询库存(0)";
            this.btn_0.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn_9
            // 
            this.btn_9.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btn_9.Appearance.Options.UseFont = true;
            this.btn_9.Location = new System.Drawing.Point(203, 45);
            this.btn_9.Name = "btn_9";
            this.btn_9.Size = new System.Drawing.Size(100, 40);
            this.btn_9.TabIndex = 0;
            this.btn_9.TabStop = false;
            this.btn_9.Tag = "9";
            this.btn_9.Text = "暂挂(9)";
            this.btn_9.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn_4
            // 
            this.btn_4.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btn_4.Appearance.Options.UseFont = true;
            this.btn_4.Location = new System.Drawing.Point(103, 45);
            this.btn_4.Name = "btn_4";
            this.btn_4.Size = new System.Drawing.Size(100, 40);
            this.btn_4.TabIndex = 0;
            this.btn_4.TabStop = false;
            this.btn_4.Tag = "4";
            this.btn_4.Text = "客户(4)";
            this.btn_4.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn_7
            // 
            this.btn_7.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btn_7.Appearance.Options.UseFont = true;
            this.btn_7.Location = new System.Drawing.Point(712, 4);
            this.btn_7.Name = "btn_7";
            this.btn_7.Size = new System.Drawing.Size(100, 40);
            this.btn_7.TabIndex = 0;
            this.btn_7.TabStop = false;
            this.btn_7.Tag = "7";
            this.btn_7.Text = "付款(Enter)";
            this.btn_7.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn_Open
            // 
            this.btn_Open.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btn_Open.Appearance.Options.UseFont = true;
            this.btn_Open.Location = new System.Drawing.Point(503, 45);
            this.btn_Open.Name = "btn_Open";
            this.btn_Open.Size = new System.Drawing.Size(110, 40);
            this.btn_Open.TabIndex = 0;
            this.btn_Open.TabStop = false;
            this.btn_Open.Tag = "F12";
            this.btn_Open.Text = "开启钱箱(F12)";
            this.btn_Open.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn_G
            // 
            this.btn_G.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btn_G.Appearance.Options.UseFont = true;
            this.btn_G.Location = new System.Drawing.Point(612, 45);
            this.btn_G.Name = "btn_G";
            this.btn_G.Size = new System.Drawing.Size(100, 40);
            this.btn_G.TabIndex = 0;
            this.btn_G.TabStop = false;
            this.btn_G.Tag = "G";
            this.btn_G.Text = "清除(G)";
            this.btn_G.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn_D
            // 
            this.btn_D.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btn_D.Appearance.Options.UseFont = true;
            this.btn_D.Location = new System.Drawing.Point(612, 4);
            this.btn_D.Name = "btn_D";
            this.btn_D.Size = new System.Drawing.Size(100, 40);
            this.btn_D.TabIndex = 0;
            this.btn_D.TabStop = false;
            this.btn_D.Tag = "D";
            this.btn_D.Text = "删付款(D)";
            this.btn_D.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn_2
            // 
            this.btn_2.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btn_2.Appearance.Options.UseFont = true;
            this.btn_2.Location = new System.Drawing.Point(3, 45);
            this.btn_2.Name = "btn_2";
            this.btn_2.Size = new System.Drawing.Size(100, 40);
            this.btn_2.TabIndex = 0;
            this.btn_2.TabStop = false;
            this.btn_2.Tag = "2";
            this.btn_2.Text = "导购(2)";
            this.btn_2.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn_C
            // 
            this.btn_C.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btn_C.Appearance.Options.UseFont = true;
            this.btn_C.Location = new System.Drawing.Point(503, 4);
            this.btn_C.Name = "btn_C";
            this.btn_C.Size = new System.Drawing.Size(110, 40);
            this.btn_C.TabIndex = 0;
            this.btn_C.TabStop = false;
            this.btn_C.Tag = "C";
            this.btn_C.Text = "删款号(C)";
            this.btn_C.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn_8
            // 
            this.btn_8.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btn_8.Appearance.Options.UseFont = true;
            this.btn_8.Location = new System.Drawing.Point(403, 4);
            this.btn_8.Name = "btn_8";
            this.btn_8.Size = new System.Drawing.Size(100, 40);
            this.btn_8.TabIndex = 0;
            this.btn_8.TabStop = false;
            this.btn_8.Tag = "8";
            this.btn_8.Text = "打印(8)";
            this.btn_8.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn_6
            // 
            this.btn_6.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btn_6.Appearance.Options.UseFont = true;
            this.btn_6.Location = new System.Drawing.Point(303, 4);
            this.btn_6.Name = "btn_6";
            this.btn_6.Size = new System.Drawing.Size(100, 40);
            this.btn_6.TabIndex = 0;
            this.btn_6.TabStop = false;
            this.btn_6.Tag = "6";
            this.btn_6.Text = "价格(6)";
            this.btn_6.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn_5
            // 
            this.btn_5.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btn_5.Appearance.Options.UseFont = true;
            this.btn_5.Location = new System.Drawing.Point(203, 4);
            this.btn_5.Name = "btn_5";
            this.btn_5.Size = new System.Drawing.Size(100, 40);
            this.btn_5.TabIndex = 0;
            this.btn_5.TabStop = false;
            this.btn_5.Tag = "5";
            this.btn_5.Text = "折扣(5)";
            this.btn_5.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn_3
            // 
            this.btn_3.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btn_3.Appearance.Options.UseFont = true;
            this.btn_3.Location = new System.Drawing.Point(103, 4);
            this.btn_3.Name = "btn_3";
            this.btn_3.Size = new System.Drawing.Size(100, 40);
            this.btn_3.TabIndex = 0;
            this.btn_3.TabStop = false;
            this.btn_3.Tag = "3";
            this.btn_3.Text = "数量(3)";
            this.btn_3.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn_1
            // 
            this.btn_1.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btn_1.Appearance.Options.UseFont = true;
            this.btn_1.Location = new System.Drawing.Point(3, 4);
            this.btn_1.Name = "btn_1";
            this.btn_1.Size = new System.Drawing.Size(100, 40);
            this.btn_1.TabIndex = 0;
            this.btn_1.TabStop = false;
            this.btn_1.Tag = "1";
            this.btn_1.Text = "款号(1)";
            this.btn_1.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn_P
            // 
            this.btn_P.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btn_P.Appearance.Options.UseFont = true;
            this.btn_P.Location = new System.Drawing.Point(612, 45);
            this.btn_P.Name = "btn_P";
            this.btn_P.Size = new System.Drawing.Size(100, 40);
            this.btn_P.TabIndex = 0;
            this.btn_P.TabStop = false;
            this.btn_P.Tag = "P";
            this.btn_P.Text = "促销(P)";
            this.btn_P.Visible = false;
            this.btn_P.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn_F
            // 
            this.btn_F.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btn_F.Appearance.Options.UseFont = true;
            this.btn_F.Location = new System.Drawing.Point(537, 262);
            this.btn_F.Name = "btn_F";
            this.btn_F.Size = new System.Drawing.Size(93, 40);
            this.btn_F.TabIndex = 0;
            this.btn_F.TabStop = false;
            this.btn_F.Tag = "F";
            this.btn_F.Text = "表头(F)";
            this.btn_F.Visible = false;
            this.btn_F.Click += new System.EventHandler(this.btn_Click);
            // 
            // panelControl3
            // 
            this.panelControl3.Appearance.BackColor = System.Drawing.Color.White;
            this.panelControl3.Appearance.Options.UseBackColor = true;
            this.panelControl3.Controls.Add(this.txt_Description);
            this.panelControl3.Controls.Add(this.txt_Description0);
            this.panelControl3.Controls.Add(this.txt_Code);
            this.panelControl3.Controls.Add(this.lb_Code);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelControl3.Location = new System.Drawing.Point(2, 2);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(395, 137);
            this.panelControl3.TabIndex = 0;
            this.panelControl3.Text = "panelControl1";
            // 
            // txt_Description
            // 
            this.txt_Description.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_Description.Location = new System.Drawing.Point(2, 57);
            this.txt_Description.Name = "txt_Description";
            this.txt_Description.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txt_Description.Properties.Appearance.Options.UseBackColor = true;
            this.txt_Description.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.Silver;
            this.txt_Description.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txt_Description.Properties.ReadOnly = true;
            this.txt_Description.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txt_Description.Size = new System.Drawing.Size(391, 57);
            this.txt_Description.TabIndex = 3;
            // 
            // txt_Description0
            // 
            this.txt_Description0.DecimalType = "";
            this.txt_Description0.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txt_Description0.Dot = -1;
            this.txt_Description0.Location = new System.Drawing.Point(2, 114);
            this.txt_Description0.MaskType = "f";
            this.txt_Description0.Name = "txt_Description0";
            this.txt_Description0.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txt_Description0.Properties.Appearance.ForeColor = System.Drawing.Color.White;
            this.txt_Description0.Properties.Appearance.Options.UseBackColor = true;
            this.txt_Description0.Properties.Appearance.Options.UseForeColor = true;
            this.txt_Description0.Properties.Appearance.Options.UseTextOptions = true;
            this.txt_Description0.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txt_Description0.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.Silver;
            this.txt_Description0.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.txt_Description0.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txt_Description0.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txt_Description0.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txt_Description0.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txt_Description0.Properties.Mask.EditMask = "f2";
            this.txt_Description0.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txt_Description0.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txt_Description0.Properties.ReadOnly = true;
            this.txt_Description0.Rounding = "A";
            this.txt_Description0.Size = new System.Drawing.Size(391, 21);
            this.txt_Description0.TabIndex = 2;
            // 
            // txt_Code
            // 
            this.txt_Code.Dock = System.Windows.Forms.DockStyle.Top;
            this.txt_Code.EditValue = "";
            this.txt_Code.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txt_Code.IsAllowInput = true;
            this.txt_Code.Location = new System.Drawing.Point(2, 26);
            this.txt_Code.Name = "txt_Code";
            this.txt_Code.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 15F);
            this.txt_Code.Properties.Appearance.Options.UseFont = true;
            this.txt_Code.Size = new System.Drawing.Size(391, 31);
            this.txt_Code.TabIndex = 1;
            // 
            // lb_Code
            // 
            this.lb_Code.Appearance.Font = new System.Drawing.Font("Tahoma", 15F);
            this.lb_Code.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lb_Code.Appearance.Options.UseFont = true;
            this.lb_Code.Appearance.Options.UseForeColor = true;
            this.lb_Code.Dock = System.Windows.Forms.DockStyle.Top;
            this.lb_Code.Location = new System.Drawing.Point(2, 2);
            this.lb_Code.Name = "lb_Code";
            this.lb_Code.Size = new System.Drawing.Size(260, 24);
            this.lb_Code.TabIndex = 0;
            this.lb_Code.Text = "输入商品代码或扫描商品条码";
            // 
            // gcPay
            // 
            this.gcPay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcPay.EmbeddedNavigator.Name = "";
            this.gcPay.Location = new System.Drawing.Point(397, 29);
            this.gcPay.MainView = this.gvPay;
            this.gcPay.Name = "gcPay";
            this.gcPay.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rite_Amount1});
            this.gcPay.Size = new System.Drawing.Size(824, 110);
            this.gcPay.TabIndex = 1;
            this.gcPay.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPay});
            // 
            // gvPay
            // 
            this.gvPay.Appearance.FocusedCell.BackColor = System.Drawing.Color.LightSkyBlue;
            this.gvPay.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.gvPay.Appearance.FocusedCell.Options.UseBackColor = true;
            this.gvPay.Appearance.FocusedCell.Options.UseForeColor = true;
            this.gvPay.Appearance.FocusedRow.BackColor = System.Drawing.Color.LightSkyBlue;
            this.gvPay.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.gvPay.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gvPay.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gvPay.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gvPay.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gvPay.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colPaymentName,
            this.colPayAmount,
            this.colChangeAmount,
            this.colCurrencyAmount,
            this.colRemark1,
            this.colNoChangeAmount});
            this.gvPay.GridControl = this.gcPay;
            this.gvPay.Images = this.imageList1;
            this.gvPay.Name = "gvPay";
            this.gvPay.OptionsSelection.InvertSelection = true;
            this.gvPay.OptionsView.ShowFooter = true;
            this.gvPay.OptionsView.ShowGroupPanel = false;
            this.gvPay.OptionsView.ShowIndicator = false;
            this.gvPay.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gvPay_CustomDrawCell);
            // 
            // colPaymentName
            // 
            this.colPaymentName.Caption = "支付方式";
            this.colPaymentName.FieldName = "PaymentName";
            this.colPaymentName.Name = "colPaymentName";
            this.colPaymentName.OptionsColumn.ReadOnly = true;
            this.colPaymentName.SummaryItem.DisplayFormat = "合计";
            this.colPaymentName.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
            this.colPaymentName.Visible = true;
            this.colPaymentName.VisibleIndex = 0;
            this.colPaymentName.Width = 102;
            // 
            // colPayAmount
            // 
            this.colPayAmount.Caption = "付款金额";
            this.colPayAmount.ColumnEdit = this.rite_Amount1;
            this.colPayAmount.FieldName = "PayAmount";
            this.colPayAmount.Name = "colPayAmount";
            this.colPayAmount.OptionsColumn.AllowSize = false;
            this.colPayAmount.OptionsColumn.FixedWidth = true;
            this.colPayAmount.OptionsColumn.ReadOnly = true;
            this.colPayAmount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colPayAmount.Visible = true;
            this.colPayAmount.VisibleIndex = 1;
            this.colPayAmount.Width = 80;
            // 
            // rite_Amount1
            // 
            this.rite_Amount1.Appearance.Options.UseTextOptions = true;
            this.rite_Amount1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.rite_Amount1.AutoHeight = false;
            this.rite_Amount1.DecimalType = "";
            this.rite_Amount1.Dot = -1;
            this.rite_Amount1.Mask.EditMask = "f2";
            this.rite_Amount1.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.rite_Amount1.Mask.UseMaskAsDisplayFormat = true;
            this.rite_Amount1.MaskType = "f";
            this.rite_Amount1.Name = "rite_Amount1";
            this.rite_Amount1.Rounding = "A";
            // 
            // colChangeAmount
            // 
            this.colChangeAmount.Caption = "找零";
            this.colChangeAmount.ColumnEdit = this.rite_Amount1;
            this.colChangeAmount.FieldName = "ChangeAmount";
            this.colChangeAmount.Name = "colChangeAmount";
            this.colChangeAmount.OptionsColumn.AllowSize = false;
            this.colChangeAmount.OptionsColumn.FixedWidth = true;
            this.colChangeAmount.OptionsColumn.ReadOnly = true;
            this.colChangeAmount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colChangeAmount.Visible = true;
            this.colChangeAmount.VisibleIndex = 2;
            this.colChangeAmount.Width = 80;
            // 
            // colCurrencyAmount
            // 
            this.colCurrencyAmount.Caption = "实付金额";
            this.colCurrencyAmount.ColumnEdit = this.rite_Amount1;
            this.colCurrencyAmount.FieldName = "CurrencyAmount";
            this.colCurrencyAmount.Name = "colCurrencyAmount";
            this.colCurrencyAmount.OptionsColumn.AllowSize = false;
            this.colCurrencyAmount.OptionsColumn.FixedWidth = true;
            this.colCurrencyAmount.OptionsColumn.ReadOnly = true;
            this.colCurrencyAmount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colCurrencyAmount.Visible = true;
            this.colCurrencyAmount.VisibleIndex = 4;
            this.colCurrencyAmount.Width = 80;
            // 
            // colRemark1
            // 
            this.colRemark1.Caption = "参考";
            this.colRemark1.FieldName = "Remark";
            this.colRemark1.Name = "colRemark1";
            this.colRemark1.OptionsColumn.ReadOnly = true;
            this.colRemark1.Visible = true;
            this.colRemark1.VisibleIndex = 5;
            this.colRemark1.Width = 169;
            // 
            // colNoChangeAmount
            // 
            this.colNoChangeAmount.Caption = "不找零";
            this.colNoChangeAmount.ColumnEdit = this.rite_Amount1;
            this.colNoChangeAmount.FieldName = "NoChangeAmount";
            this.colNoChangeAmount.Name = "colNoChangeAmount";
            this.colNoChangeAmount.OptionsColumn.AllowSize = false;
            this.colNoChangeAmount.OptionsColumn.FixedWidth = true;
            this.colNoChangeAmount.OptionsColumn.ReadOnly = true;
            this.colNoChangeAmount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colNoChangeAmount.Visible = true;
            this.colNoChangeAmount.VisibleIndex = 3;
            this.colNoChangeAmount.Width = 80;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Magenta;
            this.imageList1.Images.SetKeyName(0, "");
            // 
            // panelControl4
            // 
            this.panelControl4.Controls.Add(this.lue_Coupon);
            this.panelControl4.Controls.Add(this.labelControl19);
            this.panelControl4.Controls.Add(this.txt_Points);
            this.panelControl4.Controls.Add(this.txt_AccDate);
            this.panelControl4.Controls.Add(this.labelControl13);
            this.panelControl4.Controls.Add(this.labelControl12);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl4.Location = new System.Drawing.Point(397, 2);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(824, 27);
            this.panelControl4.TabIndex = 3;
            this.panelControl4.Text = "panelControl4";
            // 
            // lue_Coupon
            // 
            this.lue_Coupon.Location = new System.Drawing.Point(477, 2);
            this.lue_Coupon.Name = "lue_Coupon";
            this.lue_Coupon.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lue_Coupon.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CouponCode", "编码", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CouponName", "名称", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this.lue_Coupon.Properties.NullText = "";
            this.lue_Coupon.Size = new System.Drawing.Size(122, 21);
            this.lue_Coupon.TabIndex = 31;
            // 
            // labelControl19
            // 
            this.labelControl19.Location = new System.Drawing.Point(426, 6);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Size = new System.Drawing.Size(48, 14);
            this.labelControl19.TabIndex = 4;
            this.labelControl19.Text = "优惠券：";
            // 
            // txt_Points
            // 
            this.txt_Points.DecimalType = "";
            this.txt_Points.Dot = -1;
            this.txt_Points.Location = new System.Drawing.Point(265, 2);
            this.txt_Points.MaskType = "f";
            this.txt_Points.Name = "txt_Points";
            this.txt_Points.Properties.Appearance.Options.UseTextOptions = true;
            this.txt_Points.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txt_Points.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txt_Points.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.txt_Points.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txt_Points.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txt_Points.Properties.Mask.EditMask = "f2";
            this.txt_Points.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txt_Points.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txt_Points.Rounding = "A";
            this.txt_Points.Size = new System.Drawing.Size(145, 21);
            this.txt_Points.TabIndex = 3;
            // 
            // txt_AccDate
            // 
            this.txt_AccDate.Location = new System.Drawing.Point(71, 2);
            this.txt_AccDate.Name = "txt_AccDate";
            this.txt_AccDate.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txt_AccDate.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.txt_AccDate.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txt_AccDate.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txt_AccDate.Properties.ReadOnly = true;
            this.txt_AccDate.Size = new System.Drawing.Size(145, 21);
            this.txt_AccDate.TabIndex = 2;
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(232, 5);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(36, 14);
            this.labelControl13.TabIndex = 0;
            this.labelControl13.Text = "积分：";
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(14, 5);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(60, 14);
            this.labelControl12.TabIndex = 0;
            this.labelControl12.Text = "过帐时间：";
            // 
            // panelControl5
            // 
            this.panelControl5.Controls.Add(this.gcPay);
            this.panelControl5.Controls.Add(this.panelControl4);
            this.panelControl5.Controls.Add(this.panelControl3);
            this.panelControl5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl5.Location = new System.Drawing.Point(0, 439);
            this.panelControl5.Name = "panelControl5";
            this.panelControl5.Size = new System.Drawing.Size(1223, 141);
            this.panelControl5.TabIndex = 4;
            this.panelControl5.Text = "panelControl5";
            // 
            // F001
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1223, 668);
            this.ControlBox = false;
            this.Controls.Add(this.txt_PosName);
            this.Controls.Add(this.txt_PosCode);
            this.Controls.Add(this.txt_VIP);
            this.Controls.Add(this.pcc_Promotion);
            this.Controls.Add(this.btn_F);
            this.Controls.Add(this.pop_Func);
            this.Controls.Add(this.gcGoods);
            this.Controls.Add(this.panelControl5);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.panelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Location = new System.Drawing.Point(0, 0);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F001";
            this.Text = "50010、零售单";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.XtraForm_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.XtraForm_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.dsEvent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsImport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.te_Welfare.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_RemoveCoin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_GuideUserName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_CardID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_VIPPoint.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_VIPName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pce_Promotion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcc_Promotion)).EndInit();
            this.pcc_Promotion.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Mode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl9)).EndInit();
            this.panelControl9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl8)).EndInit();
            this.panelControl8.ResumeLayout(false);
            this.panelControl8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPromPlanName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_PromPlan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoginPos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbe_IsAcc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbe_Status.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbe_SalesModel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_SheetCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Username.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_BillCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Team.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Remark.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Reference.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.de_SheetDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_VIPID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_VIP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_PosName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_PosCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcGoods)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvGoods)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricb_Business)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Quantity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Price)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Amount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btn_A.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pop_Func)).EndInit();
            this.pop_Func.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).EndInit();
            this.panelControl7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).EndInit();
            this.panelControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ce_Msg.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            this.panelControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Description.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Description0.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Code.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcPay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Amount1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            this.panelControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lue_Coupon.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Points.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_AccDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).EndInit();
            this.panelControl5.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
