/*
 * Applies shopping promotions to the detail lines of the current point-of-sale sheet and builds
 * the detail table that results. The constructor splits the sheet's lines into promotion
 * candidates (dtTemp, shown in gcGoods) and the rest (dtLeft), and seeds the result table dtNew
 * with the rest. The public SelectMode() tests every plan linked to CartTypeID with isCheck set.
 * It applies the plan at once when exactly one passes; when several pass, it leaves their ids in
 * psheetids for the popup grid, where btnPromOK calls SelectMode(int). SelectMode(int) prices a
 * fresh copy of the candidates in dtShow and dispatches on the plan's ModeID to a SelectModeN
 * method; on confirmation it subtracts the promoted quantities from dtTemp and accepts the rows
 * appended to dtNew, otherwise RejectChanges discards them. OK appends the remaining quantities to
 * dtNew and hands the table back through dtReturn.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using RemotingUtility;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using RemotingUtility;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
using ClientSys;

namespace P050.M010
{
    public partial class F019 : DevExpress.XtraEditors.XtraForm
    {
        public delegate void SheetProm(DataTable dtProm);

        public SheetProm SheetPromEvent;

        /// <summary>
        /// Set to dtNew by the OK button just before the form closes. It stays null when the form
        /// is cancelled or OK returns early, so the caller can test it after the dialog ends.
        /// </summary>
        public DataTable dtReturn = null;
        /// <summary>
        /// Points at dsPromot's VC_ValueCardOfPromotion table once a mode 9 or mode 10 plan has
        /// been applied, and is null until then. It is the live table, not a copy, so the card row
        /// added by mode 9 can be seen through it.
        /// </summary>
        public DataTable dtPromot = null;

        /// <summary>
        /// Private copy of the promotion tables. The constructor clears it and merges the caller's
        /// set into it, so plan lookups, the coupon Values written by mode 10 and the card rows
        /// added by mode 9 all work on this copy and not on the caller's DataSet.
        /// </summary>
        private DataSet dsPromot = new DataSet();
        /// <summary>
        /// The caller's sale DataSet, kept by reference. Only its BRT_PosSheetDetail table is used
        /// here, read through Select by InitDetail and the Reset button.
        /// </summary>
        private DataSet ds = null;
        /// <summary>
        /// Supplies the current sale header. Its SheetID filters every detail lookup and scopes
        /// GetMaxID, and most methods return early or end in their catch when it is missing.
        /// </summary>
        private BindingSource bsHeader = null;


        /// <summary>
        /// Promotion candidates of the current sheet plus a PromQuantity column, bound to gcGoods.
        /// Each confirmed plan reduces Quantity here, so the rows still above zero are the part
        /// that OK later adds as ordinary lines.
        /// </summary>
        private DataTable dtTemp = new DataTable();
        /// <summary>
        /// Result table with dtTemp's schema. It starts with the non-candidate lines, which are
        /// accepted so that RejectChanges keeps them. Applied plans append their rows here, and
        /// those rows survive only if SelectMode(int) reaches its AcceptChanges calls.
        /// </summary>
        private DataTable dtNew = null;
        /// <summary>
        /// Scratch copy of dtTemp, rebuilt for every plan evaluation. The mode methods mark,
        /// reprice and extend its rows, and gcGoods shows it while the user is asked to confirm a
        /// plan.
        /// </summary>
        private DataTable dtShow = null;
        /// <summary>
        /// Detail lines that are not promotion candidates, kept so Reset can restore dtNew to its
        /// starting content.
        /// </summary>
        private DataTable dtLeft = null;
        /// <summary>
        /// Remote data access created in InitDetail. SelectMode(int) uses it to count invalid
        /// coupons before a mode 10 plan may run.
        /// </summary>
        public IRDataAccess da = null;

        /// <summary>
        /// When true, the mode methods only test whether a plan applies and return before changing
        /// prices or adding rows. The public SelectMode sets it for its survey pass and clears it
        /// before applying a single plan, and Load clears it so a plan picked in the popup is
        /// applied.
        /// </summary>
        private bool isCheck = false;

        /// <summary>
        /// Comma-separated ids of the plans that passed the survey in SelectMode(), such as
        /// "12,15". Load turns it into an in-list filter on bsPromot.
        /// </summary>
        private string psheetids = "";

        /// <summary>
        /// Plan chosen in the popup grid by btnPromOK. psheetid is the plan that gets applied,
        /// pPromPlanName is the text the popup editor shows, and bPromSelect records that a plan
        /// row was focused during the current click.
        /// </summary>
        private int psheetid = -1;
        private string pPromPlan = "";
        private string pPromPlanName = "";
        private bool bPromSelect = false;

        /// <summary>
        /// Card type of the customer. Only plans linked to it in BRR_CardTypePromotion are
        /// surveyed, and mode 9 refuses to apply while it is -1.
        /// </summary>
        public int CartTypeID = -1;

        /// <summary>
        /// When true, already discounted type-1 lines also become candidates. When false, only
        /// type-1 lines with Discount of 100 or more do, and the others go to dtLeft.
        /// </summary>
        public bool bDisc = false;


        /// <summary>
        /// Store id handed to the F022 gift dialog of mode 5. Mode 4 reads the store from the
        /// header row instead.
        /// </summary>
        public string StoID = "-1";


        /// <summary>
        /// Rounding settings passed to GetPosFormatValue for every computed price and amount. Load
        /// also parses paraPriceValue as an integer to choose the money summary format, so it must
        /// hold a number.
        /// </summary>
        private string paraPriceTag = "A";
        private string paraPriceValue = "2";
        private string paraAmountTag = "A";
        private string paraAmountValue = "2";

        /// <summary>
        /// Lists the promotion plans in the popup grid gc. Load filters it down to the plans named
        /// in psheetids.
        /// </summary>
        BindingSource bsPromot = new BindingSource();

        /// <summary>
        /// Outcome of the public SelectMode: the number of applicable plans, -1 when the user
        /// declined to run them, and 0 when the single applicable plan was not applied. It is left
        /// unchanged when no plan applies.
        /// </summary>
        public int MPS = 0;

        /// <summary>
        /// Designer constructor. No tables are loaded and InitDetail does not run, so bsHeader
        /// stays null and SelectMode() returns an empty DataSet.
        /// </summary>
        public F019()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the working tables for the header's current sheet. The promotion tables are
        /// merged into the private dsPromot, while ds and bsHeader are kept by reference. The
        /// fields must be set before InitDetail runs, because it reads bsHeader, ds and bDisc.
        /// </summary>
        public F019(DataSet dsPromot, DataSet ds, BindingSource bsHeader,
            bool bDisc,
            string paraPriceTag, string paraPriceValue, string paraAmountTag, string paraAmountValue)
        {
            InitializeComponent();
            // Cleared before the Merge so the private set holds exactly the caller's promotion
            // rows.
            this.dsPromot.Clear();
            this.dsPromot.Merge(dsPromot);
            this.ds = ds;

            this.paraPriceTag = paraPriceTag;
            this.paraPriceValue = paraPriceValue;
            this.paraAmountTag = paraAmountTag;
            this.paraAmountValue = paraAmountValue;

            this.bDisc = bDisc;
            this.bsHeader = bsHeader;

            // Here dsPromot is the constructor parameter, which hides the field, so the popup grid
            // is bound to the caller's plan table rather than to the merged copy.
            this.bsPromot.DataSource = dsPromot.Tables["BRT_PromotionSheet"];

            InitDetail();
        }

        #region InitDetail
        /// <summary>
        /// Splits the current sheet's detail lines into candidates and others and seeds the three
        /// tables. With bDisc false, a type-1 line at Discount 100 goes to dtTemp, while a line at
        /// Discount 85 or a line of another BusiTypeId goes to dtLeft. With bDisc true, only
        /// BusiTypeId decides. Any exception is swallowed, leaving whatever tables were built up to
        /// that point.
        /// </summary>
        private void InitDetail()
        {
            try
            {
                // Created before the header check, so da exists even when no sheet is current.
                da = ClientSys.User.RemotingFactory.CreatePDataAccess();
                if (bsHeader == null) return;
                // Current must be a DataRowView. Its SheetID is put into each filter as quoted
                // text.
                DataRowView drvHeader = (DataRowView)bsHeader.Current;
                DataRow[] drs = null;
                DataRow[] drsOther = null;
                // The filters in each branch are complements, so every line with non-null
                // BusiTypeId and Discount lands in exactly one of dtTemp and dtLeft.
                if (bDisc)
                {
                    drs = ds.Tables["BRT_PosSheetDetail"].Select("SheetID = '" + drvHeader["SheetID"].ToString() + "' and BusiTypeId = 1 ");
                    drsOther = ds.Tables["BRT_PosSheetDetail"].Select("SheetID = '" + drvHeader["SheetID"].ToString() + "' and BusiTypeId <> 1 ");
                }
                else
                {
                    drs = ds.Tables["BRT_PosSheetDetail"].Select("SheetID = '" + drvHeader["SheetID"].ToString() + "' and BusiTypeId = 1 and Discount >= 100 ");
                    drsOther = ds.Tables["BRT_PosSheetDetail"].Select("SheetID = '" + drvHeader["SheetID"].ToString() + "' and (BusiTypeId <> 1 or Discount < 100 )");
                }

                // Clone copies only the schema, so dtTemp starts empty but has the detail columns.
                dtTemp = ds.Tables["BRT_PosSheetDetail"].Clone();

                // Skipped when no candidate exists. dtTemp then stays empty, and SelectMode(int)
                // returns false for every plan.
                if (drs.Length > 0)
                {
                    // The selected rows are gathered in a throwaway DataSet, which builds a table
                    // from the DataRow array, and that table is then merged into dtTemp.
                    DataSet tempds = new DataSet();
                    tempds.Merge(drs);
                    dtTemp.Merge(tempds.Tables[0]);
                }

                // PromQuantity is the part of a line offered to promotions. It is added after the
                // merge but before the clones below, so dtLeft and dtNew get the column too. All
                // three tables then share one schema, which the column-by-column copies in
                // NewRowPosSheetDetail rely on.
                DataColumn colQ = new DataColumn();
                colQ.ColumnName = "PromQuantity";
                colQ.DataType = typeof(decimal);
                colQ.DefaultValue = 0;
                dtTemp.Columns.Add(colQ);


                dtLeft = dtTemp.Clone();

                dtNew = dtTemp.Clone();

                if (drsOther.Length > 0)
                {
                    DataSet tempds = new DataSet();
                    tempds.Merge(drsOther);
                    dtLeft.Merge(tempds.Tables[0]);

                    // AcceptChanges marks the non-candidate lines Unchanged, so the RejectChanges
                    // in SelectMode(int) removes only the promotion rows added later.
                    dtNew.Merge(dtLeft);
                    dtNew.AcceptChanges();
                }




                gcGoods.DataSource = dtTemp;
                gcNew.DataSource = dtNew;

                // Each line starts with its whole quantity offered to promotions.
                for (int i = 0; i < dtTemp.Rows.Count; i++)
                {
                    dtTemp.Rows[i]["PromQuantity"] = dtTemp.Rows[i]["Quantity"];
                }

                // Attached last, so the seeding loop above does not trigger the recalculation in
                // GridColumnChanged.
                dtTemp.ColumnChanged += new DataColumnChangeEventHandler(GridColumnChanged);
            }
            catch
            {
            }
        }
        #endregion

        /// <summary>
        /// Expects the public SelectMode() to have run already, because its psheetids decide which
        /// plans the popup lists. Clearing isCheck makes a plan picked in the popup apply for real.
        /// The remaining lines set the summary display formats: quantity columns use one fixed
        /// format code, money columns use the format for paraPriceValue, and a missing format
        /// leaves the display format empty.
        /// </summary>
        private void F019_Load(object sender, EventArgs e)
        {



            // With psheetids "12,15" the filter becomes SheetID in (12,15).
            bsPromot.Filter = "SheetID in (" + psheetids + ")";
            gc.DataSource = bsPromot;

            isCheck = false;

            rite_Quantity.DecimalType = "1001";
            // Convert.ToInt32 throws if paraPriceValue is not numeric, and Load has no catch.
            int priceformat = Convert.ToInt32(paraPriceValue);
            colQuantity.SummaryItem.DisplayFormat = ClientUtility.SysOptionManage.GetSumFormat("1001") == null ? "" : ClientUtility.SysOptionManage.GetSumFormat("1001").ToString();
            colPromQuantity.SummaryItem.DisplayFormat = ClientUtility.SysOptionManage.GetSumFormat("1001") == null ? "" : ClientUtility.SysOptionManage.GetSumFormat("1001").ToString();
                       
            colDiscountAmount.SummaryItem.DisplayFormat = ClientUtility.SysOptionManage.GetSumFormat(priceformat) == null ? "" : ClientUtility.SysOptionManage.GetSumFormat(priceformat).ToString();
            colAmount.SummaryItem.DisplayFormat = ClientUtility.SysOptionManage.GetSumFormat(priceformat) == null ? "" : ClientUtility.SysOptionManage.GetSumFormat(priceformat).ToString();


                        
            gridColumn6.SummaryItem.DisplayFormat = ClientUtility.SysOptionManage.GetSumFormat("1001") == null ? "" : ClientUtility.SysOptionManage.GetSumFormat("1001").ToString();
            
            gridColumn8.SummaryItem.DisplayFormat = ClientUtility.SysOptionManage.GetSumFormat(priceformat) == null ? "" : ClientUtility.SysOptionManage.GetSumFormat(priceformat).ToString();
            gridColumn9.SummaryItem.DisplayFormat = ClientUtility.SysOptionManage.GetSumFormat(priceformat) == null ? "" : ClientUtility.SysOptionManage.GetSumFormat(priceformat).ToString();
            
        }

        /// <summary>
        /// Keeps a candidate line consistent after an edit to dtTemp. A new Quantity is copied into
        /// PromQuantity and the line is repriced: with Price 200, Discount 80 and Quantity 3,
        /// Amount becomes 480 and DiscountAmount 120. A PromQuantity above Quantity is cut back, so
        /// with Quantity 2 an entry of 5 becomes 2. Smaller values, negatives included, are kept.
        /// </summary>
        private void GridColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            try
            {
                if (e.Column.ColumnName == "Quantity")
                {
                    // Writing PromQuantity here raises this handler again for that column. The two
                    // values are equal, so the clamp below leaves it alone. This is also how the
                    // subtraction in SelectMode(int) resets PromQuantity to the remaining
                    // quantity.
                    e.Row["PromQuantity"] = e.Row["Quantity"];
                    e.Row["Amount"] = Convert.ToDecimal(e.Row["Discount"]) * Convert.ToDecimal(e.Row["Price"]) * Convert.ToDecimal(e.Row["Quantity"]) / 100;
                    e.Row["DiscountAmount"] = (100 - Convert.ToDecimal(e.Row["Discount"])) * Convert.ToDecimal(e.Row["Price"]) * Convert.ToDecimal(e.Row["Quantity"]) / 100;
                }

                if (e.Column.ColumnName == "PromQuantity")
                {

                    if (Convert.ToDecimal(e.Row["PromQuantity"]) > Convert.ToDecimal(e.Row["Quantity"]))
                    {
                        e.Row["PromQuantity"] = e.Row["Quantity"];
                    }
                }

                // Commits the pending edit of the row so the grid and the table agree. Exceptions,
                // for example from a null Price, are swallowed.
                e.Row.EndEdit();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Colours the rows of gvGoods: the focused row light blue, the others white. Any row whose
        /// IsSelected is true turns yellow whether focused or not, so the lines claimed by the plan
        /// under review stand out while gcGoods shows dtShow. A handle with no data row, or a null
        /// IsSelected, throws, and the catch keeps the colours already set.
        /// </summary>
        private void gvGoods_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            try
            {
                if (e.RowHandle == gvGoods.FocusedRowHandle)
                {
                    e.Appearance.BackColor = Color.LightSkyBlue;
                    e.Appearance.ForeColor = Color.Black;

                }
                else
                {
                    e.Appearance.BackColor = Color.White;
                    e.Appearance.ForeColor = Color.Black;
                }

                DataRow drSelected = gvGoods.GetDataRow(e.RowHandle);
                if (Convert.ToBoolean(drSelected["IsSelected"]))
                {
                    e.Appearance.BackColor = Color.Yellow;
                    e.Appearance.ForeColor = Color.Black;
                }
            }
            catch
            {
            }
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Undoes every promotion applied in this session. dtTemp is reloaded from ds with the
        /// InitDetail filter and full quantities, dtShow is emptied, and dtNew goes back to the
        /// non-candidate lines. Unlike InitDetail, it has no catch.
        /// </summary>
        private void btn_Reset_Click(object sender, EventArgs e)
        {
            if (bsHeader == null) return;
            DataRowView drvHeader = (DataRowView)bsHeader.Current;
            // Same candidate filter as InitDetail, with the Discount clause added only when bDisc
            // is false.
            DataRow[] drs = ds.Tables["BRT_PosSheetDetail"].Select("SheetID = '" + drvHeader["SheetID"].ToString() + "' and BusiTypeId = 1" + (bDisc ? "" : " and Discount >= 100"));
            // Clear drops the quantities that confirmed plans had reduced, so Reset also gives
            // back the lines those plans consumed.
            dtTemp.Clear();
            if (drs.Length > 0)
            {
                DataSet tempds = new DataSet();
                tempds.Merge(drs);
                dtTemp.Merge(tempds.Tables[0]);
            }
            for (int i = 0; i < dtTemp.Rows.Count; i++)
            {
                // The handler is attached by this point, so each assignment runs the PromQuantity
                // branch of GridColumnChanged, which finds no excess and only ends the edit.
                dtTemp.Rows[i]["PromQuantity"] = dtTemp.Rows[i]["Quantity"];
            }

            if (dtShow != null)
            {
                dtShow.Clear();
            }

            dtNew.Clear();
            // Refilled from dtLeft and accepted, which matches the state InitDetail left.
            dtNew.Merge(dtLeft);
            dtNew.AcceptChanges();
        }

        /// <summary>
        /// Finishes the sale. Each candidate line that still has Quantity above zero is appended to
        /// dtNew as an ordinary line, and dtNew is handed back through dtReturn. Any exception is
        /// swallowed and the form stays open.
        /// </summary>
        private void btn_OK_Click(object sender, EventArgs e)
        {
            try
            {
                // When Permission returns false, an empty result grid keeps the form open.
                // Otherwise OK proceeds even when gvNew shows no rows.
                if (!ClientUtility.PermissionManage.Permission("50010001", false))
                {
                    if (gvNew.RowCount == 0)
                    {
                        return;
                    }
                }
                DataRowView drvHeader = (DataRowView)bsHeader.Current;
                // Quantity here is what confirmed plans left over. A line of 3 with 2 promoted has
                // Quantity 1 and is added once more for that 1, while a fully promoted line has
                // Quantity 0 and is skipped.
                DataRow[] drs = dtTemp.Select("SheetID = '" + drvHeader["SheetID"].ToString() + "' and Quantity > 0");
                for (int i = 0; i < drs.Length; i++)
                {
                    NewRowPosSheetDetail(dtNew, drs[i]);
                }

                // The caller reads dtReturn after the form closes; Cancel closes without setting
                // it.
                dtReturn = dtNew;
                this.Close();
            }
            catch
            {
            }
        }



        /// <summary>
        /// Applies the plan focused in the popup grid. Its id, code and name are stored, the popup
        /// closes, and SelectMode(int) runs for it. The finally block clears bPromSelect, so a
        /// later click with no focused row applies nothing.
        /// </summary>
        private void btnPromOK_Click(object sender, EventArgs e)
        {
            try
            {
                // FocusedRowHandle is negative when no plan row is focused. In that case nothing
                // is stored and no plan runs.
                if (gv.FocusedRowHandle > -1)
                {
                    DataRow dr = gv.GetDataRow(gv.FocusedRowHandle);
                    psheetid = Convert.ToInt32(dr["SheetID"]);
                    pPromPlan = dr["PromPlan"].ToString();
                    pPromPlanName = dr["Remark"].ToString();
                    bPromSelect = true;
                }
                // The name is stored before the popup closes, so QueryResultValue shows it.
                // SelectMode can then show its own prompts after the popup is gone.
                ClosePopup();
                if (bPromSelect)
                {
                    SelectMode(psheetid);
                }
            }
            catch
            {
            }
            finally
            {
                bPromSelect = false;
            }
        }

        /// <summary>
        /// Closes the popup through the editor that owns it, and does nothing when the container is
        /// not attached to an editor.
        /// </summary>
        private void ClosePopup()
        {
            if (pcc_Promotion.OwnerEdit != null)
                ((PopupContainerEdit)pcc_Promotion.OwnerEdit).ClosePopup();
        }

        /// <summary>
        /// Forgets any chosen plan, so the popup editor shows empty text after it closes.
        /// </summary>
        private void btnPromCancel_Click(object sender, EventArgs e)
        {
            psheetid = -1;
            pPromPlan = "";
            pPromPlanName = "";
            bPromSelect = false;
            ClosePopup();
        }

        private void pce_Promotion_QueryPopUp(object sender, CancelEventArgs e)
        {
            
        }

        /// <summary>
        /// Supplies the text the popup editor shows after closing: the Remark of the last plan
        /// picked, or empty text after Cancel.
        /// </summary>
        private void pce_Promotion_QueryResultValue(object sender, QueryResultValueEventArgs e)
        {
            try
            {
                e.Value = pPromPlanName;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Entry point for the caller. It surveys the plans for CartTypeID in check mode and then
        /// acts on the count n of plans that apply. With n of 1, it applies that plan at once and
        /// returns dtNew plus copies of the card and coupon tables. With any other n, it returns
        /// only those two copies and leaves psheetids for Load to list. It returns a DataSet with
        /// no tables when there is no header, when the user declines (MPS -1), or when the single
        /// plan is not applied (MPS 0).
        /// </summary>
        public DataSet SelectMode()
        {
            #region
            DataSet dsPosSheetDetail = new DataSet();
            if (bsHeader == null) return dsPosSheetDetail;
            // Survey pass: while this is set, the mode methods only test whether a plan applies.
            isCheck = true;
            psheetids = "";
            int n = 0;
            DataTable dtSheet = new DataTable();
            // Ids of the plans linked to the card type, found in BRR_CardTypePromotion by SheetID
            // and TypeID, which are compared as numbers.
            List<int> dtSeletctStr = new List<int>();
            foreach (DataRow dra in dsPromot.Tables["BRT_PromotionSheet"].Rows)
            {
                DataRow[] drstemp = dsPromot.Tables["BRR_CardTypePromotion"].Select("SheetID = " + dra["SheetID"].ToString() + " and TypeID = " + CartTypeID.ToString());
                // The unboxing cast on the next line needs SheetID to be stored as Int32. This
                // loop has no catch, so a failure there reaches the caller.
                if (drstemp.Length>0)
                    dtSeletctStr.Add((int)dra["SheetID"]);
            }
            
            // Each SelectMode(item) call rebuilds dtShow from dtTemp, so the tests do not affect
            // each other, and nothing is written to dtNew while isCheck is set.
            foreach (int item in dtSeletctStr)
            {
                bool bnSelectMode = SelectMode(item);
                if (bnSelectMode)
                {
                    n = n + 1;
                    if (psheetids == "")
                    {
                        psheetids = item.ToString();
                    }
                    else
                    {
                        psheetids = psheetids + "," + item.ToString();
                    }
                }
            }
            // The yes/no prompt asks whether to run the available promotions. It appears only when
            // Permission returns false; otherwise MPS is set to n without asking.
            if (n > 0)
            {
                if (!ClientUtility.PermissionManage.Permission("50010001", false))
                {
                    DialogResult dr1 = MessageBox.Show("当前存在促销方案，是否执行","系统提示",MessageBoxButtons.YesNo);
                    if (dr1 == DialogResult.No)
                    {
                        MPS = -1;
                        return dsPosSheetDetail;
                    }
                    else
                        MPS = n;
                }
                else
                    MPS = n;
            }

            // Exactly one plan passed, so psheetids holds a single id that parses as an integer.
            // The plan is applied now with isCheck cleared, which may show the confirmation prompt
            // or a gift dialog.
            if (n == 1)
            {
                isCheck = false;
                bool bn = SelectMode(Convert.ToInt32(psheetids));
                DataRow[] drs;
                if (bn)
                {
                    DataRowView drvHeader = (DataRowView)bsHeader.Current;
                    // Once the plan is applied, the leftover quantities in dtTemp are appended the
                    // same way the OK button does it, so the returned dtNew is complete without
                    // this form being shown.
                    drs = dtTemp.Select("SheetID = '" + drvHeader["SheetID"].ToString() + "' and Quantity > 0");
                    for (int i = 0; i < drs.Length; i++)
                    {
                        NewRowPosSheetDetail(dtNew, drs[i]);
                    }
                    // dtNew itself is added, not a copy, so the caller works on the same table
                    // that the form fills.
                    dsPosSheetDetail.Tables.Add(dtNew);
                    // These copies include any card row added by mode 9 and any coupon Values set
                    // by mode 10 up to this point.
                    dsPosSheetDetail.Tables.Add(dsPromot.Tables["VC_ValueCardOfPromotion"].Copy());
                    dsPosSheetDetail.Tables.Add(dsPromot.Tables["BRT_PromotionCoupons"].Copy());
                    return dsPosSheetDetail;
                }
                else
                {
                    // SelectMode(int) returned false, so MPS becomes 0 and the DataSet goes back
                    // without tables.
                    MPS = 0;
                    return dsPosSheetDetail;
                }
            }
            else
            {
                // Zero or several plans: nothing is applied here. The caller gets the promotion
                // tables, and when there are several plans the choice is left to the form.
                dsPosSheetDetail.Tables.Add(dsPromot.Tables["VC_ValueCardOfPromotion"].Copy());
                dsPosSheetDetail.Tables.Add(dsPromot.Tables["BRT_PromotionCoupons"].Copy());
                return dsPosSheetDetail;
            }
            #endregion
        }

        /// <summary>
        /// Tests or applies one plan, depending on isCheck. It accepts dtTemp's pending changes,
        /// copies dtTemp to dtShow, reprices the copy on PromQuantity, narrows it to the lines the
        /// plan may use, and dispatches on ModeID 2 to 10. In apply mode, a positive result is
        /// confirmed by the user. On OK, the promoted quantities leave dtTemp and all three tables
        /// accept their changes, so the closing RejectChanges calls undo only unconfirmed work.
        /// Plans of ModeID 1, an empty dtTemp, no usable lines or any exception give false.
        /// </summary>
        private bool SelectMode(int promsheetid)
        {
            try
            {
                if (bsHeader == null) return false;
                              
                DataRowView drvHeader = (DataRowView)bsHeader.Current;
                // Plans of ModeID 1 never match this filter, so they always yield false.
                DataRow[] drsSheet = dsPromot.Tables["BRT_PromotionSheet"].Select("SheetID = '" + promsheetid + "' and ModeID <> 1");

                if (drsSheet.Length > 0 && dtTemp.Rows.Count > 0)
                {
                    // Makes the current dtTemp state the baseline for the RejectChanges at the end
                    // of this method.
                    dtTemp.AcceptChanges();
                    if (dtShow == null)
                    {
                        // Created once with dtTemp's schema, then emptied and refilled on each
                        // later call.
                        dtShow = dtTemp.Clone();
                    }
                    else
                    {
                        dtShow.Clear();
                    }
                    dtShow.Merge(dtTemp);
                    // Prices each line on PromQuantity rather than Quantity. Price 100, Discount
                    // 90, Quantity 3 and PromQuantity 2 give Amount 180 and DiscountAmount 20. The
                    // mode methods then total and rescale these figures.
                    for (int i = 0; i < dtShow.Rows.Count; i++)
                    {
                        dtShow.Rows[i]["Amount"] = Convert.ToDecimal(dtShow.Rows[i]["Discount"])
                            * Convert.ToDecimal(dtShow.Rows[i]["Price"]) * Convert.ToDecimal(dtShow.Rows[i]["PromQuantity"]) / 100;
                        dtShow.Rows[i]["DiscountAmount"] = (100 - Convert.ToDecimal(dtShow.Rows[i]["Discount"]))
                            * Convert.ToDecimal(dtShow.Rows[i]["Price"]) * Convert.ToDecimal(dtShow.Rows[i]["PromQuantity"]) / 100;
                    }
                    string strsqlupdate = "";
                    // With IsEffect set, lines flagged IsSetSpecial are left out. An OperateType
                    // other than -1 narrows the lines further, for example by adding " and
                    // OperateType=2".
                    if (Convert.ToBoolean(drsSheet[0]["IsEffect"]))
                        strsqlupdate = "BusiTypeId = 1 and PromQuantity > 0 and IsSetSpecial=0";
                    else
                        strsqlupdate = "BusiTypeId = 1 and PromQuantity > 0";
                    if(drsSheet[0]["OperateType"].ToString() != "-1")
                        strsqlupdate=strsqlupdate + " and OperateType=" + drsSheet[0]["OperateType"].ToString();

                    DataRow[] drs = dtShow.Select(strsqlupdate);
                    // With no usable lines the plan cannot apply, in either mode.
                    if (drs.Length == 0) return false;
                    bool bn = false;
                    // ModeID picks the calculation. Any id outside 2 to 10 leaves bn false.
                    int modid = Convert.ToInt32(drsSheet[0]["ModeID"]);
                    if (modid == 2)
                    {
                        bn = SelectMode2(drs, dsPromot, promsheetid);
                    }
                    else if (modid == 3)
                    {
                        bn = SelectMode3(drs, dsPromot, promsheetid);
                    }
                    else if (modid == 4)
                    {
                        bn = SelectMode4(drs, dsPromot, promsheetid);
                    }
                    else if (modid == 5)
                    {
                        bn = SelectMode5(drs, dsPromot, promsheetid);
                    }
                    else if (modid == 6)
                    {
                        bn = SelectMode6(drs, dsPromot, promsheetid);
                    }
                    else if (modid == 7)
                    {
                        bn = SelectMode7(drs, dsPromot, promsheetid);
                    }
                    else if (modid == 8)
                    {
                        bn = SelectMode8(drs, dsPromot, promsheetid);
                    }
                    else if (modid == 9)
                    {
                        bn = SelectMode9(drs, dsPromot, promsheetid);
                    }
                    else if (modid == 10)
                    {
                        // Mode 10 first asks the server how many of the plan's coupons cannot be
                        // used: issued beyond their limit unless TotalNum is -1, deleted, past
                        // EndDate when time-limited, or with a StatusID other than 1. Only a count
                        // of "0" lets the coupon mode run; otherwise bn stays false.
                        strsqlupdate = "select count(1) from BRT_PromotionCoupons a left join VC_Coupons b on a.CouponsID=b.CouponsID \r\n                                    where ((case when b.TotalNum!=-1 then case when a.value>b.TotalNum-Received then 1 end end)=1 or b.IsDeleted=1 \r\n                                    or (case when b.TimeRange=1 then case when EndDate+1 < GETDATE() then 1 end end)=1 or StatusID!=1 ) and a.SheetID='" + promsheetid + "'";
                        //获取线下优惠券优惠券总数减去领用数小于促销卡券，剔除购物促销时线下优惠券不可领用
                        object invalidCount = da.GetFieldValue(ClientSys.User.HostName, strsqlupdate);
                        if (invalidCount.ToString() == "0")
                            bn = SelectMode10(drs, dsPromot, promsheetid);
                    }

                    // Survey mode returns here, before any prompt. dtShow keeps this test's marks
                    // and prices until the next call rebuilds it.
                    if (isCheck)
                    {
                        return bn;
                    }
                    if (bn)
                    {
                        // The selected lines include any gift or bundle lines that the mode added
                        // to dtShow.
                        DataRow[] drsSelected = dtShow.Select("IsSelected = true");
                        if (drsSelected.Length > 0)
                        {
                            // Shows the repriced copy while the user decides.
                            gcGoods.DataSource = dtShow;
                            DialogResult drNew = DialogResult.None;
                            // When the first selected line carries PModeID 4 or 9, the question is
                            // skipped and the plan counts as confirmed. Only that first line is
                            // checked.
                            if (drsSelected[0]["PModeID"].ToString() == "4" || drsSelected[0]["PModeID"].ToString() == "9")
                                drNew = DialogResult.OK;
                            else
                            {
                                drNew = MessageBox.Show("您要使用促销方案[" + drsSheet[0]["PromPlanName"].ToString() + "]吗？", "系统提示",
                                                MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                            }
                            
                            if (drNew == DialogResult.OK)
                            {
                                for (int i = 0; i < drsSelected.Length; i++)
                                {
                                    // Finds the original of each selected line by SheetID and
                                    // DetailID. Gift and bundle lines added to dtShow got
                                    // DetailIDs above every existing one, so they find no original
                                    // and are skipped.
                                    DataRow[] drSource = dtTemp.Select("SheetID = '" + drsSelected[i]["SheetID"].ToString()
                                        + "' and DetailID = '" + drsSelected[i]["DetailID"].ToString() + "'");
                                    if (drSource.Length > 0)
                                    {
                                        // The subtraction triggers GridColumnChanged on dtTemp,
                                        // which copies the remainder into PromQuantity and
                                        // reprices the line: Quantity 3 with PromQuantity 2 leaves
                                        // Quantity 1 and PromQuantity 1.
                                        drSource[0]["Quantity"] = Convert.ToDecimal(drSource[0]["Quantity"]) - Convert.ToDecimal(drSource[0]["PromQuantity"]);
                                    }
                                }

                                // Accepting all three tables makes the reductions and the rows the
                                // mode appended to dtNew permanent, so the RejectChanges calls
                                // below no longer touch them.
                                dtTemp.AcceptChanges();
                                dtShow.AcceptChanges();
                                dtNew.AcceptChanges();
                            }
                            else
                            {
                                // After Cancel, bn is false when Permission returns false and true
                                // otherwise. In both cases nothing has been accepted, so the rows
                                // are discarded below.
                                if (!ClientUtility.PermissionManage.Permission("50010001", false))
                                {
                                    bn = false;
                                }
                                else
                                {
                                    bn = true;
                                }
                            }
                        }
                    }
                    // Rolls back everything since the last AcceptChanges. After Cancel or a failed
                    // mode, this drops the rows the mode appended to dtNew and its price changes.
                    // Card rows and coupon Values that modes 9 and 10 wrote into dsPromot are
                    // outside these tables, so they stay.
                    dtTemp.RejectChanges();
                    dtShow.RejectChanges();
                    dtNew.RejectChanges();

                    // Puts the candidate grid back on dtTemp, whatever the outcome.
                    gcGoods.DataSource = dtTemp;

                    return bn;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        #region SelectMode2
        /// <summary>
        /// Two-range plan: the candidate lines must cover both range sets of the plan. Lines that
        /// match BRT_PromotionRang1 and lines that match BRT_PromotionRang2 are marked selected,
        /// and their PromQuantity is summed separately. The plan applies when both sums are
        /// positive and they do not come from the same single unit. In apply mode, every selected
        /// line is repriced by DiscTypeID using TotalBenefits, tagged with the plan and copied into
        /// dtNew.
        /// </summary>
        private bool SelectMode2(DataRow[] drs, DataSet dsTemp, int sheetid)
        {
            try
            {
                DataRow[] drsRang1 = dsTemp.Tables["BRT_PromotionRang1"].Select("SheetID = " + sheetid);
                DataRow[] drsRang2 = dsTemp.Tables["BRT_PromotionRang2"].Select("SheetID = " + sheetid);
                DataRow[] drsSheet = dsTemp.Tables["BRT_PromotionSheet"].Select("SheetID = " + sheetid);
                bool bCanSelected = false;

                string rang1detailids = "";
                decimal celect1tiaoshu = 0;
                string rang2detailids = "";

                decimal celect2tiaoshu = 0; //选中第2个条件产品条数

                decimal totconditionamt = 0; //促销订单参与优惠折扣总额
                // Together with totconditionamt, this totals every line passed in, matched or not,
                // and both feed the type 3 ratio below.
                decimal totdiscamt = 0;

                for (int i = 0; i < drs.Length; i++)
                {

                    // These totals run over all lines before any range matching.
                    totconditionamt = totconditionamt + Convert.ToDecimal(drs[i]["Amount"]);
                    totdiscamt = totdiscamt + Convert.ToDecimal(drs[i]["DiscountAmount"]);

                    bCanSelected = false;
                    // Range rows are alternatives: the first one that matches selects the line.
                    // RangeCode A or * matches any line. B, C, D, E, E1, E2, E3, F, G and S
                    // compare TypeID with BrandID, BBTypeID, BMTypeID, BSTypeID, PostSeasonID,
                    // DecadeID, GenderID, GoodsID, RelID and GoodsGroupID respectively, and any
                    // other code matches nothing. A null in a compared column makes
                    // Convert.ToInt32 throw, and the catch returns false for the whole plan.
                    for (int j = 0; j < drsRang1.Length; j++)
                    {
                        if (drsRang1[j]["RangeCode"].ToString() == "A" || drsRang1[j]["RangeCode"].ToString() == "*")
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang1[j]["RangeCode"].ToString() == "B" && Convert.ToInt32(drsRang1[j]["TypeID"]) == Convert.ToInt32(drs[i]["BrandID"]))
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang1[j]["RangeCode"].ToString() == "C" && Convert.ToInt32(drsRang1[j]["TypeID"]) == Convert.ToInt32(drs[i]["BBTypeID"]))
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang1[j]["RangeCode"].ToString() == "D" && Convert.ToInt32(drsRang1[j]["TypeID"]) == Convert.ToInt32(drs[i]["BMTypeID"]))
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang1[j]["RangeCode"].ToString() == "E" && Convert.ToInt32(drsRang1[j]["TypeID"]) == Convert.ToInt32(drs[i]["BSTypeID"]))
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang1[j]["RangeCode"].ToString() == "E1" && Convert.ToInt32(drsRang1[j]["TypeID"]) == Convert.ToInt32(drs[i]["PostSeasonID"]))
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang1[j]["RangeCode"].ToString() == "E2" && Convert.ToInt32(drsRang1[j]["TypeID"]) == Convert.ToInt32(drs[i]["DecadeID"]))
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang1[j]["RangeCode"].ToString() == "E3" && Convert.ToInt32(drsRang1[j]["TypeID"]) == Convert.ToInt32(drs[i]["GenderID"]))
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang1[j]["RangeCode"].ToString() == "F" && Convert.ToInt32(drsRang1[j]["TypeID"]) == Convert.ToInt32(drs[i]["GoodsID"]))
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang1[j]["RangeCode"].ToString() == "G" && Convert.ToInt32(drsRang1[j]["TypeID"]) == Convert.ToInt32(drs[i]["RelID"]))
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang1[j]["RangeCode"].ToString() == "S" && Convert.ToInt32(drsRang1[j]["TypeID"]) == Convert.ToInt32(drs[i]["GoodsGroupID"]))
                        {
                            bCanSelected = true;
                        }
                        if (bCanSelected)
                        {
                            break;
                        }
                    }
                    if (bCanSelected)
                    {
                        // Ids collect as "5,8," with a trailing comma. They are used only to
                        // compare with the range-2 list.
                        rang1detailids = rang1detailids + drs[i]["DetailID"].ToString() + ",";
                        celect1tiaoshu = celect1tiaoshu + Convert.ToDecimal(drs[i]["PromQuantity"]);

                        drs[i]["IsSelected"] = true;
                    }

                    //第2个条件范围达到
                    bCanSelected = false;
                    // The same matching against the second range set. A line may match both sets,
                    // and it is then counted in both sums.
                    for (int j = 0; j < drsRang2.Length; j++)
                    {
                        if (drsRang2[j]["RangeCode"].ToString() == "A" || drsRang2[j]["RangeCode"].ToString() == "*")
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang2[j]["RangeCode"].ToString() == "B" && Convert.ToInt32(drsRang2[j]["TypeID"]) == Convert.ToInt32(drs[i]["BrandID"]))
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang2[j]["RangeCode"].ToString() == "C" && Convert.ToInt32(drsRang2[j]["TypeID"]) == Convert.ToInt32(drs[i]["BBTypeID"]))
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang2[j]["RangeCode"].ToString() == "D" && Convert.ToInt32(drsRang2[j]["TypeID"]) == Convert.ToInt32(drs[i]["BMTypeID"]))
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang2[j]["RangeCode"].ToString() == "E" && Convert.ToInt32(drsRang2[j]["TypeID"]) == Convert.ToInt32(drs[i]["BSTypeID"]))
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang2[j]["RangeCode"].ToString() == "E1" && Convert.ToInt32(drsRang2[j]["TypeID"]) == Convert.ToInt32(drs[i]["PostSeasonID"]))
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang2[j]["RangeCode"].ToString() == "E2" && Convert.ToInt32(drsRang2[j]["TypeID"]) == Convert.ToInt32(drs[i]["DecadeID"]))
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang2[j]["RangeCode"].ToString() == "E3" && Convert.ToInt32(drsRang2[j]["TypeID"]) == Convert.ToInt32(drs[i]["GenderID"]))
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang2[j]["RangeCode"].ToString() == "F" && Convert.ToInt32(drsRang2[j]["TypeID"]) == Convert.ToInt32(drs[i]["GoodsID"]))
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang2[j]["RangeCode"].ToString() == "G" && Convert.ToInt32(drsRang2[j]["TypeID"]) == Convert.ToInt32(drs[i]["RelID"]))
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang2[j]["RangeCode"].ToString() == "S" && Convert.ToInt32(drsRang2[j]["TypeID"]) == Convert.ToInt32(drs[i]["GoodsGroupID"]))
                        {
                            bCanSelected = true;
                        }
                        if (bCanSelected)
                        {
                            break;
                        }
                    }
                    if (bCanSelected)
                    {
                        rang2detailids = rang2detailids + drs[i]["DetailID"].ToString() + ",";
                        celect2tiaoshu = celect2tiaoshu + Convert.ToDecimal(drs[i]["PromQuantity"]);
                        drs[i]["IsSelected"] = true;
                    }

                }
                bCanSelected = false;

                // Rejects the case where one unit would have to satisfy both ranges. A single line
                // of quantity 1 matching both gives sums of 1 and 1 with equal id lists and fails.
                // Two one-unit lines, one per range, pass, and so does one line of quantity 2
                // matching both.
                if (celect1tiaoshu > 0 && celect2tiaoshu > 0)
                {
                    if (celect1tiaoshu <= 1 && celect1tiaoshu == celect2tiaoshu && rang1detailids == rang2detailids)
                    {
                        bCanSelected = false;
                    }
                    else
                    {
                        bCanSelected = true;
                    }
                }
                if (!bCanSelected)
                {
                    return bCanSelected;
                }
                if (isCheck)
                {
                    return bCanSelected;
                }
                if (bCanSelected)
                {
                    // DiscTypeID chooses how TotalBenefits is used: 1 scales each line's Discount
                    // by it as a percentage, 2 takes it off the unit DiscountPrice, and 3 treats
                    // it as the price for the whole candidate value. Any other type leaves prices
                    // as they are but still tags the lines and copies them.
                    int disctypeid = Convert.ToInt32(drsSheet[0]["DiscTypeID"]);
                    decimal totben = Convert.ToDecimal(drsSheet[0]["TotalBenefits"]);
                    decimal totsingledisamt = 0;
                    decimal totsingleconditionamt = 0;
                    for (int i = 0; i < drs.Length; i++)
                    {
                        decimal dis = 0;
                        decimal pr = 0;
                        decimal amt = 0;
                        if (Convert.ToBoolean(drs[i]["IsSelected"]))
                        {
                            if (disctypeid == 1)
                            {
                                dis = 100;
                                // Type 1 example: Discount 100, TotalBenefits 80, Price 150 and
                                // PromQuantity 2 give Discount 80, DiscountPrice 120, Amount 240
                                // and DiscountAmount 60, before GetPosFormatValue.
                                dis = Convert.ToDecimal(drs[i]["Discount"]) * totben / 100;
                                drs[i]["Discount"] = dis;
                                pr = Convert.ToDecimal(drs[i]["Price"]) * dis / 100;
                                drs[i]["DiscountPrice"] = ClientUtility.SysOptionManage.GetPosFormatValue(pr, paraPriceTag, paraPriceValue);
                                amt = Convert.ToDecimal(drs[i]["PromQuantity"]) * Convert.ToDecimal(drs[i]["DiscountPrice"]);
                                drs[i]["Amount"] = ClientUtility.SysOptionManage.GetPosFormatValue(amt, paraPriceTag, paraPriceValue);
                                drs[i]["DiscountAmount"] = Convert.ToDecimal(drs[i]["PromQuantity"]) * Convert.ToDecimal(drs[i]["Price"]) - Convert.ToDecimal(drs[i]["Amount"]);
                            }
                            else if (disctypeid == 2)
                            {
                                // Type 2 example: DiscountPrice 150, Price 150 and TotalBenefits
                                // 20 give DiscountPrice 130 and a Discount of about 86.67. A zero
                                // Price throws, and the plan returns false.
                                decimal dz = Convert.ToDecimal(drs[i]["DiscountPrice"]) - totben;
                                drs[i]["Discount"] = dz / Convert.ToDecimal(drs[i]["Price"]) * 100;
                                drs[i]["DiscountPrice"] = ClientUtility.SysOptionManage.GetPosFormatValue(dz, paraPriceTag, paraPriceValue);
                                amt = Convert.ToDecimal(drs[i]["PromQuantity"]) * Convert.ToDecimal(drs[i]["DiscountPrice"]);
                                drs[i]["Amount"] = ClientUtility.SysOptionManage.GetPosFormatValue(amt, paraPriceTag, paraPriceValue);
                                drs[i]["DiscountAmount"] = Convert.ToDecimal(drs[i]["PromQuantity"]) * Convert.ToDecimal(drs[i]["Price"]) - Convert.ToDecimal(drs[i]["Amount"]);
                            }
                            else if (disctypeid == 3)
                            {
                                dis = 100;
                                // Type 3 example: a candidate Amount of 300 plus DiscountAmount 0
                                // with TotalBenefits 240 gives a factor of 0.8, so each selected
                                // line gets Discount 80 and a DiscountPrice of 0.8 times Price.
                                dis = totben / (totconditionamt + totdiscamt);
                                drs[i]["Discount"] = dis * 100;
                                pr = dis * Convert.ToDecimal(drs[i]["Price"]);
                                drs[i]["DiscountPrice"] = ClientUtility.SysOptionManage.GetPosFormatValue(pr, paraPriceTag, paraPriceValue);
                                amt = Convert.ToDecimal(drs[i]["PromQuantity"]) * Convert.ToDecimal(drs[i]["DiscountPrice"]);
                                drs[i]["Amount"] = ClientUtility.SysOptionManage.GetPosFormatValue(amt, paraPriceTag, paraPriceValue);
                                drs[i]["DiscountAmount"] = Convert.ToDecimal(drs[i]["PromQuantity"]) * Convert.ToDecimal(drs[i]["Price"]) - Convert.ToDecimal(drs[i]["Amount"]);
                            }
                            totsingledisamt = totsingledisamt + Convert.ToDecimal(drs[i]["DiscountAmount"]);
                            totsingleconditionamt = totsingleconditionamt + Convert.ToDecimal(drs[i]["Amount"]);
                            // PSheetID collects plan tags of the form "SheetID.ModeID": an empty
                            // value becomes "12.2", and an existing "7.3" becomes "7.3,12.2".
                            // PSheetCode and PSheetPromPlan collect PromPlan and Remark the same
                            // way.
                            if (drs[i]["PSheetID"].ToString() == "")
                            {
                                drs[i]["PSheetID"] = drsSheet[0]["SheetID"].ToString() + "." + drsSheet[0]["ModeID"].ToString();
                            }
                            else
                            {
                                drs[i]["PSheetID"] = drs[i]["PSheetID"].ToString() + "," + drsSheet[0]["SheetID"].ToString() + "." + drsSheet[0]["ModeID"].ToString();
                            }

                            if (drs[i]["PSheetCode"].ToString() == "")
                            {
                                drs[i]["PSheetCode"] = drsSheet[0]["PromPlan"].ToString();
                            }
                            else
                            {
                                drs[i]["PSheetCode"] = drs[i]["PSheetCode"].ToString() + "," + drsSheet[0]["PromPlan"].ToString();
                            }

                            if (drs[i]["PSheetPromPlan"].ToString() == "")
                            {
                                drs[i]["PSheetPromPlan"] = drsSheet[0]["Remark"].ToString();
                            }
                            else
                            {
                                drs[i]["PSheetPromPlan"] = drs[i]["PSheetPromPlan"].ToString() + "," + drsSheet[0]["Remark"].ToString();
                            }

                            drs[i]["IsSelected"] = true;

                            // The line goes to dtNew with its PromQuantity as Quantity and a fresh
                            // DetailID and ShowOrder. It stays there only if SelectMode(int)
                            // accepts the changes.
                            NewRowPosSheetDetail_Promot(dtNew, drs[i]);
                        }
                    }
                    ChangeDiff(disctypeid.ToString(), dtNew, totben, totsingledisamt, totsingleconditionamt);
                    return true;
                }
                else
                {
                    return false;
                }



            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region SelectMode3
        /// <summary>
        /// Threshold plan on one range. The PromQuantity, Amount and DiscountAmount of the matched
        /// lines are totalled and compared with GiftsFull: by quantity when PromTypeID is 1, by
        /// amount when it is 2, with no threshold for other values. In apply mode, GiftsCondition
        /// decides how GiftsGain is used: 1 applies it as a percentage on each Discount, 2 takes it
        /// as money off the matched total. Each selected line is then tagged and copied into dtNew.
        /// </summary>
        private bool SelectMode3(DataRow[] drs, DataSet dsTemp, int sheetid)
        {
            try
            {
                DataRow[] drsRang1 = dsTemp.Tables["BRT_PromotionRang1"].Select("SheetID = " + sheetid);
                DataRow[] drsSheet = dsTemp.Tables["BRT_PromotionSheet"].Select("SheetID = " + sheetid);
                bool bCanSelected = false;

                decimal conditiontotamt = 0;
                decimal conditiontotquantity = 0;

                decimal conditiontotdiscamt = 0;

                for (int i = 0; i < drs.Length; i++)
                {
                    bCanSelected = false;
                    // Range matching works as in SelectMode2, but here the totals cover matched
                    // lines only.
                    for (int j = 0; j < drsRang1.Length; j++)
                    {
                        if (drsRang1[j]["RangeCode"].ToString() == "A" || drsRang1[j]["RangeCode"].ToString() == "*")
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang1[j]["RangeCode"].ToString() == "B" && Convert.ToInt32(drsRang1[j]["TypeID"]) == Convert.ToInt32(drs[i]["BrandID"]))
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang1[j]["RangeCode"].ToString() == "C" && Convert.ToInt32(drsRang1[j]["TypeID"]) == Convert.ToInt32(drs[i]["BBTypeID"]))
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang1[j]["RangeCode"].ToString() == "D" && Convert.ToInt32(drsRang1[j]["TypeID"]) == Convert.ToInt32(drs[i]["BMTypeID"]))
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang1[j]["RangeCode"].ToString() == "E" && Convert.ToInt32(drsRang1[j]["TypeID"]) == Convert.ToInt32(drs[i]["BSTypeID"]))
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang1[j]["RangeCode"].ToString() == "E1" && Convert.ToInt32(drsRang1[j]["TypeID"]) == Convert.ToInt32(drs[i]["PostSeasonID"]))
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang1[j]["RangeCode"].ToString() == "E2" && Convert.ToInt32(drsRang1[j]["TypeID"]) == Convert.ToInt32(drs[i]["DecadeID"]))
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang1[j]["RangeCode"].ToString() == "E3" && Convert.ToInt32(drsRang1[j]["TypeID"]) == Convert.ToInt32(drs[i]["GenderID"]))
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang1[j]["RangeCode"].ToString() == "F" && Convert.ToInt32(drsRang1[j]["TypeID"]) == Convert.ToInt32(drs[i]["GoodsID"]))
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang1[j]["RangeCode"].ToString() == "G" && Convert.ToInt32(drsRang1[j]["TypeID"]) == Convert.ToInt32(drs[i]["RelID"]))
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang1[j]["RangeCode"].ToString() == "S" && Convert.ToInt32(drsRang1[j]["TypeID"]) == Convert.ToInt32(drs[i]["GoodsGroupID"]))
                        {
                            bCanSelected = true;
                        }
                        if (bCanSelected)
                        {
                            break;
                        }
                    }
                    if (bCanSelected)
                    {
                        conditiontotamt = conditiontotamt + Convert.ToDecimal(drs[i]["Amount"]);
                        conditiontotquantity = conditiontotquantity + Convert.ToDecimal(drs[i]["PromQuantity"]);
                        conditiontotdiscamt = conditiontotdiscamt + Convert.ToDecimal(drs[i]["DiscountAmount"]);
                        drs[i]["IsSelected"] = true;
                    }
                }
                bCanSelected = false;
                // The plan can apply only if at least one line is marked selected. A null
                // IsSelected makes the unboxing cast throw, and the catch returns false.
                foreach (DataRow dr in drs)
                {
                    if ((bool)dr["IsSelected"]) bCanSelected = true;
                }

                if (!bCanSelected)
                {
                    return bCanSelected;
                }

                int gifttypeid = Convert.ToInt32(drsSheet[0]["PromTypeID"]);
                decimal giftfull = Convert.ToDecimal(drsSheet[0]["GiftsFull"]);
                decimal giftgain = Convert.ToDecimal(drsSheet[0]["GiftsGain"]);
                int giftcond = Convert.ToInt32(drsSheet[0]["GiftsCondition"]);
                bool giftmulti = Convert.ToBoolean(drsSheet[0]["GiftsMultiple"]);

                bCanSelected = false;
                // Example: PromTypeID 2 with GiftsFull 300 rejects a matched Amount of 250 and
                // accepts one of 750.
                if (gifttypeid == 1 && conditiontotquantity < giftfull)
                {
                    return false;
                }
                if (gifttypeid == 2 && conditiontotamt < giftfull)
                {
                    return false;
                }

                bCanSelected = true;

                if (isCheck)
                {
                    return bCanSelected;
                }


                if (bCanSelected)
                {
                    decimal feeid = 1;

                    // Only GiftsCondition 2 repeats: with GiftsMultiple set, GiftsGain is
                    // multiplied by the number of whole thresholds reached, with the int cast
                    // truncating. GiftsFull 300, GiftsGain 50 and a matched Amount of 750 give 2
                    // and a gain of 100. A GiftsFull of 0 divides by zero, and the plan returns
                    // false.
                    if (giftcond == 2 && giftmulti)
                    {
                        if (gifttypeid == 1)
                            feeid = (int)(conditiontotquantity / giftfull);
                        else
                            feeid = (int)(conditiontotamt / giftfull);

                        giftgain = giftgain * feeid;
                    }



                    for (int i = 0; i < drs.Length; i++)
                    {
                        if (Convert.ToBoolean(drs[i]["IsSelected"]))
                        {
                            decimal dis;
                            decimal pr;
                            decimal amt;
                            if (giftcond == 1)
                            {
                                dis = 100;
                                // GiftsCondition 1 example: Discount 100 and GiftsGain 90 give
                                // Discount 90. Price, Amount and DiscountAmount then follow as in
                                // the type 1 case of SelectMode2.
                                dis = Convert.ToDecimal(drs[i]["Discount"]) * giftgain / 100;
                                drs[i]["Discount"] = dis;
                                pr = Convert.ToDecimal(drs[i]["Price"]) * dis / 100;
                                drs[i]["DiscountPrice"] = ClientUtility.SysOptionManage.GetPosFormatValue(pr, paraPriceTag, paraPriceValue);
                                amt = Convert.ToDecimal(drs[i]["PromQuantity"]) * Convert.ToDecimal(drs[i]["DiscountPrice"]);
                                drs[i]["Amount"] = ClientUtility.SysOptionManage.GetPosFormatValue(amt, paraPriceTag, paraPriceValue);
                                drs[i]["DiscountAmount"] = Convert.ToDecimal(drs[i]["PromQuantity"]) * Convert.ToDecimal(drs[i]["Price"]) - Convert.ToDecimal(drs[i]["Amount"]);

                            }
                            else if (giftcond == 2)
                            {


                                dis = 100;
                                // GiftsCondition 2 spreads the gain in proportion. A matched
                                // Amount of 750, DiscountAmount 0 and a gain of 100 give a factor
                                // of 650/750, about 0.8667, so each selected line is priced at
                                // about 86.67 percent of its Price. Other GiftsCondition values
                                // leave prices unchanged.
                                dis = (conditiontotamt - giftgain) / (conditiontotamt + conditiontotdiscamt);
                                drs[i]["Discount"] = dis * 100;
                                pr = Convert.ToDecimal(drs[i]["Price"]) * dis;
                                drs[i]["DiscountPrice"] = ClientUtility.SysOptionManage.GetPosFormatValue(pr, paraPriceTag, paraPriceValue);
                                amt = Convert.ToDecimal(drs[i]["PromQuantity"]) * Convert.ToDecimal(drs[i]["DiscountPrice"]);
                                drs[i]["Amount"] = ClientUtility.SysOptionManage.GetPosFormatValue(amt, paraPriceTag, paraPriceValue);
                                drs[i]["DiscountAmount"] = Convert.ToDecimal(drs[i]["PromQuantity"]) * Convert.ToDecimal(drs[i]["Price"]) - Convert.ToDecimal(drs[i]["Amount"]);

                            }
                            if (drs[i]["PSheetID"].ToString() == "")
                            {
                                drs[i]["PSheetID"] = drsSheet[0]["SheetID"].ToString() + "." + drsSheet[0]["ModeID"].ToString();
                            }
                            else
                            {
                                drs[i]["PSheetID"] = drs[i]["PSheetID"].ToString() + "," + drsSheet[0]["SheetID"].ToString() + "." + drsSheet[0]["ModeID"].ToString();
                            }

                            if (drs[i]["PSheetCode"].ToString() == "")
                            {
                                drs[i]["PSheetCode"] = drsSheet[0]["PromPlan"].ToString();
                            }
                            else
                            {
                                drs[i]["PSheetCode"] = drs[i]["PSheetCode"].ToString() + "," + drsSheet[0]["PromPlan"].ToString();
                            }

                            if (drs[i]["PSheetPromPlan"].ToString() == "")
                            {
                                drs[i]["PSheetPromPlan"] = drsSheet[0]["Remark"].ToString();
                            }
                            else
                            {
                                drs[i]["PSheetPromPlan"] = drs[i]["PSheetPromPlan"].ToString() + "," + drsSheet[0]["Remark"].ToString();
                            }

                            drs[i]["IsSelected"] = true;

                            NewRowPosSheetDetail_Promot(dtNew, drs[i]);
                        }
                    }
                    
                    return true;
                }
                else
                {
                    return false;
                }



            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region SelectMode4
        /// <summary>
        /// Gift plan. The matched lines must reach GiftsFull as in SelectMode3, and GiftsGain is
        /// scaled by the whole-threshold count whenever GiftsMultiple is set. The plan's
        /// BRT_PromotionGifts rows decide what happens next. If the first gift row has RangeID
        /// "12", the selected lines are only tagged and copied. Otherwise the F021 dialog offers
        /// the gifts, and the chosen ones become new dtShow lines before tagging and copying. No
        /// gift rows, a cancelled dialog or an empty choice give false.
        /// </summary>
        private bool SelectMode4(DataRow[] drs, DataSet dsTemp, int sheetid)
        {
            try
            {
                DataRow[] drsRang1 = dsTemp.Tables["BRT_PromotionRang1"].Select("SheetID = " + sheetid);
                DataRow[] drsSheet = dsTemp.Tables["BRT_PromotionSheet"].Select("SheetID = " + sheetid);
                bool bCanSelected = false;

                decimal conditiontotamt = 0;
                decimal conditiontotquantity = 0;

                // Range matching as in SelectMode2, totalling matched lines only; DiscountAmount
                // is not needed here.
                for (int i = 0; i < drs.Length; i++)
                {
                    bCanSelected = false;
                    for (int j = 0; j < drsRang1.Length; j++)
                    {
                        if (drsRang1[j]["RangeCode"].ToString() == "A" || drsRang1[j]["RangeCode"].ToString() == "*")
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang1[j]["RangeCode"].ToString() == "B" && Convert.ToInt32(drsRang1[j]["TypeID"]) == Convert.ToInt32(drs[i]["BrandID"]))
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang1[j]["RangeCode"].ToString() == "C" && Convert.ToInt32(drsRang1[j]["TypeID"]) == Convert.ToInt32(drs[i]["BBTypeID"]))
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang1[j]["RangeCode"].ToString() == "D" && Convert.ToInt32(drsRang1[j]["TypeID"]) == Convert.ToInt32(drs[i]["BMTypeID"]))
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang1[j]["RangeCode"].ToString() == "E" && Convert.ToInt32(drsRang1[j]["TypeID"]) == Convert.ToInt32(drs[i]["BSTypeID"]))
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang1[j]["RangeCode"].ToString() == "E1" && Convert.ToInt32(drsRang1[j]["TypeID"]) == Convert.ToInt32(drs[i]["PostSeasonID"]))
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang1[j]["RangeCode"].ToString() == "E2" && Convert.ToInt32(drsRang1[j]["TypeID"]) == Convert.ToInt32(drs[i]["DecadeID"]))
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang1[j]["RangeCode"].ToString() == "E3" && Convert.ToInt32(drsRang1[j]["TypeID"]) == Convert.ToInt32(drs[i]["GenderID"]))
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang1[j]["RangeCode"].ToString() == "F" && Convert.ToInt32(drsRang1[j]["TypeID"]) == Convert.ToInt32(drs[i]["GoodsID"]))
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang1[j]["RangeCode"].ToString() == "G" && Convert.ToInt32(drsRang1[j]["TypeID"]) == Convert.ToInt32(drs[i]["RelID"]))
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang1[j]["RangeCode"].ToString() == "S" && Convert.ToInt32(drsRang1[j]["TypeID"]) == Convert.ToInt32(drs[i]["GoodsGroupID"]))
                        {
                            bCanSelected = true;
                        }
                        if (bCanSelected)
                        {
                            break;
                        }
                    }
                    if (bCanSelected)
                    {
                        conditiontotamt = conditiontotamt + Convert.ToDecimal(drs[i]["Amount"]);
                        conditiontotquantity = conditiontotquantity + Convert.ToDecimal(drs[i]["PromQuantity"]);
                        drs[i]["IsSelected"] = true;
                    }
                }
                bCanSelected = false;
                foreach (DataRow dr in drs)
                {
                    if ((bool)dr["IsSelected"]) bCanSelected = true;
                }

                if (!bCanSelected)
                {
                    return bCanSelected;
                }

                int gifttypeid = Convert.ToInt32(drsSheet[0]["PromTypeID"]);
                decimal giftfull = Convert.ToDecimal(drsSheet[0]["GiftsFull"]);
                decimal giftgain = Convert.ToDecimal(drsSheet[0]["GiftsGain"]);
                int giftcond = Convert.ToInt32(drsSheet[0]["GiftsCondition"]);
                int giftlimit = Convert.ToInt32(drsSheet[0]["GiftsLimit"]);
                bool giftmulti = Convert.ToBoolean(drsSheet[0]["GiftsMultiple"]);


                bCanSelected = false;
                if (gifttypeid == 1 && conditiontotquantity < giftfull)
                {
                    return false;
                }
                if (gifttypeid == 2 && conditiontotamt < giftfull)
                {
                    return false;
                }

                bCanSelected = true;

                if (isCheck)
                {
                    return bCanSelected;
                }

                if (bCanSelected)
                {
                    decimal feeid = 1;
                    // Unlike SelectMode3, scaling applies whatever the GiftsCondition. PromTypeID
                    // 1 with GiftsFull 2 and a matched quantity of 5 gives 2, which doubles
                    // GiftsGain.
                    if (giftmulti && gifttypeid == 1)
                    {
                        feeid = (int)(conditiontotquantity / giftfull);
                    }
                    else if (giftmulti && gifttypeid == 2)
                    {
                        feeid = (int)(conditiontotamt / giftfull);
                    }
                    giftgain = giftgain * feeid;

                    DataRow[] drsChild = dsTemp.Tables["BRT_PromotionGifts"].Select("SheetID = " + drsSheet[0]["SheetID"].ToString());

                    if (drsChild.Length > 0)
                    {
                        // When the first gift row has RangeID "12", no dialog is shown. PModeID is
                        // written only on lines that had no earlier plan tag, and that lets
                        // SelectMode(int) skip its question for PModeID 4.
                        if (drsChild[0]["RangeID"].ToString() == "12")
                        {
                            // drs now holds every line of dtShow that is marked selected.
                            drs = dtShow.Select("IsSelected = true");
                            for (int i = 0; i < drs.Length; i++)
                            {
                                if (Convert.ToBoolean(drs[i]["IsSelected"]))
                                {
                                    if (drs[i]["PSheetID"].ToString() == "")
                                    {
                                        drs[i]["PSheetID"] = drsSheet[0]["SheetID"].ToString() + "." + drsSheet[0]["ModeID"].ToString();
                                        drs[i]["PModeID"] = drsSheet[0]["ModeID"].ToString();
                                    }
                                    else
                                    {
                                        drs[i]["PSheetID"] = drs[i]["PSheetID"].ToString() + "," + drsSheet[0]["SheetID"].ToString() + "." + drsSheet[0]["ModeID"].ToString();
                                    }

                                    if (drs[i]["PSheetCode"].ToString() == "")
                                    {
                                        drs[i]["PSheetCode"] = drsSheet[0]["PromPlan"].ToString();
                                    }
                                    else
                                    {
                                        drs[i]["PSheetCode"] = drs[i]["PSheetCode"].ToString() + "," + drsSheet[0]["PromPlan"].ToString();
                                    }

                                    if (drs[i]["PSheetPromPlan"].ToString() == "")
                                    {
                                        drs[i]["PSheetPromPlan"] = drsSheet[0]["Remark"].ToString();
                                    }
                                    else
                                    {
                                        drs[i]["PSheetPromPlan"] = drs[i]["PSheetPromPlan"].ToString() + "," + drsSheet[0]["Remark"].ToString();
                                    }

                                    drs[i]["IsSelected"] = true;

                                    NewRowPosSheetDetail_Promot(dtNew, drs[i]);
                                }
                            }
                            return true;
                        }
                        else
                        {
                            // The dialog receives the plan figures, the already scaled GiftsGain
                            // and the gift rows. Its store id comes from the header row when there
                            // is one.
                            F021 newF = new F021(gifttypeid, giftfull, giftcond, giftgain, giftmulti, giftlimit, drsChild);
                            if (bsHeader.Current != null)
                            {
                                newF.StoID = ((DataRowView)bsHeader.Current)["StoID"].ToString();
                            }
                            DialogResult drnewF = newF.ShowDialog();
                            if (drnewF == DialogResult.OK)
                            {
                                if (newF.GS.Length > 0)
                                {
                                    // Adds one new dtShow line per chosen gift, credited to the
                                    // guide user of the first line that Select returns.
                                    for (int i = 0; i < newF.GS.Length; i++)
                                    {
                                        DataRow[] drSelect = dtShow.Select("IsSelected = true");
                                        object nGuideUserID = drSelect[0]["GuideUserID"];
                                        object nGuideUserCode = drSelect[0]["GuideUserCode"];
                                        object nGuideUserName = drSelect[0]["GuideUserName"];
                                        NewRowPosSheetDetail_Gifts(dtShow, newF.GS[i], nGuideUserID, nGuideUserCode, nGuideUserName);
                                    }


                                    // Selecting again picks up the gift lines just added, so they
                                    // are tagged and copied into dtNew together with the bought
                                    // lines.
                                    drs = dtShow.Select("IsSelected = true");
                                    for (int i = 0; i < drs.Length; i++)
                                    {
                                        if (Convert.ToBoolean(drs[i]["IsSelected"]))
                                        {
                                            if (drs[i]["PSheetID"].ToString() == "")
                                            {
                                                drs[i]["PSheetID"] = drsSheet[0]["SheetID"].ToString() + "." + drsSheet[0]["ModeID"].ToString();
                                            }
                                            else
                                            {
                                                drs[i]["PSheetID"] = drs[i]["PSheetID"].ToString() + "," + drsSheet[0]["SheetID"].ToString() + "." + drsSheet[0]["ModeID"].ToString();
                                            }

                                            if (drs[i]["PSheetCode"].ToString() == "")
                                            {
                                                drs[i]["PSheetCode"] = drsSheet[0]["PromPlan"].ToString();
                                            }
                                            else
                                            {
                                                drs[i]["PSheetCode"] = drs[i]["PSheetCode"].ToString() + "," + drsSheet[0]["PromPlan"].ToString();
                                            }

                                            if (drs[i]["PSheetPromPlan"].ToString() == "")
                                            {
                                                drs[i]["PSheetPromPlan"] = drsSheet[0]["Remark"].ToString();
                                            }
                                            else
                                            {
                                                drs[i]["PSheetPromPlan"] = drs[i]["PSheetPromPlan"].ToString() + "," + drsSheet[0]["Remark"].ToString();
                                            }

                                            drs[i]["IsSelected"] = true;

                                            NewRowPosSheetDetail_Promot(dtNew, drs[i]);
                                        }
                                    }
                                    
                                    return true;
                                }

                            }
                        }
                    }
                }


                // Reached when there are no gift rows, or when the dialog was cancelled or
                // returned nothing.
                return false;



            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region SelectMode5
        /// <summary>
        /// Gift plan like SelectMode4 but without the RangeID shortcut. Whenever gift rows exist,
        /// the F022 dialog is shown with the form's StoID, and the chosen gifts are added to dtShow
        /// before all selected lines are tagged and copied into dtNew.
        /// </summary>
        private bool SelectMode5(DataRow[] drs, DataSet dsTemp, int sheetid)
        {
            try
            {
                DataRow[] drsRang1 = dsTemp.Tables["BRT_PromotionRang1"].Select("SheetID = " + sheetid);
                DataRow[] drsSheet = dsTemp.Tables["BRT_PromotionSheet"].Select("SheetID = " + sheetid);
                bool bCanSelected = false;

                decimal conditiontotamt = 0;
                decimal conditiontotquantity = 0;

                // Range matching, thresholds and GiftsGain scaling follow SelectMode4.
                for (int i = 0; i < drs.Length; i++)
                {
                    bCanSelected = false;
                    for (int j = 0; j < drsRang1.Length; j++)
                    {
                        if (drsRang1[j]["RangeCode"].ToString() == "A" || drsRang1[j]["RangeCode"].ToString() == "*")
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang1[j]["RangeCode"].ToString() == "B" && Convert.ToInt32(drsRang1[j]["TypeID"]) == Convert.ToInt32(drs[i]["BrandID"]))
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang1[j]["RangeCode"].ToString() == "C" && Convert.ToInt32(drsRang1[j]["TypeID"]) == Convert.ToInt32(drs[i]["BBTypeID"]))
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang1[j]["RangeCode"].ToString() == "D" && Convert.ToInt32(drsRang1[j]["TypeID"]) == Convert.ToInt32(drs[i]["BMTypeID"]))
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang1[j]["RangeCode"].ToString() == "E" && Convert.ToInt32(drsRang1[j]["TypeID"]) == Convert.ToInt32(drs[i]["BSTypeID"]))
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang1[j]["RangeCode"].ToString() == "E1" && Convert.ToInt32(drsRang1[j]["TypeID"]) == Convert.ToInt32(drs[i]["PostSeasonID"]))
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang1[j]["RangeCode"].ToString() == "E2" && Convert.ToInt32(drsRang1[j]["TypeID"]) == Convert.ToInt32(drs[i]["DecadeID"]))
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang1[j]["RangeCode"].ToString() == "E3" && Convert.ToInt32(drsRang1[j]["TypeID"]) == Convert.ToInt32(drs[i]["GenderID"]))
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang1[j]["RangeCode"].ToString() == "F" && Convert.ToInt32(drsRang1[j]["TypeID"]) == Convert.ToInt32(drs[i]["GoodsID"]))
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang1[j]["RangeCode"].ToString() == "G" && Convert.ToInt32(drsRang1[j]["TypeID"]) == Convert.ToInt32(drs[i]["RelID"]))
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang1[j]["RangeCode"].ToString() == "S" && Convert.ToInt32(drsRang1[j]["TypeID"]) == Convert.ToInt32(drs[i]["GoodsGroupID"]))
                        {
                            bCanSelected = true;
                        }
                        if (bCanSelected)
                        {
                            break;
                        }
                    }
                    if (bCanSelected)
                    {
                        conditiontotamt = conditiontotamt + Convert.ToDecimal(drs[i]["Amount"]);
                        conditiontotquantity = conditiontotquantity + Convert.ToDecimal(drs[i]["PromQuantity"]);
                        drs[i]["IsSelected"] = true;
                    }
                }
                bCanSelected = false;
                foreach (DataRow dr in drs)
                {
                    if ((bool)dr["IsSelected"]) bCanSelected = true;
                }

                if (!bCanSelected)
                {
                    return bCanSelected;
                }

                int gifttypeid = Convert.ToInt32(drsSheet[0]["PromTypeID"]);
                decimal giftfull = Convert.ToDecimal(drsSheet[0]["GiftsFull"]);
                decimal giftgain = Convert.ToDecimal(drsSheet[0]["GiftsGain"]);
                int giftcond = Convert.ToInt32(drsSheet[0]["GiftsCondition"]);
                int giftlimit = Convert.ToInt32(drsSheet[0]["GiftsLimit"]);
                bool giftmulti = Convert.ToBoolean(drsSheet[0]["GiftsMultiple"]);


                bCanSelected = false;
                if (gifttypeid == 1 && conditiontotquantity < giftfull)
                {
                    return false;
                }
                if (gifttypeid == 2 && conditiontotamt < giftfull)
                {
                    return false;
                }

                bCanSelected = true;

                if (isCheck)
                {
                    return bCanSelected;
                }

                if (bCanSelected)
                {
                    decimal feeid = 1;
                    if (giftmulti && gifttypeid == 1)
                    {
                        feeid = (int)(conditiontotquantity / giftfull);
                    }
                    else if (giftmulti && gifttypeid == 2)
                    {
                        feeid = (int)(conditiontotamt / giftfull);
                    }
                    giftgain = giftgain * feeid;

                    DataRow[] drsChild = dsTemp.Tables["BRT_PromotionGifts"].Select("SheetID = " + drsSheet[0]["SheetID"].ToString());

                    if (drsChild.Length > 0)
                    {
                        
                            F022 newF = new F022(gifttypeid, giftfull, giftcond, giftgain, giftmulti, giftlimit, drsChild, this.StoID);
                            DialogResult drnewF = newF.ShowDialog();
                            if (drnewF == DialogResult.OK)
                            {
                                if (newF.GS.Length > 0)
                                {
                                    // Gift lines are added as in SelectMode4, each credited to the
                                    // guide user of the first selected line.
                                    for (int i = 0; i < newF.GS.Length; i++)
                                    {
                                        DataRow[] drSelect = dtShow.Select("IsSelected = true");
                                        object nGuideUserID = drSelect[0]["GuideUserID"];
                                        object nGuideUserCode = drSelect[0]["GuideUserCode"];
                                        object nGuideUserName = drSelect[0]["GuideUserName"];
                                        NewRowPosSheetDetail_Gifts(dtShow, newF.GS[i], nGuideUserID, nGuideUserCode, nGuideUserName);
                                    }


                                    drs = dtShow.Select("IsSelected = true");
                                    for (int i = 0; i < drs.Length; i++)
                                    {
                                        if (Convert.ToBoolean(drs[i]["IsSelected"]))
                                        {
                                            if (drs[i]["PSheetID"].ToString() == "")
                                            {
                                                drs[i]["PSheetID"] = drsSheet[0]["SheetID"].ToString() + "." + drsSheet[0]["ModeID"].ToString();
                                            }
                                            else
                                            {
                                                drs[i]["PSheetID"] = drs[i]["PSheetID"].ToString() + "," + drsSheet[0]["SheetID"].ToString() + "." + drsSheet[0]["ModeID"].ToString();
                                            }

                                            if (drs[i]["PSheetCode"].ToString() == "")
                                            {
                                                drs[i]["PSheetCode"] = drsSheet[0]["PromPlan"].ToString();
                                            }
                                            else
                                            {
                                                drs[i]["PSheetCode"] = drs[i]["PSheetCode"].ToString() + "," + drsSheet[0]["PromPlan"].ToString();
                                            }

                                            if (drs[i]["PSheetPromPlan"].ToString() == "")
                                            {
                                                drs[i]["PSheetPromPlan"] = drsSheet[0]["Remark"].ToString();
                                            }
                                            else
                                            {
                                                drs[i]["PSheetPromPlan"] = drs[i]["PSheetPromPlan"].ToString() + "," + drsSheet[0]["Remark"].ToString();
                                            }

                                            drs[i]["IsSelected"] = true;

                                            NewRowPosSheetDetail_Promot(dtNew, drs[i]);
                                        }
                                    }
                                    return true;
                                }

                            }
                        }
                       
                    }
               


                // Also false when the plan has no gift rows.
                return false;



            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region SelectMode7
        /// <summary>
        /// Quantity-tier plan. The total PromQuantity of the matched lines is looked up in the
        /// plan's BRT_PromotionDiscount tiers, where Value1 is the threshold and Value2 the
        /// benefit, sorted by Value1; the highest tier reached sets val2. DiscTypeID 1 uses val2 as
        /// a percentage on each Discount, 2 as money off the matched total, and 3 as the new
        /// matched total. Each selected line is then repriced, tagged and copied into dtNew.
        /// </summary>
        private bool SelectMode7(DataRow[] drs, DataSet dsTemp, int sheetid)
        {
            try
            {
                DataRow[] drsRang1 = dsTemp.Tables["BRT_PromotionRang1"].Select("SheetID = " + sheetid);
                DataRow[] drsDis = dsTemp.Tables["BRT_PromotionDiscount"].Select("SheetID = " + sheetid,"Value1 asc");
                DataRow[] drsSheet = dsTemp.Tables["BRT_PromotionSheet"].Select("SheetID = " + sheetid);

                // DiscTypeID is kept as text and compared with "1", "2" and "3" below.
                string disctypeid = drsSheet[0]["DiscTypeID"].ToString();


                bool bCanSelected = false;

                decimal conditiontotquantity = 0;
                decimal conditiontotamt = 0;
                decimal conditiontotdiscamt = 0;

                // Range matching as in SelectMode2, totalling matched lines only.
                for (int i = 0; i < drs.Length; i++)
                {
                    bCanSelected = false;
                    for (int j = 0; j < drsRang1.Length; j++)
                    {
                        if (drsRang1[j]["RangeCode"].ToString() == "A" || drsRang1[j]["RangeCode"].ToString() == "*")
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang1[j]["RangeCode"].ToString() == "B" && Convert.ToInt32(drsRang1[j]["TypeID"]) == Convert.ToInt32(drs[i]["BrandID"]))
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang1[j]["RangeCode"].ToString() == "C" && Convert.ToInt32(drsRang1[j]["TypeID"]) == Convert.ToInt32(drs[i]["BBTypeID"]))
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang1[j]["RangeCode"].ToString() == "D" && Convert.ToInt32(drsRang1[j]["TypeID"]) == Convert.ToInt32(drs[i]["BMTypeID"]))
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang1[j]["RangeCode"].ToString() == "E" && Convert.ToInt32(drsRang1[j]["TypeID"]) == Convert.ToInt32(drs[i]["BSTypeID"]))
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang1[j]["RangeCode"].ToString() == "E1" && Convert.ToInt32(drsRang1[j]["TypeID"]) == Convert.ToInt32(drs[i]["PostSeasonID"]))
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang1[j]["RangeCode"].ToString() == "E2" && Convert.ToInt32(drsRang1[j]["TypeID"]) == Convert.ToInt32(drs[i]["DecadeID"]))
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang1[j]["RangeCode"].ToString() == "E3" && Convert.ToInt32(drsRang1[j]["TypeID"]) == Convert.ToInt32(drs[i]["GenderID"]))
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang1[j]["RangeCode"].ToString() == "F" && Convert.ToInt32(drsRang1[j]["TypeID"]) == Convert.ToInt32(drs[i]["GoodsID"]))
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang1[j]["RangeCode"].ToString() == "G" && Convert.ToInt32(drsRang1[j]["TypeID"]) == Convert.ToInt32(drs[i]["RelID"]))
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang1[j]["RangeCode"].ToString() == "S" && Convert.ToInt32(drsRang1[j]["TypeID"]) == Convert.ToInt32(drs[i]["GoodsGroupID"]))
                        {
                            bCanSelected = true;
                        }
                        if (bCanSelected)
                        {
                            break;
                        }
                    }
                    if (bCanSelected)
                    {
                        conditiontotquantity = conditiontotquantity + Convert.ToDecimal(drs[i]["PromQuantity"]);
                        conditiontotamt = conditiontotamt + Convert.ToDecimal(drs[i]["Amount"]);
                        conditiontotdiscamt = conditiontotdiscamt + Convert.ToDecimal(drs[i]["DiscountAmount"]);
                        drs[i]["IsSelected"] = true;
                    }
                }

                if (!bCanSelected && conditiontotquantity < Convert.ToDecimal(drsDis[0]["Value1"]))
                {
                    return bCanSelected;
                }

                // The start value means that no tier was reached: 100, which is no reduction, for
                // percentage plans, and -1 for the other types.
                decimal val2 = 100;
                if (disctypeid == "1")
                    val2 = 100;
                else
                    val2 = -1;


                // The tiers are ascending, so the last tier whose threshold is not above the
                // quantity wins. Tiers 2→90, 3→80 and 5→70 with a quantity of 4 give val2 80,
                // while a quantity of 1 leaves the start value.
                for (int i = 0; i < drsDis.Length; i++)
                {
                    if (Convert.ToDecimal(drsDis[i]["Value1"]) <= conditiontotquantity)
                    {
                        val2 = Convert.ToDecimal(drsDis[i]["Value2"]);
                    }
                    else
                    {
                        break;
                    }
                }

                bCanSelected = false;
                // Types other than 1, 2 and 3 never apply. For type 1, a reached tier of 100 or
                // more does not count either.
                if ((disctypeid == "1" && val2 < 100) || (disctypeid == "2" && val2 != -1) || (disctypeid == "3" && val2 != -1))
                {
                    bCanSelected = true;
                }


                if (isCheck)
                {
                    return bCanSelected;
                }

                if ((disctypeid == "1" && val2 < 100) || (disctypeid == "2" && val2 != -1) || (disctypeid == "3" && val2 != -1))
                {
                    decimal totsingledisamt = 0;
                    decimal totsingcondtionamt = 0;

                    for (int i = 0; i < drs.Length; i++)
                    {
                        if (Convert.ToBoolean(drs[i]["IsSelected"]))
                        {
                            decimal dis; decimal pr; decimal amt;
                            if (disctypeid == "1")
                            {
                                dis = 100;
                                dis = Convert.ToDecimal(drs[i]["Discount"]) * val2 / 100;
                                drs[i]["Discount"] = dis;
                                pr = Convert.ToDecimal(drs[i]["Price"]) * dis / 100;
                                drs[i]["DiscountPrice"] = ClientUtility.SysOptionManage.GetPosFormatValue(pr,paraPriceTag,paraPriceValue);
                                amt = Convert.ToDecimal(drs[i]["PromQuantity"]) * Convert.ToDecimal(drs[i]["DiscountPrice"]);
                                drs[i]["Amount"] = ClientUtility.SysOptionManage.GetPosFormatValue(amt, paraPriceTag, paraPriceValue);
                                drs[i]["DiscountAmount"] = Convert.ToDecimal(drs[i]["PromQuantity"])
                                    * Convert.ToDecimal(drs[i]["Price"]) - Convert.ToDecimal(drs[i]["Amount"]);
                            }
                            else if (disctypeid == "2")
                            {
                                // Type 2 example: a matched Amount of 400, DiscountAmount 0 and
                                // val2 40 give 360/400 = 0.9, so each line is priced at 90 percent
                                // of its Price.
                                decimal dz = (conditiontotamt - val2) / (conditiontotamt + conditiontotdiscamt);
                                
                                drs[i]["Discount"] = dz * 100;
                                pr = Convert.ToDecimal(drs[i]["Price"]) * dz;
                                
                                drs[i]["DiscountPrice"] = ClientUtility.SysOptionManage.GetPosFormatValue(pr, paraPriceTag, paraPriceValue);
                                amt = Convert.ToDecimal(drs[i]["PromQuantity"]) * Convert.ToDecimal(drs[i]["DiscountPrice"]);
                                drs[i]["Amount"] = ClientUtility.SysOptionManage.GetPosFormatValue(amt, paraPriceTag, paraPriceValue);
                                drs[i]["DiscountAmount"] = Convert.ToDecimal(drs[i]["PromQuantity"]) * Convert.ToDecimal(drs[i]["Price"]) - Convert.ToDecimal(drs[i]["Amount"]);
                            }
                            else if (disctypeid == "3")
                            {
                                // Type 3 example: val2 300 over a matched value of 400 gives 0.75,
                                // so the matched lines together come to about 300.
                                decimal dz = val2 / (conditiontotamt + conditiontotdiscamt);
                                drs[i]["Discount"] = dz * 100;
                                pr = Convert.ToDecimal(drs[i]["Price"]) * dz;
                                drs[i]["DiscountPrice"] = ClientUtility.SysOptionManage.GetPosFormatValue(pr, paraPriceTag, paraPriceValue);
                                amt = Convert.ToDecimal(drs[i]["PromQuantity"]) * Convert.ToDecimal(drs[i]["DiscountPrice"]);
                                drs[i]["Amount"] = ClientUtility.SysOptionManage.GetPosFormatValue(amt, paraPriceTag, paraPriceValue);
                                drs[i]["DiscountAmount"] = Convert.ToDecimal(drs[i]["PromQuantity"]) * Convert.ToDecimal(drs[i]["Price"]) - Convert.ToDecimal(drs[i]["Amount"]);
                            }
                            totsingledisamt = totsingledisamt + Convert.ToDecimal(drs[i]["DiscountAmount"]);
                            totsingcondtionamt = totsingcondtionamt + Convert.ToDecimal(drs[i]["Amount"]);
                            if (drs[i]["PSheetID"].ToString() == "")
                            {
                                drs[i]["PSheetID"] = drsSheet[0]["SheetID"].ToString() + "." + drsSheet[0]["ModeID"].ToString();
                            }
                            else
                            {
                                drs[i]["PSheetID"] = drs[i]["PSheetID"].ToString() + "," + drsSheet[0]["SheetID"].ToString() + "." + drsSheet[0]["ModeID"].ToString();
                            }

                            if (drs[i]["PSheetCode"].ToString() == "")
                            {
                                drs[i]["PSheetCode"] = drsSheet[0]["PromPlan"].ToString();
                            }
                            else
                            {
                                drs[i]["PSheetCode"] = drs[i]["PSheetCode"].ToString() + "," + drsSheet[0]["PromPlan"].ToString();
                            }

                            if (drs[i]["PSheetPromPlan"].ToString() == "")
                            {
                                drs[i]["PSheetPromPlan"] = drsSheet[0]["Remark"].ToString();
                            }
                            else
                            {
                                drs[i]["PSheetPromPlan"] = drs[i]["PSheetPromPlan"].ToString() + "," + drsSheet[0]["Remark"].ToString();
                            }

                            drs[i]["IsSelected"] = true;

                            NewRowPosSheetDetail_Promot(dtNew, drs[i]);
                        }
                    }

                    return true;
                }
                else
                {
                    return false;
                }



            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region SelectMode8
        /// <summary>
        /// Amount-off tier plan. The best benefit among the BRT_PromotionDiscount tiers reached
        /// becomes val2, which is taken off the matched lines' total and spread over them in
        /// proportion. DiscTypeID "4" measures the tiers against the matched quantity; every other
        /// type measures them against the matched Amount.
        /// </summary>
        private bool SelectMode8(DataRow[] drs, DataSet dsTemp, int sheetid)
        {
            try
            {
                DataRow[] drsRang1 = dsTemp.Tables["BRT_PromotionRang1"].Select("SheetID = " + sheetid);
                DataRow[] drsDis = dsTemp.Tables["BRT_PromotionDiscount"].Select("SheetID = " + sheetid, "Value1 asc");
                DataRow[] drsSheet = dsTemp.Tables["BRT_PromotionSheet"].Select("SheetID = " + sheetid);


                bool bCanSelected = false;

                decimal conditiontotamt = 0;
                decimal conditiontotdiscamt = 0;
                decimal conditiontotconutamt = 0;

                // Range matching as in SelectMode2, over matched lines only.
                for (int i = 0; i < drs.Length; i++)
                {
                    bCanSelected = false;
                    for (int j = 0; j < drsRang1.Length; j++)
                    {
                        if (drsRang1[j]["RangeCode"].ToString() == "A" || drsRang1[j]["RangeCode"].ToString() == "*")
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang1[j]["RangeCode"].ToString() == "B" && Convert.ToInt32(drsRang1[j]["TypeID"]) == Convert.ToInt32(drs[i]["BrandID"]))
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang1[j]["RangeCode"].ToString() == "C" && Convert.ToInt32(drsRang1[j]["TypeID"]) == Convert.ToInt32(drs[i]["BBTypeID"]))
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang1[j]["RangeCode"].ToString() == "D" && Convert.ToInt32(drsRang1[j]["TypeID"]) == Convert.ToInt32(drs[i]["BMTypeID"]))
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang1[j]["RangeCode"].ToString() == "E" && Convert.ToInt32(drsRang1[j]["TypeID"]) == Convert.ToInt32(drs[i]["BSTypeID"]))
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang1[j]["RangeCode"].ToString() == "E1" && Convert.ToInt32(drsRang1[j]["TypeID"]) == Convert.ToInt32(drs[i]["PostSeasonID"]))
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang1[j]["RangeCode"].ToString() == "E2" && Convert.ToInt32(drsRang1[j]["TypeID"]) == Convert.ToInt32(drs[i]["DecadeID"]))
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang1[j]["RangeCode"].ToString() == "E3" && Convert.ToInt32(drsRang1[j]["TypeID"]) == Convert.ToInt32(drs[i]["GenderID"]))
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang1[j]["RangeCode"].ToString() == "F" && Convert.ToInt32(drsRang1[j]["TypeID"]) == Convert.ToInt32(drs[i]["GoodsID"]))
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang1[j]["RangeCode"].ToString() == "G" && Convert.ToInt32(drsRang1[j]["TypeID"]) == Convert.ToInt32(drs[i]["RelID"]))
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang1[j]["RangeCode"].ToString() == "S" && Convert.ToInt32(drsRang1[j]["TypeID"]) == Convert.ToInt32(drs[i]["GoodsGroupID"]))
                        {
                            bCanSelected = true;
                        }
                        if (bCanSelected)
                        {
                            break;
                        }
                    }
                    if (bCanSelected)
                    {
                        conditiontotconutamt = conditiontotconutamt + Convert.ToDecimal(drs[i]["PromQuantity"]);
                        conditiontotamt = conditiontotamt + Convert.ToDecimal(drs[i]["Amount"]);
                        conditiontotdiscamt = conditiontotdiscamt + Convert.ToDecimal(drs[i]["DiscountAmount"]);
                        drs[i]["IsSelected"] = true;

                    }
                }

                bCanSelected = false;
                foreach (DataRow dr in drs)
                {
                    if ((bool)dr["IsSelected"]) bCanSelected = true;
                }

                if (!bCanSelected)
                {
                    return bCanSelected;
                }

                decimal val2 = 0;

                // Walks the ascending tiers until one is not reached, keeping the largest benefit.
                // With GiftsMultiple set and a positive threshold, a tier's benefit repeats for
                // each whole threshold: tiers 200→20 and 500→60 with an Amount of 1100 give 20×5 =
                // 100 and 60×2 = 120, so val2 is 120. Without GiftsMultiple it would be 60.
                for (int i = 0; i < drsDis.Length; i++)
                {
                    if (drsSheet[0]["DiscTypeID"].ToString() == "4")
                    {
                        if (Convert.ToDecimal(drsDis[i]["Value1"]) <= conditiontotconutamt)
                        {
                            if (Convert.ToBoolean(drsSheet[0]["GiftsMultiple"]) && Convert.ToDecimal(drsDis[i]["Value1"]) > 0)
                            {
                                decimal fee = Math.Floor(conditiontotconutamt / Convert.ToDecimal(drsDis[i]["Value1"]));
                                if (Convert.ToDecimal(drsDis[i]["Value2"]) * fee > val2)
                                {
                                    val2 = Convert.ToDecimal(drsDis[i]["Value2"]) * fee;
                                }
                            }
                            else
                            {
                                if (Convert.ToDecimal(drsDis[i]["Value2"])  > val2)
                                {
                                    val2 = Convert.ToDecimal(drsDis[i]["Value2"]);
                                }
                            }
                        }
                        else
                        {
                            break;
                        }
                    }
                    else
                    {
                        if (Convert.ToDecimal(drsDis[i]["Value1"]) <= conditiontotamt)
                        {
                            if (Convert.ToBoolean(drsSheet[0]["GiftsMultiple"]) && Convert.ToDecimal(drsDis[i]["Value1"]) > 0)
                            {
                                decimal fee = Math.Floor(conditiontotamt / Convert.ToDecimal(drsDis[i]["Value1"]));
                                if (Convert.ToDecimal(drsDis[i]["Value2"]) * fee > val2)
                                {
                                    val2 = Convert.ToDecimal(drsDis[i]["Value2"]) * fee;
                                }
                            }
                            else
                            {
                                if (Convert.ToDecimal(drsDis[i]["Value2"]) > val2)
                                {
                                    val2 = Convert.ToDecimal(drsDis[i]["Value2"]);
                                }
                            }
                        }
                        else
                        {
                            break;
                        }
                    }
                }

                bCanSelected = false;

                // Only a positive benefit applies the plan; when no tier is reached, val2 stays 0.
                if (val2 > 0)
                {
                    bCanSelected = true;
                }

                if (isCheck)
                {
                    return bCanSelected;
                }

                if (val2 > 0)
                {
                    decimal totsingledisamt = 0;
                    decimal totsingconditionamt = 0;


                    for (int i = 0; i < drs.Length; i++)
                    {
                        if (Convert.ToBoolean(drs[i]["IsSelected"]))
                        {
                            decimal pr = Convert.ToDecimal(drs[i]["Price"]);
                            // The same factor is used for every line: Amount 1100, DiscountAmount
                            // 0 and val2 120 give 980/1100, about 0.8909 of Price.
                            decimal dz = (conditiontotamt - val2) / (conditiontotamt + conditiontotdiscamt);
                            drs[i]["Discount"] = dz * 100;
                            pr = Convert.ToDecimal(drs[i]["Price"]) * dz;
                            drs[i]["DiscountPrice"] = ClientUtility.SysOptionManage.GetPosFormatValue(pr, paraPriceTag, paraPriceValue);
                            decimal amt = Convert.ToDecimal(drs[i]["PromQuantity"]) * Convert.ToDecimal(drs[i]["DiscountPrice"]);
                            drs[i]["Amount"] = ClientUtility.SysOptionManage.GetPosFormatValue(amt, paraPriceTag, paraPriceValue);
                            drs[i]["DiscountAmount"] = Convert.ToDecimal(drs[i]["PromQuantity"]) * Convert.ToDecimal(drs[i]["Price"]) - Convert.ToDecimal(drs[i]["Amount"]);

                            totsingledisamt = totsingledisamt + Convert.ToDecimal(drs[i]["DiscountAmount"]);
                            totsingconditionamt = totsingconditionamt + Convert.ToDecimal(drs[i]["Amount"]);

                            if (drs[i]["PSheetID"].ToString() == "")
                            {
                                drs[i]["PSheetID"] = drsSheet[0]["SheetID"].ToString() + "." + drsSheet[0]["ModeID"].ToString();
                            }
                            else
                            {
                                drs[i]["PSheetID"] = drs[i]["PSheetID"].ToString() + "," + drsSheet[0]["SheetID"].ToString() + "." + drsSheet[0]["ModeID"].ToString();
                            }

                            if (drs[i]["PSheetCode"].ToString() == "")
                            {
                                drs[i]["PSheetCode"] = drsSheet[0]["PromPlan"].ToString();
                            }
                            else
                            {
                                drs[i]["PSheetCode"] = drs[i]["PSheetCode"].ToString() + "," + drsSheet[0]["PromPlan"].ToString();
                            }

                            if (drs[i]["PSheetPromPlan"].ToString() == "")
                            {
                                drs[i]["PSheetPromPlan"] = drsSheet[0]["Remark"].ToString();
                            }
                            else
                            {
                                drs[i]["PSheetPromPlan"] = drs[i]["PSheetPromPlan"].ToString() + "," + drsSheet[0]["Remark"].ToString();
                            }

                            drs[i]["IsSelected"] = true;

                            NewRowPosSheetDetail_Promot(dtNew, drs[i]);

                        }
                    }

                    ChangeDiff("2", dtNew, val2, totsingledisamt,totsingconditionamt);
                    return true;
                }
                else
                {
                    return false;
                }



            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region SelectMode9
        /// <summary>
        /// Stored-value gift plan. The matched lines keep their full price, and the benefit goes
        /// into a new VC_ValueCardOfPromotion row as AddBalance. The plan needs a card type, so
        /// CartTypeID must not be -1. GiftsCondition turns the tiers into a benefit: 1 repeats a
        /// tier's Value2 for each whole 100 of matched Amount, and 2 takes the largest Value2
        /// reached. The tier that gives the benefit is remembered as detailid.
        /// </summary>
        private bool SelectMode9(DataRow[] drs, DataSet dsTemp, int sheetid)
        {
            try
            {
                // Without a card type the plan fails in both modes.
                if (CartTypeID == -1) return false;

                DataRow[] drsRang1 = dsTemp.Tables["BRT_PromotionRang1"].Select("SheetID = " + sheetid);
                DataRow[] drsDis = dsTemp.Tables["BRT_PromotionDiscount"].Select("SheetID = " + sheetid, "Value1 asc");
                DataRow[] drsSheet = dsTemp.Tables["BRT_PromotionSheet"].Select("SheetID = " + sheetid);


                bool bCanSelected = false;

                decimal conditiontotamt = 0;
                decimal conditiontotquantity = 0;
                decimal conditiontotamtdisc = 0;

                // Range matching as in SelectMode2, over matched lines only.
                for (int i = 0; i < drs.Length; i++)
                {
                    bCanSelected = false;
                    for (int j = 0; j < drsRang1.Length; j++)
                    {
                        if (drsRang1[j]["RangeCode"].ToString() == "A" || drsRang1[j]["RangeCode"].ToString() == "*")
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang1[j]["RangeCode"].ToString() == "B" && Convert.ToInt32(drsRang1[j]["TypeID"]) == Convert.ToInt32(drs[i]["BrandID"]))
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang1[j]["RangeCode"].ToString() == "C" && Convert.ToInt32(drsRang1[j]["TypeID"]) == Convert.ToInt32(drs[i]["BBTypeID"]))
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang1[j]["RangeCode"].ToString() == "D" && Convert.ToInt32(drsRang1[j]["TypeID"]) == Convert.ToInt32(drs[i]["BMTypeID"]))
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang1[j]["RangeCode"].ToString() == "E" && Convert.ToInt32(drsRang1[j]["TypeID"]) == Convert.ToInt32(drs[i]["BSTypeID"]))
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang1[j]["RangeCode"].ToString() == "E1" && Convert.ToInt32(drsRang1[j]["TypeID"]) == Convert.ToInt32(drs[i]["PostSeasonID"]))
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang1[j]["RangeCode"].ToString() == "E2" && Convert.ToInt32(drsRang1[j]["TypeID"]) == Convert.ToInt32(drs[i]["DecadeID"]))
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang1[j]["RangeCode"].ToString() == "E3" && Convert.ToInt32(drsRang1[j]["TypeID"]) == Convert.ToInt32(drs[i]["GenderID"]))
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang1[j]["RangeCode"].ToString() == "F" && Convert.ToInt32(drsRang1[j]["TypeID"]) == Convert.ToInt32(drs[i]["GoodsID"]))
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang1[j]["RangeCode"].ToString() == "G" && Convert.ToInt32(drsRang1[j]["TypeID"]) == Convert.ToInt32(drs[i]["RelID"]))
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang1[j]["RangeCode"].ToString() == "S" && Convert.ToInt32(drsRang1[j]["TypeID"]) == Convert.ToInt32(drs[i]["GoodsGroupID"]))
                        {
                            bCanSelected = true;
                        }
                        if (bCanSelected)
                        {
                            break;
                        }
                    }
                    if (bCanSelected)
                    {
                        conditiontotamt = conditiontotamt + Convert.ToDecimal(drs[i]["Amount"]);
                        conditiontotquantity = conditiontotquantity + Convert.ToDecimal(drs[i]["PromQuantity"]);
                        conditiontotamtdisc = conditiontotamtdisc + Convert.ToDecimal(drs[i]["DiscountAmount"]);
                        drs[i]["IsSelected"] = true;
                    }
                }
                bCanSelected = false;
                foreach (DataRow dr in drs)
                {
                    if ((bool)dr["IsSelected"]) bCanSelected = true;
                }

                if (!bCanSelected)
                {
                    return bCanSelected;
                }

                int gifttypeid = Convert.ToInt32(drsSheet[0]["GiftsCondition"]);
                decimal giftcondamt = 0;
                string detailid = "";



                if (gifttypeid == 1)
                {
                    // GiftsCondition 1 example: a matched Amount of 350 and a reached tier of
                    // 300→10 give floor(350/100) = 3 and a benefit of 30. Both conditions compare
                    // the tiers with the matched Amount.
                    for (int i = 0; i < drsDis.Length; i++)
                    {
                        if (Convert.ToDecimal(drsDis[i]["Value1"]) <= conditiontotamt)
                        {
                            int feeid = (int)Math.Floor(conditiontotamt / 100);
                            if (Convert.ToDecimal(drsDis[i]["Value2"]) * feeid > giftcondamt)
                            {
                                giftcondamt = Convert.ToDecimal(drsDis[i]["Value2"]) * feeid;
                                detailid = drsDis[i]["DetailID"].ToString();
                            }
                        }
                        else
                        {
                            break;
                        }
                    }
                }
                else if (gifttypeid == 2)
                {
                    // GiftsCondition 2 example: tiers 200→20 and 500→50 with an Amount of 600 give
                    // 50 and that tier's DetailID.
                    for (int i = 0; i < drsDis.Length; i++)
                    {
                        if (Convert.ToDecimal(drsDis[i]["Value1"]) <= conditiontotamt)
                        {
                            if (Convert.ToDecimal(drsDis[i]["Value2"]) > giftcondamt)
                            {
                                giftcondamt = Convert.ToDecimal(drsDis[i]["Value2"]);
                                detailid = drsDis[i]["DetailID"].ToString();
                            }
                        }
                        else
                        {
                            break;
                        }
                    }
                }


                // Any other GiftsCondition leaves the benefit at 0, so the plan does not apply.
                bCanSelected = false;

                if (giftcondamt > 0)
                {
                    bCanSelected = true;
                }

                if (isCheck)
                {
                    return bCanSelected;
                }

                if (giftcondamt > 0)
                {
                    decimal totsingledisamt = 0;
                    decimal totsingconditionamt = 0;

                    for (int i = 0; i < drs.Length; i++)
                    {
                        if (Convert.ToBoolean(drs[i]["IsSelected"]))
                        {
                            decimal pr = Convert.ToDecimal(drs[i]["Price"]);
                            // Each line is set to Discount 100 with DiscountPrice equal to Price,
                            // so its Amount is the full value and DiscountAmount is only what
                            // GetPosFormatValue changes.
                            drs[i]["Discount"] = 100;
                            drs[i]["DiscountPrice"] = ClientUtility.SysOptionManage.GetPosFormatValue(pr, paraPriceTag, paraPriceValue);
                            decimal amt = Convert.ToDecimal(drs[i]["PromQuantity"]) * Convert.ToDecimal(drs[i]["DiscountPrice"]);
                            drs[i]["Amount"] = ClientUtility.SysOptionManage.GetPosFormatValue(amt, paraPriceTag, paraPriceValue);
                            drs[i]["DiscountAmount"] = Convert.ToDecimal(drs[i]["PromQuantity"]) * Convert.ToDecimal(drs[i]["Price"]) - Convert.ToDecimal(drs[i]["Amount"]);

                            totsingledisamt = totsingledisamt + Convert.ToDecimal(drs[i]["DiscountAmount"]);
                            totsingconditionamt = totsingconditionamt + Convert.ToDecimal(drs[i]["Amount"]);
 
                            if (drs[i]["PSheetID"].ToString() == "")
                            {
                                // Lines without an earlier tag record SheetID.DetailID of the
                                // chosen tier together with PModeID, so SelectMode(int) skips its
                                // question for them. Lines that already carry a tag get
                                // SheetID.ModeID appended instead.
                                drs[i]["PSheetID"] = drsSheet[0]["SheetID"].ToString() + "." + detailid;
                                drs[i]["PModeID"] = drsSheet[0]["ModeID"].ToString();
                            }
                            else
                            {
                                drs[i]["PSheetID"] = drs[i]["PSheetID"].ToString() + "," + drsSheet[0]["SheetID"].ToString() + "." + drsSheet[0]["ModeID"].ToString();
                            }

                            if (drs[i]["PSheetCode"].ToString() == "")
                            {
                                drs[i]["PSheetCode"] = drsSheet[0]["PromPlan"].ToString();
                            }
                            else
                            {
                                drs[i]["PSheetCode"] = drs[i]["PSheetCode"].ToString() + "," + drsSheet[0]["PromPlan"].ToString();
                            }

                            if (drs[i]["PSheetPromPlan"].ToString() == "")
                            {
                                drs[i]["PSheetPromPlan"] = drsSheet[0]["Remark"].ToString();
                            }
                            else
                            {
                                drs[i]["PSheetPromPlan"] = drs[i]["PSheetPromPlan"].ToString() + "," + drsSheet[0]["Remark"].ToString();
                            }

                            drs[i]["IsSelected"] = true;

                            NewRowPosSheetDetail_Promot(dtNew, drs[i]);
                        }
                    }

                    //产生一张消费充值赠送卡的CZK
                    IRDataAccess da = ClientSys.User.RemotingFactory.CreatePDataAccess();
                    DateTime dt = DateTime.Now;
                    // The card row is added straight to dsPromot's table, so the RejectChanges
                    // calls in SelectMode(int) do not remove it. The public SelectMode returns a
                    // copy of this table.
                    DataRow NewRow = dsTemp.Tables["VC_ValueCardOfPromotion"].NewRow();
                    NewRow["AccDate"] = dt.ToString("yyyy-MM-dd HH:mm:ss");
                    NewRow["LocID"] = ClientSys.User.LocationID;
                    NewRow["UserID"] = ClientSys.User.UserID;
                    NewRow["SheetTypeID"] = "50010";//促销单
                    // SheetID is taken from the first candidate line, which is the sale sheet.
                    // PSheetID and PDetailID point at the plan and its chosen tier.
                    NewRow["SheetID"] = drs[0]["SheetID"];
                    NewRow["DetailID"] = "1";
                    NewRow["SheetCode"] = "";
                    NewRow["StatusID"] = "0";
                    NewRow["VCID"] = "-1";
                    NewRow["AddBalance"] = giftcondamt;
                    NewRow["PSheetID"] = sheetid;
                    NewRow["PDetailID"] = detailid;
                    dsTemp.Tables["VC_ValueCardOfPromotion"].Rows.Add(NewRow);

                    dtPromot = dsTemp.Tables["VC_ValueCardOfPromotion"];
                    ChangeDiff("2", dtNew, giftcondamt,totsingledisamt,totsingconditionamt);
                    return true;
                    
                }
                else
                {
                    return false;
                }



            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region SelectMode10
        /// <summary>
        /// Coupon plan. The matched lines must reach GiftsFull as in SelectMode4. Each of the
        /// plan's BRT_PromotionCoupons rows then gets Value = Value1 times the whole-threshold
        /// count, which is 1 without GiftsMultiple, and every selected line is tagged and copied
        /// into dtNew. A plan with no coupon rows gives false.
        /// </summary>
        private bool SelectMode10(DataRow[] drs, DataSet dsTemp, int sheetid)
        {
            try
            {
                DataRow[] drsRang1 = dsTemp.Tables["BRT_PromotionRang1"].Select("SheetID = " + sheetid);
                DataRow[] drsSheet = dsTemp.Tables["BRT_PromotionSheet"].Select("SheetID = " + sheetid);
                bool bCanSelected = false;

                decimal conditiontotamt = 0;
                decimal conditiontotquantity = 0;

                // Range matching as in SelectMode2, over matched lines only.
                for (int i = 0; i < drs.Length; i++)
                {
                    bCanSelected = false;
                    for (int j = 0; j < drsRang1.Length; j++)
                    {
                        if (drsRang1[j]["RangeCode"].ToString() == "A" || drsRang1[j]["RangeCode"].ToString() == "*")
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang1[j]["RangeCode"].ToString() == "B" && Convert.ToInt32(drsRang1[j]["TypeID"]) == Convert.ToInt32(drs[i]["BrandID"]))
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang1[j]["RangeCode"].ToString() == "C" && Convert.ToInt32(drsRang1[j]["TypeID"]) == Convert.ToInt32(drs[i]["BBTypeID"]))
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang1[j]["RangeCode"].ToString() == "D" && Convert.ToInt32(drsRang1[j]["TypeID"]) == Convert.ToInt32(drs[i]["BMTypeID"]))
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang1[j]["RangeCode"].ToString() == "E" && Convert.ToInt32(drsRang1[j]["TypeID"]) == Convert.ToInt32(drs[i]["BSTypeID"]))
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang1[j]["RangeCode"].ToString() == "E1" && Convert.ToInt32(drsRang1[j]["TypeID"]) == Convert.ToInt32(drs[i]["PostSeasonID"]))
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang1[j]["RangeCode"].ToString() == "E2" && Convert.ToInt32(drsRang1[j]["TypeID"]) == Convert.ToInt32(drs[i]["DecadeID"]))
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang1[j]["RangeCode"].ToString() == "E3" && Convert.ToInt32(drsRang1[j]["TypeID"]) == Convert.ToInt32(drs[i]["GenderID"]))
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang1[j]["RangeCode"].ToString() == "F" && Convert.ToInt32(drsRang1[j]["TypeID"]) == Convert.ToInt32(drs[i]["GoodsID"]))
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang1[j]["RangeCode"].ToString() == "G" && Convert.ToInt32(drsRang1[j]["TypeID"]) == Convert.ToInt32(drs[i]["RelID"]))
                        {
                            bCanSelected = true;
                        }
                        else if (drsRang1[j]["RangeCode"].ToString() == "S" && Convert.ToInt32(drsRang1[j]["TypeID"]) == Convert.ToInt32(drs[i]["GoodsGroupID"]))
                        {
                            bCanSelected = true;
                        }
                        if (bCanSelected)
                        {
                            break;
                        }
                    }
                    if (bCanSelected)
                    {
                        conditiontotamt = conditiontotamt + Convert.ToDecimal(drs[i]["Amount"]);
                        conditiontotquantity = conditiontotquantity + Convert.ToDecimal(drs[i]["PromQuantity"]);
                        drs[i]["IsSelected"] = true;
                    }
                }
                bCanSelected = false;
                foreach (DataRow dr in drs)
                {
                    if ((bool)dr["IsSelected"]) bCanSelected = true;
                }

                if (!bCanSelected)
                {
                    return bCanSelected;
                }

                int gifttypeid = Convert.ToInt32(drsSheet[0]["PromTypeID"]);
                decimal giftfull = Convert.ToDecimal(drsSheet[0]["GiftsFull"]);
                decimal giftgain = Convert.ToDecimal(drsSheet[0]["GiftsGain"]);
                int giftcond = Convert.ToInt32(drsSheet[0]["GiftsCondition"]);
                int giftlimit = Convert.ToInt32(drsSheet[0]["GiftsLimit"]);
                bool giftmulti = Convert.ToBoolean(drsSheet[0]["GiftsMultiple"]);


                bCanSelected = false;
                if (gifttypeid == 1 && conditiontotquantity < giftfull)
                {
                    return false;
                }
                if (gifttypeid == 2 && conditiontotamt < giftfull)
                {
                    return false;
                }

                bCanSelected = true;

                if (isCheck)
                {
                    return bCanSelected;
                }

                if (bCanSelected)
                {
                    decimal feeid = 1;
                    if (giftmulti && gifttypeid == 1)
                        feeid = (int)(conditiontotquantity / giftfull);
                    else if (giftmulti && gifttypeid == 2)
                        feeid = (int)(conditiontotamt / giftfull);
                    // Reads the coupon rows from the dsPromot field, which is the same set
                    // SelectMode(int) passes in as dsTemp.
                    DataRow[] drsChild = dsPromot.Tables["BRT_PromotionCoupons"].Select("SheetID = " + drsSheet[0]["SheetID"].ToString());
                    // Example: Value1 2 with a count of 3 sets Value to 6. The rows live in the
                    // form's dsPromot, so the value survives RejectChanges and appears in the
                    // coupon table copy that the public SelectMode returns.
                    foreach (DataRow dr in drsChild) dr["Value"] = Convert.ToInt32(dr["Value1"]) * feeid;

                    if (drsChild.Length > 0)
                    {
                        drs = dtShow.Select("IsSelected = true");
                        foreach (DataRow dr in drs)
                        {
                            if (Convert.ToBoolean(dr["IsSelected"]))
                            {
                                // PModeID is set only on lines without an earlier tag, as in
                                // SelectMode4.
                                if (dr["PSheetID"].ToString() == "")
                                {
                                    dr["PSheetID"] = drsSheet[0]["SheetID"].ToString() + "." + drsSheet[0]["ModeID"].ToString();
                                    dr["PModeID"] = drsSheet[0]["ModeID"].ToString();
                                }
                                else
                                {
                                    dr["PSheetID"] = dr["PSheetID"].ToString() + "," + drsSheet[0]["SheetID"].ToString() + "." + drsSheet[0]["ModeID"].ToString();
                                }

                                if (dr["PSheetCode"].ToString() == "")
                                {
                                    dr["PSheetCode"] = drsSheet[0]["PromPlan"].ToString();
                                }
                                else
                                {
                                    dr["PSheetCode"] = dr["PSheetCode"].ToString() + "," + drsSheet[0]["PromPlan"].ToString();
                                }

                                if (dr["PSheetPromPlan"].ToString() == "")
                                {
                                    dr["PSheetPromPlan"] = drsSheet[0]["Remark"].ToString();
                                }
                                else
                                {
                                    dr["PSheetPromPlan"] = dr["PSheetPromPlan"].ToString() + "," + drsSheet[0]["Remark"].ToString();
                                }

                                dr["IsSelected"] = true;

                                NewRowPosSheetDetail_Promot(dtNew, dr);
                            }
                        }
                        // Points dtPromot at the card table, although this mode adds no card row.
                        dtPromot = dsTemp.Tables["VC_ValueCardOfPromotion"];
                        return true;
                    }
                }


                return false;



            }
            catch
            {
                return false;
            }
        }
        #endregion 

        #region SelectMode6
        /// <summary>
        /// Bundle plan. Each main row of BRT_PromotionBind is a range with a UnitRatio. The
        /// candidate lines that match it must hold an exact whole multiple of that ratio, and the
        /// multiple must be the same for every main row. In apply mode, the matched lines are
        /// repriced by each main row's Value, the F020 dialog offers the non-main rows for that
        /// multiple, and the chosen add-ons join dtShow before all selected lines are tagged and
        /// copied into dtNew.
        /// </summary>
        private bool SelectMode6(DataRow[] drs, DataSet dsTemp, int sheetid)
        {
            try
            {
                // Main rows only; the non-main rows are the add-ons offered later.
                DataRow[] drsRang1 = dsTemp.Tables["BRT_PromotionBind"].Select("SheetID = " + sheetid + " and IsMain = true");

                DataRow[] drsSheet = dsTemp.Tables["BRT_PromotionSheet"].Select("SheetID = " + sheetid);


                decimal conditiontotquantity = 0;
                // 999999 means that no multiple has been fixed yet; the first main row that passes
                // sets it.
                int bindingfee = 999999;
                bool bCanSelected = true;
                for (int i = 0; i < drsRang1.Length; i++)
                {
                    conditiontotquantity = 0;
                    // Each main row is checked on its own, using the RangeCode matching of
                    // SelectMode2 against that one row. Matched lines stay marked even if a later
                    // check fails.
                    for (int j = 0; j < drs.Length; j++)
                    {
                        bool bcanselected = false;
                        if (drsRang1[i]["RangeCode"].ToString() == "A" || drsRang1[i]["RangeCode"].ToString() == "*")
                        {
                            bcanselected = true;
                        }
                        else if (drsRang1[i]["RangeCode"].ToString() == "B" && Convert.ToInt32(drsRang1[i]["TypeID"]) == Convert.ToInt32(drs[j]["BrandID"]))
                        {
                            bcanselected = true;
                        }
                        else if (drsRang1[i]["RangeCode"].ToString() == "C" && Convert.ToInt32(drsRang1[i]["TypeID"]) == Convert.ToInt32(drs[j]["BBTypeID"]))
                        {
                            bcanselected = true;
                        }
                        else if (drsRang1[i]["RangeCode"].ToString() == "D" && Convert.ToInt32(drsRang1[i]["TypeID"]) == Convert.ToInt32(drs[j]["BMTypeID"]))
                        {
                            bcanselected = true;
                        }
                        else if (drsRang1[i]["RangeCode"].ToString() == "E" && Convert.ToInt32(drsRang1[i]["TypeID"]) == Convert.ToInt32(drs[j]["BSTypeID"]))
                        {
                            bcanselected = true;
                        }
                        else if (drsRang1[i]["RangeCode"].ToString() == "E1" && Convert.ToInt32(drsRang1[i]["TypeID"]) == Convert.ToInt32(drs[j]["PostSeasonID"]))
                        {
                            bcanselected = true;
                        }
                        else if (drsRang1[i]["RangeCode"].ToString() == "E2" && Convert.ToInt32(drsRang1[i]["TypeID"]) == Convert.ToInt32(drs[j]["DecadeID"]))
                        {
                            bcanselected = true;
                        }
                        else if (drsRang1[i]["RangeCode"].ToString() == "E3" && Convert.ToInt32(drsRang1[i]["TypeID"]) == Convert.ToInt32(drs[j]["GenderID"]))
                        {
                            bcanselected = true;
                        }
                        else if (drsRang1[i]["RangeCode"].ToString() == "F" && Convert.ToInt32(drsRang1[i]["TypeID"]) == Convert.ToInt32(drs[j]["GoodsID"]))
                        {
                            bcanselected = true;
                        }
                        else if (drsRang1[i]["RangeCode"].ToString() == "G" && Convert.ToInt32(drsRang1[i]["TypeID"]) == Convert.ToInt32(drs[j]["RelID"]))
                        {
                            bcanselected = true;
                        }
                        else if (drsRang1[i]["RangeCode"].ToString() == "S" && Convert.ToInt32(drsRang1[i]["TypeID"]) == Convert.ToInt32(drs[j]["GoodsGroupID"]))
                        {
                            bcanselected = true;
                        }
                        if (bcanselected)
                        {
                            drs[j]["IsSelected"] = true;
                            conditiontotquantity = conditiontotquantity + Convert.ToDecimal(drs[j]["PromQuantity"]);
                        }
                    }
                    // Example: main rows with UnitRatio 1 and 2 and matched quantities of 2 and 4
                    // give multiples 2 and 2, so the bundle applies with bindingfee 2. A quantity
                    // of 3 for the second row leaves a remainder and fails, and a quantity of 6
                    // gives a multiple of 3, which differs and fails.
                    if (Convert.ToDecimal(drsRang1[i]["UnitRatio"]) > conditiontotquantity)
                    {
                        bCanSelected = false;
                        break;
                    }
                    else
                    {
                        int bindingfee1 = (int)(conditiontotquantity / Convert.ToDecimal(drsRang1[i]["UnitRatio"]));
                        if (conditiontotquantity - Convert.ToDecimal(drsRang1[i]["UnitRatio"]) * bindingfee1 > 0)
                        {
                            bCanSelected = false;
                            break;
                        }

                        if (bindingfee != 999999 && bindingfee != bindingfee1)
                        {
                            bCanSelected = false;
                            break;
                        }
                        bindingfee = bindingfee1;
                    }
                }

                if (!bCanSelected)
                {
                    return bCanSelected;
                }

                if (isCheck)
                {
                    return bCanSelected;
                }

                // DiscTypeID decides how each main row's Value is applied in the pass below.
                int disctypeid = Convert.ToInt32(drsSheet[0]["DiscTypeID"]);

                // Second pass, over selected lines only. A line that matches several main rows is
                // repriced once per match, each time on top of the previous result.
                for (int i = 0; i < drsRang1.Length; i++)
                {
                    for (int j = 0; j < drs.Length; j++)
                    {
                        bool bcanselected = false;
                        if (Convert.ToBoolean(drs[j]["IsSelected"]))
                        {
                            if (drsRang1[i]["RangeCode"].ToString() == "A" || drsRang1[i]["RangeCode"].ToString() == "*")
                            {
                                bcanselected = true;
                            }
                            else if (drsRang1[i]["RangeCode"].ToString() == "B" && Convert.ToInt32(drsRang1[i]["TypeID"]) == Convert.ToInt32(drs[j]["BrandID"]))
                            {
                                bcanselected = true;
                            }
                            else if (drsRang1[i]["RangeCode"].ToString() == "C" && Convert.ToInt32(drsRang1[i]["TypeID"]) == Convert.ToInt32(drs[j]["BBTypeID"]))
                            {
                                bcanselected = true;
                            }
                            else if (drsRang1[i]["RangeCode"].ToString() == "D" && Convert.ToInt32(drsRang1[i]["TypeID"]) == Convert.ToInt32(drs[j]["BMTypeID"]))
                            {
                                bcanselected = true;
                            }
                            else if (drsRang1[i]["RangeCode"].ToString() == "E" && Convert.ToInt32(drsRang1[i]["TypeID"]) == Convert.ToInt32(drs[j]["BSTypeID"]))
                            {
                                bcanselected = true;
                            }
                            else if (drsRang1[i]["RangeCode"].ToString() == "E1" && Convert.ToInt32(drsRang1[i]["TypeID"]) == Convert.ToInt32(drs[j]["PostSeasonID"]))
                            {
                                bcanselected = true;
                            }
                            else if (drsRang1[i]["RangeCode"].ToString() == "E2" && Convert.ToInt32(drsRang1[i]["TypeID"]) == Convert.ToInt32(drs[j]["DecadeID"]))
                            {
                                bcanselected = true;
                            }
                            else if (drsRang1[i]["RangeCode"].ToString() == "E3" && Convert.ToInt32(drsRang1[i]["TypeID"]) == Convert.ToInt32(drs[j]["GenderID"]))
                            {
                                bcanselected = true;
                            }
                            else if (drsRang1[i]["RangeCode"].ToString() == "F" && Convert.ToInt32(drsRang1[i]["TypeID"]) == Convert.ToInt32(drs[j]["GoodsID"]))
                            {
                                bcanselected = true;
                            }
                            else if (drsRang1[i]["RangeCode"].ToString() == "G" && Convert.ToInt32(drsRang1[i]["TypeID"]) == Convert.ToInt32(drs[j]["RelID"]))
                            {
                                bcanselected = true;
                            }
                            else if (drsRang1[i]["RangeCode"].ToString() == "S" && Convert.ToInt32(drsRang1[i]["TypeID"]) == Convert.ToInt32(drs[j]["GoodsGroupID"]))
                            {
                                bcanselected = true;
                            }
                        }
                        if (bcanselected)
                        {
                            decimal val = Convert.ToDecimal(drsRang1[i]["Value"]);
                            decimal dz = 100;
                            // DiscTypeID 1 scales the Discount by Value as a percentage (Discount
                            // 100 with Value 80 gives 80). Type 2 takes Value off DiscountPrice
                            // (150 less 30 is 120, which is Discount 80 at Price 150). Type 3 sets
                            // DiscountPrice to Value. In types 2 and 3, Discount is then derived
                            // from DiscountPrice over Price, so a zero Price throws and the plan
                            // returns false.
                            if (disctypeid == 1)
                            {
                                dz = Convert.ToDecimal(drs[j]["Discount"]) * val / 100;
                                drs[j]["Discount"] = dz;
                                decimal pr = Convert.ToDecimal(drs[j]["Price"]) * dz / 100;
                                drs[j]["DiscountPrice"] = ClientUtility.SysOptionManage.GetPosFormatValue(pr, paraPriceTag, paraPriceValue);
                                decimal amt = Convert.ToDecimal(drs[j]["DiscountPrice"]) * Convert.ToDecimal(drs[j]["PromQuantity"]);
                                drs[j]["Amount"] = ClientUtility.SysOptionManage.GetPosFormatValue(amt, paraPriceTag, paraPriceValue);
                                drs[j]["DiscountAmount"] = Convert.ToDecimal(drs[j]["Price"]) * Convert.ToDecimal(drs[j]["PromQuantity"]) - Convert.ToDecimal(drs[j]["Amount"]);
                            }
                            else if (disctypeid == 2)
                            {
                                decimal pr = Convert.ToDecimal(drs[j]["DiscountPrice"]) - val;
                                drs[j]["DiscountPrice"] = ClientUtility.SysOptionManage.GetPosFormatValue(pr, paraPriceTag, paraPriceValue);
                                drs[j]["Discount"] = Convert.ToDecimal(drs[j]["DiscountPrice"]) * 100 / Convert.ToDecimal(drs[j]["Price"]);
                                decimal amt = Convert.ToDecimal(drs[j]["DiscountPrice"]) * Convert.ToDecimal(drs[j]["PromQuantity"]);
                                drs[j]["Amount"] = ClientUtility.SysOptionManage.GetPosFormatValue(amt, paraPriceTag, paraPriceValue);
                                drs[j]["DiscountAmount"] = Convert.ToDecimal(drs[j]["Price"]) * Convert.ToDecimal(drs[j]["PromQuantity"]) - Convert.ToDecimal(drs[j]["Amount"]);
                            }
                            else if (disctypeid == 3)
                            {
                                drs[j]["DiscountPrice"] = ClientUtility.SysOptionManage.GetPosFormatValue(val, paraPriceTag, paraPriceValue);
                                drs[j]["Discount"] = Convert.ToDecimal(drs[j]["DiscountPrice"]) * 100 / Convert.ToDecimal(drs[j]["Price"]);
                                decimal amt = Convert.ToDecimal(drs[j]["DiscountPrice"]) * Convert.ToDecimal(drs[j]["PromQuantity"]);
                                drs[j]["Amount"] = ClientUtility.SysOptionManage.GetPosFormatValue(amt, paraPriceTag, paraPriceValue);
                                drs[j]["DiscountAmount"] = Convert.ToDecimal(drs[j]["Price"]) * Convert.ToDecimal(drs[j]["PromQuantity"]) - Convert.ToDecimal(drs[j]["Amount"]);
                            }

                        }
                    }
                }


                DataRow[] drsChild = dsTemp.Tables["BRT_PromotionBind"].Select("SheetID = " + sheetid + " and IsMain = false");


                // The dialog gets the add-on rows, the bundle multiple and the discount type.
                // Nothing further happens unless it returns OK with at least one row.
                F020 f = new F020(drsChild, bindingfee, disctypeid);
                DialogResult dr = f.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    if (f.GS.Length > 0)
                    {
                        for (int i = 0; i < f.GS.Length; i++)
                        {
                            // Add-on lines are built by NewRowPosSheetDetail_Bind, using the guide
                            // user of the first selected line.
                            DataRow[] drSelect = dtShow.Select("IsSelected = true");
                            object nGuideUserID = drSelect[0]["GuideUserID"];
                            object nGuideUserCode = drSelect[0]["GuideUserCode"];
                            object nGuideUserName = drSelect[0]["GuideUserName"];
                            NewRowPosSheetDetail_Bind(dtShow, f.GS[i], nGuideUserID, nGuideUserCode, nGuideUserName);
                        }

                        // Selecting again includes the add-ons, so they are tagged and copied into
                        // dtNew together with the main lines.
                        drs = dtShow.Select("IsSelected = true");
                        for (int i = 0; i < drs.Length; i++)
                        {
                            if (Convert.ToBoolean(drs[i]["IsSelected"]))
                            {
                                if (drs[i]["PSheetID"].ToString() == "")
                                {
                                    drs[i]["PSheetID"] = drsSheet[0]["SheetID"].ToString() + "." + drsSheet[0]["ModeID"].ToString();
                                }
                                else
                                {
                                    drs[i]["PSheetID"] = drs[i]["PSheetID"].ToString() + "," + drsSheet[0]["SheetID"].ToString() + "." + drsSheet[0]["ModeID"].ToString();
                                }

                                if (drs[i]["PSheetCode"].ToString() == "")
                                {
                                    drs[i]["PSheetCode"] = drsSheet[0]["PromPlan"].ToString();
                                }
                                else
                                {
                                    drs[i]["PSheetCode"] = drs[i]["PSheetCode"].ToString() + "," + drsSheet[0]["PromPlan"].ToString();
                                }

                                if (drs[i]["PSheetPromPlan"].ToString() == "")
                                {
                                    drs[i]["PSheetPromPlan"] = drsSheet[0]["Remark"].ToString();
                                }
                                else
                                {
                                    drs[i]["PSheetPromPlan"] = drs[i]["PSheetPromPlan"].ToString() + "," + drsSheet[0]["Remark"].ToString();
                                }

                                drs[i]["IsSelected"] = true;

                                NewRowPosSheetDetail_Promot(dtNew, drs[i]);
                            }
                        }

                        return true;
                    }

                }



                // Also reached after a cancelled or empty dialog. SelectMode(int) then rolls back
                // the repricing of dtShow.
                return false;



            }
            catch
            {
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Appends a copy of a dtTemp line to dtSource as an ordinary line. Every column of
        /// dtSource is copied by name, except DetailID and ShowOrder, which get the next free
        /// number for the current sheet. Points is reset to 0 and IsSelected is set. The source row
        /// must have every column of dtSource; this holds for dtTemp and dtNew because both come
        /// from one clone.
        /// </summary>
        private void NewRowPosSheetDetail(DataTable dtSource, DataRow drv)
        {
            DataRow drnew = dtSource.NewRow();
            for (int i = 0; i < dtSource.Columns.Count; i++)
            {
                if (dtSource.Columns[i].ColumnName == "DetailID" || dtSource.Columns[i].ColumnName == "ShowOrder")
                {
                    drnew[dtSource.Columns[i].ColumnName] = GetMaxID(dtSource, dtSource.Columns[i].ColumnName);
                }
                else
                {
                    drnew[dtSource.Columns[i].ColumnName] = drv[dtSource.Columns[i].ColumnName];
                }
            }

            drnew["Points"] = 0;

            drnew["IsSelected"] = true;
            dtSource.Rows.Add(drnew);
        }

        /// <summary>
        /// Appends the promoted part of a line. All columns are copied by name, and then Quantity
        /// takes the line's PromQuantity, so a line of 3 with 2 promoted yields a row of quantity 2
        /// at the repriced Amount. DetailID and ShowOrder are renumbered after the copy, and Points
        /// is reset.
        /// </summary>
        private void NewRowPosSheetDetail_Promot(DataTable dtSource, DataRow drv)
        {
            DataRow drnew = dtSource.NewRow();
            for (int i = 0; i < dtSource.Columns.Count; i++)
            {
                drnew[dtSource.Columns[i].ColumnName] = drv[dtSource.Columns[i].ColumnName];
            }

            drnew["BusiTypeId"] = drv["BusiTypeId"] == null ? Convert.ToDecimal(drnew["Amount"].ToString()) == 0 ? 3 : 1 : drv["BusiTypeId"];
            drnew["Quantity"] = drv["PromQuantity"];
            // Each GetMaxID call sees only the rows already in dtSource, so DetailID and ShowOrder
            // both become one more than their current maximum. The new row is added only after
            // both have been computed.
            drnew["DetailID"] = GetMaxID(dtSource, "DetailID");
            drnew["ShowOrder"] = GetMaxID(dtSource, "ShowOrder");
            drnew["Points"] = 0;

            drnew["IsSelected"] = true;
            dtSource.Rows.Add(drnew);
        }

        /// <summary>
        /// Returns one more than the largest value of the given column among the rows of the
        /// current header's sheet. DetailIDs 1, 2 and 5 give 6. A table with no such rows gives 1,
        /// because Compute then yields DBNull, whose text is empty. The column name goes into the
        /// expression as given, and bsHeader must have a current row.
        /// </summary>
        private int GetMaxID(DataTable table, string filedname)
        {
            int maxID = 0;
            DataRowView drvHeader = (DataRowView)bsHeader.Current;
            object max = table.Compute("max(" + filedname + ")", "SheetID = '" + drvHeader["SheetID"] + "'");
            if (max.ToString() != "")
            {
                maxID = Convert.ToInt32(max);
            }

            return maxID + 1;
        }

        /// <summary>
        /// Builds a dtShow line from a gift row chosen in F021 or F022. Quantity and PromQuantity
        /// come from PromotQuantity, Price from SalePrice, and DiscountPrice from NetPrice through
        /// GetPosFormatValue. Discount is NetPrice as a percentage of SalePrice, or 100 when
        /// SalePrice is 0. With NetPrice 0 the Amount is zero, so BusiTypeId becomes 3; a gift with
        /// a non-zero Amount gets 1. The line is marked selected, so the Select that follows picks
        /// it up.
        /// </summary>
        private void NewRowPosSheetDetail_Gifts(DataTable dtSource, DataRow drv, object GuideUserID,object GuideUserCode,object GuideUserName)
        {
            DataRow drnew = dtSource.NewRow();
            drnew["SheetID"] = ((DataRowView)bsHeader.Current)["SheetID"];
            // Numbered after the existing dtShow lines, so the id matches no dtTemp line and the
            // quantity subtraction in SelectMode(int) skips it.
            drnew["DetailID"] = GetMaxID(dtSource, "DetailID");
            drnew["GCodeID"] = drv["GCodeID"];
            drnew["GCodeCode"] = drv["GCodeCode"];
            drnew["BarCode"] = drv["BarCode"];
            drnew["GoodsCode"] = drv["GoodsCode"];
            drnew["GoodsName"] = drv["GoodsName"];
            drnew["Color"] = drv["Color"];
            drnew["GSName"] = drv["GSName"];
            drnew["ModPriceReason"] = -1;
            drnew["Quantity"] = drv["PromotQuantity"];
            drnew["PromQuantity"] = drv["PromotQuantity"];
            drnew["DiscountPrice"] = ClientUtility.SysOptionManage.GetPosFormatValue(Convert.ToDecimal(drv["NetPrice"]), this.paraPriceTag, this.paraPriceValue);
            decimal mPrice = Convert.ToDecimal(drv["SalePrice"].ToString());
            if (mPrice == 0)
                drnew["Discount"] = 100;
            else
                drnew["Discount"] = Convert.ToDecimal(drv["NetPrice"].ToString()) * 100.0000m / mPrice;

            drnew["Price"] = Convert.ToDecimal(drv["SalePrice"].ToString());
            decimal mAmount = Convert.ToDecimal(drnew["DiscountPrice"]) * Convert.ToDecimal(drv["PromotQuantity"].ToString());
            drnew["Amount"] = ClientUtility.SysOptionManage.GetPosFormatValue(mAmount, this.paraPriceTag, this.paraPriceValue);
            // Example: SalePrice 199, NetPrice 0 and a quantity of 1 give Discount 0 and a
            // DiscountAmount of 199.
            drnew["DiscountAmount"] = (Convert.ToDecimal(drv["SalePrice"].ToString()) - Convert.ToDecimal(drnew["DiscountPrice"])) * Convert.ToDecimal(drv["PromotQuantity"].ToString());

            drnew["BusiTypeId"] = Convert.ToDecimal(drnew["Amount"].ToString()) == 0 ? 3 : 1;
            drnew["GuideUserID"] = GuideUserID;
            drnew["GuideUserCode"] = GuideUserCode;
            drnew["GuideUserName"] = GuideUserName;
            drnew["Remark"] = "";
            drnew["ShowOrder"] = GetMaxID(dtSource, "ShowOrder");
            drnew["GoodsID"] = drv["GoodsID"];
            drnew["BrandID"] = drv["BrandID"];
            drnew["BSTypeID"] = drv["BSTypeID"];
            drnew["BMTypeID"] = drv["BMTypeID"];
            drnew["BBTypeID"] = drv["BBTypeID"];
            drnew["GSizeID"] = drv["GSizeID"];
            drnew["StoryID"] = drv["StoryID"];
            drnew["ChannelID"] = drv["ChannelID"];
            drnew["DivisionID"] = drv["DivisionID"];
            drnew["GenderID"] = drv["GenderID"];
            drnew["SeasonID"] = drv["SeasonID"];
            drnew["DecadeID"] = drv["DecadeID"];
            drnew["PostSeasonID"] = drv["PostSeasonID"];
            drnew["SeriesID"] = drv["SeriesID"];
            drnew["Points"] = 0;
            drnew["Description"] = "";
            drnew["RefPrice"] = Convert.ToDecimal(drv["Price"].ToString());
            drnew["IsSelected"] = true;

            dtSource.Rows.Add(drnew);
        }

        /// <summary>
        /// Builds a dtShow line from an add-on chosen in F020, taking Quantity, Price, Amount and
        /// DiscountAmount from the dialog row. Discount is derived as Amount over Price times
        /// Quantity: Amount 160, Price 100 and Quantity 2 give 80. A zero Price or Quantity divides
        /// by zero, and SelectMode6 then returns false. BusiTypeId is 3 for a zero Amount and 1
        /// otherwise, and the line is marked selected.
        /// </summary>
        private void NewRowPosSheetDetail_Bind(DataTable dtSource, DataRow drv, object GuideUserID, object GuideUserCode, object GuideUserName)
        {
            DataRow drnew = dtSource.NewRow();
            drnew["SheetID"] = ((DataRowView)bsHeader.Current)["SheetID"];
            // Numbered after the existing dtShow lines, so no dtTemp quantity is reduced for this
            // add-on.
            drnew["DetailID"] = GetMaxID(dtSource, "DetailID");
            drnew["GCodeID"] = drv["GCodeID"];
            drnew["GCodeCode"] = drv["GCodeCode"];
            drnew["BarCode"] = drv["BarCode"];
            drnew["GoodsCode"] = drv["GoodsCode"];
            drnew["GoodsName"] = drv["GoodsName"];
            drnew["Color"] = drv["Color"];
            drnew["GSName"] = drv["GSName"];
            drnew["ModPriceReason"] = -1;
            drnew["Quantity"] = drv["Quantity"];
            drnew["PromQuantity"] = drv["Quantity"];
            drnew["Discount"] = Convert.ToDecimal(drv["Amount"].ToString()) * 100 / (Convert.ToDecimal(drv["Price"].ToString()) * Convert.ToDecimal(drv["Quantity"].ToString()));
            drnew["Price"] = Convert.ToDecimal(drv["Price"].ToString());
            drnew["Amount"] = ClientUtility.SysOptionManage.GetPosFormatValue(Convert.ToDecimal(drv["Amount"]), this.paraPriceTag, this.paraPriceValue);
            drnew["DiscountAmount"] = drv["DiscountAmount"];


            drnew["BusiTypeId"] = Convert.ToDecimal(drnew["Amount"].ToString()) == 0 ? 3 : 1;
            drnew["GuideUserID"] = GuideUserID;
            drnew["GuideUserCode"] = GuideUserCode;
            drnew["GuideUserName"] = GuideUserName;
            drnew["Remark"] = "";
            drnew["ShowOrder"] = GetMaxID(dtSource, "ShowOrder");
            drnew["GoodsID"] = drv["GoodsID"];
            drnew["BrandID"] = drv["BrandID"];
            drnew["BSTypeID"] = drv["BSTypeID"];
            drnew["BMTypeID"] = drv["BMTypeID"];
            drnew["BBTypeID"] = drv["BBTypeID"];
            drnew["GSizeID"] = drv["GSizeID"];
            drnew["StoryID"] = drv["StoryID"];
            drnew["ChannelID"] = drv["ChannelID"];
            drnew["DivisionID"] = drv["DivisionID"];
            drnew["GenderID"] = drv["GenderID"];
            drnew["SeasonID"] = drv["SeasonID"];
            drnew["DecadeID"] = drv["DecadeID"];
            drnew["PostSeasonID"] = drv["PostSeasonID"];
            drnew["SeriesID"] = drv["SeriesID"];
            drnew["Points"] = 0;
            drnew["Description"] = "";
            drnew["RefPrice"] = Convert.ToDecimal(drv["Price"].ToString());
            drnew["IsSelected"] = true;

            dtSource.Rows.Add(drnew);
        }

        private void ChangeDiff(string discType, DataTable dt, decimal value2,decimal discountAmount,decimal discAmount)
        {
            
        }
    }
}
