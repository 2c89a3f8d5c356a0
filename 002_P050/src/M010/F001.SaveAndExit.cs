/*
 * Handles the retail sheet form's goods-code entry, the promotion picker popup, exit and
 * end-of-shift handling, temporary save, edit checks, the cashier-reconciliation lookup and grid
 * cell colouring. A typed code goes through Func_Z: IsEdit and NewHeader act as guards, then a
 * goods query runs, the F004 picker opens when the match is ambiguous, and NewRowPosSheetDetail
 * adds the line before coupons are cleared. Closing runs BaseFormClosing, then DataSetChange, then
 * UserExit, which may call Func_19 and UserOffWork; a result of 0 lets the form go and 2 keeps it
 * open. The current sheet lives in bsHeader.Current, and the IsCashAcc flag set by GetCashAcc is
 * read by IsEdit and UserExit.
 */
using System;
using System.Drawing;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ClientSys;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Views.Grid;
using HX.PublicModule;
using RemotingUtility;
using DeviceDriver;
using ClientUtility;
using System.Runtime.Remoting.Messaging;
using System.Xml.Serialization;
using DateEdit = HX.PublicModule.DateEdit;
using DevExpress.XtraPrinting;
using System.Net.Sockets;


namespace P050.M010
{
    public partial class F001 : HX.PublicModule.FormBase
    {
        #region Z.输入款号
        /// <summary>
        /// Looks up the text in txt_Code against goods code, size code and barcode exactly, and
        /// against help code as a substring. A single size-code or barcode hit is added directly;
        /// anything else goes through the F004 picker. Blank input runs Func_7 instead.
        /// </summary>
        private void Func_Z()
        {
            try
            {
                // IsEdit shows its own message when editing is blocked, so this just returns.
                if (!IsEdit()) return;
                if (txt_Code.Text.Trim() != "")
                {
                    //通过款号得到货号ID           
                    string item = txt_Code.Text.Trim();
                    // Doubling single quotes keeps the typed text inside the SQL literal, e.g.
                    // AB'C becomes AB''C; the undoubled item is kept for the later comparisons.
                    string sqlItem = item.Replace("'", "''");
                    if (NewHeader())
                    {
                        bool isSed = false;

                        DataRowView drv = (DataRowView)bsHeader.Current;
                        DataSet dsGoods = new DataSet();
                        // queryGoodsSql is filled with the storage id and the current header's
                        // POSID. Because help code uses LIKE '%x%', typing 12 matches every help
                        // code containing 12, which is why several rows can come back.
                        string subQuery =
                            string.Format(queryGoodsSql, storageid, drv["POSID"].ToString())
                            + " and (FGT_Goods.GoodsCode = '" + sqlItem + "' or FGT_GoodsCode.GCodeCode = '" + sqlItem + "' or FGT_GoodsCode.BarCode='" + sqlItem + "' or FGT_Goods.HelpCode like '%" + sqlItem + "%') ";

                        // Rows come ordered by the size group's ShowOrder, so the picker lists
                        // sizes in that order.
                        dsGoods.Merge(da.DataSetLoad(User.HostName, "Goods", subQuery + " order by FGR_GoodsGroupSize.ShowOrder asc"));
                        // bsGoods is handed to F004, and its Current row after the dialog is the
                        // goods line read further down.
                        BindingSource bsGoods = new BindingSource();
                        bsGoods.DataSource = dsGoods.Tables["Goods"];

                        // With exactly one row, the picker is skipped only when the input equals
                        // that row's GCodeCode (compared with the upper-cased input) or its
                        // BarCode. A goods-code or help-code match still opens F004 to confirm.
                        if (dsGoods.Tables[0].Rows.Count == 1)
                        {
                            if (dsGoods.Tables[0].Rows[0]["GCodeCode"].ToString() != item.ToUpper() && dsGoods.Tables[0].Rows[0]["BarCode"].ToString() != item)
                            {
                                F004 frm = new F004(bsGoods);
                                DialogResult dr = frm.ShowDialog();
                                if (dr == DialogResult.OK)
                                {
                                    isSed = true;
                                }
                            }
                            else
                            {
                                isSed = true;
                            }
                        }
                        else if (dsGoods.Tables["Goods"].Rows.Count > 1)
                        {
                            // Several candidates always need a choice; cancelling leaves isSed
                            // false.
                            F004 frm = new F004(bsGoods);
                            DialogResult dr = frm.ShowDialog();
                            if (dr == DialogResult.OK)
                            {
                                isSed = true;
                            }
                        }
                        else
                        {
                            // No match shows the message and returns before the prompt reset at
                            // the end.
                            MessageBox.Show("款号无效！");
                            return;
                        }

                        // isSed is true only when a single goods row has been fixed, by direct
                        // match or by OK in the picker.
                        if (isSed)
                        {
                            DataRowView drvGoods = (DataRowView)bsGoods.Current;
                            // Quantity already on this sheet for the same GCodeID; Compute returns
                            // DBNull when no rows match, hence the fallback to 0.
                            object sum = ds.Tables["BRT_PosSheetDetail"].Compute("SUM(Quantity)", "SheetID = '" + drv["SheetID"].ToString() + "' and GCodeID = '" + drvGoods["GCodeID"].ToString() + "'");
                            if (sum == DBNull.Value)
                                sum = 0;
                            // IsGradeLimit is refreshed from the storage row on every entry and
                            // keeps its previous value when the query yields null.
                            object gradeLimit = da.GetFieldValue(User.HostName, "select IsGradeLimit from FOT_Storage where stoid = " + storageid);
                            if (gradeLimit != null)
                                IsGradeLimit = (bool)gradeLimit;
                            // Under grade limit with option 1026 set to y (any case), goods whose
                            // DomainID is 0 are refused with a message and no line is added.
                            if (IsGradeLimit && SysOptionManage.GetStringOption("1026").ToLower() == "y")
                            {
                                if (drvGoods["DomainID"].ToString() == "0")
                                    MessageBox.Show("该商品未设置货位，请先维护！", "系统提示");
                                else
                                {
                                    if (ce_Msg.Checked)
                                    {
                                        // The stock check only warns; the line is still added. It
                                        // fires when BalQuantity or Quantity is below sum + 1 or
                                        // either is 0 or less, with empty values taken as 0. E.g.
                                        // Quantity 3, sum 3: 3 < 4 warns.
                                        if (Convert.ToDecimal(drvGoods["BalQuantity"].ToString() == "" ? "0" : drvGoods["BalQuantity"]) < Convert.ToDecimal(sum) + 1 || Convert.ToDecimal(drvGoods["Quantity"].ToString() == "" ? "0" : drvGoods["Quantity"].ToString()) < Convert.ToDecimal(sum) + 1 || Convert.ToDecimal(drvGoods["BalQuantity"].ToString() == "" ? "0" : drvGoods["BalQuantity"].ToString()) <= 0 || Convert.ToDecimal(drvGoods["Quantity"].ToString() == "" ? "0" : drvGoods["Quantity"].ToString()) <= 0)
                                        {
                                            MessageBox.Show("该商品库存量或可用量不足！", "系统提示");
                                        }
                                    }
                                    NewRowPosSheetDetail(drvGoods, "", "","");
                                }
                            }
                            else
                            {
                                if (ce_Msg.Checked)
                                {
                                    if (Convert.ToDecimal(drvGoods["BalQuantity"].ToString() == "" ? "0" : drvGoods["BalQuantity"]) < Convert.ToDecimal(sum) + 1 || Convert.ToDecimal(drvGoods["Quantity"].ToString() == "" ? "0" : drvGoods["Quantity"].ToString()) < Convert.ToDecimal(sum) + 1 || Convert.ToDecimal(drvGoods["BalQuantity"].ToString() == "" ? "0" : drvGoods["BalQuantity"].ToString()) <= 0 || Convert.ToDecimal(drvGoods["Quantity"].ToString() == "" ? "0" : drvGoods["Quantity"].ToString()) <= 0)
                                    {
                                        MessageBox.Show("该商品库存量或可用量不足！", "系统提示");
                                    }
                                }
                                NewRowPosSheetDetail(drvGoods, "", "", "");
                            }
                            // Any added detail line clears applied coupons, since totals have
                            // changed.
                            CouponDel("明细变更，卡券自动清除");
                        }
                        // Resets the entry prompt for the next scan.
                        SetFunc("z", "输入商品助记码");
                    }
                }
                else
                {
                    Func_7();
                }
            }
            catch (Exception err)
            {
                // Any failure in lookup or insert is shown as a plain message and nothing else is
                // undone.
                MessageBox.Show(err.Message);
            }

        }
        #endregion
        private void SheetPromTable(DataTable dtProm)
        {
        }

