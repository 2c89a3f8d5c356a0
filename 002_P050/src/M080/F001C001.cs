/*
 * Shows a per-store goods quantity report. The top panel holds three text filters (goods code, bar
 * code, description) and four popup pickers (brand, then large, middle and small category), and
 * the grid fills the rest of the control. Search reads the ticked rows of the FOT_Pos table in the
 * inherited ds and the filter values, and builds nine parameters. It runs the query
 * "Search_50080_2" through da, merges the result into ds and binds the grid to the PosSto table.
 * The grid shows 1-based row numbers, and its context menu exports the grid view.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;
using HX.PublicModule;
using RemotingUtility;
using P001.M010;
using System.Collections;

namespace P050.M080
{
    public class F001C001 : ModuleControl
    {
        private System.Windows.Forms.ImageList imageList1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        /// <summary>
        /// Set by the two-argument constructor; Search uses it to run the report query with the
        /// current user's host name.
        /// </summary>
        public IRDataAccess da = null;
        private DevExpress.XtraEditors.TextEdit txtGoodsName;
        private DevExpress.XtraEditors.TextEdit txtBarCode;
        private DevExpress.XtraEditors.TextEdit txtGoodsCode;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private P001.M010.PopupContainerEditSearchBase pceb_BSType;
        private P001.M010.PopupContainerEditSearchBase pceb_BMType;
        private P001.M010.PopupContainerEditSearchBase pceb_BBType;
        private P001.M010.PopupContainerEditSearchBase pceb_Brand;
        private P001.M080.RepositoryItemTextEditDecimal rite_Quantity;
        private DevExpress.XtraGrid.Views.Grid.GridView gvTotal;
        private DevExpress.XtraGrid.Columns.GridColumn colGoodsCode;
        private DevExpress.XtraGrid.Columns.GridColumn colGoodsName;
        private DevExpress.XtraGrid.Columns.GridColumn colQuantity;
        private DevExpress.XtraGrid.GridControl gcTotal;
        private DevExpress.XtraGrid.Columns.GridColumn colPosCode;
        private DevExpress.XtraGrid.Columns.GridColumn colPosName;
        private System.Windows.Forms.ContextMenuStrip cms;
        private System.Windows.Forms.ToolStripMenuItem 导出CsvToolStripMenuItem;
        private System.ComponentModel.IContainer components = null;

        public F001C001()
        {
            
        }
        /// <summary>
        /// InitializeComponent must run before Initdata, because Initdata uses gvTotal and
        /// InitializeComponent is what creates it.
        /// </summary>
        public F001C001(IRDataAccess da, DataSet ds):base(ds)
        {
            InitializeComponent();
            this.da = da;
            Initdata();
        }

        /// <summary>
        /// Sets a 30-pixel indicator column so the row numbers drawn by the handler below have
        /// room.
        /// </summary>
        private void Initdata()
        {
            //合计报表
            this.gvTotal.IndicatorWidth = 30;
            this.gvTotal.CustomDrawRowIndicator += new RowIndicatorCustomDrawEventHandler(gridView1_CustomDrawRowIndicator);           
        }

        /// <summary>
        /// The grid's row handles are 0-based, so handle 0 shows "1" and handle 9 shows "10".
        /// Negative handles, which the grid uses for non-data rows, keep their default text. Every
        /// row's indicator icon is hidden.
        /// </summary>
        private void gridView1_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            int result = e.RowHandle;
            if (result >= 0)
            {
                result = result + 1;
                e.Info.DisplayText = result.ToString();
            }

            e.Info.ImageIndex = -1;
        }

        /// <summary>
        /// Replaces the designer defaults (FieldsList null, PopupType Goods) on each picker. Each
        /// picker gets a display column, a two-entry field list that maps its source ID and name
        /// columns to "ID" and "Name", and its own popup type.
        /// </summary>
        public override void LoadControl()
        {
            //品牌
            this.pceb_Brand.DisplayMember = "BrandName";
            this.pceb_Brand.FieldsList = new P001.M010.Fields[2];
            this.pceb_Brand.FieldsList[0] = new P001.M010.Fields("BrandID", "ID");
            this.pceb_Brand.FieldsList[1] = new P001.M010.Fields("BrandName", "Name");
            this.pceb_Brand.PopupTypeStyle = P001.M010.PopupType.Brand;
            //大类
            this.pceb_BBType.DisplayMember = "BBTypeName";
            this.pceb_BBType.FieldsList = new P001.M010.Fields[2];
            this.pceb_BBType.FieldsList[0] = new P001.M010.Fields("BBTypeID", "ID");
            this.pceb_BBType.FieldsList[1] = new P001.M010.Fields("BBTypeName", "Name");
            this.pceb_BBType.PopupTypeStyle = P001.M010.PopupType.BBType;
            //中类
            this.pceb_BMType.DisplayMember = "BMTypeName";
            this.pceb_BMType.FieldsList = new P001.M010.Fields[2];
            this.pceb_BMType.FieldsList[0] = new P001.M010.Fields("BMTypeID", "ID");
            this.pceb_BMType.FieldsList[1] = new P001.M010.Fields("BMTypeName", "Name");
            this.pceb_BMType.PopupTypeStyle = P001.M010.PopupType.BMType;
            //小类
            this.pceb_BSType.DisplayMember = "BSTypeName";
            this.pceb_BSType.FieldsList = new P001.M010.Fields[2];
            this.pceb_BSType.FieldsList[0] = new P001.M010.Fields("BSTypeID", "ID");
            this.pceb_BSType.FieldsList[1] = new P001.M010.Fields("BSTypeName", "Name");
            this.pceb_BSType.PopupTypeStyle = P001.M010.PopupType.BSType;

            // Overrides the empty DecimalType set in InitializeComponent for the quantity column's
            // editor.
            this.rite_Quantity.DecimalType = "1001";
        }

        public override void Search()
        {
            // Any failure while building the parameters or loading the data is shown to the user
            // in a message box.
            try
            {
                // Joins the PosID of each ticked store row. For example, IDs 3 and 7 give "3,7,",
                // which the trim turns into "3,7". With no store ticked, the value becomes "-1".
                String pos_list = "";
                foreach (DataRow dr in ds.Tables["FOT_Pos"].Select("IsSelect=true"))
                {
                    pos_list += dr["PosID"] + ",";
                }

                pos_list = pos_list != "" ? pos_list.Trim(new char[1] { ',' }) : "-1";
                // The two lists are parallel: each name sits at the same index as its value. All
                // nine parameters are always added in the same order, and any filter left unset is
                // sent as an empty string.
                ArrayList alParamName = new ArrayList();
                ArrayList alParamValue = new ArrayList();
                
                alParamName.Add("@LocationID");
                alParamValue.Add(ClientSys.User.LocationID);

                alParamName.Add("@PosID");
                alParamValue.Add(pos_list);

                // A null or empty picker value and the "*" value all send an empty string. Any
                // other value is sent as its text. The three category pickers below follow the
                // same rule.
                if (pceb_Brand.EditValue != null && pceb_Brand.EditValue.ToString() != "")
                {
                    if (pceb_Brand.EditValue.ToString() != "*")
                    {
                        alParamName.Add("@BrandCode");
                        alParamValue.Add(pceb_Brand.EditValue.ToString());
                    }
                    else
                    {
                        alParamName.Add("@BrandCode");
                        alParamValue.Add("");
                    }
                }
                else
                {
                    alParamName.Add("@BrandCode");
                    alParamValue.Add("");
                }

                if (pceb_BBType.EditValue != null && pceb_BBType.EditValue.ToString() != "")
                {
                    if (pceb_BBType.EditValue.ToString() != "*")
                    {
                        alParamName.Add("@BBCode");
                        alParamValue.Add(pceb_BBType.EditValue.ToString());
                    }
                    else
                    {
                        alParamName.Add("@BBCode");
                        alParamValue.Add("");
                    }
                }
                else
                {
                    alParamName.Add("@BBCode");
                    alParamValue.Add("");
                } 

                if (pceb_BMType.EditValue != null && pceb_BMType.EditValue.ToString() != "")
                {
                    if (pceb_BMType.EditValue.ToString() != "*")
                    {
                        alParamName.Add("@BMCode");
                        alParamValue.Add(pceb_BMType.EditValue.ToString());
                    }
                    else
                    {
                        alParamName.Add("@BMCode");
                        alParamValue.Add("");
                    }
                }
                else
                {
                    alParamName.Add("@BMCode");
                    alParamValue.Add("");
                }

                if (pceb_BSType.EditValue != null && pceb_BSType.EditValue.ToString() != "")
                {
                    if (pceb_BSType.EditValue.ToString() != "*")
                    {
                        alParamName.Add("@BSCode");
                        alParamValue.Add(pceb_BSType.EditValue.ToString());
                    }
                    else
                    {
                        alParamName.Add("@BSCode");
                        alParamValue.Add("");
                    }
                }
                else
                {
                    alParamName.Add("@BSCode");
                    alParamValue.Add("");
                }

                // The text filters are sent trimmed, so input made only of spaces is sent as an
                // empty string.
                if (txtGoodsName.Text.Trim() != "")
                {
                    alParamName.Add("@GoodsName");
                    alParamValue.Add(txtGoodsName.Text.Trim());
                }
                else
                {
                    alParamName.Add("@GoodsName");
                    alParamValue.Add("");
                }

                if (txtGoodsCode.Text.Trim() != "")
                {
                    alParamName.Add("@GoodsCode");
                    alParamValue.Add(txtGoodsCode.Text.Trim());
                }
                else
                {
                    alParamName.Add("@GoodsCode");
                    alParamValue.Add("");
                }

                if (txtBarCode.Text.Trim() != "")
                {
                    alParamName.Add("@BarCode");
                    alParamValue.Add(txtBarCode.Text.Trim());
                }
                else
                {
                    alParamName.Add("@BarCode");
                    alParamValue.Add("");
                }

                // Merge adds rows to an existing table, so clearing PosSto first keeps rows from
                // an earlier search from showing next to the new ones.
                if (ds.Tables.Contains("PosSto"))
                {
                    ds.Tables["PosSto"].Clear();
                }

                ds.Merge(da.LoadDS(ClientSys.User.HostName, "Search_50080_2", alParamName, alParamValue));
                // Rebinds the grid to PosSto after every search, including the first, when the
                // table only exists once the merge has run.
                this.gcTotal.DataSource = this.ds.Tables["PosSto"];
            }
            catch (Exception ex)
            {
                // Any exception here is shown in a message box, including one from the FOT_Pos
                // lookup or the remote load, and the grid keeps whatever it already had.
                MessageBox.Show(ex.Message);
            }
        }

        private void 导出CsvToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Passes the grid view to the inherited ExportToSvc with the code "50080", the same
            // number used in the query name.
            ExportToSvc(this.gvTotal, "50080");
        }


        /// <summary>
        /// The components container owns imageList1 and cms, so disposing it releases them as well.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the filter panel, docked at the top, and the grid, which fills the rest. The
        /// store code and name columns come first, then goods code, description and quantity.
        /// Quantity uses rite_Quantity, a right-aligned numeric editor with an "f2" mask. The
        /// pickers are left with no field list here until LoadControl configures them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F001C001));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.pceb_BSType = new P001.M010.PopupContainerEditSearchBase();
            this.pceb_BMType = new P001.M010.PopupContainerEditSearchBase();
            this.pceb_BBType = new P001.M010.PopupContainerEditSearchBase();
            this.pceb_Brand = new P001.M010.PopupContainerEditSearchBase();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.txtGoodsName = new DevExpress.XtraEditors.TextEdit();
            this.txtBarCode = new DevExpress.XtraEditors.TextEdit();
            this.txtGoodsCode = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.rite_Quantity = new P001.M080.RepositoryItemTextEditDecimal();
            this.gvTotal = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colGoodsCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGoodsName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPosCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPosName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcTotal = new DevExpress.XtraGrid.GridControl();
            this.cms = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.导出CsvToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pceb_BSType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pceb_BMType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pceb_BBType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pceb_Brand.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGoodsName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGoodsCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Quantity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcTotal)).BeginInit();
            this.cms.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Magenta;
            this.imageList1.Images.SetKeyName(0, "");
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.pceb_BSType);
            this.panelControl1.Controls.Add(this.pceb_BMType);
            this.panelControl1.Controls.Add(this.pceb_BBType);
            this.panelControl1.Controls.Add(this.pceb_Brand);
            this.panelControl1.Controls.Add(this.labelControl7);
            this.panelControl1.Controls.Add(this.labelControl6);
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Controls.Add(this.labelControl4);
            this.panelControl1.Controls.Add(this.txtGoodsName);
            this.panelControl1.Controls.Add(this.txtBarCode);
            this.panelControl1.Controls.Add(this.txtGoodsCode);
            this.panelControl1.Controls.Add(this.labelControl5);
            this.panelControl1.Controls.Add(this.labelControl3);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1014, 52);
            this.panelControl1.TabIndex = 14;
            this.panelControl1.Text = "panelControl1";
            // 
            // pceb_BSType
            // 
            this.pceb_BSType.AllowDrop = true;
            this.pceb_BSType.DataMember = "";
            this.pceb_BSType.DisplayMember = "";
            this.pceb_BSType.FieldsList = null;
            this.pceb_BSType.FilterString = "";
            this.pceb_BSType.InitDataSet = null;
            this.pceb_BSType.Location = new System.Drawing.Point(801, 28);
            this.pceb_BSType.Name = "pceb_BSType";
            this.pceb_BSType.PopupTypeStyle = P001.M010.PopupType.Goods;
            this.pceb_BSType.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.pceb_BSType.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.pceb_BSType.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.pceb_BSType.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.pceb_BSType.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.pceb_BSType.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.pceb_BSType.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.pceb_BSType.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.pceb_BSType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.pceb_BSType.Properties.PopupSizeable = false;
            this.pceb_BSType.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.pceb_BSType.Properties.ShowPopupCloseButton = false;
            this.pceb_BSType.Properties.ShowPopupShadow = false;
            this.pceb_BSType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.pceb_BSType.Size = new System.Drawing.Size(180, 21);
            this.pceb_BSType.TabIndex = 79;
            this.pceb_BSType.ValueList = ((System.Collections.Hashtable)(resources.GetObject("pceb_BSType.ValueList")));
            this.pceb_BSType.WhereString = "";
            // 
            // pceb_BMType
            // 
            this.pceb_BMType.DataMember = "";
            this.pceb_BMType.DisplayMember = "";
            this.pceb_BMType.FieldsList = null;
            this.pceb_BMType.FilterString = "";
            this.pceb_BMType.InitDataSet = null;
            this.pceb_BMType.Location = new System.Drawing.Point(562, 28);
            this.pceb_BMType.Name = "pceb_BMType";
            this.pceb_BMType.PopupTypeStyle = P001.M010.PopupType.Goods;
            this.pceb_BMType.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.pceb_BMType.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.pceb_BMType.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.pceb_BMType.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.pceb_BMType.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.pceb_BMType.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.pceb_BMType.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.pceb_BMType.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.pceb_BMType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.pceb_BMType.Properties.PopupSizeable = false;
            this.pceb_BMType.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.pceb_BMType.Properties.ShowPopupCloseButton = false;
            this.pceb_BMType.Properties.ShowPopupShadow = false;
            this.pceb_BMType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.pceb_BMType.Size = new System.Drawing.Size(180, 21);
            this.pceb_BMType.TabIndex = 78;
            this.pceb_BMType.ValueList = ((System.Collections.Hashtable)(resources.GetObject("pceb_BMType.ValueList")));
            this.pceb_BMType.WhereString = "";
            // 
            // pceb_BBType
            // 
            this.pceb_BBType.DataMember = "";
            this.pceb_BBType.DisplayMember = "";
            this.pceb_BBType.FieldsList = null;
            this.pceb_BBType.FilterString = "";
            this.pceb_BBType.InitDataSet = null;
            this.pceb_BBType.Location = new System.Drawing.Point(325, 28);
            this.pceb_BBType.Name = "pceb_BBType";
            this.pceb_BBType.PopupTypeStyle = P001.M010.PopupType.Goods;
            this.pceb_BBType.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.pceb_BBType.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.pceb_BBType.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.pceb_BBType.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.pceb_BBType.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.pceb_BBType.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.pceb_BBType.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.pceb_BBType.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.pceb_BBType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.pceb_BBType.Properties.PopupSizeable = false;
            this.pceb_BBType.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.pceb_BBType.Properties.ShowPopupCloseButton = false;
            this.pceb_BBType.Properties.ShowPopupShadow = false;
            this.pceb_BBType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.pceb_BBType.Size = new System.Drawing.Size(180, 21);
            this.pceb_BBType.TabIndex = 77;
            this.pceb_BBType.ValueList = ((System.Collections.Hashtable)(resources.GetObject("pceb_BBType.ValueList")));
            this.pceb_BBType.WhereString = "";
            // 
            // pceb_Brand
            // 
            this.pceb_Brand.DataMember = "";
            this.pceb_Brand.DisplayMember = "";
            this.pceb_Brand.FieldsList = null;
            this.pceb_Brand.FilterString = "";
            this.pceb_Brand.InitDataSet = null;
            this.pceb_Brand.Location = new System.Drawing.Point(84, 28);
            this.pceb_Brand.Name = "pceb_Brand";
            this.pceb_Brand.PopupTypeStyle = P001.M010.PopupType.Goods;
            this.pceb_Brand.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.pceb_Brand.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.pceb_Brand.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.pceb_Brand.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.pceb_Brand.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.pceb_Brand.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.pceb_Brand.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.pceb_Brand.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.pceb_Brand.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.pceb_Brand.Properties.PopupSizeable = false;
            this.pceb_Brand.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.pceb_Brand.Properties.ShowPopupCloseButton = false;
            this.pceb_Brand.Properties.ShowPopupShadow = false;
            this.pceb_Brand.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.pceb_Brand.Size = new System.Drawing.Size(180, 21);
            this.pceb_Brand.TabIndex = 76;
            this.pceb_Brand.ValueList = ((System.Collections.Hashtable)(resources.GetObject("pceb_Brand.ValueList")));
            this.pceb_Brand.WhereString = "";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(753, 31);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(36, 14);
            this.labelControl7.TabIndex = 19;
            this.labelControl7.Text = "小类：";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(526, 31);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(36, 14);
            this.labelControl6.TabIndex = 17;
            this.labelControl6.Text = "中类：";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(289, 31);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(36, 14);
            this.labelControl2.TabIndex = 14;
            this.labelControl2.Text = "大类：";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(48, 31);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(36, 14);
            this.labelControl4.TabIndex = 13;
            this.labelControl4.Text = "品牌：";
            // 
            // txtGoodsName
            // 
            this.txtGoodsName.Location = new System.Drawing.Point(562, 4);
            this.txtGoodsName.Name = "txtGoodsName";
            this.txtGoodsName.Size = new System.Drawing.Size(419, 21);
            this.txtGoodsName.TabIndex = 12;
            // 
            // txtBarCode
            // 
            this.txtBarCode.Location = new System.Drawing.Point(325, 4);
            this.txtBarCode.Name = "txtBarCode";
            this.txtBarCode.Size = new System.Drawing.Size(180, 21);
            this.txtBarCode.TabIndex = 10;
            // 
            // txtGoodsCode
            // 
            this.txtGoodsCode.Location = new System.Drawing.Point(84, 4);
            this.txtGoodsCode.Name = "txtGoodsCode";
            this.txtGoodsCode.Size = new System.Drawing.Size(180, 21);
            this.txtGoodsCode.TabIndex = 8;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(526, 7);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(36, 14);
            this.labelControl5.TabIndex = 4;
            this.labelControl5.Text = "描述：";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(277, 7);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(48, 14);
            this.labelControl3.TabIndex = 2;
            this.labelControl3.Text = "条形码：";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(48, 7);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(36, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "款号：";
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
            // gvTotal
            // 
            this.gvTotal.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gvTotal.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gvTotal.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colGoodsCode,
            this.colGoodsName,
            this.colQuantity,
            this.colPosCode,
            this.colPosName});
            this.gvTotal.GridControl = this.gcTotal;
            this.gvTotal.Name = "gvTotal";
            this.gvTotal.OptionsSelection.InvertSelection = true;
            this.gvTotal.OptionsView.ShowDetailButtons = false;
            this.gvTotal.OptionsView.ShowFooter = true;
            this.gvTotal.OptionsView.ShowGroupPanel = false;
            // 
            // colGoodsCode
            // 
            this.colGoodsCode.Caption = "款号";
            this.colGoodsCode.FieldName = "GoodsCode";
            this.colGoodsCode.Name = "colGoodsCode";
            this.colGoodsCode.OptionsColumn.ReadOnly = true;
            this.colGoodsCode.Visible = true;
            this.colGoodsCode.VisibleIndex = 2;
            // 
            // colGoodsName
            // 
            this.colGoodsName.Caption = "描述";
            this.colGoodsName.FieldName = "GoodsName";
            this.colGoodsName.Name = "colGoodsName";
            this.colGoodsName.OptionsColumn.ReadOnly = true;
            this.colGoodsName.Visible = true;
            this.colGoodsName.VisibleIndex = 3;
            // 
            // colQuantity
            // 
            this.colQuantity.Caption = "数量";
            this.colQuantity.ColumnEdit = this.rite_Quantity;
            this.colQuantity.FieldName = "Quantity";
            this.colQuantity.Name = "colQuantity";
            this.colQuantity.OptionsColumn.ReadOnly = true;
            this.colQuantity.Visible = true;
            this.colQuantity.VisibleIndex = 4;
            // 
            // colPosCode
            // 
            this.colPosCode.Caption = "门店编码";
            this.colPosCode.FieldName = "PosCode";
            this.colPosCode.Name = "colPosCode";
            this.colPosCode.Visible = true;
            this.colPosCode.VisibleIndex = 0;
            // 
            // colPosName
            // 
            this.colPosName.Caption = "门店名称";
            this.colPosName.FieldName = "PosName";
            this.colPosName.Name = "colPosName";
            this.colPosName.Visible = true;
            this.colPosName.VisibleIndex = 1;
            // 
            // gcTotal
            // 
            this.gcTotal.ContextMenuStrip = this.cms;
            this.gcTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcTotal.EmbeddedNavigator.Name = "";
            this.gcTotal.Location = new System.Drawing.Point(0, 52);
            this.gcTotal.MainView = this.gvTotal;
            this.gcTotal.Name = "gcTotal";
            this.gcTotal.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rite_Quantity});
            this.gcTotal.Size = new System.Drawing.Size(1014, 560);
            this.gcTotal.TabIndex = 15;
            this.gcTotal.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvTotal});
            // 
            // cms
            // 
            this.cms.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.导出CsvToolStripMenuItem});
            this.cms.Name = "cms";
            this.cms.Size = new System.Drawing.Size(113, 26);
            // 
            // 导出CsvToolStripMenuItem
            // 
            this.导出CsvToolStripMenuItem.Name = "导出CsvToolStripMenuItem";
            this.导出CsvToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.导出CsvToolStripMenuItem.Text = "导出Csv";
            this.导出CsvToolStripMenuItem.Click += new System.EventHandler(this.导出CsvToolStripMenuItem_Click);
            // 
            // F001C001
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gcTotal);
            this.Controls.Add(this.panelControl1);
            this.Name = "F001C001";
            this.Size = new System.Drawing.Size(1014, 612);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pceb_BSType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pceb_BMType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pceb_BBType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pceb_Brand.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGoodsName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGoodsCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Quantity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcTotal)).EndInit();
            this.cms.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
