/*
 * Runs a stock query screen as a two-tab form whose toolbar commands are forwarded to a child
 * query control. Only the PF003C002 tab is visible; selecting it creates one F003C001, built from
 * the form's data access object, the DSF003 dataset, a store ID and a POS ID. That control is kept
 * in mc, and Search, Print, Add and the EndEdit methods call it. LoadForm must run before any
 * command, since it selects the tab that creates the control.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using HX.PublicModule;
using DevExpress.Utils;
using System.Data;
using System.Resources;

namespace P050.M010
{
    public class F003 : HX.PublicModule.FormBase
    {
        private DevExpress.XtraTab.XtraTabPage PF003C001;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl;
        private DevExpress.XtraTab.XtraTabPage PF003C002;

        /// <summary>
        /// These "-1" values are used when the parameterless constructor creates the form.
        /// </summary>
        string defaultStoID = "-1";
        string posID = "-1";

        #region Handle
        public F003(string defaultStoID, string posID)
        {
            InitializeComponent();

            InitData();

            // These are set after InitData, which does not read them. They only need to be in
            // place before LoadForm, where SelectPage passes them to F003C001.
            this.defaultStoID = defaultStoID;
            this.posID = posID;
        }

        public F003()
        {
            InitializeComponent();

            InitData();
        }

        public override void InitData()
        {
            SheetName = "50012、库存查询";
            this.Name = "F003";
            this.FormCheckOut = false;
            this.ShowBar = true;
            // The data access object and dataset created here are handed to the child control,
            // which works on the same instances.
            da = ClientSys.User.RemotingFactory.CreatePDataAccess();
            this.ds = new DSF003();
        }

        #region 变量
        HX.PublicModule.ModuleControl mc = null;
        F003C001 c1 = null;
        F003C002 c2 = null;
        #endregion
        #endregion

        #region Event
        private void xtraTabControl_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            this.SelectPage();
        }

        private void xtraTabControl_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
        {
            // If Save returns false the tab switch is cancelled, so the user stays on the current
            // page.
            if (!Save())
            {
                e.Cancel = true;
            }
        }
        #endregion

        #region Method
        public override void LoadForm()
        {
            this.ds.Tables["FOT_Storage"].ColumnChanged += new DataColumnChangeEventHandler(GridColumnChanged);//注册表格内单元值发生变化的事件

            //注册快捷键
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormKeyDown);

            // The designer selects the hidden PF003C001 first, so this switch plus SelectPage is
            // what builds and shows the query control. If the change also raises
            // SelectedPageChanged, the null check on c1 stops a second control from being added.
            xtraTabControl.SelectedTabPage = PF003C002;
            SelectPage();
        }

        public override void SetBarTool()
        {
            string funcString = "";

            // Any other page gets an empty button list.
            if (this.xtraTabControl.SelectedTabPage.Name == "PF003C002")
            {
                funcString = "Help,Search,Table,Print";
            }
 
            this.SetButton(funcString);
        }

        private void FormKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }
            }
            catch { }
        }

        void SelectPage()
        {
            if (this.xtraTabControl.SelectedTabPage.Name == "PF003C002")
            {
                // The control is built once and reused on later visits to this tab, so its state
                // stays in place.
                if (c1 == null)
                {
                    c1 = new F003C001(da, ds, defaultStoID, posID);
                    this.xtraTabControl.SelectedTabPage.Controls.Add(c1);
                }

                mc = c1;
            }

            // mc stays set after this call, so the forwarding methods below reach the control
            // chosen here.
            mc.ShowControl();
        }

        /// <summary>
        /// 查询
        /// </summary>
        public override void Search()
        {
            // Search does nothing until SelectPage has chosen a control.
            if (mc != null)
            {
                mc.Search();
            }
        }

        public override void Print()
        {
            mc.Print();
        }

        public override void Add()
        {
            mc.Add();
        }

        public override void EndEditGridView()
        {
            mc.EndEditGridView();
        }

        public override void EndEditBindingSource()
        {
            mc.EndEditBindingSource();
        }
        #endregion

        #region IDispose
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.PF003C001 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.PF003C002 = new DevExpress.XtraTab.XtraTabPage();
            ((System.ComponentModel.ISupportInitialize)(this.dsEvent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).BeginInit();
            this.xtraTabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // PF003C001
            // 
            this.PF003C001.Name = "PF003C001";
            this.PF003C001.PageVisible = false;
            this.PF003C001.Size = new System.Drawing.Size(522, 356);
            this.PF003C001.Text = "选择仓库查询范围";
            // 
            // xtraTabControl
            // 
            this.xtraTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl.Name = "xtraTabControl";
            this.xtraTabControl.SelectedTabPage = this.PF003C001;
            this.xtraTabControl.Size = new System.Drawing.Size(531, 388);
            this.xtraTabControl.TabIndex = 0;
            this.xtraTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.PF003C001,
            this.PF003C002});
            this.xtraTabControl.Text = "仓库查询";
            this.xtraTabControl.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.xtraTabControl_SelectedPageChanging);
            this.xtraTabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControl_SelectedPageChanged);
            // 
            // PF003C002
            // 
            this.PF003C002.Name = "PF003C002";
            this.PF003C002.Size = new System.Drawing.Size(522, 356);
            this.PF003C002.Text = "仓库查询";
            // 
            // F003
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(531, 388);
            this.Controls.Add(this.xtraTabControl);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "F003";
            ((System.ComponentModel.ISupportInitialize)(this.dsEvent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).EndInit();
            this.xtraTabControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