        #region 选择促销名称
        /// <summary>
        /// The popup editor displays the plan name last chosen in btnPromOK_Click, or empty after
        /// cancel.
        /// </summary>
        private void pce_Promotion_QueryResultValue(object sender, DevExpress.XtraEditors.Controls.QueryResultValueEventArgs e)
        {
            try
            {
                e.Value = pPromPlanName;
            }
            catch { }
        }

        private void btnPromOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Only a real focused row (handle above -1) updates the selection; otherwise the
                // previous values stay and the popup just closes.
                if (gv.FocusedRowHandle > -1)
                {
                    DataRow dr = gv.GetDataRow(gv.FocusedRowHandle);
                    psheetid = Convert.ToInt32(dr["SheetID"]);
                    pPromPlan = dr["PromPlan"].ToString();
                    pPromPlanName = dr["PromPlanName"].ToString();
                }
                ClosePopup();
            }
            catch
            {
            }
        }
        /// <summary>
        /// OwnerEdit is null when the popup container is not attached to an editor, so there is
        /// nothing to close.
        /// </summary>
        private void ClosePopup()
        {
            if (pcc_Promotion.OwnerEdit != null)
                pcc_Promotion.OwnerEdit.ClosePopup();
        }

        private void btnPromCancel_Click(object sender, EventArgs e)
        {
            // Cancel clears the selection to -1 and empty strings rather than keeping the earlier
            // choice.
            psheetid = -1;
            pPromPlan = "";
            pPromPlanName = "";
            ClosePopup();
        }
        #endregion

        #region X.退出
        /// <summary>
        /// Without Openflag the form closes directly. Otherwise, when POS parameter 007 is tagged
        /// Y, F010 must return OK for this POS before the form closes; any other result leaves it
        /// open.
        /// </summary>
        private void Func_X()
        {
            if (!Openflag)
            {
                Close();
            }
            else
            {
                if (dsCommon == null) Close();
                DataRow[] drs = dsCommon.Tables["FOR_PosParameters"].Select("ParaCode = '007' and DefaultTag = 'Y'");
                if (drs.Length > 0)
                {
                    
                    F010 frm = new F010();
                    frm.PosID = posid;
                    DialogResult dr = frm.ShowDialog();
                    if (dr == DialogResult.OK)
                    {
                        Close();
                    }
                }
                else
                {
                    Close();
                }
            }


        }

        #region F8.
        /// <summary>
        /// Returns 0 when Openflag is off. Otherwise a result of 2 from DataSetChange is passed
        /// straight back, and any other result hands the decision to UserExit.
        /// </summary>
        public override int BaseFormClosing()
        {
            if (!Openflag)
            {
                return 0;
            }
            else
            {
                int isSava = DataSetChange();
                if (isSava == 2)
                {
                    return 2;
                }
                else
                {
                    return UserExit();
                }

            }


        }
        #endregion
        #endregion

        #region 下班
        /// <summary>
        /// Both status editors have their change handler detached so that changes made during
        /// Func_19 do not fire icbe_Status_EditValueChanged. The finally block reattaches them on
        /// every path, including exceptions.
        /// </summary>
        private int UserExit()
        {
            try
            {
                icbe_Status.EditValueChanged -= new EventHandler(icbe_Status_EditValueChanged);
                icbe_IsAcc.EditValueChanged -= new EventHandler(icbe_Status_EditValueChanged);

                // With parameter 011 tagged Y, an unreconciled team gets Func_19 first, and
                // IsCashAcc is checked again afterwards.
                DataRow[] drs = dsCommon.Tables["FOR_PosParameters"].Select("ParaCode = '011' and DefaultTag = 'Y'");
                if (drs.Length > 0)
                {
                    if (!IsCashAcc)
                    {
                        Func_19();
                        if(IsCashAcc)
                        {
                             UserOffWork();
                             return 0;
                        }
                        // Still unreconciled: OK returns 0 and leaves without the off-work step,
                        // Cancel returns 2 and stays.
                        DialogResult ds = MessageBox.Show("您要离开本页面吗？", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                        if (ds == DialogResult.OK)
                        {
                            return 0;
                        }
                        else
                        {
                            return 2;
                        }
                    }
                    else
                    {
                        UserOffWork();
                        return 0;
                    }
                }
                else
                {
                    UserOffWork();
                    return 0;
                }
            }
            catch
            {
                // Any exception keeps the form open by returning 2.
                return 2;
            }
            finally
            {
                icbe_Status.EditValueChanged += new EventHandler(icbe_Status_EditValueChanged);
                icbe_IsAcc.EditValueChanged += new EventHandler(icbe_Status_EditValueChanged);
            }
        }

        /// <summary>
        /// The confirmation defaults to No. Only Yes clears the working dataset and marks today's
        /// work-log row for this POS and team as ended; either way the caller still returns 0.
        /// </summary>
        private void UserOffWork()
        {
            DialogResult dr0 = MessageBox.Show("您确定下班吗？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
            if (dr0 == DialogResult.Yes)
            {
                ds.Clear();
                // Dates are written as culture-formatted strings from DateTime.Now and nowDate, so
                // the database must accept that format.
                string strSQL = "update BRT_PosWorkLog set EndDate = '" + System.DateTime.Now.ToString() + "',OffWorkDate = '" + System.DateTime.Now.ToString() + "',IsEnd = 1 where PosID='" + posid + "' and TeamID='" + teamid + "' and WorkDate='" + nowDate.ToShortDateString() + "'";
                da.ExecuteSQL(User.HostName, strSQL);
            }
        }
        #endregion

        #region 方向键控制
        /// <summary>
        /// Moves the detail selection up only when neither the pay grid nor the goods grid has
        /// focus; otherwise nothing happens here.
        /// </summary>
        private void Func_UP()
        {
            if (gvPay.IsFocusedView || gvGoods.IsFocusedView)
            {
            }
            else
            {
                bsPosSheetDetail.MovePrevious();
            }
        }

        /// <summary>
        /// 方向下键操作
        /// </summary>
        private void Func_DOWN()
        {
            if (gvPay.IsFocusedView || gvGoods.IsFocusedView)
            {
            }
            else
            {
                bsPosSheetDetail.MoveNext();
            }
        }

        #endregion

        #region 方法:获取某表中最大的某字段ID
        /// <summary>
        /// 方法:获取某表中最大的某字段ID
        /// </summary>
        private int GetMaxID(string tableName, string filedname)
        {
            // Takes the max of the field over the current sheet's rows; no rows give DBNull, whose
            // string is empty, so id stays 0. Max 4 returns 5, and an empty sheet returns 1.
            int id = 0;
            DataRowView drv = (DataRowView)bsHeader.Current;
            object scalar = ds.Tables[tableName].Compute("max(" + filedname + ")", "SheetID = '" + drv["SheetID"] + "'");
            if (scalar.ToString() != "")
            {
                id = Convert.ToInt32(scalar);
            }
            return id + 1;
        }
        #endregion

        #region Save 临时保存
        /// <summary>
        /// Only a sheet in Hold status is logged and saved. AcceptChanges then clears the row
        /// states, so saved rows no longer count as changed. A non-Hold sheet returns true without
        /// saving; exceptions return false.
        /// </summary>
        public override bool Save()
        {
            try
            {
                if (bsHeader.Current != null)
                {
                    DataRowView drv = (DataRowView)bsHeader.Current;
                    if (Convert.ToInt32(drv["StatusID"].ToString()) == (int)PublicDefineEnum.Status.Hold)
                    {
                        //管理日志
                        AddEvent("50010", "零售单", drv["SheetID"].ToString(), drv["SheetCode"].ToString(), 1, "");
                        Save(false);
                        ds.AcceptChanges();
                    }
                }

            }
            catch
            {
                return false;
            }
            return true;
        }
        #endregion

        #region Clear 重新装入单据数据
        public override void Clear()
        {
            // Reloads the sheet data through Func_G.
            Func_G();
        }
        #endregion
        #region 设置按钮状态
        /// <summary>
        /// 设置按钮状态
        /// </summary>
        private void SetControl()
        {
            // IsEdit may itself show the reconciliation message or reset the prompt while deciding
            // read-only state.
            bool isEdit = IsEdit();
            icbe_SalesModel.Properties.ReadOnly = !isEdit;
            txt_Remark.Properties.ReadOnly = !isEdit;
            txt_BillCode.Properties.ReadOnly = !isEdit;
            txt_Reference.Properties.ReadOnly = !isEdit;
            txt_Code.Properties.ReadOnly = !isEdit;
            gvPay.Columns["Remark"].OptionsColumn.AllowEdit = isEdit;
            bool bol = false;
            if (bsHeader.Current != null)
            {
                DataRowView drv = (DataRowView)bsHeader.Current;
                // Red marks an unaccounted sheet with status 1 whose IsAcc flag is false.
                if (Convert.ToInt32(drv["StatusID"]) == 1 && !Convert.ToBoolean(drv["IsAcc"]))
                {
                    bol = true;
                }
            }
            if (bol)
            {
                icbe_IsAcc.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.Red;
            }
            else
            {
                icbe_IsAcc.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            }

            // Permission flags are compared as the string True from the first POS user row; the
            // undo button is always disabled here.
            if (dtPosUser.Rows.Count > 0)
            {
                btn_UndoOK.Enabled = false;
                btn_Cancel.Enabled = (drPosUser[0]["CancelSheet"].ToString() == "True");
                btn_Day.Enabled = (drPosUser[0]["DailyState"].ToString() == "True");
                btn_EndDate.Enabled = (drPosUser[0]["ModData"].ToString() == "True");
            }
            SetFunc("2", "输入导购编号");
        }
        #endregion


        #region 判断当前业务日期是否做日结
        /// <summary>
        /// Returns false when a day-end row with IsEnd set exists for this POS and the sheet date,
        /// and true otherwise, including when no row exists.
        /// </summary>
        private bool IsPosDayEnd()
        {
            DataRowView drv = bsHeader.Current as DataRowView;
            bool IsEnd = true;
            DataRow[] Drs = dsCommon.Tables["BRT_PosDayEnd"].Select("PosID = '" + posid + "' and PosDate = '" + drv["SheetDate"] + "' and IsEnd=1");
            if (Drs.Length > 0)
            {
                if (Convert.ToBoolean(Drs[0]["IsEnd"]))
                {
                    IsEnd = false;
                }
            }
            return IsEnd;

        }
        #endregion

        #region 是否存在现金收款
        /// <summary>
        /// Same rule as GetCashAcc but for the current sheet's date and team: true when the first
        /// row has a nonzero IsAcc or a true IsSaveAmount.
        /// </summary>
        private bool isSaveAmount()
        {
            DataRowView drv = bsHeader.Current as DataRowView;
            bool isSaveAmount = false;
            string sql = "select IsAcc, IsSaveAmount from BRT_CashAccSheet where SheetDate='" + drv["SheetDate"].ToString() + "' and TeamID = " + drv["TeamID"].ToString();
            DataSet dscashacc = da.DataSetLoad(User.HostName, "BRT_CashAccSheet", sql);
            if (dscashacc.Tables[0].Rows.Count > 0)
            {
                if (!dscashacc.Tables[0].Rows[0].IsNull("IsAcc") && (int)dscashacc.Tables[0].Rows[0]["IsAcc"] != 0)
                    isSaveAmount = true;
                else if (!dscashacc.Tables[0].Rows[0].IsNull("IsSaveAmount") && (bool)dscashacc.Tables[0].Rows[0]["IsSaveAmount"])
                    isSaveAmount = true;
            }
            return isSaveAmount;
        }
        #endregion

        #region 判断是否可以编辑
        /// <summary>
        /// A reconciled team blocks everything with a message. No current sheet allows editing;
        /// otherwise only Hold status allows it, and any other status resets the prompt and returns
        /// false.
        /// </summary>
        private bool IsEdit()
        {
            if (this.IsCashAcc)
            {
                MessageBox.Show("本班组已经完成收银对账，不能再做任何操作");
                return false;
            }
            else
                if (bsHeader.Current != null)
                {
                    DataRowView drv = (DataRowView)bsHeader.Current;
                    if (Convert.ToInt32(drv["StatusID"]) == (int)PublicDefineEnum.Status.Hold)
                    {
                        return true;
                    }
                    else
                    {
                        SetFunc("1", "输入商品代码或扫描商品条码");
                        return false;
                    }
                }
                else
                    return true;
        }
        #endregion

        #region 方法:判断该班组是否做过收银对账,即该班组是否能做任何操作
        /// <summary>
        /// The flag is reset first, so a failed query (the exception is swallowed) leaves the team
        /// unreconciled for today's date and team.
        /// </summary>
        private void GetCashAcc()
        {
            try
            {
                IsCashAcc = false;
                string sql = "select IsAcc, IsSaveAmount from BRT_CashAccSheet where SheetDate='" + nowDate.ToShortDateString() + "' and TeamID = " + teamid;
                DataSet dscashacc = da.DataSetLoad(User.HostName, "BRT_CashAccSheet", sql);
                if (dscashacc.Tables[0].Rows.Count > 0)
                {
                    if (!dscashacc.Tables[0].Rows[0].IsNull("IsAcc") && (int)dscashacc.Tables[0].Rows[0]["IsAcc"] != 0)
                        IsCashAcc = true;
                    else if (!dscashacc.Tables[0].Rows[0].IsNull("IsSaveAmount") && (bool)dscashacc.Tables[0].Rows[0]["IsSaveAmount"])
                        IsCashAcc = true;
                }
            }
            catch
            {
            }
        }
        #endregion
        #region 判断单据是否有改变的内容
        /// <summary>
        /// Save(true) returns 2 when there are changes; every other result counts as no change.
        /// </summary>
        private bool IsChange()
        {
            int saveResult = Save(true);
            if (saveResult != 2)
            {
                return false;
            }
            else
                return true;
        }
        #endregion
        #region 标记商品名称是否红色
        /// <summary>
        /// Rows with BusiTypeId 2 are red whatever the focus; other focused rows are light blue.
        /// Exceptions while painting are ignored so drawing continues.
        /// </summary>
        private void gvGoods_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            try
            {
                if (gvGoods.GetDataRow(e.RowHandle)["BusiTypeId"].ToString() == "2")
                {
                    e.Appearance.BackColor = System.Drawing.Color.Red;
                    e.Appearance.ForeColor = System.Drawing.Color.Black;
                }
                else
                    if (e.RowHandle == gvGoods.FocusedRowHandle)
                    {
                        e.Appearance.BackColor = System.Drawing.Color.LightSkyBlue;
                        e.Appearance.ForeColor = System.Drawing.Color.Black;
                    }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The focused pay row is light blue and all others are explicitly reset to white.
        /// </summary>
        private void gvPay_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            try
            {
                if (e.RowHandle == gvPay.FocusedRowHandle)
                {
                    e.Appearance.BackColor = System.Drawing.Color.LightSkyBlue;
                    e.Appearance.ForeColor = System.Drawing.Color.Black;
                }
                else
                {
                    e.Appearance.BackColor = System.Drawing.Color.White;
                    e.Appearance.ForeColor = System.Drawing.Color.Black;
                }


            }
            catch
            {
            }
        }
        #endregion

        private void txt_PosCode_TextChanged(object sender, EventArgs e)
        {
            // Joins code and name with a hyphen, e.g. 01 and Front give 01-Front; it updates only
            // when the code text changes.
            txtLoginPos.Text = txt_PosCode.Text + "-" + txt_PosName.Text;
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            GetPromotData();
        }

        private void pictureEdit1_Click(object sender, EventArgs e)
        {
            // The image viewer opens for strGoodsGroupId only when a picture is loaded.
            if (pictureEdit1.Image != null)
            {
                ImageUtil.Util.ShowImg(strGoodsGroupId);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Releases designer components before the base form's disposal.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
