namespace P050.M070
{
    partial class F001
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.xtraTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.PF001C002 = new DevExpress.XtraTab.XtraTabPage();
            this.PF001C008 = new DevExpress.XtraTab.XtraTabPage();
            this.PF001C009 = new DevExpress.XtraTab.XtraTabPage();
            ((System.ComponentModel.ISupportInitialize)(this.dsEvent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsImport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).BeginInit();
            this.xtraTabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // xtraTabControl
            // 
            this.xtraTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl.Name = "xtraTabControl";
            this.xtraTabControl.SelectedTabPage = this.PF001C002;
            this.xtraTabControl.Size = new System.Drawing.Size(607, 388);
            this.xtraTabControl.TabIndex = 0;
            this.xtraTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.PF001C002,
            this.PF001C008,
            this.PF001C009});
            this.xtraTabControl.Text = "xtraTabControl1";
            this.xtraTabControl.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.xtraTabControl_SelectedPageChanging);
            this.xtraTabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControl_SelectedPageChanged);
            // 
            // PF001C002
            // 
            this.PF001C002.Name = "PF001C002";
            this.PF001C002.Size = new System.Drawing.Size(603, 363);
            this.PF001C002.Text = "门店设置";
            // 
            // PF001C008
            // 
            this.PF001C008.Name = "PF001C008";
            this.PF001C008.Size = new System.Drawing.Size(603, 363);
            this.PF001C008.Text = "门店导购";
            // 
            // PF001C009
            // 
            this.PF001C009.Name = "PF001C009";
            this.PF001C009.Size = new System.Drawing.Size(0, 0);
            this.PF001C009.Text = "门店信息收集";
            // 
            // F001
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(607, 388);
            this.Controls.Add(this.xtraTabControl);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "F001";
            ((System.ComponentModel.ISupportInitialize)(this.dsEvent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsImport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).EndInit();
            this.xtraTabControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraTab.XtraTabControl xtraTabControl;
        private DevExpress.XtraTab.XtraTabPage PF001C008;
        private DevExpress.XtraTab.XtraTabPage PF001C002;
        private DevExpress.XtraTab.XtraTabPage PF001C009;
    }
}
