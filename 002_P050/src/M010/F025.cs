/*
 * Loads one day's BRT_PosWorkLog rows for a POS into a read-only grid when the form loads, joined
 * to FOT_User for each worker's code and name. The constructor keeps the date, POS and team and
 * builds the title. LoadLog builds a parameterised query, narrows it to the team only when the
 * team ID is numeric, and binds the result.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace P050.M010
{
    /// <summary>
    /// 工作日志: the work log (BRT_PosWorkLog) of one POS and team on one day, as the cash
    /// reconciliation (F018) shows it for its current sheet: who worked, when the work began and
    /// ended, and when they went off work.
    /// </summary>
    public class F025 : XtraForm
    {
        private DateTime sheetDate;
        private string posid = "-1";
        private string teamID = "";

        private PanelControl panelControl1;
        private LabelControl lbl_Title;
        private SimpleButton btn_Close;
        private GridControl gc;
        private GridView gv;

        public F025()
        {
            InitializeComponent();
        }

        public F025(DateTime sheetDate, string posid, string poscode, string posname, string teamID, string teamName)
        {
            InitializeComponent();
            // The time part is dropped so that the query range starts at midnight.
            this.sheetDate = sheetDate.Date;
            this.posid = posid;
            this.teamID = teamID;
            lbl_Title.Text = "收银台：" + poscode + " " + posname + "    班组：" + teamName + "    日期：" + this.sheetDate.ToString("yyyy-MM-dd");
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            LoadLog();
        }

        private void LoadLog()
        {
            int pos, team;
            // A non-numeric posid skips the query, leaving the grid empty without a message.
            if (!int.TryParse(posid, out pos)) return;
            // The left join keeps log rows whose UserID matches no user; their code and name show
            // blank.
            string sql = "select FOT_User.UserCode, FOT_User.UserName, BRT_PosWorkLog.WorkDate, BRT_PosWorkLog.BeginDate, "
                + "BRT_PosWorkLog.EndDate, BRT_PosWorkLog.OffWorkDate, BRT_PosWorkLog.IsEnd "
                + "from BRT_PosWorkLog left join FOT_User on FOT_User.UserID = BRT_PosWorkLog.UserID "
                + "where BRT_PosWorkLog.PosID = @PosID and BRT_PosWorkLog.WorkDate >= @Day and BRT_PosWorkLog.WorkDate < @NextDay";
            // The range runs from midnight of the day up to, but not including, midnight of the
            // next day. A WorkDate at any time on that day matches, and none from the next day
            // does.
            Hashtable parameters = new Hashtable { { "@PosID", pos }, { "@Day", sheetDate.Date }, { "@NextDay", sheetDate.Date.AddDays(1) } };
            // Without a team the whole day's log of the POS is shown.
            if (int.TryParse(teamID, out team))
            {
                sql += " and BRT_PosWorkLog.TeamID = @TeamID";
                parameters["@TeamID"] = team;
            }
            sql += " order by BRT_PosWorkLog.BeginDate";
            try
            {
                DataSet ds = ClientSys.User.RemotingFactory.CreatePDataAccess().DataSetLoad(ClientSys.User.HostName, "BRT_PosWorkLog", sql, parameters);
                gc.DataSource = ds.Tables["BRT_PosWorkLog"];
            }
            catch (Exception ex)
            {
                // A failed load shows the error text and leaves the grid as it was.
                MessageBox.Show(ex.Message, "系统提示");
            }
        }

        private void AddColumn(string field, string caption, int width, bool time)
        {
            GridColumn col = new GridColumn();
            col.FieldName = field;
            col.Caption = caption;
            col.Name = "col" + field;
            col.Width = width;
            if (time)
            {
                // Time columns show the date down to seconds; the other columns use the grid's
                // default display.
                col.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                col.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
            }
            col.Visible = true;
            // Taking the column count before adding makes the columns appear in the order
            // AddColumn is called.
            col.VisibleIndex = gv.Columns.Count;
            gv.Columns.Add(col);
        }

        /// <summary>
        /// AddColumn is called only after gv is created, because it adds to gv.Columns. The close
        /// button returns Cancel and is the CancelButton, so Escape also closes the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelControl1 = new PanelControl();
            this.lbl_Title = new LabelControl();
            this.btn_Close = new SimpleButton();
            this.gc = new GridControl();
            this.gv = new GridView();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // panelControl1
            this.panelControl1.Controls.Add(this.lbl_Title);
            this.panelControl1.Controls.Add(this.btn_Close);
            this.panelControl1.Dock = DockStyle.Top;
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(640, 36);
            this.lbl_Title.Location = new System.Drawing.Point(8, 11);
            this.lbl_Title.Name = "lbl_Title";
            this.btn_Close.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btn_Close.DialogResult = DialogResult.Cancel;
            this.btn_Close.Location = new System.Drawing.Point(556, 6);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(75, 23);
            this.btn_Close.Text = "关闭";
            // gc
            this.gc.Dock = DockStyle.Fill;
            this.gc.MainView = this.gv;
            this.gc.Name = "gc";
            this.gc.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gv });
            this.gv.GridControl = this.gc;
            this.gv.Name = "gv";
            this.gv.OptionsBehavior.Editable = false;
            this.gv.OptionsView.ShowGroupPanel = false;
            AddColumn("UserCode", "收银员编号", 80, false);
            AddColumn("UserName", "收银员", 90, false);
            AddColumn("BeginDate", "上班时间", 130, true);
            AddColumn("EndDate", "下班时间", 130, true);
            AddColumn("OffWorkDate", "交班时间", 130, true);
            AddColumn("IsEnd", "已下班", 50, false);
            // F025
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btn_Close;
            this.ClientSize = new System.Drawing.Size(640, 360);
            this.Controls.Add(this.gc);
            this.Controls.Add(this.panelControl1);
            this.Name = "F025";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "工作日志";
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
