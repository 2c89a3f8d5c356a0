using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevReport
{
    /// <summary>
    /// The answers of the print choice (MessageBoxForm) as the screens compare them. Their numbers
    /// are the print operations DevPrint.ReportOP takes: 0 prints, 1 previews. 1 and 2 are also a
    /// save prompt's answers as the screens compare FormBase.DataSetChange's result with them.
    /// </summary>
    public enum MyDialogResult
    {
        None = -1,
        Print = 0,
        点击直接打印 = Print,
        Preview = 1,
        点击打印预览 = Preview,
        点击保存 = 1,
        Cancel = 2,
        取消 = Cancel,
        击取消按钮 = Cancel,
        保存并退出 = 2
    }

    /// <summary>
    /// Asks how to print a sheet: print, preview or cancel. A print or preview choice is kept in
    /// _DialogResult and raised through PrintEvents (the screen then prints and closes the
    /// dialog); cancel only closes it.
    /// </summary>
    public class MessageBoxForm : Form
    {
        public delegate void PrintEvent();
        public event PrintEvent PrintEvents;
        public MyDialogResult _DialogResult = MyDialogResult.None;

        public MessageBoxForm()
        {
            Text = "打印";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            ClientSize = new Size(300, 90);
            Controls.Add(new Label { Text = "请选择打印方式：", Bounds = new Rectangle(12, 12, 270, 20) });
            Button print = Add("直接打印", 12, MyDialogResult.Print);
            Add("打印预览", 110, MyDialogResult.Preview);
            Button cancel = Add("取消", 208, MyDialogResult.Cancel);
            AcceptButton = print;
            CancelButton = cancel;
        }

        private Button Add(string text, int left, MyDialogResult result)
        {
            Button button = new Button { Text = text, Bounds = new Rectangle(left, 50, 80, 26) };
            button.Click += (s, e) => Choose(result);
            Controls.Add(button);
            return button;
        }

        /// <summary>Takes a choice as its button does.</summary>
        public void Choose(MyDialogResult result)
        {
            _DialogResult = result;
            if (result == MyDialogResult.Cancel)
            {
                Close();
                return;
            }
            if (PrintEvents != null) PrintEvents();
        }
    }
}
