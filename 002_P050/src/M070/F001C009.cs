using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RemotingUtility;
using HX.PublicModule;

namespace P050.M070
{
    /// <summary>
    /// 门店信息收集: the store's gathering record (FOT_PosGatherInfo, one row per store in the
    /// form's ds): when the store's information was gathered, by whom, and a remark. Add creates
    /// the record when the store has none; saving records the current user as the gatherer.
    /// </summary>
    public class F001C009 : ModuleControl
    {
        /// <summary>
        /// Filled by the two-argument constructor; every query and lookup below goes through it.
        /// </summary>
        private IRDataAccess da = null;
        private int posid = -1;
        /// <summary>
        /// Starts unlike posid's -1, so the first ShowControl always runs Search, even before
        /// SetPos.
        /// </summary>
        private int loadedPos = -2;
        private BindingSource bsGather = new BindingSource();

        private PanelControl panelControl1;
        private TextEdit txt_Pos;
        private DevExpress.XtraEditors.DateEdit de_GatherDate;
        private TextEdit txt_GatherUser;
        private MemoEdit me_Remark;

        public F001C009()
        {
            InitializeComponent();
        }

        public F001C009(IRDataAccess da, DataSet ds)
            : base(ds)
        {
            InitializeComponent();
            this.da = da;
        }

        public override void LoadControl()
        {
            bsGather.DataSource = ds;
            bsGather.DataMember = "FOT_PosGatherInfo";
            // Only the current store's row is shown. ShowControl sets this again because posid can
            // change after loading.
            bsGather.Filter = "PosID = " + posid;
            de_GatherDate.DataBindings.Add("EditValue", bsGather, "GatherDate", true);
            me_Remark.DataBindings.Add("Text", bsGather, "Remark", true);
            this.BindingSourceObjs = new object[] { bsGather };
            // Sets the read-only state and gatherer name for whatever row the filter left current.
            ShowRecord();
        }

        public void SetPos(int posid, string posname, string poscode)
        {
            this.posid = posid;
            // An empty code shows the name alone. Code A01 with name X shows "A01—X".
            txt_Pos.Text = poscode == "" ? posname : poscode + "—" + posname;
        }

        public override void ShowControl()
        {
            // Reloads only when the store changed since the last successful Search. A failed
            // Search leaves loadedPos as it was, so the next ShowControl tries again.
            if (loadedPos != posid) Search();
            bsGather.Filter = "PosID = " + posid;
            ShowRecord();
        }

        public override void Search()
        {
            try
            {
                DataTable table = ds.Tables["FOT_PosGatherInfo"];
                // Clearing drops every row of the table, including unsaved edits for the previous
                // store.
                table.Clear();
                table.AcceptChanges();
                ds.Merge(da.DataSetLoad(ClientSys.User.HostName, "FOT_PosGatherInfo",
                    "select * from FOT_PosGatherInfo where PosID = @PosID", new Hashtable { { "@PosID", posid } }));
                loadedPos = posid;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统提示");
            }
            ShowRecord();
        }

        /// <summary>Shows the gatherer's name; the editors are editable only while a record exists.</summary>
        private void ShowRecord()
        {
            DataRowView drv = bsGather.Current as DataRowView;
            de_GatherDate.Properties.ReadOnly = drv == null;
            me_Remark.Properties.ReadOnly = drv == null;
            txt_GatherUser.Text = "";
            // With no record, or no gatherer recorded, the name stays blank.
            if (drv == null || drv["GatherUserID"] == DBNull.Value) return;
            // The current user's own name needs no round trip.
            if (drv["GatherUserID"].ToString() == ClientSys.User.UserID)
            {
                txt_GatherUser.Text = ClientSys.User.UserName;
                return;
            }
            // If the lookup fails, the name is left blank and no message is shown.
            try
            {
                txt_GatherUser.Text = Convert.ToString(da.GetFieldValue(ClientSys.User.HostName,
                    "select UserName from FOT_User where UserID = @UserID", new Hashtable { { "@UserID", Convert.ToInt32(drv["GatherUserID"]) } }));
            }
            catch
            {
            }
        }

