/*
 * Lists stores in a grid so they can be ticked. LoadControl binds the grid through bsMain to the
 * FOT_Pos table of the inherited dataset. Search replaces that table with rows from the remote
 * Search_50080_1 query. The query is keyed on the user's system flag, the typed store code and the
 * user's location. The Find button only filters rows already loaded. The select-all box writes
 * IsSelect on the rows the binding source currently exposes, so LoadControl must run before either
 * handler.
 */
using System;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using HX.PublicModule;
using RemotingUtility;
using ClientSys;

namespace P050.M080
{
	public class F001C002 : HX.PublicModule.ModuleControl
	{
		private DevExpress.XtraEditors.PanelControl panelControl2;
		private DevExpress.XtraEditors.SimpleButton simpleButton1;
		private DevExpress.XtraEditors.TextEdit txtPosCode;
		private DevExpress.XtraEditors.LabelControl labelControl6;
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ImageList imageList1;
		private DevExpress.XtraGrid.GridControl gcSto;
		private DevExpress.XtraGrid.Views.Grid.GridView gvSto;
		private DevExpress.XtraGrid.Columns.GridColumn colStorageID;
		private DevExpress.XtraGrid.Columns.GridColumn colStorageName;
		private DevExpress.XtraGrid.Columns.GridColumn colIsSelected;
		private DevExpress.XtraGrid.Columns.GridColumn colStoID;
		public RemotingUtility.IRDataAccess da=null;
		private DevExpress.XtraEditors.CheckEdit ceALL;
		private BindingSource bsMain=new BindingSource();	
		
		public F001C002()
		{
		}

