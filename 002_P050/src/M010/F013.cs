/*
 * Hosts three report controls in tabs, creating each one the first time its tab is selected and
 * passing it the shared data access and the POS and store identifiers given to the constructor.
 * The tab change handler and LoadForm both go through SelectPage, which keeps the shown control in
 * mc so the toolbar's Search reaches it.
 */
using System.Windows.Forms;
using DevExpress.XtraTab;
using HX.PublicModule;

namespace P050.M010
{
    /// <summary>
    /// 报表查询: the POS's reports in three tabs — sales summary (F013C001), sales detail
    /// (F013C002) and stock (F013C003) — each built on its first visit; the toolbar's search
    /// goes to the tab shown (each tab exports from its own grid menu).
    /// </summary>
    public class F013 : FormBase
    {
        readonly string stoID, posid, posName, posCode;
        readonly XtraTabControl xtraTabControl = new XtraTabControl { Dock = DockStyle.Fill };
        readonly XtraTabPage PF013C001 = new XtraTabPage { Name = "PF013C001", Text = "销售汇总" };
        readonly XtraTabPage PF013C002 = new XtraTabPage { Name = "PF013C002", Text = "销售明细" };
        readonly XtraTabPage PF013C003 = new XtraTabPage { Name = "PF013C003", Text = "库存查询" };
        /// <summary>
        /// mc stays null until a tab's control is built, and Search does nothing while it is null.
        /// </summary>
        ModuleControl mc = null;

        public F013(string stoID, string posid, string posName, string posCode)
        {
            this.stoID = stoID;
            this.posid = posid;
            this.posName = posName;
            this.posCode = posCode;
            xtraTabControl.TabPages.AddRange(new XtraTabPage[] { PF013C001, PF013C002, PF013C003 });
            xtraTabControl.SelectedPageChanged += (s, e) => SelectPage();
            Controls.Add(xtraTabControl);
            xtraTabControl.BringToFront();
            ClientSize = new System.Drawing.Size(900, 560);
            Name = "F013";
            // InitData runs in the constructor so that da exists before any tab control is created
            // from it.
            InitData();
        }

        public override void InitData()
        {
            SheetName = "报表查询 " + posCode + "-" + posName;
            FormCheckOut = false;
            ShowBar = true;
            da = ClientSys.User.RemotingFactory.CreatePDataAccess();
        }

        public override void LoadForm()
        {
            // If the first tab is already selected, no change event fires, so SelectPage is also
            // called directly. When the event did fire, this second call only shows the existing
            // control again.
            xtraTabControl.SelectedTabPage = PF013C001;
            SelectPage();
        }

        public override void SetBarTool()
        {
            SetButton("Search,Help,Exit");
        }

        void SelectPage()
        {
            XtraTabPage page = xtraTabControl.SelectedTabPage;
            if (page == null) return;
            // An empty page means its control is not made yet. Later visits reuse the control, so
            // it keeps its state between tab switches.
            if (page.Controls.Count == 0)
            {
                if (page == PF013C001) page.Controls.Add(new F013C001(da, posid));
                else if (page == PF013C002) page.Controls.Add(new F013C002(da, posid, stoID));
                else page.Controls.Add(new F013C003(da, stoID, posid, posName, posCode));
            }
            // The cast relies on the page's first control being the ModuleControl added above.
            mc = (ModuleControl)page.Controls[0];
            mc.ShowControl();
        }

        public override void Search() { if (mc != null) mc.Search(); }
    }
}
