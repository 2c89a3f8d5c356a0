namespace ClientUtility
{
    partial class ConfigForm
    {
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 界面初始化
        /// </summary>
        private void InitializeComponent()
        {
            this.lblServer_1 = new DevExpress.XtraEditors.LabelControl();
            this.txtServerIP = new DevExpress.XtraEditors.TextEdit();
            this.lblServer_2 = new DevExpress.XtraEditors.LabelControl();
            this.txtServerIP_2 = new DevExpress.XtraEditors.TextEdit();
            this.lblServer_3 = new DevExpress.XtraEditors.LabelControl();
            this.txtServerIP_3 = new DevExpress.XtraEditors.TextEdit();
            this.lblDefaultServer = new DevExpress.XtraEditors.LabelControl();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.icbe_DefaultServerIP = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.tabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.tabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lblUpgraderDafaultServer = new DevExpress.XtraEditors.LabelControl();
            this.icbeUpgraderDefaultServer = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.txtUpgraderServer_1 = new DevExpress.XtraEditors.TextEdit();
            this.lblUpgraderServer_1 = new DevExpress.XtraEditors.LabelControl();
            this.lblUpgraderServer_2 = new DevExpress.XtraEditors.LabelControl();
            this.lblUpgraderServer_3 = new DevExpress.XtraEditors.LabelControl();
            this.txtUpgraderServer_3 = new DevExpress.XtraEditors.TextEdit();
            this.txtUpgraderServer_2 = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServerIP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServerIP_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServerIP_3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbe_DefaultServerIP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.icbeUpgraderDefaultServer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUpgraderServer_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUpgraderServer_3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUpgraderServer_2.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblServer_1
            // 
            this.lblServer_1.Location = new System.Drawing.Point(22, 45);
            this.lblServer_1.Name = "lblServer_1";
            this.lblServer_1.Size = new System.Drawing.Size(79, 14);
            this.lblServer_1.TabIndex = 0;
            this.lblServer_1.Text = "服务器地址1：";
            // 
            // txtServerIP
            // 
            this.txtServerIP.Location = new System.Drawing.Point(120, 42);
            this.txtServerIP.Name = "txtServerIP";
            this.txtServerIP.Size = new System.Drawing.Size(181, 21);
            this.txtServerIP.TabIndex = 1;
            // 
            // lblServer_2
            // 
            this.lblServer_2.Location = new System.Drawing.Point(22, 72);
            this.lblServer_2.Name = "lblServer_2";
            this.lblServer_2.Size = new System.Drawing.Size(79, 14);
            this.lblServer_2.TabIndex = 0;
            this.lblServer_2.Text = "服务器地址2：";
            // 
            // txtServerIP_2
            // 
            this.txtServerIP_2.Location = new System.Drawing.Point(120, 69);
            this.txtServerIP_2.Name = "txtServerIP_2";
            this.txtServerIP_2.Size = new System.Drawing.Size(181, 21);
            this.txtServerIP_2.TabIndex = 1;
            // 
            // lblServer_3
            // 
            this.lblServer_3.Location = new System.Drawing.Point(22, 99);
            this.lblServer_3.Name = "lblServer_3";
            this.lblServer_3.Size = new System.Drawing.Size(79, 14);
            this.lblServer_3.TabIndex = 0;
            this.lblServer_3.Text = "服务器地址3：";
            // 
            // txtServerIP_3
            // 
            this.txtServerIP_3.Location = new System.Drawing.Point(120, 96);
            this.txtServerIP_3.Name = "txtServerIP_3";
            this.txtServerIP_3.Size = new System.Drawing.Size(181, 21);
            this.txtServerIP_3.TabIndex = 1;
            // 
            // lblDefaultServer
            // 
            this.lblDefaultServer.Location = new System.Drawing.Point(29, 126);
            this.lblDefaultServer.Name = "lblDefaultServer";
            this.lblDefaultServer.Size = new System.Drawing.Size(72, 14);
            this.lblDefaultServer.TabIndex = 2;
            this.lblDefaultServer.Text = "默认服务器：";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(112, 213);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "保存";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(206, 213);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // icbe_DefaultServerIP
            // 
            this.icbe_DefaultServerIP.Location = new System.Drawing.Point(120, 123);
            this.icbe_DefaultServerIP.Name = "icbe_DefaultServerIP";
            this.icbe_DefaultServerIP.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.icbe_DefaultServerIP.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("服务器地址1", "ServerIP", -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("服务器地址2", "ServerIP_2", -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("服务器地址3", "ServerIP_3", -1)});
            this.icbe_DefaultServerIP.Size = new System.Drawing.Size(181, 21);
            this.icbe_DefaultServerIP.TabIndex = 6;
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.tabPage1;
            this.xtraTabControl1.Size = new System.Drawing.Size(367, 196);
            this.xtraTabControl1.TabIndex = 7;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPage1,
            this.tabPage2});
            this.xtraTabControl1.Text = "xtraTabControl1";
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.labelControl2);
            this.tabPage1.Controls.Add(this.lblDefaultServer);
            this.tabPage1.Controls.Add(this.icbe_DefaultServerIP);
            this.tabPage1.Controls.Add(this.txtServerIP);
            this.tabPage1.Controls.Add(this.lblServer_1);
            this.tabPage1.Controls.Add(this.lblServer_2);
            this.tabPage1.Controls.Add(this.lblServer_3);
            this.tabPage1.Controls.Add(this.txtServerIP_3);
            this.tabPage1.Controls.Add(this.txtServerIP_2);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(358, 164);
            this.tabPage1.Text = "服务器设置";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.labelControl2.Appearance.Options.UseForeColor = true;
            this.labelControl2.Location = new System.Drawing.Point(91, 12);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(198, 14);
            this.labelControl2.TabIndex = 16;
            this.labelControl2.Text = "端口号用冒号分割如 127.0.0.1:8090";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.labelControl1);
            this.tabPage2.Controls.Add(this.lblUpgraderDafaultServer);
            this.tabPage2.Controls.Add(this.icbeUpgraderDefaultServer);
            this.tabPage2.Controls.Add(this.txtUpgraderServer_1);
            this.tabPage2.Controls.Add(this.lblUpgraderServer_1);
            this.tabPage2.Controls.Add(this.lblUpgraderServer_2);
            this.tabPage2.Controls.Add(this.lblUpgraderServer_3);
            this.tabPage2.Controls.Add(this.txtUpgraderServer_3);
            this.tabPage2.Controls.Add(this.txtUpgraderServer_2);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(358, 164);
            this.tabPage2.Text = "升级服务器设置";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.labelControl1.Appearance.Options.UseForeColor = true;
            this.labelControl1.Location = new System.Drawing.Point(90, 9);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(198, 14);
            this.labelControl1.TabIndex = 17;
            this.labelControl1.Text = "端口号用冒号分割如 127.0.0.1:8090";
            // 
            // lblUpgraderDafaultServer
            // 
            this.lblUpgraderDafaultServer.Location = new System.Drawing.Point(30, 122);
            this.lblUpgraderDafaultServer.Name = "lblUpgraderDafaultServer";
            this.lblUpgraderDafaultServer.Size = new System.Drawing.Size(72, 14);
            this.lblUpgraderDafaultServer.TabIndex = 15;
            this.lblUpgraderDafaultServer.Text = "默认服务器：";
            // 
            // icbeUpgraderDefaultServer
            // 
            this.icbeUpgraderDefaultServer.Location = new System.Drawing.Point(117, 119);
            this.icbeUpgraderDefaultServer.Name = "icbeUpgraderDefaultServer";
            this.icbeUpgraderDefaultServer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.icbeUpgraderDefaultServer.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("服务器地址1", "ServerIP", -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("服务器地址2", "ServerIP_2", -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("服务器地址3", "ServerIP_3", -1)});
            this.icbeUpgraderDefaultServer.Size = new System.Drawing.Size(181, 21);
            this.icbeUpgraderDefaultServer.TabIndex = 16;
            // 
            // txtUpgraderServer_1
            // 
            this.txtUpgraderServer_1.Location = new System.Drawing.Point(117, 38);
            this.txtUpgraderServer_1.Name = "txtUpgraderServer_1";
            this.txtUpgraderServer_1.Size = new System.Drawing.Size(181, 21);
            this.txtUpgraderServer_1.TabIndex = 14;
            // 
            // lblUpgraderServer_1
            // 
            this.lblUpgraderServer_1.Location = new System.Drawing.Point(23, 41);
            this.lblUpgraderServer_1.Name = "lblUpgraderServer_1";
            this.lblUpgraderServer_1.Size = new System.Drawing.Size(79, 14);
            this.lblUpgraderServer_1.TabIndex = 9;
            this.lblUpgraderServer_1.Text = "服务器地址1：";
            // 
            // lblUpgraderServer_2
            // 
            this.lblUpgraderServer_2.Location = new System.Drawing.Point(23, 68);
            this.lblUpgraderServer_2.Name = "lblUpgraderServer_2";
            this.lblUpgraderServer_2.Size = new System.Drawing.Size(79, 14);
            this.lblUpgraderServer_2.TabIndex = 7;
            this.lblUpgraderServer_2.Text = "服务器地址2：";
            // 
            // lblUpgraderServer_3
            // 
            this.lblUpgraderServer_3.Location = new System.Drawing.Point(23, 95);
            this.lblUpgraderServer_3.Name = "lblUpgraderServer_3";
            this.lblUpgraderServer_3.Size = new System.Drawing.Size(79, 14);
            this.lblUpgraderServer_3.TabIndex = 8;
            this.lblUpgraderServer_3.Text = "服务器地址3：";
            // 
            // txtUpgraderServer_3
            // 
            this.txtUpgraderServer_3.Location = new System.Drawing.Point(117, 92);
            this.txtUpgraderServer_3.Name = "txtUpgraderServer_3";
            this.txtUpgraderServer_3.Size = new System.Drawing.Size(181, 21);
            this.txtUpgraderServer_3.TabIndex = 12;
            // 
            // txtUpgraderServer_2
            // 
            this.txtUpgraderServer_2.Location = new System.Drawing.Point(117, 65);
            this.txtUpgraderServer_2.Name = "txtUpgraderServer_2";
            this.txtUpgraderServer_2.Size = new System.Drawing.Size(181, 21);
            this.txtUpgraderServer_2.TabIndex = 11;
            // 
            // ConfigForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(367, 247);
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "ConfigForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "修改参数";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.txtServerIP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServerIP_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServerIP_3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbe_DefaultServerIP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.icbeUpgraderDefaultServer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUpgraderServer_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUpgraderServer_3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUpgraderServer_2.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.LabelControl lblServer_1;
        private DevExpress.XtraEditors.TextEdit txtServerIP;
        private DevExpress.XtraEditors.LabelControl lblServer_2;
        private DevExpress.XtraEditors.TextEdit txtServerIP_2;
        private DevExpress.XtraEditors.LabelControl lblServer_3;
        private DevExpress.XtraEditors.TextEdit txtServerIP_3;
        private DevExpress.XtraEditors.LabelControl lblDefaultServer;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbe_DefaultServerIP;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage tabPage1;
        private DevExpress.XtraTab.XtraTabPage tabPage2;
        private DevExpress.XtraEditors.LabelControl lblUpgraderDafaultServer;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbeUpgraderDefaultServer;
        private DevExpress.XtraEditors.TextEdit txtUpgraderServer_1;
        private DevExpress.XtraEditors.LabelControl lblUpgraderServer_1;
        private DevExpress.XtraEditors.LabelControl lblUpgraderServer_2;
        private DevExpress.XtraEditors.LabelControl lblUpgraderServer_3;
        private DevExpress.XtraEditors.TextEdit txtUpgraderServer_3;
        private DevExpress.XtraEditors.TextEdit txtUpgraderServer_2;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
    }
}