		public F001C002(RemotingUtility.IRDataAccess da,DataSet ds):base(ds)
		{
			InitializeComponent();
			this.da=da;	

		}

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region 组件设计器生成的代码
		/// <summary> 
		/// 设计器支持所需的方法 - 不要使用代码编辑器 
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F001C002));
			this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
			this.ceALL = new DevExpress.XtraEditors.CheckEdit();
			this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
			this.txtPosCode = new DevExpress.XtraEditors.TextEdit();
			this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.gcSto = new DevExpress.XtraGrid.GridControl();
			this.gvSto = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colStorageID = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colStorageName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colIsSelected = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colStoID = new DevExpress.XtraGrid.Columns.GridColumn();
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
			this.panelControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ceALL.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPosCode.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gcSto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gvSto)).BeginInit();
			this.SuspendLayout();
			// 
			// panelControl2
			// 
			this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl2.Controls.Add(this.ceALL);
			this.panelControl2.Controls.Add(this.simpleButton1);
			this.panelControl2.Controls.Add(this.txtPosCode);
			this.panelControl2.Controls.Add(this.labelControl6);
			this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelControl2.Location = new System.Drawing.Point(0, 0);
			this.panelControl2.Name = "panelControl2";
			this.panelControl2.Size = new System.Drawing.Size(1014, 33);
			this.panelControl2.TabIndex = 10;
			this.panelControl2.Text = "panelControl2";
			// 
			// ceALL
			// 
			this.ceALL.Location = new System.Drawing.Point(4, 6);
			this.ceALL.Name = "ceALL";
			this.ceALL.Properties.Caption = "全选";
			this.ceALL.Size = new System.Drawing.Size(60, 19);
			this.ceALL.TabIndex = 10;
			this.ceALL.EditValueChanged += new System.EventHandler(this.ceALL_EditValueChanged);
			// 
			// simpleButton1
			// 
			this.simpleButton1.Location = new System.Drawing.Point(487, 4);
			this.simpleButton1.Name = "simpleButton1";
			this.simpleButton1.Size = new System.Drawing.Size(75, 23);
			this.simpleButton1.TabIndex = 9;
			this.simpleButton1.Text = "查找";
			this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
			// 
			// txtPosCode
			// 
			this.txtPosCode.Location = new System.Drawing.Point(150, 5);
			this.txtPosCode.Name = "txtPosCode";
			this.txtPosCode.Size = new System.Drawing.Size(313, 21);
			this.txtPosCode.TabIndex = 8;
			// 
			// labelControl6
			// 
			this.labelControl6.Location = new System.Drawing.Point(90, 8);
			this.labelControl6.Name = "labelControl6";
			this.labelControl6.Size = new System.Drawing.Size(60, 14);
			this.labelControl6.TabIndex = 0;
			this.labelControl6.Text = "门店编号：";
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Magenta;
			this.imageList1.Images.SetKeyName(0, "");
			// 
			// gcSto
			// 
			this.gcSto.Dock = System.Windows.Forms.DockStyle.Fill;
			// 
			// gcSto.EmbeddedNavigator
			// 
			this.gcSto.EmbeddedNavigator.Name = "";
			this.gcSto.Location = new System.Drawing.Point(0, 33);
			this.gcSto.MainView = this.gvSto;
			this.gcSto.Name = "gcSto";
			this.gcSto.Size = new System.Drawing.Size(1014, 524);
			this.gcSto.TabIndex = 11;
			this.gcSto.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSto});
			// 
			// gvSto
			// 
			this.gvSto.Appearance.HeaderPanel.Options.UseTextOptions = true;
			this.gvSto.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gvSto.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colStorageID,
            this.colStorageName,
            this.colIsSelected,
            this.colStoID});
			this.gvSto.GridControl = this.gcSto;
			this.gvSto.Images = this.imageList1;
			this.gvSto.Name = "gvSto";
			this.gvSto.OptionsView.ShowGroupPanel = false;
			this.gvSto.OptionsView.ShowIndicator = false;
			// 
			// colStorageID
			// 
			this.colStorageID.Caption = "门店编号";
			this.colStorageID.FieldName = "PosCode";
			this.colStorageID.Name = "colStorageID";
			this.colStorageID.OptionsColumn.ReadOnly = true;
			this.colStorageID.Visible = true;
			this.colStorageID.VisibleIndex = 1;
			this.colStorageID.Width = 239;
			// 
			// colStorageName
			// 
			this.colStorageName.Caption = "门店名称";
			this.colStorageName.FieldName = "PosName";
			this.colStorageName.Name = "colStorageName";
			this.colStorageName.OptionsColumn.ReadOnly = true;
			this.colStorageName.Visible = true;
			this.colStorageName.VisibleIndex = 2;
			this.colStorageName.Width = 717;
			// 
			// colIsSelected
			// 
			this.colIsSelected.FieldName = "IsSelect";
			this.colIsSelected.ImageIndex = 0;
			this.colIsSelected.Name = "colIsSelected";
			this.colIsSelected.OptionsColumn.AllowSize = false;
			this.colIsSelected.OptionsColumn.FixedWidth = true;
			this.colIsSelected.Visible = true;
			this.colIsSelected.VisibleIndex = 0;
			this.colIsSelected.Width = 30;
			// 
			// colStoID
			// 
			this.colStoID.Caption = "StoID";
			this.colStoID.FieldName = "StoID";
			this.colStoID.Name = "colStoID";
			// 
			// F001C002
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.gcSto);
			this.Controls.Add(this.panelControl2);
			this.Name = "F001C002";
			this.Size = new System.Drawing.Size(1014, 557);
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
			this.panelControl2.ResumeLayout(false);
			this.panelControl2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ceALL.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPosCode.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gcSto)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvSto)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		public override void LoadControl()
		{
			bsMain.DataSource=ds;
			bsMain.DataMember="FOT_Pos";
			gcSto.DataSource=bsMain;
			// Resetting row states here means later IsSelect ticks are the only pending changes in
			// the table.
			ds.AcceptChanges();
		}
		private void ceALL_EditValueChanged(object sender, System.EventArgs e)
		{
			// Posts any open cell edit first, so a half-edited checkbox is not committed over the
			// bulk value afterwards.
			gvSto.CloseEditor();
			bool IsSelect=Convert.ToBoolean(ceALL.EditValue);
			// Enumerating bsMain walks its filtered view, so with a Find filter active only the
			// matching stores change.
			foreach(DataRowView drv in bsMain)
			{
				drv.Row["IsSelect"]=IsSelect;
			}
		}
		public override void Search()
		{
			ArrayList key=new ArrayList();
			ArrayList val=new ArrayList();
			if(User.IsSys)//系统账套
			{
				key.Add("@IsSys");
				val.Add("1");
			}
			else
			{
				key.Add("@IsSys");
				val.Add("0");
			}
			// The @PosCode key is always sent. An empty box sends "0" instead of omitting the
			// parameter.
			if(txtPosCode.Text.Trim()!="")
			{
				key.Add("@PosCode");
				val.Add(txtPosCode.Text.Trim());
			}
			else
			{
				key.Add("@PosCode");
				val.Add("0");
			}
			key.Add("@LocationID");
			val.Add(User.LocationID);

			// Merge adds to or updates existing rows, so without this clear, rows from the
			// previous search would remain.
			ds.Tables["FOT_Pos"].Clear();
			ds.Merge(da.LoadDS(User.HostName,"Search_50080_1",key,val)); 
			ds.AcceptChanges();
		}
		private void simpleButton1_Click(object sender, System.EventArgs e)
		{
			if(txtPosCode.Text.Trim()!="")
			{
				// The typed text is escaped before going into the DataView filter expression, so a
				// quote or a wildcard in the code cannot break the expression or widen the match.
				// An empty box removes the filter so every store is shown.
				bsMain.Filter=" PosCode like '%"+EscapeLikeValue(txtPosCode.Text.Trim())+"%'";
			}
			else
			{
				bsMain.RemoveFilter();
			}
		}
		/// <summary>
		/// Wraps [, ], * and % in brackets and doubles single quotes. For example, a'b% becomes
		/// a''b[%].
		/// </summary>
		private static string EscapeLikeValue(string value)
		{
			System.Text.StringBuilder sb=new System.Text.StringBuilder();
			foreach(char c in value)
			{
				if(c=='['||c==']'||c=='*'||c=='%')
				{
					sb.Append('[').Append(c).Append(']');
				}
				else if(c=='\'')
				{
					sb.Append("''");
				}
				else
				{
					sb.Append(c);
				}
			}
			return sb.ToString();
		}
	}
}
