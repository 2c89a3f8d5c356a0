using System.Windows.Forms;
using System.Data.SqlClient;


using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using ClientSys;
using DevReport;
using ClientUtility;

namespace P050.M020
{
    public partial class F002C000 : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Arrays typed as object; each element must really be a BindingSource, or the foreach cast
        /// in EndEditBindingSource throws InvalidCastException. Null skips the commit.
        /// </summary>
        public object[] BindingSourceObjs;
        /// <summary>
        /// Each element must be a GridView, since EndEditGridView casts in its foreach; null means
        /// no grids to close.
        /// </summary>
        public object[] GridViewObjs;
        
        public SaveEvent SaveDateEvent;
        public DataSetChange DataSetChangeEvent;
        public delegate void SaveEvent();
        public delegate int DataSetChange();
        
        /// <summary>
        /// Dock Fill makes the panel take the whole area of its host container.
        /// </summary>
        /// <summary>
        /// Takes back a failed import: the rows it added that are still unsaved leave the table,
        /// and the user's other edits stay.
        /// </summary>
        protected static void RemoveImported(System.Data.DataTable table, System.Collections.IList importedRows)
        {
            foreach (System.Data.DataRow row in importedRows)
            {
                if (row.RowState == System.Data.DataRowState.Added)
                    table.Rows.Remove(row);
            }
            importedRows.Clear();
        }

        public F002C000()
        {
            this.Dock = DockStyle.Fill;
        }
        /// <summary>
        /// 切換至新增資料狀態
        /// </summary>
        public virtual bool Add()
        {
            // Base hooks return true, so a screen that does not override them always passes.
            return true;
        }
        /// <summary>
        /// 新增一筆空白資料，準備做輸入
        /// 原子功能，只做一件事
        /// </summary>
        public virtual bool NewAdd()
        {
            return true;
        }
        public virtual bool Delete()
        {
            return true;
        }
        public virtual bool CheckOK()
        {
            return true;
        }
        public virtual void SetControl()
        {
        }
        /// <summary>
        /// 設定控制項最小化
        /// </summary>
        public virtual void SetControl(bool flag)
        {
        }
        /// <summary>
        /// 結束GridView中儲存格編輯狀態
        /// </summary>
        public virtual void EndEditGridView()
        {
            if (GridViewObjs != null)
            {
                // A null element would throw on CloseEditor; an element of another type throws at
                // the cast.
                foreach (GridView GV in GridViewObjs)
                {
                    // Closing the active editor pushes its value into the row, so call this before
                    // EndEditBindingSource to commit that value too.
                    GV.CloseEditor();
                }
            }
        }
        /// <summary>
        /// 結束BindingSource中儲存格編輯狀態
        /// </summary>
        public virtual void EndEditBindingSource()
        {
            if (BindingSourceObjs != null)
            {
                foreach (BindingSource BS in BindingSourceObjs)
                {
                    BS.EndEdit();
                }
            }
        }

        /// <summary>
        /// 設定單據時，列印
        /// </summary>
        public virtual void Print()
        {
        }
        /// <summary>
        /// 一般控制項時，列印
        /// </summary>
        public virtual void PrintView()
        {
           
        }
        /// <summary>
        /// 單據轉入Excel
        /// </summary>
        public virtual void DocExport()
        {
        }
        /// <summary>
        /// 寄單
        /// </summary>
        public virtual void SendFromCase()
        {
        }
    }
}
