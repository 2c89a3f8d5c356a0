/*
 * Lets a user close or reopen one point-of-sale day in the BRT_PosDayEnd table of a DataSet that
 * the caller supplies. Each change is written to the database through the IRDataAccess passed to
 * the constructor. The grid and the date editor share one BindingSource: moving through the grid
 * copies that row's PosDate into the editor. Both buttons then act on the row whose PosDate equals
 * the editor's value. Each handler edits the local table and runs one SQL statement after the user
 * confirms. It calls AcceptChanges on success and RejectChanges on failure or cancel.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using ClientSys;
using RemotingUtility;
using ClientUtility;
namespace P050.M010
{
	public class F017 : DevExpress.XtraEditors.XtraForm
	{
		private int posid=-1;
		private string poscode="";
		private string posname="";
		private DateTime posdate;
		private string cancelDay="";
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btn_Exit;
        private DevExpress.XtraEditors.SimpleButton btn_Cancel;
        private DevExpress.XtraEditors.SimpleButton btn_Close;
        private DevExpress.XtraEditors.DateEdit de;
        private DevExpress.XtraGrid.GridControl gc;
        private DevExpress.XtraGrid.Views.Grid.GridView gv;
        private DevExpress.XtraGrid.Columns.GridColumn colPosName;
        private DevExpress.XtraGrid.Columns.GridColumn colPosCode;
        private DevExpress.XtraGrid.Columns.GridColumn colPosDate;
        private DevExpress.XtraGrid.Columns.GridColumn colIsEnd;

		private RemotingUtility.IRDataAccess da=null;
		private System.Data.DataSet ds=null;

        System.Windows.Forms.BindingSource bs = new BindingSource();
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public F017(int posid,string poscode,string posname,DateTime posdate,RemotingUtility.IRDataAccess da,System.Data.DataSet ds,string cancelDay)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			this.posid=posid;
			this.poscode=poscode;
			this.posname=posname;
			this.posdate=posdate;
			this.cancelDay=cancelDay;
			this.da=da;
			this.ds=ds;
			InitData();
			// Reopening is enabled only when cancelDay is exactly the string True; any other
			// value, including empty, disables the button.
			this.btn_Cancel.Enabled=(cancelDay=="True")?true:false;
			// Escape closes the form even while a child control has focus, because KeyPreview is
			// set to true in InitializeComponent.
			this.KeyDown += new KeyEventHandler(F017_KeyDown);
			// The handler is subscribed after InitData, so a position change raised while binding
			// does not overwrite the posdate that InitData put into the editor.
			bs.PositionChanged += new EventHandler(bs_PositionChanged);
		}
		private void bs_PositionChanged(object sender, EventArgs e)
		{			
			// Current is null when the table has no rows, and then the editor keeps its value.
			DataRowView row = bs.Current as DataRowView;
			if (row != null)
			{
				de.EditValue = row["PosDate"];
			}
		}

		private void F017_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyData==Keys.Escape)
			{
				this.Close();
			}
		}
		private void InitData()
		{  
            bs.DataSource=ds;
            bs.DataMember = "BRT_PosDayEnd";
            // Sorting the BindingSource orders the grid rows by date without reordering the
            // DataTable itself.
            bs.Sort="PosDate";                        
            de.EditValue =posdate;
            gc.DataSource = bs;              
		}
		//返回状态，0:表示返回之前的日都是关帐的 1:表示反方向的日期当中有没有关帐的日期 2:表示前一天有尚未关帐的日期
		private int IsValidateSort()
		{
            return 0;
		}
		//是否有之前的没有关帐的日期
		private bool IsValidate()
		{
			bool bResult=true;
			if(ds.Tables["BRT_PosDayEnd"].Rows.Count>=2)
			{
				DataRow[] drs =ds.Tables["BRT_PosDayEnd"].Select("PosDate< '"+de.EditValue+"' and IsEnd=false ");
				if(drs.Length>0)
				{
					bResult=false;
				}
			}
			return bResult;
		}

		private void btn_Close_Click(object sender, System.EventArgs e)
		{ 
			// sql and flag stay empty and false on every path that should not touch the database,
			// which skips the confirmation block below.
			string sql="";
			bool	flag=false;
			//找到要关帐的这一天
			DataRow[] drs = ds.Tables["BRT_PosDayEnd"].Select("PosDate = '"+de.EditValue+"'");
			//本地该月份存在
			if(drs.Length>0)
			{       
				//如果该日期的记录未被关帐
				if(Convert.ToBoolean(drs[0]["IsEnd"])==false)
				{
					// The row is marked closed before the order check, so the grid already shows
					// it closed while the confirmation box is open.
					drs[0]["IsEnd"]=true;
					//按顺序关帐
					if(IsValidateSort()==0)
					{
						drs[0]["IsEnd"]=true;
						sql="update BRT_PosDayEnd set PosTime='"+da.GetSystemDateTime()+"',IsEnd = 1,IsAuto=0 where PosID = '"+posid+"' and PosDate = '"+this.de.EditValue+"'";
						flag=true;
					}
					else{
						drs[0]["IsEnd"]=false;
						MessageBox.Show("请按照时间顺序日结关帐!","系统提示");
						return;
					}
				}
				else
				{
					// flag stays false here, so no SQL runs and no confirmation is shown.
					MessageBox.Show("这一天已经日结关帐");
				}
			}
			else
			{
				//不存在，新建
				DataRow dr=this.ds.Tables["BRT_PosDayEnd"].NewRow();
				dr["PosID"]=posid;
				dr["PosCode"]=poscode;
				dr["PosName"]=posname;
				dr["PosDate"]=this.de.EditValue;
				dr["IsEnd"]=true;
				// The new row is added before the check so that the grid shows it. RejectChanges
				// in the failure branches drops it again, because rejecting an Added row removes
				// it from the table.
				this.ds.Tables["BRT_PosDayEnd"].Rows.Add(dr);
				//新建记录的时候验证是否顺序正确

				int tj=IsValidateSort();

				// The codes follow the comment on IsValidateSort: 1 and 2 both discard the new row
				// but show different messages.
				if(tj==0)
				{
					
					sql="insert BRT_PosDayEnd(PosID,PosDate,IsEnd,PosTime,IsAuto) values ('"+posid+"','"+this.de.EditValue+"',1,'"+da.GetSystemDateTime()+"',0)";
					flag=true;
				}
				//跳过了实际存在的日结记录
				else if(tj==1)
				{
					ds.Tables["BRT_PosDayEnd"].RejectChanges();
					MessageBox.Show("请按照时间顺序日结关帐!","系统提示");
					return;
				}
					//跳过了尚未关帐的日结记录
				else 
				{
					ds.Tables["BRT_PosDayEnd"].RejectChanges();
					MessageBox.Show("之前有尚未日结的信息!","系统提示");
					return;
				}
			}
			

			if(flag)
			{
				DialogResult  result;
				result=MessageBox.Show("您确定日结关帐吗？","系统提示",MessageBoxButtons.OKCancel);
				if(result==DialogResult.OK)
				{
					if(da.ExecuteSQL(User.HostName, sql))
					{
						ds.Tables["BRT_PosDayEnd"].AcceptChanges();
					}
					else
					{
						// RejectChanges reverts every pending change in the table, not only this
						// row, back to the last AcceptChanges.
						ds.Tables["BRT_PosDayEnd"].RejectChanges();
					}

				}
				else
				{
					ds.Tables["BRT_PosDayEnd"].RejectChanges();
				}
            }

        }

		//是否有之前的没有关帐的日期
		private bool IsValidateByDesc()
		{
			bool bResult=true;
			// With fewer than two rows there can be no later closed day, so reopening is allowed.
			if(ds.Tables["BRT_PosDayEnd"].Rows.Count>=2)
			{
				// Example: with the 1st and 2nd both closed, reopening the 1st matches the 2nd and
				// returns false. Days must therefore be reopened from the latest closed one
				// backwards.
				DataRow[] drs =ds.Tables["BRT_PosDayEnd"].Select("PosDate> '"+this.de.EditValue+"' and IsEnd=true ");
				if(drs.Length>0)
				{
					bResult=false;
				}
			}
			return bResult;
		}
		private void btn_Cancel_Click(object sender, System.EventArgs e)
		{
			//找到要关帐的这一天
			DataRow[] drs = ds.Tables["BRT_PosDayEnd"].Select("PosDate = '"+this.de.EditValue+"'");
			string sql="";
			if(drs.Length>0)
			{
				if(Convert.ToBoolean(drs[0]["IsEnd"])==true)
				{
					if(IsValidateByDesc())
					{
						DialogResult  result;
						result=MessageBox.Show("您确定取消关帐吗？","系统提示",MessageBoxButtons.OKCancel);
						if(result==DialogResult.OK)
						{
							// Unlike closing, the local row changes only after the user confirms,
							// so choosing Cancel needs no rollback.
							drs[0]["IsEnd"]=false;
							sql = "update BRT_PosDayEnd set IsEnd = 0 where PosID = '"+this.posid+"' and PosDate = '"+this.de.EditValue+"'";
							if(da.ExecuteSQL(User.HostName, sql))
							{
								ds.Tables["BRT_PosDayEnd"].AcceptChanges();
							}
							else
							{
								ds.Tables["BRT_PosDayEnd"].RejectChanges();
							}
						}
					}
					else
					{
						MessageBox.Show("请按照顺序反日结关帐！","系统提示");
					}
				}
				else
				{
					MessageBox.Show("这一天尚未日结关帐");
				}
			}
			else
			{
				// Reopening never creates a row, so a day with no record cannot be reopened.
				MessageBox.Show("没有这一天的日结关帐信息");
			}
		}

		private void btn_Exit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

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

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btn_Exit = new DevExpress.XtraEditors.SimpleButton();
            this.btn_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.btn_Close = new DevExpress.XtraEditors.SimpleButton();
            this.de = new DevExpress.XtraEditors.DateEdit();
            this.gc = new DevExpress.XtraGrid.GridControl();
            this.gv = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colPosName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPosCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPosDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsEnd = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.de.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.btn_Exit);
            this.panelControl1.Controls.Add(this.btn_Cancel);
            this.panelControl1.Controls.Add(this.btn_Close);
            this.panelControl1.Controls.Add(this.de);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(535, 32);
            this.panelControl1.TabIndex = 0;
            this.panelControl1.Text = "panelControl1";
            // 
            // btn_Exit
            // 
            this.btn_Exit.Location = new System.Drawing.Point(357, 4);
            this.btn_Exit.Name = "btn_Exit";
            this.btn_Exit.Size = new System.Drawing.Size(75, 23);
            this.btn_Exit.TabIndex = 1;
            this.btn_Exit.Text = "退出";
            this.btn_Exit.Click += new System.EventHandler(this.btn_Exit_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(267, 4);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_Cancel.TabIndex = 1;
            this.btn_Cancel.Text = "撤销关帐";
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // btn_Close
            // 
            this.btn_Close.Location = new System.Drawing.Point(177, 4);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(75, 23);
            this.btn_Close.TabIndex = 1;
            this.btn_Close.Text = "关帐";
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // de
            // 
            this.de.EditValue = null;
            this.de.Location = new System.Drawing.Point(12, 5);
            this.de.Name = "de";
            this.de.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.de.Size = new System.Drawing.Size(150, 23);
            this.de.TabIndex = 0;
            // 
            // gc
            // 
            this.gc.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // gc.EmbeddedNavigator
            // 
            this.gc.EmbeddedNavigator.Name = "";
            this.gc.Location = new System.Drawing.Point(0, 32);
            this.gc.MainView = this.gv;
            this.gc.Name = "gc";
            this.gc.Size = new System.Drawing.Size(535, 294);
            this.gc.TabIndex = 1;
            this.gc.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gv});
            // 
            // gv
            // 
            this.gv.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gv.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gv.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colPosName,
            this.colPosCode,
            this.colPosDate,
            this.colIsEnd});
            this.gv.GridControl = this.gc;
            this.gv.Name = "gv";
            this.gv.OptionsView.ShowGroupPanel = false;
            // 
            // colPosName
            // 
            this.colPosName.Caption = "门店名称";
            this.colPosName.FieldName = "PosName";
            this.colPosName.Name = "colPosName";
            this.colPosName.OptionsColumn.ReadOnly = true;
            this.colPosName.Visible = true;
            this.colPosName.VisibleIndex = 0;
            // 
            // colPosCode
            // 
            this.colPosCode.Caption = "门店代码";
            this.colPosCode.FieldName = "PosCode";
            this.colPosCode.Name = "colPosCode";
            this.colPosCode.OptionsColumn.ReadOnly = true;
            this.colPosCode.Visible = true;
            this.colPosCode.VisibleIndex = 1;
            // 
            // colPosDate
            // 
            this.colPosDate.Caption = "日期";
            this.colPosDate.FieldName = "PosDate";
            this.colPosDate.Name = "colPosDate";
            this.colPosDate.OptionsColumn.ReadOnly = true;
            this.colPosDate.Visible = true;
            this.colPosDate.VisibleIndex = 2;
            // 
            // colIsEnd
            // 
            this.colIsEnd.Caption = "关帐";
            this.colIsEnd.FieldName = "IsEnd";
            this.colIsEnd.Name = "colIsEnd";
            this.colIsEnd.OptionsColumn.ReadOnly = true;
            this.colIsEnd.Visible = true;
            this.colIsEnd.VisibleIndex = 3;
            // 
            // F017
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(535, 326);
            this.ControlBox = false;
            this.Controls.Add(this.gc);
            this.Controls.Add(this.panelControl1);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F017";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "日结关帐";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.de.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
    }
}
