/*
 * Opens every app listed under a menu, one after another, in a single main window, and collects
 * failures instead of stopping at the first one. Login, sheet definitions and the main window are
 * set up under a DialogDriver whose messages must stay empty. Each screen then opens under its own
 * driver that accepts modal dialogs, and any messages it records become failures tagged with the
 * app ID. At the end, the number of tabbed MDI pages must match the number of apps opened.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ClientSys;
using ClientUtility;
using DevExpress.XtraTabbedMdi;
using Xunit;

namespace Tests
{
    /// <summary>Every menu item of MenuDef.xml opened through SheetManage into the main window, as the menu does.</summary>
    [Collection("Session")]
    public class ScreenTests
    {
        /// <summary>Takes the default choice of a dialog a screen asks first (the POS to work on).</summary>
        private static void AcceptDialog(Form dialog)
        {
            if (dialog.Modal && dialog.AcceptButton != null) dialog.AcceptButton.PerformClick();
        }

        [Fact]
        public void EveryScreenOfTheMenuOpensWithoutAnError()
        {
            List<string> failures = new List<string>();
            Client.MainForm main;
            using (DialogDriver driver = new DialogDriver())
            {
                Session.LoginCashier();
                Assert.True(SheetManage.LoadSheetsDef(), string.Join(" ", driver.Messages));
                main = new Client.MainForm();
                main.Show();
                Assert.Empty(driver.Messages);
            }
            try
            {
                // Builds a quoted IN list of every MenuID in the Menu table, so only App rows
                // attached to an existing menu are opened.
                DataRow[] menuApps = User.MenuDataSet.Tables["App"].Select("MenuID in (" + string.Join(",", User.MenuDataSet.Tables["Menu"].Rows.Cast<DataRow>().Select(m => "'" + m["MenuID"] + "'")) + ")");
                foreach (DataRow app in menuApps)
                {
                    string appID = app["AppID"].ToString();
                    using (DialogDriver driver = new DialogDriver(AcceptDialog))
                    {
                        Form screen = SheetManage.Open(appID, null, main);
                        Application.DoEvents();
                        // A screen that is null, already disposed or hidden counts as not opened.
                        if (screen == null || screen.IsDisposed || !screen.Visible)
                            failures.Add(appID + " did not open");
                        failures.AddRange(driver.Messages.Select(m => appID + ": " + m));
                    }
                }
                XtraTabbedMdiManager tabs = (XtraTabbedMdiManager)main.GetTabbedMdiManager();
                Assert.Empty(failures);
                // Each app must add exactly one tab page. A screen that opens outside the MDI
                // tabs, or reuses another's page, changes this count.
                Assert.Equal(menuApps.Length, tabs.Pages.Count);
            }
            finally
            {
                // Children are disposed before the main window. Clearing User.ParentForm keeps
                // later tests from using this disposed window.
                foreach (Form child in main.MdiChildren) child.Dispose();
                main.Dispose();
                User.ParentForm = null;
            }
        }
    }
}
