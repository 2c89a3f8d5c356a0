using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace P001.M010
{
    /// <summary>
    /// A standalone search pop-up (stores, brands, classes, teams, goods, ...): after a pick the
    /// screen reads ValueList, keyed by the names of FieldsList.
    /// </summary>
    public class PopupContainerEditBase : PopupContainerEdit
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemPopupContainerEditBase(); }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemPopupContainerEditBase Properties { get { return (RepositoryItemPopupContainerEditBase)base.Properties; } }

        public PopupType PopupTypeStyle { get { return Properties.PopupTypeStyle; } set { Properties.PopupTypeStyle = value; } }
        public Fields[] FieldsList { get { return Properties.FieldsList; } set { Properties.FieldsList = value; } }
        public object DataSource { get { return Properties.DataSource; } set { Properties.DataSource = value; ShowCurrentOf(value as BindingSource); } }
        public string DataMember { get { return Properties.DataMember; } set { Properties.DataMember = value ?? ""; } }
        public string DisplayMember { get { return Properties.DisplayMember; } set { Properties.DisplayMember = value ?? ""; } }
        public string WhereString { get { return Properties.WhereString; } set { Properties.WhereString = value ?? ""; } }
        public string FilterString { get { return Properties.FilterString; } set { Properties.FilterString = value ?? ""; } }
        public DataSet InitDataSet { get { return Properties.InitDataset; } set { Properties.InitDataset = value; } }
        public bool IsQuery { get { return Properties.IsQuery; } set { Properties.IsQuery = value; } }
        public Hashtable ValueList { get { return Properties.ValueList; } set { Properties.ValueList = value; } }

        /// <summary>Shows the value of DisplayMember (or DataMember) in the current row of a BindingSource, as the row moves or changes.</summary>
        void ShowCurrentOf(BindingSource bs)
        {
            if (bs == null) return;
            bs.CurrentChanged += delegate { ShowCurrent(); };
            bs.ListChanged += delegate { ShowCurrent(); };
        }

        void ShowCurrent()
        {
            DataRowView row = Properties.CurrentRow();
            string member = DisplayMember != "" ? DisplayMember : DataMember;
            EditValue = row == null || member == "" || !row.Row.Table.Columns.Contains(member) ? null : row[member];
        }
    }

    /// <summary>The search pop-up of the query panels (brand, classes, team): the same pop-up, typed text searched.</summary>
    public class PopupContainerEditSearchBase : PopupContainerEditBase
    {
    }
}
