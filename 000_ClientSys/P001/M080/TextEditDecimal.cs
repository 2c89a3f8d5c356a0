using System;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace P001.M080
{
    /// <summary>
    /// A number editor's settings: DecimalType names the system option that holds the number of
    /// decimals (1001 quantity, 1002 price, 1003 amount, 1004 rate), or Dot gives it (-1: from the
    /// option); MaskType is the .NET format letter ("f" or "n") and Rounding the option's tag
    /// (A rounds, Y cuts, N cuts and carries) applied to every value typed.
    /// </summary>
    public class RepositoryItemTextEditDecimal : RepositoryItemTextEdit
    {
        string decimalType = "";
        int dot = -1;
        string maskType = "f";

        public RepositoryItemTextEditDecimal()
        {
            this.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.Mask.UseMaskAsDisplayFormat = true;
        }

        public string DecimalType { get { return decimalType; } set { decimalType = value ?? ""; ApplyMask(); } }
        public int Dot { get { return dot; } set { dot = value; ApplyMask(); } }
        public string MaskType { get { return maskType; } set { maskType = string.IsNullOrEmpty(value) ? "f" : value; ApplyMask(); } }
        public string Rounding { get; set; } = "A";

        /// <summary>The number of decimals: Dot, else the DecimalType option, else 2.</summary>
        public int Places
        {
            get
            {
                if (dot >= 0) return dot;
                int n = decimalType == "" ? -1 : ClientUtility.SysOptionManage.GetOption(decimalType);
                return n < 0 ? 2 : n;
            }
        }

        void ApplyMask()
        {
            if (decimalType == "" && dot < 0) return;
            this.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.Mask.EditMask = maskType + Places;
            this.Mask.UseMaskAsDisplayFormat = true;
            OnPropertiesChanged();
        }

        public override bool TryParse(string text, out object value)
        {
            if (!base.TryParse(text, out value)) return false;
            if (value is decimal)
                value = ClientUtility.SysOptionManage.GetPosFormatValue((decimal)value, string.IsNullOrEmpty(Rounding) ? "A" : Rounding, Places.ToString());
            return true;
        }

        protected override BaseEdit CreateEditorInstance() { return new TextEditDecimal(); }
    }

    /// <summary>A number editor on a form (amounts, points, limits); see RepositoryItemTextEditDecimal.</summary>
    public class TextEditDecimal : TextEdit
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemTextEditDecimal(); }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemTextEditDecimal Properties { get { return (RepositoryItemTextEditDecimal)base.Properties; } }

        public string DecimalType { get { return Properties.DecimalType; } set { Properties.DecimalType = value; } }
        public int Dot { get { return Properties.Dot; } set { Properties.Dot = value; } }
        public string MaskType { get { return Properties.MaskType; } set { Properties.MaskType = value; } }
        public string Rounding { get { return Properties.Rounding; } set { Properties.Rounding = value; } }
    }

    /// <summary>A date cell editor; DecimalType "d" is a date, "dt" a date with time, shown as the mask says.</summary>
    public class RepositoryItemTextEditDateTime : RepositoryItemTextEdit
    {
        string decimalType = "";

        public string DecimalType
        {
            get { return decimalType; }
            set
            {
                decimalType = value ?? "";
                this.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTime;
                if (string.IsNullOrEmpty(this.Mask.EditMask)) this.Mask.EditMask = decimalType == "dt" ? "yyyy-MM-dd HH:mm:ss" : "yyyy-MM-dd";
                this.Mask.UseMaskAsDisplayFormat = true;
            }
        }
    }
}
