namespace P050.M010
{
    partial class F026
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.icbeStatus = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.teBalance = new DevExpress.XtraEditors.TextEdit();
            this.teTel = new DevExpress.XtraEditors.TextEdit();
            this.teName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnSelect = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.teCardType = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.tePosName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.teLocName = new DevExpress.XtraEditors.TextEdit();
            this.teCardNum = new HX.PublicModule.CardNumEdit();
            ((System.ComponentModel.ISupportInitialize)(this.icbeStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teBalance.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teTel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teCardType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePosName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teLocName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(((DevExpress.XtraEditors.TextEdit)this.teCardNum).Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // icbeStatus
            // 
            this.icbeStatus.Location = new System.Drawing.Point(243, 95);
            this.icbeStatus.Name = "icbeStatus";
            this.icbeStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.icbeStatus.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("未分配", 0, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("有效", 1, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("已冻结", 2, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("已注销", 3, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("已过期", 4, -1)});
            this.icbeStatus.Properties.ReadOnly = true;
            this.icbeStatus.Size = new System.Drawing.Size(134, 21);
            this.icbeStatus.TabIndex = 8;
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(212, 203);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "取消";
            // 
            // teBalance
            // 
            this.teBalance.Location = new System.Drawing.Point(54, 95);
            this.teBalance.Name = "teBalance";
            this.teBalance.Properties.ReadOnly = true;
            this.teBalance.Size = new System.Drawing.Size(134, 21);
            this.teBalance.TabIndex = 5;
            // 
            // teTel
            // 
            this.teTel.Location = new System.Drawing.Point(243, 53);
            this.teTel.Name = "teTel";
            this.teTel.Properties.ReadOnly = true;
            this.teTel.Size = new System.Drawing.Size(134, 21);
            this.teTel.TabIndex = 5;
            // 
            // teName
            // 
            this.teName.Location = new System.Drawing.Point(54, 53);
            this.teName.Name = "teName";
            this.teName.Properties.ReadOnly = true;
            this.teName.Size = new System.Drawing.Size(134, 21);
            this.teName.TabIndex = 5;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(212, 57);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(36, 14);
            this.labelControl3.TabIndex = 8;
            this.labelControl3.Text = "电话：";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(24, 16);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(36, 14);
            this.labelControl2.TabIndex = 9;
            this.labelControl2.Text = "卡号：";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(213, 99);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(36, 14);
            this.labelControl5.TabIndex = 10;
            this.labelControl5.Text = "状态：";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(24, 98);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(36, 14);
            this.labelControl4.TabIndex = 11;
            this.labelControl4.Text = "余额：";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(24, 56);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(36, 14);
            this.labelControl1.TabIndex = 12;
            this.labelControl1.Text = "姓名：";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(122, 203);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确定(&F4)";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnSelect
            // 
            this.btnSelect.Location = new System.Drawing.Point(243, 10);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(75, 23);
            this.btnSelect.TabIndex = 3;
            this.btnSelect.Text = "查询";
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(12, 140);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(48, 14);
            this.labelControl6.TabIndex = 11;
            this.labelControl6.Text = "卡类型：";
            // 
            // teCardType
            // 
            this.teCardType.Location = new System.Drawing.Point(54, 136);
            this.teCardType.Name = "teCardType";
            this.teCardType.Properties.ReadOnly = true;
            this.teCardType.Size = new System.Drawing.Size(134, 21);
            this.teCardType.TabIndex = 5;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(0, 180);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(60, 14);
            this.labelControl7.TabIndex = 11;
            this.labelControl7.Text = "发卡门店：";
            // 
            // tePosName
            // 
            this.tePosName.Location = new System.Drawing.Point(54, 176);
            this.tePosName.Name = "tePosName";
            this.tePosName.Properties.ReadOnly = true;
            this.tePosName.Size = new System.Drawing.Size(134, 21);
            this.tePosName.TabIndex = 5;
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(189, 137);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(60, 14);
            this.labelControl8.TabIndex = 11;
            this.labelControl8.Text = "发卡机构：";
            // 
            // teLocName
            // 
            this.teLocName.Location = new System.Drawing.Point(243, 133);
            this.teLocName.Name = "teLocName";
            this.teLocName.Properties.ReadOnly = true;
            this.teLocName.Size = new System.Drawing.Size(134, 21);
            this.teLocName.TabIndex = 5;
            // 
            // teCardNum
            // 
            this.teCardNum.IsAllowInput = true;
            this.teCardNum.Location = new System.Drawing.Point(54, 12);
            this.teCardNum.Name = "teCardNum";
            this.teCardNum.Size = new System.Drawing.Size(134, 21);
            this.teCardNum.TabIndex = 1;
            this.teCardNum.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.teCardNum.KeyDown += new System.Windows.Forms.KeyEventHandler(this.teCardNum_KeyDown);
            // 
            // F026
            // 
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(389, 232);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.icbeStatus);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.teLocName);
            this.Controls.Add(this.tePosName);
            this.Controls.Add(this.teCardType);
            this.Controls.Add(this.teBalance);
            this.Controls.Add(this.teTel);
            this.Controls.Add(this.teName);
            this.Controls.Add(this.teCardNum);
            this.Controls.Add(this.labelControl8);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl1);
            this.Name = "F026";
            this.Text = "储值卡卡号录入";
            this.Load += new System.EventHandler(this.F026_Load);
            ((System.ComponentModel.ISupportInitialize)(this.icbeStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teBalance.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teTel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teCardType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePosName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teLocName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(((DevExpress.XtraEditors.TextEdit)this.teCardNum).Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.ImageComboBoxEdit icbeStatus;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.TextEdit teBalance;
        private DevExpress.XtraEditors.TextEdit teTel;
        private DevExpress.XtraEditors.TextEdit teName;
        private HX.PublicModule.CardNumEdit teCardNum;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnSelect;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TextEdit teCardType;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.TextEdit tePosName;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.TextEdit teLocName;
    }
}
