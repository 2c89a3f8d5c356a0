/*
 * Hosts three tab pages for one store, each backed by a ModuleControl (F001C002, F001C008,
 * F001C009). Each control is created on the first visit to its tab and shares this form's da and
 * ds. LoadForm asks for the store through the F009 dialog and then opens the first tab. SelectPage
 * passes the store to that tab's control, makes it the active mc and lets it load its rows.
 * Toolbar commands and end-edit calls are forwarded to mc, and a tab change is allowed only after
 * Save succeeds.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using RemotingUtility;
using HX.PublicModule;
using P050.M010;
using P050;
using P050.M070;
using P001;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTab;
 
namespace P050.M070
{
    public partial class F001 : FormBase
    {
        private DateTime nowDate;//服务器最新时间

        /// <summary>
        /// Store chosen in the F009 dialog; SelectPage hands these values to whichever tab control
        /// is shown.
        /// </summary>
        private int posid;
        private string posname;
        private string poscode;
        private string storageid;

        /// <summary>
        /// Only its Position is set, copied from the caller's BindingSource in the two-argument
        /// constructor.
        /// </summary>
        private BindingSource bsHeader = new BindingSource();
        private BindingSource bsPosUser = new BindingSource();

        /// <summary>
        /// Control of the selected tab, which receives every toolbar command; it stays null until
        /// SelectPage first runs.
        /// </summary>
        private ModuleControl mc = null;
        /// <summary>
        /// Each is created once and then reused, so edits held in the shared ds survive switching
        /// between tabs.
        /// </summary>
        private F001C002 c2 = null;
        private F001C008 c8 = null;
        private F001C009 c9 = null;

        public F001()
        {
            InitializeComponent();
            InitData();
        }

        public F001(DataSet ds, BindingSource bs)
        {
            InitializeComponent();
            InitData();

            // The caller's rows are merged into the fresh DSF001 that InitData has just created,
            // so InitData must run first.
            this.ds.Merge(ds);
            this.bsHeader.Position = bs.Position;
        }
        
        public override void InitData()
        {
            this.SheetName = "50070、店长设置";
            this.Name = "F001";
            this.FormCheckOut = true;
            this.Tables = new string[] { "FOT_PosGatherInfo", "FOT_Pos",
                "FOR_PosParameters", "FOR_PosStorage", "FOT_PosTeam","FOR_PosUser","FOT_PosGuide" };
            // Every tab control is later given this da and ds, so all tabs read and write the same
            // tables.
            this.da = ClientSys.User.RemotingFactory.CreatePDataAccess();
            this.ds = new DSF001();
        }

        private void realy()
        {
            int posid = -1;
            try
            {
                DataRow[] rows = ds.Tables["FOR_PosUser"].Select("PosID = '" + posid + "'");
                if (rows.Length == 0)
                {
                    ds.Merge(da.DataSetLoad(ClientSys.User.HostName, "FOR_PosUser",
                        "SELECT FOR_PosUser.*, FOT_User.UserCode, FOT_User.UserName FROM FOR_PosUser INNER JOIN FOT_User ON FOR_PosUser.UserID = FOT_User.UserID where FOR_PosUser.PosID = '" + posid + "'"));
                }
                this.bsPosUser.Filter = "PosID = '" + posid + "'";
            }
            catch
            {
            }
        }

        private void xtraTabControl_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            SelectPage();
        }

        private void xtraTabControl_SelectedPageChanging(object sender, TabPageChangingEventArgs e)
        {
            // Leaving a tab first saves the current one; if Save returns false the tab change is
            // cancelled and the user stays on the unsaved page.
            if (!this.Save())
                e.Cancel = true;
        }

        public override void LoadForm()
        {
            // The form stays hidden until a store is picked, and it closes without showing if the
            // dialog is not confirmed.
            this.Visible = false;
            // These handlers are attached before any rows are loaded, so changes to rows merged in
            // later also reach GridColumnChanged.
            this.ds.Tables["FOR_PosParameters"].ColumnChanged += new DataColumnChangeEventHandler(this.GridColumnChanged);
            this.ds.Tables["FOR_PosStorage"].ColumnChanged += new DataColumnChangeEventHandler(this.GridColumnChanged);
            this.ds.Tables["FOR_PosUser"].ColumnChanged += new DataColumnChangeEventHandler(this.GridColumnChanged);
            this.ds.Tables["FOT_PosGuide"].ColumnChanged += new DataColumnChangeEventHandler(this.GridColumnChanged);

            //打开门店选择界面    
            F009 frm = new F009();
            DialogResult dr = frm.ShowDialog();

            if (dr == DialogResult.OK)
            {
                nowDate = frm.NowDate;
                posid = frm.PosID;
                posname = frm.PosName;
                poscode = frm.PosCode;
                storageid = frm.DefaultStoID;
                this.Visible = true;

                // PF001C002 is already the selected page in the designer, so SelectPage is called
                // directly rather than relying on the page-changed event.
                this.xtraTabControl.SelectedTabPage = this.PF001C002;
                SelectPage();
            }
            else
            {
                BaseFormClosed();
                this.Close();
            }
        }

        public override void SetBarTool()
        {
            SetButton("Save,Add,Delete,Print,Help,Table,Exit,Search");
        }

        private void SelectPage()
        {
            if (this.xtraTabControl.SelectedTabPage.Name == "PF001C008")
            {
                if (c8 == null)
                {
                    c8 = new F001C008(this.da, this.ds);
                    this.xtraTabControl.SelectedTabPage.Controls.Add(c8);
                }

                // SetPos runs on every visit, not just on creation, so each control always shows
                // the current store.
                c8.SetPos(posid, posname, poscode);
                mc = c8;
            }
            else if (this.xtraTabControl.SelectedTabPage.Name == "PF001C002")
            {
                if (c2 == null)
                {
                    c2 = new F001C002(this.da, this.ds);
                    this.xtraTabControl.SelectedTabPage.Controls.Add(c2);
                }

                c2.SetPos(posid, posname, poscode);
                mc = c2;
            }
            else if (this.xtraTabControl.SelectedTabPage.Name == "PF001C009")
            {
                if (c9 == null)
                {
                    c9 = new F001C009(this.da, this.ds);
                    this.xtraTabControl.SelectedTabPage.Controls.Add(c9);
                }

                c9.SetPos(posid, posname, poscode);
                mc = c9;
            }

            
            // ShowControl loads and filters the store's rows, and SetBarTool then resets the
            // toolbar for the newly active control.
            mc.ShowControl();
            SetBarTool();
        }

        public override void Search()
        {
            this.mc.Search();
        }

        public override void Add()
        {
            mc.Add();
        }

        public override void Delete()
        {
            mc.Delete();
        }

        public override void Print()
        {
            mc.Print();
        }

        public override bool Save()
        {
            if (mc != null)
            {
                // If mc.Save fails, the && stops the base Save(false) from running; only a base
                // result of 0 counts as success.
                if (mc.Save() && this.Save(false) == 0)
                    return true;
                else
                    return false;
            }
            else
                return false;
        }

        public override int BaseFormClosing()
        {
            int i = 0;
            // Returns 1 when the active control refuses to save; otherwise it returns the result
            // of the base Save(true).
            if (mc.Save())
                i = Save(true);
            else
                i = 1;

            return i;
        }

        public override void EndEditBindingSource()
        {
            mc.EndEditBindingSource();
        }

        public override void EndEditGridView()
        {
            mc.EndEditGridView();
        }
    }
}
