using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;

namespace HX.PublicModule
{
    /// <summary>
    /// 页签模块基类: a tab of a FormBase screen sharing the form's ds. LoadControl runs when the
    /// control loads, ShowControl each time its host shows the tab; the host forwards its toolbar
    /// commands (Search, Add, Delete, Print, Save) to the tab.
    /// </summary>
    public class ModuleControl : DevExpress.XtraEditors.XtraUserControl
    {
        public DataSet ds;
        /// <summary>BindingSources whose edits EndEditBindingSource ends.</summary>
        public object[] BindingSourceObjs = new object[0];
        /// <summary>GridViews whose open editors EndEditGridView closes.</summary>
        public object[] GridViewObjs = new object[0];

        public ModuleControl()
        {
            Dock = DockStyle.Fill;
        }

        public ModuleControl(DataSet ds) : this()
        {
            this.ds = ds;
        }

        protected override void OnLoad(EventArgs e)
        {
            LoadControl();
            base.OnLoad(e);
        }

        public virtual void LoadControl() { }
        public virtual void ShowControl() { }
        public virtual void Search() { }
        public virtual void Add() { }
        public virtual void Delete() { }
        public virtual void Print() { }

        /// <summary>Ends the tab's edits; the host then saves ds. False keeps the user on the tab.</summary>
        public virtual bool Save()
        {
            EndEditGridView();
            EndEditBindingSource();
            return true;
        }

        public virtual void EndEditGridView()
        {
            foreach (object o in GridViewObjs)
                if (o is GridView) ((GridView)o).CloseEditor();
        }

        public virtual void EndEditBindingSource()
        {
            foreach (object o in BindingSourceObjs)
                if (o is BindingSource) ((BindingSource)o).EndEdit();
        }

        public void ExportDetailToExcel(GridView gv, string name) { GridExport.Export(gv, name, true); }
        public void ExportToSvc(GridView gv, string name) { GridExport.Export(gv, name, false); }
    }
}