        public override void Add()
        {
            // A store has at most one gathering record. This check covers only rows already in ds.
            if (ds.Tables["FOT_PosGatherInfo"].Select("PosID = " + posid).Length > 0)
            {
                MessageBox.Show("该门店已有信息收集记录！", "系统提示");
                return;
            }
            try
            {
                DataRow row = ds.Tables["FOT_PosGatherInfo"].NewRow();
                row["PosID"] = posid;
                // The date comes from the server's clock, not the local machine's.
                row["GatherDate"] = da.GetSystemDateTime();
                row["GatherUserID"] = Convert.ToInt32(ClientSys.User.UserID);
                row["Remark"] = "";
                ds.Tables["FOT_PosGatherInfo"].Rows.Add(row);
                ShowRecord();
                me_Remark.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统提示");
            }
        }

        public override void Delete()
        {
            if (bsGather.Current == null) return;
            if (MessageBox.Show("确定删除该门店的信息收集记录吗？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            // The row is only removed or marked deleted in ds.
            bsGather.RemoveCurrent();
            ShowRecord();
        }

        /// <summary>A changed record is stamped with the current user as its gatherer.</summary>
        public override bool Save()
        {
            base.Save();
            // Only changed rows of this store are stamped. Rows made by Add already carry the
            // current user.
            foreach (DataRow row in ds.Tables["FOT_PosGatherInfo"].Select("PosID = " + posid))
            {
                if (row.RowState == DataRowState.Modified && row["GatherUserID"].ToString() != ClientSys.User.UserID)
                    row["GatherUserID"] = Convert.ToInt32(ClientSys.User.UserID);
            }
            return true;
        }

        private void AddLabel(string text, int x, int y)
        {
            LabelControl label = new LabelControl();
            label.Location = new System.Drawing.Point(x, y + 3);
            label.Text = text;
            panelControl1.Controls.Add(label);
        }

        private void InitializeComponent()
        {
            this.panelControl1 = new PanelControl();
            this.txt_Pos = new TextEdit();
            this.de_GatherDate = new DevExpress.XtraEditors.DateEdit();
            this.txt_GatherUser = new TextEdit();
            this.me_Remark = new MemoEdit();
            this.SuspendLayout();
            this.panelControl1.Dock = DockStyle.Fill;
            this.panelControl1.Name = "panelControl1";
            AddLabel("门店：", 8, 12);
            AddLabel("收集日期：", 8, 42);
            AddLabel("收集人：", 8, 72);
            AddLabel("收集信息：", 8, 102);
            this.txt_Pos.Location = new System.Drawing.Point(80, 12);
            this.txt_Pos.Name = "txt_Pos";
            this.txt_Pos.Properties.ReadOnly = true;
            this.txt_Pos.Size = new System.Drawing.Size(260, 21);
            this.de_GatherDate.Location = new System.Drawing.Point(80, 42);
            this.de_GatherDate.Name = "de_GatherDate";
            this.de_GatherDate.Size = new System.Drawing.Size(160, 21);
            this.txt_GatherUser.Location = new System.Drawing.Point(80, 72);
            this.txt_GatherUser.Name = "txt_GatherUser";
            this.txt_GatherUser.Properties.ReadOnly = true;
            this.txt_GatherUser.Size = new System.Drawing.Size(160, 21);
            this.me_Remark.Location = new System.Drawing.Point(80, 102);
            this.me_Remark.Name = "me_Remark";
            this.me_Remark.Size = new System.Drawing.Size(500, 200);
            this.panelControl1.Controls.Add(this.txt_Pos);
            this.panelControl1.Controls.Add(this.de_GatherDate);
            this.panelControl1.Controls.Add(this.txt_GatherUser);
            this.panelControl1.Controls.Add(this.me_Remark);
            // F001C009
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panelControl1);
            this.Name = "F001C009";
            this.Size = new System.Drawing.Size(1026, 745);
            this.ResumeLayout(false);
        }
    }
}
