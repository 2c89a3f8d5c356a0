// Stand-in for the DevExpress WinForms suite: appearance settings (colours, font, text alignment), written from this project's callers.
using System;
using System.Drawing;

namespace DevExpress.Utils
{
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum DefaultBoolean { True, False, Default }

    public class AppearanceOptions
    {
        internal Action Changed;
        bool backColor, foreColor, font, textOptions;
        public bool UseBackColor { get => backColor; set { backColor = value; Changed?.Invoke(); } }
        public bool UseForeColor { get => foreColor; set { foreColor = value; Changed?.Invoke(); } }
        public bool UseFont { get => font; set { font = value; Changed?.Invoke(); } }
        public bool UseTextOptions { get => textOptions; set { textOptions = value; Changed?.Invoke(); } }
    }

    public class TextOptions
    {
        internal Action Changed;
        HorzAlignment h;
        public HorzAlignment HAlignment { get => h; set { h = value; Changed?.Invoke(); } }
    }

    public class AppearanceObject
    {
        Color backColor, foreColor;
        Font font;
        public event EventHandler Changed;
        public AppearanceObject() { Options.Changed = OnChanged; TextOptions.Changed = OnChanged; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
        public Color BackColor { get => backColor; set { backColor = value; Options.UseBackColor = true; OnChanged(); } }
        public Color ForeColor { get => foreColor; set { foreColor = value; Options.UseForeColor = true; OnChanged(); } }
        /// <summary>
        /// Font stays null here until it is set, whereas DevExpress's Font getter falls back to the
        /// default font.
        /// </summary>
        public Font Font { get => font; set { font = value; Options.UseFont = value != null; OnChanged(); } }

        protected void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);

        /// <summary>The horizontal alignment as a Windows Forms one, when the text options are in use.</summary>
        public System.Windows.Forms.HorizontalAlignment GetHorizontalAlignment(System.Windows.Forms.HorizontalAlignment def)
        {
            if (!Options.UseTextOptions) return def;
            switch (TextOptions.HAlignment)
            {
                case HorzAlignment.Near: return System.Windows.Forms.HorizontalAlignment.Left;
                case HorzAlignment.Center: return System.Windows.Forms.HorizontalAlignment.Center;
                case HorzAlignment.Far: return System.Windows.Forms.HorizontalAlignment.Right;
                default: return def;
            }
        }
    }

    public class SerializableAppearanceObject : AppearanceObject { }
}
