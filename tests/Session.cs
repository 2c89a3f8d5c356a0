using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClientSys;
using ClientUtility;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The tests that use the session (User) or the servers run one at a time in this collection.
    /// The servers (MariaDB with db/ and tests/data/sample.sql, the AppServer stand-in) are
    /// started by scripts/test.sh.
    /// </summary>
    [CollectionDefinition("Session")]
    public class SessionCollection
    {
    }

    /// <summary>Reaches into the screens and dialogs as the tests drive them.</summary>
    internal static class Screens
    {
        /// <summary>A field of a screen or dialog, a private one too, looked up through its base classes.</summary>
        public static T Field<T>(object owner, string name)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (f != null) return (T)f.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        /// <summary>
        /// Presses a key on a control as the message loop hands it on: its pre-processing (dialog
        /// keys, PreviewKeyDown) first, then, unless that took the key, the control's own KeyDown.
        /// </summary>
        public static void Press(Control c, Keys key)
        {
            Message m = Message.Create(c.Handle, 0x100, (IntPtr)(int)key, IntPtr.Zero);   // WM_KEYDOWN
            if (c.PreProcessControlMessage(ref m) != PreProcessControlState.MessageProcessed)
                typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { m });
            Application.DoEvents();
        }

        static readonly string Pdfs = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "pdf");

        /// <summary>How many pages the printer (cups-pdf) has written into out/pdf.</summary>
        public static int PdfCount() => System.IO.Directory.GetFiles(Pdfs, "*.pdf").Length;

        /// <summary>
        /// The text of the newest PDF, once there are more than before and it is written, in the
        /// order it was drawn and without white space (the PDF's text may split words).
        /// </summary>
        public static string PrintedText(int before)
        {
            string shown = "";
            for (int i = 0; i < 100 && shown == ""; i++, System.Threading.Thread.Sleep(200))
            {
                if (PdfCount() == before) continue;
                string pdf = System.IO.Directory.GetFiles(Pdfs, "*.pdf").OrderBy(System.IO.File.GetLastWriteTime).Last();
                System.Diagnostics.Process text = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("pdftotext", "-raw \"" + pdf + "\" -") { RedirectStandardOutput = true, UseShellExecute = false });
                shown = System.Text.RegularExpressions.Regex.Replace(text.StandardOutput.ReadToEnd(), @"\s", "");
                text.WaitForExit();
            }
            return shown;
        }

        /// <summary>Opens a grid cell's editor with F2, types the text into it and presses Enter.</summary>
        public static void TypeInCell(DevExpress.XtraGrid.Views.Grid.GridView gv, int row, string column, string text)
        {
            gv.FocusedRowHandle = row;
            gv.FocusedColumn = gv.Columns[column];
            DataGridView grid = gv.GridControl.Controls.OfType<DataGridView>().Single();
            Press(grid, Keys.F2);
            DevExpress.XtraEditors.BaseEdit editor = grid.Controls.OfType<DevExpress.XtraEditors.BaseEdit>().Single();
            editor.EditValue = text;
            Press(editor.Controls.OfType<TextBoxBase>().Single(), Keys.Enter);
        }
    }

    internal static class Session
    {
        public const string Database = "store";
        public const string CashierCode = "1001";
        public const string CashierPassword = "1001";

        /// <summary>Connects as TOPMR.exe does and logs the seeded cashier in through the login window's own path.</summary>
        public static void LoginCashier()
        {
            Client.Program.Connect();
            if (User.UserCode == CashierCode && User.PosLoginUser != null) return;
            string message;
            Assert.True(new LoginForm(Database).Login(CashierCode, CashierPassword, out message), message);
            Assert.True(PermissionManage.LoadPermission());
            Assert.True(SysOptionManage.LoadSysOption());
        }

        /// <summary>Logs the seeded system user admin in (all rights) through the login window's own path.</summary>
        public static void LoginAdmin()
        {
            Client.Program.Connect();
            if (User.UserCode == "admin") return;
            string message;
            Assert.True(new LoginForm(Database).Login("admin", "admin", out message), message);
            Assert.True(PermissionManage.LoadPermission());
            Assert.True(SysOptionManage.LoadSysOption());
        }
    }

    /// <summary>
    /// Answers the dialogs a call opens: a Windows Forms timer runs on the test's thread inside
    /// each modal loop, records the text of every message box and closes it with Answer, and
    /// hands any other new window to the test's handler.
    /// </summary>
    internal sealed class DialogDriver : IDisposable
    {
        private readonly Timer timer = new Timer { Interval = 100 };
        private readonly HashSet<Form> handled = new HashSet<Form>();
        public readonly List<string> Messages = new List<string>();
        /// <summary>The answer to a message box; unset, the box's safe choice: OK, or No (Cancel) to a question.</summary>
        public DialogResult? Answer;

        public DialogDriver(Action<Form> onWindow = null)
        {
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!form.Visible || handled.Contains(form)) continue;
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    if (text != null)
                    {
                        Messages.Add((string)text.GetValue(form));
                        MessageBoxButtons buttons = (MessageBoxButtons)form.GetType().GetField("msgbox_buttons", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                        form.DialogResult = Answer ?? (buttons == MessageBoxButtons.OK ? DialogResult.OK
                            : buttons == MessageBoxButtons.OKCancel || buttons == MessageBoxButtons.RetryCancel ? DialogResult.Cancel : DialogResult.No);
                    }
                    else if (onWindow != null)
                    {
                        // Run outside this tick, so that the dialogs the handler opens are answered too.
                        handled.Add(form);
                        form.BeginInvoke((Action)(() => onWindow(form)));
                    }
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
