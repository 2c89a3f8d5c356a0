/*
 * Turns device packages into edits of a document held in the base class's DataSet ds: one master
 * row in table SheetName and detail rows in table DetailName. Process runs for every package and
 * first loads the sheet configuration for the package's operation code and the field defaults for
 * its source address. Scan packages then create the document if needed and add one unit per
 * barcode, submit packages may save it, and confirm packages may post it. Saving assigns a real
 * sheet ID and code through CreateNewSheet before SaveData sends the changed rows, and posting
 * saves, sets StatusID to 4 and saves again. Every reply to the device is a YingDaExPack handed
 * back through packSend.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace DeviceDriver.CommModule
{
    /// <summary>
    /// 操作单据处理类
    /// </summary>
    public class CProcessSheet : CProcessBase
    {
        /// <summary>
        /// 操作类型
        /// </summary>
        enum OperateType
        {
            /// <summary>
            /// SubmitAction and ConfirmAction from the configuration are compared with these
            /// values. Process acts on 保存 only for submit packages and on 过账 only for confirm
            /// packages; any other value just sends the reply.
            /// </summary>
            不操作 = 0,
            保存 = 1,
            过账 = 2
        }
        #region 定义参数、变量

        /// <summary>
        /// This holds the configuration row as table OperateSheet and, after the merge, the field
        /// defaults as table DefaultConfig. Each Process call reloads it, and AddDefault reads it.
        /// </summary>
        private DataSet dsOperateSheet;
        /// <summary>
        /// This and the configuration fields below are set only when Process finds a configuration
        /// row; otherwise they keep their values from the previous package.
        /// </summary>
        private int OperateSheetConfigID = 0;
        /// <summary>
        /// 主表名称
        /// </summary>
        public string SheetName = "";
        /// <summary>
        /// 细表名称
        /// </summary>
        private string DetailName = "";
        /// <summary>
        /// 提交操作类型
        /// </summary>
        private int SubmitAction = 0;
        /// <summary>
        /// 确认操作类型
        /// </summary>
        private int ConfirmAction = 0;
        /// <summary>
        /// 单据窗体处理的DLL文件名
        /// </summary>
        private string SheetDll = "";
        /// <summary>
        /// 单据窗体指定的DataSet文件名
        /// </summary>
        private string SheetDataSet = "";
        /// <summary>
        /// 单据店铺ID字段
        /// </summary>
        private string StoIDFieldName = "";
        /// <summary>
        /// 单据汇总字段格式串
        /// </summary>
        private string SheetSumFieldFormat = "";

        /// <summary>
        /// 单据数据库表
        /// </summary>
        public string[] Tables;

        /// <summary>
        /// 单据初始化
        /// </summary>
        /// <returns></returns>
        public bool NewSheet()
        {
            try
            {
                // Only an empty master table gets a new sheet, so repeated calls keep the existing
                // document.
                if (ds.Tables[SheetName].Rows.Count == 0)
                {
                    DataRow row = ds.Tables[SheetName].NewRow();
                    // Type-based blanks go in first, so the fixed fields below and then AddDefault
                    // override them.
                    InitDataRow(row);
                    // -1 marks a sheet that is not yet saved. CreateNewSheet replaces it with the
                    // real ID and moves the detail rows that carry -1 along with it.
                    row["SheetID"] = -1;
                    row["SheetDate"] = ClientSys.User.DDate;
                    row["MakerID"] = ClientSys.User.UserID;
                    row["MakerName"] = ClientSys.User.UserName;
                    row["AuditorID"] = -1;
                    row["AccDate"] = DBNull.Value;
                    row["SheetLocID"] = ClientSys.User.LocationID;
                    AddDefault(row, SheetName);
                    ds.Tables[SheetName].Rows.Add(row);
                    // Each new sheet starts with one blank detail row, which AddBarCode fills
                    // before it adds further rows.
                    AddNewDetail();
                }
            }
            catch
            {
                // Any exception, such as a missing table or column, becomes false.
                return false;
            }
            return true;
        }

        /// <summary>
        /// 新增明细
        /// </summary>
        /// <returns></returns>
        protected DataRow AddNewDetail()
        {
            try
            {
                if (ds.Tables[SheetName].Rows.Count > 0)
                {
                    DataRow orow = ds.Tables[SheetName].Rows[0];
                    // Details are added only while StatusID is 0; a posted sheet (StatusID 4 after
                    // SheetOK) gets none, and the method returns null.
                    if (Convert.ToInt32(orow["StatusID"]) == 0)
                    {
                        DataRow row = ds.Tables[DetailName].NewRow();
                        InitDataRow(row);
                        row["SheetID"] = orow["SheetID"];
                        // The numbering continues from the highest value among this sheet's
                        // details, so the first detail gets 1.
                        row["DetailID"] = GetMaxID("DetailID");
                        row["ShowOrder"] = GetMaxID("ShowOrder");
                        AddDefault(row, DetailName);
                        ds.Tables[DetailName].Rows.Add(row);
                        return row;
                    }
                }
                return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 初始化新行
        /// </summary>
        /// <param name="row">新的数据行</param>
        public void InitDataRow(DataRow row)
        {
            foreach (DataColumn dc in row.Table.Columns)
            {
                // Only null columns are filled, so a value that comes from a column's own
                // DefaultValue stays.
                if (!row.IsNull(dc)) continue;
                // Type.ToString gives the full name, so System.Int32 becomes "system.int32".
                // Numeric columns get 0, strings get "", dates get the current time, booleans get
                // false, and any other type stays null.
                switch (dc.DataType.ToString().ToLower())
                {
                    case "system.int":
                    case "system.int16":
                    case "system.int32":
                    case "system.int64":
                    case "system.decimal":
                        row[dc] = 0;
                        break;
                    case "system.short":
                        row[dc] = 0;
                        break;
                    case "system.string":
                        row[dc] = "";
                        break;
                    case "system.datetime":
                        row[dc] = DateTime.Now;
                        break;
                    case "system.bool":
                    case "system.boolean":
                        row[dc] = false;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 添加条码
        /// </summary>
        /// <param name="barCode">条码</param>        
        public void AddBarCode(string barCode)
        {
            // da is reassigned here as in Process; CreateSheetCode and SaveData later use the same
            // field.
            da = ClientSys.User.RemotingFactory.CreatePDataAccess();

            DataRow mrow = ds.Tables[SheetName].Rows[0];
            // Single quotes are doubled because the code is placed inside quotes in the SQL text.
            string safeBarCode = (barCode ?? "").Replace("'", "''");
            string sql = string.Format("select * from View_ArchiveGoodsCode where BarCode='{0}'", safeBarCode);
            // When a store field is configured, the lookup also joins the color info for the store
            // in WinShow.StoID; the left join keeps the barcode row even when nothing matches.
            if (StoIDFieldName != "")
            {
                sql = string.Format(@"select * from View_ArchiveGoodsCode left join View_GoodsColorInfo on 
               View_GoodsColorInfo.GoodsID=View_ArchiveGoodsCode.GoodsID and StoID='{0}' where BarCode='{1}'", WinShow.StoID, safeBarCode);
            }
            DataSet dsTemp = da.DataSetLoad(ClientSys.User.HostName, "BarCode", sql);

            if (dsTemp.Tables["BarCode"].Rows.Count == 0)
            {
                MessageBox.Show("该条码不存在！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // A detail row that already holds the same goods group and color takes the scan, so
            // one row collects every size of that item.
            DataRow[] Rows = ds.Tables[DetailName].Select(string.Format("GoodsGroupID='{0}' and ColorID='{1}'", dsTemp.Tables["BarCode"].Rows[0]["GoodsGroupID"], dsTemp.Tables["BarCode"].Rows[0]["ColorID"]));
            DataRow drow;
            if (Rows.Length == 0)
            {
                // Otherwise a blank row, whose GoodsGroupID or ColorID is still 0 from InitDataRow
                // or the defaults, is reused before a new detail is added. AddNewDetail returns
                // null on a posted sheet, and the scan is then dropped.
                Rows = ds.Tables[DetailName].Select("GoodsGroupID='0' or ColorID='0'");
                if (Rows.Length == 0)
                {
                    drow = AddNewDetail();
                    if (drow == null) return;
                }
                else
                    drow = Rows[0];
                // Only the lookup columns that exist under the same name in the detail table are
                // copied.
                foreach (DataColumn dc in dsTemp.Tables["BarCode"].Columns)
                {
                    if (ds.Tables[DetailName].Columns.Contains(dc.ColumnName)) drow[dc.ColumnName] = dsTemp.Tables["BarCode"].Rows[0][dc];
                }
            }
            else
                drow = Rows[0];

            // This check comes after the goods columns were copied, so a row found or added above
            // may already hold the item without any quantity.
            if (dsTemp.Tables["BarCode"].Rows[0]["SizeShowOrder"] == DBNull.Value)
            {
                MessageBox.Show("尺码不存在！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Sizes are kept in columns F1, F2 and so on; for example, a SizeShowOrder of 3 adds
            // one to F3. The column must exist and hold a number, or the conversion throws.
            string FieldName = "F" + dsTemp.Tables["BarCode"].Rows[0]["SizeShowOrder"].ToString();
            drow[FieldName] = Convert.ToDecimal(drow[FieldName]) + 1;
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        /// <param name="bQuestion"></param>
        /// <returns></returns>
        public int Save(bool bQuestion)
        {
            // The result is 0 when nothing changed or the save succeeded, 1 when the user declined
            // and the changes were rolled back, and 2 when the user cancelled or the save failed.
            if (ds.HasChanges())
            {
                DialogResult dkr;
                // Without the question, the save goes ahead as if Yes had been chosen.
                if (bQuestion)
                {
                    dkr = MessageBox.Show("数据已更改，是否保存?", "提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                }
                else
                {
                    dkr = DialogResult.Yes;
                }
                if (dkr == DialogResult.Yes)
                {
                    try
                    {
                        // A new sheet gets its real ID and code before any rows are sent, so the
                        // detail rows are saved with the final SheetID.
                        if (!CreateNewSheet())
                        {
                            return 2;
                        }
                        if (!SaveData())
                        {
                            return 2;
                        }
                    }
                    catch (Exception er)
                    {
                        MessageBox.Show(er.Message, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return 2;
                    }

                }
                else if (dkr == DialogResult.No)
                {
                    try
                    {
                        ds.RejectChanges();
                    }
                    catch { }
                    return 1;
                }
                else if (dkr == DialogResult.Cancel)
                {
                    return 2;
                }
            }
            return 0;
        }

        /// <summary>
        /// 保存数据集数据
        /// </summary>
        /// <returns></returns>
        public bool SaveData()
        {
            if (ds.Tables.Count > 0 && ds.HasChanges())
            {
                try
                {
                    // Only the changed rows of the tables named in Tables (master, then detail)
                    // are merged into cds and sent. AcceptChanges runs only after DataSetSave
                    // returns without an exception, so a failure leaves the changes pending for
                    // the next save.
                    DataSet cds = new DataSet();
                    for (int i = 0; i < Tables.Length; i++)
                    {
                        cds.Merge(ds.GetChanges().Tables[Tables[i]]);
                    }
                    da.DataSetSave(ClientSys.User.HostName, cds, Tables);
                    ds.AcceptChanges();
                }
                catch (SqlException er)
                {
                    // SQL Server error 547 is a constraint conflict, and the message text
                    // separates a CHECK constraint from a reference conflict; 2627 and 2601 are
                    // unique key and unique index violations.
                    if (er.Number == 547)
                    {
                        if (er.Message.Contains("CHECK 约束"))
                        {
                            MessageBox.Show("数据不能为空,请核对后重新输入！");
                        }
                        else
                        {
                            MessageBox.Show("操作失败,操作的数据可能被其它数据引用！");
                        }
                    }
                    else if (er.Number == 2627 || er.Number == 2601)
                    {
                        MessageBox.Show("数据重复,请核对后重新输入！");
                    }
                    else
                    {
                        MessageBox.Show(er.Message);
                    }
                    return false;
                }
                catch (Exception er)
                {
                    MessageBox.Show(er.Message);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 单据过账
        /// </summary>
        public void SheetOK()
        {
            // Only a master row with StatusID 0 can be posted; posting sets it to 4.
            if (ds.Tables[SheetName].Rows.Count > 0)
            {
                DataRow mrow = ds.Tables[SheetName].Rows[0];
                if (Convert.ToInt32(mrow["StatusID"].ToString()) == 0)
                {
                    if (SheetSumFieldFormat != "") SumToParent(ds, mrow, SheetName, SheetSumFieldFormat);   //数据汇总

                    // The first save stores the totals and gives a new sheet its ID; if it fails,
                    // posting stops here with the status unchanged.
                    if (Save(false) == 2) return;
                    mrow["StatusID"] = 4;
                    mrow["AuditorID"] = ClientSys.User.UserID;
                    mrow["AuditorName"] = ClientSys.User.UserName;
                    // If the second save fails, RejectChanges on the master table returns status
                    // and auditor to the state accepted by the first save, and Process then
                    // reports the posting as failed.
                    if (Save(false) == 2)
                    {
                        ds.Tables[SheetName].RejectChanges();
                    }
                }
            }
        }

        /// <summary>
        /// FieldNames holds entries separated by '|', each in the form
        /// MasterField,ChildTable.ChildField. For example, "Quantity,Detail.Qty" sets Quantity to
        /// the sum of Qty over the Detail rows whose key column matches dr's value. Malformed
        /// entries are skipped, null values add nothing, and the master table needs a primary key.
        /// </summary>
        public void SumToParent(DataSet ds, DataRow dr, string MainTableName, string FieldNames)
        {
            // The outer catch swallows any error, so a missing table, key or column leaves the
            // remaining master fields unchanged without notice.
            try
            {
                if (FieldNames == null || dr.Table.Rows.Count == 0) return;
                string[] FNS = FieldNames.Split('|');
                DataColumn[] mk = ds.Tables[MainTableName].PrimaryKey;
                string mkid = mk[0].ColumnName;
                // The filter uses the first primary key column with its value quoted, e.g. SheetID
                // = '15'; the child table needs a column of the same name.
                string mfilter = mkid + " = '" + dr[mkid].ToString() + "'";
                foreach (string FN in FNS)
                {
                    string[] FNs = FN.Split(',');
                    if (FNs.Length != 2) continue;
                    string masterField = FNs[0].Trim();
                    string childColumn = FNs[1].Trim();
                    string[] childParts = childColumn.Split('.');
                    if (childParts.Length != 2) continue;
                    string sFieldName = childParts[1];
                    string childTableName = childParts[0];
                    DataRow[] childRows = null;
                    try
                    {
                        childRows = ds.Tables[childTableName].Select(mfilter);
                    }
                    catch (Exception er)
                    {
                        MessageBox.Show(er.Message, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    decimal tsum = 0;
                    foreach (DataRow cdRow in childRows)
                    {
                        object sValue = cdRow[sFieldName];
                        if (sValue.GetType() != typeof(DBNull))
                            tsum += Convert.ToDecimal(sValue);
                    }
                    // The total is written as one edit on the master row, so it is saved along
                    // with the sheet.
                    dr.BeginEdit();
                    dr[masterField] = tsum;
                    dr.EndEdit();
                }
            }
            catch { }
        }

        public bool CreateNewSheet()
        {
            try
            {
                if (ds.Tables[SheetName].Rows.Count > 0)
                {
                    DataRow mrow = ds.Tables[SheetName].Rows[0];
                    // Only a sheet still marked -1 from NewSheet gets a number, so saving again
                    // does not renumber it.
                    if (Convert.ToInt32(mrow["SheetID"]) == -1)
                    {
                        // The first part becomes SheetID and the second part becomes SheetCode.
                        string[] sheetCode = CreateSheetCode();
                        mrow["SheetID"] = sheetCode[0];
                        mrow["SheetCode"] = sheetCode[1];
                        // Details still carrying -1 move onto the new ID, so they keep matching
                        // the master row.
                        DataRow[] Rows = ds.Tables[DetailName].Select("SheetID = -1");
                        for (int i = 0; i < Rows.Length; i++)
                        {
                            Rows[i]["SheetID"] = mrow["SheetID"];
                        }
                    }
                }
            }
            catch
            {
                // Any failure, such as a serial string with no comma, returns false, and Save then
                // reports 2.
                return false;
            }
            return true;
        }

        public string[] CreateSheetCode()
        {
            // The data layer is called with the host, the user's location and the sheet table
            // name, and its result is read as a comma-separated ID and code.
            string ss = da.GetSerialNumber(ClientSys.User.HostName, Convert.ToInt32(ClientSys.User.LocationID), SheetName).ToString();
            return ss.Split(',');
        }

        public int GetMaxID(string fieldName)
        {
            int id = 0;
            DataRow mrow = ds.Tables[SheetName].Rows[0];
            if (mrow != null)
            {
                // Compute returns DBNull when the sheet has no details, and its text is empty, so
                // the first value is 1; with DetailIDs 1, 2 and 5 the next one is 6. The filter
                // uses the master's current SheetID, which is -1 until the sheet is saved.
                object o = ds.Tables[DetailName].Compute("max(" + fieldName + ")", "SheetID = '" + mrow["SheetID"] + "'");
                if (o.ToString() != "")
                {
                    id = Convert.ToInt32(o);
                }
            }
            return id + 1;
        }
        #endregion

        /// <summary>
        /// 处理硬件返回的指定数据包
        /// </summary>
        /// <param name="pack">要处理的包</param>
        /// <param name="packSend">要发送的包</param>
        /// <returns></returns>
        public override bool Process(Package pack, out Package packSend)
        {
            // A null package skips everything and returns true with packSend null.
            if (pack != null)
            {
                da = ClientSys.User.RemotingFactory.CreatePDataAccess();

                // CZType picks the configuration row and is formatted into the SQL as a number.
                string sqlstr = string.Format("select * from IBS_OperateSheetConfig where OperateCode={0}", pack.CZType);
                dsOperateSheet = da.DataSetLoad(ClientSys.User.HostName, "OperateSheet", sqlstr);
                if (dsOperateSheet.Tables[0].Rows.Count != 0)
                {
                    OperateSheetConfigID = (int)dsOperateSheet.Tables["OperateSheet"].Rows[0]["ID"];
                    SheetName = dsOperateSheet.Tables["OperateSheet"].Rows[0]["SheetName"].ToString();
                    DetailName = dsOperateSheet.Tables["OperateSheet"].Rows[0]["DetailName"].ToString();
                    // Tables decides which tables SaveData sends, master first.
                    Tables = new string[] { SheetName, DetailName };
                    SubmitAction = (int)dsOperateSheet.Tables["OperateSheet"].Rows[0]["SubmitAction"];
                    ConfirmAction = (int)dsOperateSheet.Tables["OperateSheet"].Rows[0]["ConfirmAction"];
                    SheetDll = dsOperateSheet.Tables["OperateSheet"].Rows[0]["SheetDll"].ToString();
                    SheetDataSet = dsOperateSheet.Tables["OperateSheet"].Rows[0]["SheetDataSet"].ToString();
                    StoIDFieldName = dsOperateSheet.Tables["OperateSheet"].Rows[0]["StoIDFieldName"].ToString();
                    SheetSumFieldFormat = dsOperateSheet.Tables["OperateSheet"].Rows[0]["SheetSumFieldFormat"].ToString();
                    // Defaults depend on both the configuration and the source address of the
                    // sending device, so two devices with the same operation code can get
                    // different defaults.
                    sqlstr = string.Format("select * from IBS_OperateSheetDefaultConfig where OperateSheetID={0} and Address={1}", OperateSheetConfigID, pack.bSource);
                    dsOperateSheet.Merge(da.DataSetLoad(ClientSys.User.HostName, "DefaultConfig", sqlstr));
                }
                switch (pack.PackType)
                {
                    case EPackageType.扫码指令:
                        SaoMaPack oPack;
                        oPack = pack as SaoMaPack;
                        if (ds == null)
                        {
                            // The document DataSet is built once, from the type named by
                            // SheetDataSet in SheetDll, and is then kept for later scans.
                            Type dsType = ClientUtility.SheetManage.GetType(SheetDataSet, SheetDll);
                            this.ds = (DataSet)Activator.CreateInstance(dsType);
                            NewSheet();
                        }

                        AddBarCode(oPack.sBarCode);
                        // Every scan gets an answer with YDResult 1 and empty text, including
                        // scans that AddBarCode rejected with a message box.
                        YingDaExPack ledPack = new YingDaExPack();
                        ledPack.bSource = oPack.bSource;
                        ledPack.bDataType = (byte)EPackageType.操作应答;
                        ledPack.CZType = 1;
                        ledPack.YDResult = 1;
                        ledPack.DataContent = "";
                        packSend = ledPack;
                        return false;
                    case EPackageType.提交操作指令:
                        // Without a document, the break leads to packSend null and a return of
                        // true.
                        if (ds == null || ds.Tables[SheetName].Rows.Count == 0)
                        {
                            break;
                        }
                        DataRow mrow = ds.Tables[SheetName].Rows[0];
                        switch (SubmitAction)
                        {
                            case (int)OperateType.不操作:
                                break;
                            case (int)OperateType.保存:
                                // Only an editable sheet (StatusID 0) is totalled and saved, and
                                // the reply below is built whatever Save returns.
                                if (Convert.ToInt32(mrow["StatusID"].ToString()) == 0)
                                {
                                    if (SheetSumFieldFormat != "") SumToParent(ds, mrow, SheetName, SheetSumFieldFormat);   //数据汇总
                                    Save(false);
                                }
                                break;
                            default:
                                break;
                        }
                        CommitExPack oPack1 = pack as CommitExPack;
                        ledPack = new YingDaExPack();
                        ledPack.bSource = oPack1.bSource;
                        ledPack.bDataType = (byte)EPackageType.操作应答;
                        ledPack.CZType = 1;
                        ledPack.YDResult = 1;
                        // The reply text takes the form 单据编号:<SheetCode>|数量:<Quantity>|, using the
                        // master row as it stands after the save.
                        ledPack.DataContent = "单据编号:" + mrow["SheetCode"] + "|数量:" + mrow["Quantity"] + "|";
                        packSend = ledPack;
                        return false;
                    case EPackageType.操作确认指令:
                        if (ds == null || ds.Tables[SheetName].Rows.Count == 0)
                        {
                            break;
                        }
                        ConfirmPack cPack = pack as ConfirmPack;
                        ledPack = new YingDaExPack();
                        ledPack.bSource = cPack.bSource;
                        ledPack.bDataType = (byte)EPackageType.操作应答;
                        ledPack.CZType = 1;
                        ledPack.YDResult = 1;
                        switch (ConfirmAction)
                        {
                            case (int)OperateType.过账:
                                SheetOK();
                                // Success is read back from StatusID, which SheetOK leaves at 4
                                // only when both of its saves go through.
                                ledPack.DataContent = Convert.ToInt32(ds.Tables[SheetName].Rows[0]["StatusID"]) == 4 ? "过账成功|" : "过账失败|";
                                break;
                            default:
                                ledPack.DataContent = "确认完成|";
                                break;
                        }
                        packSend = ledPack;
                        // Confirm is the only handled type that returns true together with a
                        // reply.
                        return true;
                    default:
                        break;
                }
            }
            packSend = null;
            return true;
        }



        public void AddDefault(DataRow newrow, string TableName)
        {
            // Defaults come from the DefaultConfig rows for this table. Value is unboxed according
            // to DataType, so it must already hold exactly that type or the cast throws; any other
            // DataType is stored as text.
            DataRow[] rows = dsOperateSheet.Tables["DefaultConfig"].Select(string.Format("TableName='{0}'", TableName));
            foreach (DataRow row in rows)
            {
                // Fields are checked against the columns of the table the row belongs to.
                if (!ds.Tables[TableName].Columns.Contains(row["Field"].ToString())) continue;
                switch (row["DataType"].ToString().ToLower())
                {
                    case "int":
                        newrow[row["Field"].ToString()] = (int)row["Value"];
                        break;
                    case "decimal":
                        newrow[row["Field"].ToString()] = (decimal)row["Value"];
                        break;
                    case "short":
                        newrow[row["Field"].ToString()] = (short)row["Value"];
                        break;
                    case "datetime":
                        newrow[row["Field"].ToString()] = (DateTime)row["Value"];
                        break;
                    case "bool":
                        newrow[row["Field"].ToString()] = (bool)row["Value"];
                        break;
                    default:
                        newrow[row["Field"].ToString()] = row["Value"].ToString();
                        break;
                }


            }
        }
    }
}
