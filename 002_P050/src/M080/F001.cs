/*
 * Hosts a two-tab query form in which each tab page shows a module control that is created on its
 * first visit and reused after that. The constructor builds the layout, then creates one data
 * access object and one dataset that both controls share. LoadForm selects the first tab, and each
 * later tab change goes through SelectPage, which makes the page's control current. The form's
 * actions, such as Add, Print and Search, are handed on to that current control.
 */
namespace P050.M080
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraTab;
    using static ClientSys.User;
    using HX.PublicModule;

    public class F001 : FormBase
    {
        /// <summary>
        /// The control on the selected tab; it stays null until SelectPage first runs, so the
        /// forwarding overrides need LoadForm or a tab change to have happened first.
        /// </summary>
        private ModuleControl mc = null;
        private XtraTabPage PF001C001;
        private XtraTabControl xtraTabControl;
        private XtraTabPage PF001C002;
        /// <summary>
        /// Created lazily in SelectPage and cached, so returning to a tab keeps its control and its
        /// state.
        /// </summary>
        private F001C001 c1 = null;
        private F001C002 c2 = null;
        private IContainer components = null;

        public F001()
        {
            this.InitializeComponent();
            this.InitData();
        }

        public override void Add()
        {
            this.mc.Add();
        }

        public override void EndEditBindingSource()
        {
            this.mc.EndEditBindingSource();
        }

        public override void EndEditGridView()
        {
            this.mc.EndEditGridView();
        }

        public override void InitData()
        {
            SheetName = "50080、门店未出库异常查询";
            base.Name = "F001";
            FormCheckOut = false;
            // Both child controls are built with these da and ds instances, so this must run
            // before SelectPage constructs either control.
            this.da = RemotingFactory.CreatePDataAccess();
            this.ds = new DSF001();
        }

        public override void LoadForm()
        {
            this.xtraTabControl.SelectedTabPage = this.PF001C001;
            this.SelectPage();
        }

        public override void Print()
        {
            this.mc.Print();
        }

        public override void Search()
        {
            if (this.mc != null)
            {
                this.mc.Search();
            }
        }

        private void SelectPage()
        {
            // Pages are matched by the Name strings set in InitializeComponent, so renaming a page
            // there means changing the matching string here too.
            if (this.xtraTabControl.SelectedTabPage.Name == "PF001C001")
            {
                if (this.c2 == null)
                {
                    this.c2 = new F001C002(this.da, this.ds);
                    this.xtraTabControl.SelectedTabPage.Controls.Add(this.c2);
                }
                this.mc = this.c2;
            }
            else if (this.xtraTabControl.SelectedTabPage.Name == "PF001C002")
            {
                if (this.c1 == null)
                {
                    this.c1 = new F001C001(this.da, this.ds);
                    this.xtraTabControl.SelectedTabPage.Controls.Add(this.c1);
                }
                this.mc = this.c1;
            }
            // Runs on every page change, including when the tab's cached control is reused.
            this.mc.ShowControl();
        }

        private void xtraTabControl_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            this.SelectPage();
        }

        private void xtraTabControl_SelectedPageChanging(object sender, TabPageChangingEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Brings the inherited dsEvent and dsImport objects through BeginInit and EndInit along
        /// with the tab control, and subscribes the two page-change handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.PF001C001 = new XtraTabPage();
            this.xtraTabControl = new XtraTabControl();
            this.PF001C002 = new XtraTabPage();
            ((ISupportInitialize)this.dsEvent).BeginInit();
            ((ISupportInitialize)this.dsImport).BeginInit();
            ((ISupportInitialize)this.xtraTabControl).BeginInit();
            this.xtraTabControl.SuspendLayout();
            base.SuspendLayout();
            // PF001C001
            this.PF001C001.Name = "PF001C001";
            this.PF001C001.Size = new Size(522, 356);
            this.PF001C001.Text = "选择门店查询范围";
            // xtraTabControl
            this.xtraTabControl.Dock = DockStyle.Fill;
            this.xtraTabControl.Location = new Point(0, 0);
            this.xtraTabControl.Name = "xtraTabControl";
            this.xtraTabControl.SelectedTabPage = this.PF001C001;
            this.xtraTabControl.Size = new Size(531, 388);
            this.xtraTabControl.TabIndex = 0;
            this.xtraTabControl.TabPages.AddRange(new XtraTabPage[] { this.PF001C001, this.PF001C002 });
            this.xtraTabControl.Text = "门店未出库异常查询";
            this.xtraTabControl.SelectedPageChanging += new TabPageChangingEventHandler(this.xtraTabControl_SelectedPageChanging);
            this.xtraTabControl.SelectedPageChanged += new TabPageChangedEventHandler(this.xtraTabControl_SelectedPageChanged);
            // PF001C002
            this.PF001C002.Name = "PF001C002";
            this.PF001C002.Size = new Size(522, 356);
            this.PF001C002.Text = "门店未出库异常查询";
            // F001
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.ClientSize = new Size(531, 388);
            base.Controls.Add(this.xtraTabControl);
            base.Location = new Point(0, 0);
            base.Name = "F001";
            ((ISupportInitialize)this.dsEvent).EndInit();
            ((ISupportInitialize)this.dsImport).EndInit();
            ((ISupportInitialize)this.xtraTabControl).EndInit();
            this.xtraTabControl.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
