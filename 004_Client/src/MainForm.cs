using System;
using System.Data;
using System.Windows.Forms;
using ClientSys;
using ClientUtility;
using DevExpress.XtraEditors;
using DevExpress.XtraTabbedMdi;

namespace Client
{
    /// <summary>
    /// The main window: the menu of MenuDef.xml (table Menu, and App rows by MenuID), the screens
    /// as tabs of an XtraTabbedMdiManager, the session renewal timer and log-out.
    /// </summary>
    public class MainForm : XtraForm
    {
        private readonly XtraTabbedMdiManager tabbedMdiManager = new XtraTabbedMdiManager();
        private readonly Timer renewalTimer = new Timer { Interval = 60000 };

        public MainForm()
        {
            Text = ClientSys.Version.DBVerName + " - " + User.UserName;
            IsMdiContainer = true;
            Bounds = Screen.PrimaryScreen.WorkingArea;
            WindowState = FormWindowState.Maximized;
            tabbedMdiManager.MdiParent = this;
            Controls.Add(BuildMenu());
            User.ParentForm = this;
            FormClosing += (s, e) => SheetManage.MainFormClose(s, e);
            renewalTimer.Tick += new Utility().UserRenewal;
            renewalTimer.Start();
        }

        /// <summary>Found by reflection (SheetManage.Open) to close a screen already open.</summary>
        public object GetTabbedMdiManager()
        {
            return tabbedMdiManager;
        }

        /// <summary>
        /// The menu is a ToolStrip of drop-down buttons, not a MenuStrip: on Mono a MenuStrip takes
        /// the Alt key, and the screens' Alt+letter commands (the sale screen's RunFunc) would
        /// never arrive.
        /// </summary>
        private ToolStrip BuildMenu()
        {
            ToolStrip menu = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden };
            DataSet ds = User.MenuDataSet;
            foreach (DataRow group in ds.Tables["Menu"].Rows)
            {
                ToolStripDropDownButton groupItem = new ToolStripDropDownButton(group["Caption"].ToString()) { ShowDropDownArrow = false };
                foreach (DataRow app in ds.Tables["App"].Select("MenuID='" + group["MenuID"] + "'"))
                {
                    string appID = app["AppID"].ToString();
                    groupItem.DropDownItems.Add(app["Caption"].ToString(), null, (s, e) => SheetManage.Open(appID, null, this));
                }
                menu.Items.Add(groupItem);
            }
            ToolStripDropDownButton system = new ToolStripDropDownButton("系统") { ShowDropDownArrow = false };
            system.DropDownItems.Add("注销", null, (s, e) => { Utility.IsOut = true; Close(); Utility.IsOut = false; });
            system.DropDownItems.Add("退出", null, (s, e) => Close());
            menu.Items.Add(system);
            return menu;
        }
    }
}
