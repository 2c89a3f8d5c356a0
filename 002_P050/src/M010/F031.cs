/*
 * A point-of-sale dialog in which a cashier enters coupon codes and builds the list of coupons for
 * the current sale. The list is checked against the database and the sale lines. The constructor
 * copies the caller's VC_VipCoupon table into dtCoupon, which the grid shows. SelectCoupons looks
 * a code up through the remote data access object and runs status, date, member and type checks.
 * It calls CheckPosCoupon for the till permission and getDetail for the minimum-spend rule, then
 * imports the row. Confirming rebuilds the caller's coupon table from dtCoupon, sets CouponsValue
 * and closes with OK. Escape closes without writing anything back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using ClientSys;
using RemotingUtility;
namespace P050.M010
{
    /// <summary>
    /// The caller's DataSet must contain VC_VipCoupon, FOR_PosParameters, BRT_PosSheetDetail and
    /// BRT_PosSheet, and BRT_PosSheet needs at least one row; all of these are read by table name.
    /// </summary>
    public class F031 : DevExpress.XtraEditors.XtraForm
    {
        public F031(DataSet ds)
        {
            InitializeComponent();
            this.ds = ds;

            // Working on a copy keeps the caller's table unchanged until btnUse clears it and
            // refills it from this copy.
            dtCoupon = ds.Tables["VC_VipCoupon"].Copy();
            // The grid reads dtCoupon through bs, so the delete button's RemoveCurrent deletes
            // rows of dtCoupon itself.
            bs.DataSource = dtCoupon;
            gc_Detail.DataSource = bs;

            // Escape in either the code box or the grid closes the dialog, leaving the caller's
            // coupon table as it was.
            txtCode.KeyDown += new KeyEventHandler(GridKeyDown);
            gv_Detail.KeyDown += new KeyEventHandler(GridKeyDown);

            // Following the comment below, typing is allowed only when at least one parameter row
            // has code '019' with DefaultTag 'N'; with no such row IsAllowInput is false.
            int intPThak = ds.Tables["FOR_PosParameters"].Select("ParaCode = '019' and DefaultTag = 'N'").Length;

            //是否允许手工录入
            txtCode.IsAllowInput = intPThak == 0 ? false : true;
            txtCode.MouseDown += new MouseEventHandler(txtCodeMouseClick);
        }

        /// <summary>
        /// When typing is not allowed, a mouse press empties the clipboard, so a paste after the
        /// click has nothing to insert.
        /// </summary>
        private void txtCodeMouseClick(object sender, MouseEventArgs e)
        {
            if (!txtCode.IsAllowInput)
                Clipboard.Clear();
        }

        //显示优惠券面值
        public int CouponsValue = 0;
        //优惠券编码串
        public string CouponsNum = "";
        /// <summary>
        /// Set by getDetail: the sale amount the coupon's minimum-spend rule is measured against;
        /// for goods-specific coupons it is already reduced by the coupons entered so far.
        /// </summary>
        public decimal amount = 0;
        //优惠券主表
        protected DataSet ds;
        //记录表
        public DataTable dtCoupon;
        //中介查询实例
        public IRDataAccess da = ClientSys.User.RemotingFactory.CreatePDataAccess();
        private BindingSource bs = new BindingSource();

        /// <summary>
        /// Returns true when the coupon must be refused and false when it may be used. tempa is 0
        /// when a range message has already been shown, so the caller stays silent. It is 1 when
        /// the refusal comes from the spend threshold, for which the caller shows the limit
        /// message.
        /// </summary>
        private bool getDetail(DataTable dt, out int tempa)
        {

            // Only the first row of the lookup result supplies the threshold and the coupon
            // definition id.
            decimal LowSaleNum = Convert.ToDecimal(dt.Rows[0]["LowSaleNum"]);
            int CouponsId = Convert.ToInt32(dt.Rows[0]["CouponsID"]);
            //2016/9/29优惠券使用范围
            if (dt.Rows[0]["CheckGoods"].ToString() == "1")
            {
                amount = 0;
                // Loads every range row of this coupon definition; each row's TypeID names one
                // brand, class, season or similar value.
                string add1 = "select * from VC_CouponsRang where CouponsID='"
                            + CouponsId + "'";
                DataTable dtRange = da.DataSetLoad(User.HostName, "VC_VipCoupon", add1).Tables["VC_VipCoupon"];
                if (dtRange.Rows.Count > 0)
                {
                    // The RangeID of the first range row decides which detail column is matched
                    // for all range rows; RangeID 1 takes every sale line.
                    if (dtRange.Rows[0]["RangeID"].ToString() == "1")//商品范围为所有
                    {
                        foreach (DataRow drRange in dtRange.Rows)
                        {
                            DataRow[] drDetail = ds.Tables["BRT_PosSheetDetail"].Select("1=1");
                            // Resetting per range row means the result is the plain total of all
                            // lines, however many range rows there are.
                            amount = 0;
                            foreach (DataRow drD in drDetail)
                                amount += Convert.ToDecimal(drD["Amount"]);
                        }
                    }
                    if (dtRange.Rows[0]["RangeID"].ToString() == "2")//商品范围为品牌
                    {
                        // c is the baseline. If the sum is still equal after the loop, no line
                        // matched, or the matching lines summed to zero, and the coupon is refused
                        // with tempa 0. Example: range TypeIDs B1 and B2, lines B1=120, B2=80,
                        // B3=50 give amount 200.
                        decimal c = amount;
                        foreach (DataRow drRange in dtRange.Rows)
                        {
                            // Each range row adds the lines whose column equals its TypeID, so the
                            // amount is the sum over all listed values.
                            DataRow[] drDetail = ds.Tables["BRT_PosSheetDetail"].Select("BrandID='" + drRange["TypeID"] + "'");
                            foreach (DataRow drD in drDetail)
                                amount += Convert.ToDecimal(drD["Amount"]);
                        }
                        if (c == amount)
                        {
                            MessageBox.Show("当前商品品牌不满足优惠券使用条件！", "系统提示");
                            tempa = 0;
                            return true;
                        }
                    }
                    if (dtRange.Rows[0]["RangeID"].ToString() == "3")//类型范围为大类
                    {
                        decimal c = amount;
                        foreach (DataRow drRange in dtRange.Rows)
                        {
                            DataRow[] drDetail = ds.Tables["BRT_PosSheetDetail"].Select("BBTypeID='" + drRange["TypeID"] + "'");
                            foreach (DataRow drD in drDetail)
                                amount += Convert.ToDecimal(drD["Amount"]);
                        }
                        if (c == amount)
                        {
                            MessageBox.Show("当前商品大类不满足优惠券使用条件！", "系统提示");
                            tempa = 0;
                            return true;
                        }
                    }
                    if (dtRange.Rows[0]["RangeID"].ToString() == "4")//类型范围为中类
                    {
                        decimal c = amount;
                        foreach (DataRow drRange in dtRange.Rows)
                        {
                            DataRow[] drDetail = ds.Tables["BRT_PosSheetDetail"].Select("BMTypeID='" + drRange["TypeID"] + "'");
                            foreach (DataRow drD in drDetail)
                                amount += Convert.ToDecimal(drD["Amount"]);
                        }
                        if (c == amount)
                        {
                            MessageBox.Show("当前商品中类不满足优惠券使用条件！", "系统提示");
                            tempa = 0;
                            return true;
                        }
                    }
                    if (dtRange.Rows[0]["RangeID"].ToString() == "5")//类型范围为小类
                    {
                        decimal c = amount;
                        foreach (DataRow drRange in dtRange.Rows)
                        {
                            DataRow[] drDetail = ds.Tables["BRT_PosSheetDetail"].Select("BSTypeID='" + drRange["TypeID"] + "'");
                            foreach (DataRow drD in drDetail)
                                amount += Convert.ToDecimal(drD["Amount"]);
                        }
                        if (c == amount)
                        {
                            MessageBox.Show("当前商品小类不满足优惠券使用条件！", "系统提示");
                            tempa = 0;
                            return true;
                        }
                    }
                    if (dtRange.Rows[0]["RangeID"].ToString() == "6")//类型范围为发布季
                    {
                        decimal c = amount;
                        foreach (DataRow drRange in dtRange.Rows)
                        {
                            DataRow[] drDetail = ds.Tables["BRT_PosSheetDetail"].Select("PostSeasonID='" + drRange["TypeID"] + "'");
                            foreach (DataRow drD in drDetail)
                                amount += Convert.ToDecimal(drD["Amount"]);
                        }
                        if (c == amount)
                        {
                            MessageBox.Show("当前商品发布季不满足优惠券使用条件！", "系统提示");
                            tempa = 0;
                            return true;
                        }
                    }
                    if (dtRange.Rows[0]["RangeID"].ToString() == "7")//类型范围为年代
                    {
                        decimal c = amount;
                        foreach (DataRow drRange in dtRange.Rows)
                        {
                            DataRow[] drDetail = ds.Tables["BRT_PosSheetDetail"].Select("DecadeID='" + drRange["TypeID"] + "'");
                            foreach (DataRow drD in drDetail)
                                amount += Convert.ToDecimal(drD["Amount"]);
                        }
                        if (c == amount)
                        {
                            MessageBox.Show("当前商品年代不满足优惠券使用条件！", "系统提示");
                            tempa = 0;
                            return true;
                        }
                    }
                    if (dtRange.Rows[0]["RangeID"].ToString() == "8")//类型范围为性别
                    {
                        decimal c = amount;
                        foreach (DataRow drRange in dtRange.Rows)
                        {
                            DataRow[] drDetail = ds.Tables["BRT_PosSheetDetail"].Select("GenderID='" + drRange["TypeID"] + "'");
                            foreach (DataRow drD in drDetail)
                                amount += Convert.ToDecimal(drD["Amount"]);
                        }
                        if (c == amount)
                        {
                            MessageBox.Show("当前商品性别不满足优惠券使用条件！", "系统提示");
                            tempa = 0;
                            return true;
                        }
                    }
                    if (dtRange.Rows[0]["RangeID"].ToString() == "9")//类型范围为款号
                    {
                        decimal c = amount;
                        foreach (DataRow drRange in dtRange.Rows)
                        {
                            DataRow[] drDetail = ds.Tables["BRT_PosSheetDetail"].Select("GoodsID='" + drRange["TypeID"] + "'");
                            foreach (DataRow drD in drDetail)
                                amount += Convert.ToDecimal(drD["Amount"]);
                        }
                        if (c == amount)
                        {
                            MessageBox.Show("当前商品款号不满足优惠券使用条件！", "系统提示");
                            tempa = 0;
                            return true;
                        }
                    }
                    if (dtRange.Rows[0]["RangeID"].ToString() == "10")//类型范围为供应商
                    {
                        decimal c = amount;
                        foreach (DataRow drRange in dtRange.Rows)
                        {
                            DataRow[] drDetail = ds.Tables["BRT_PosSheetDetail"].Select("RelID='" + drRange["TypeID"] + "'");
                            foreach (DataRow drD in drDetail)
                                amount += Convert.ToDecimal(drD["Amount"]);
                        }
                        if (c == amount)
                        {
                            MessageBox.Show("当前商品供应商不满足优惠券使用条件！", "系统提示");
                            tempa = 0;
                            return true;
                        }
                    }
                    if (dtRange.Rows[0]["RangeID"].ToString() == "11")//类型范围为商品组
                    {
                        decimal c = amount;
                        foreach (DataRow drRange in dtRange.Rows)
                        {
                            DataRow[] drDetail = ds.Tables["BRT_PosSheetDetail"].Select("GoodsGroupID='" + drRange["TypeID"] + "'");
                            foreach (DataRow drD in drDetail)
                                amount += Convert.ToDecimal(drD["Amount"]);
                        }
                        if (c == amount)
                        {
                            MessageBox.Show("当前商品组不满足优惠券使用条件！", "系统提示");
                            tempa = 0;
                            return true;
                        }
                    }
                }
                // From here a true result means only that the threshold was not met.
                tempa = 1;
                //减本单已录入的所有券
                if (dtCoupon != null)
                {
                    foreach (DataRow dr in dtCoupon.Rows)
                        amount -= Convert.ToDecimal(dr["ReducePrice"]);
                }
                if (amount >= LowSaleNum)
                    return false;
                else
                    return true;
            }
            else
            {
                // Without a goods range the whole sale total counts, with no deduction for coupons
                // already entered.
                amount = Convert.ToDecimal(ds.Tables["BRT_PosSheetDetail"].Compute("sum(Amount)", "1=1"));
                if (dtCoupon.Rows.Count > 0)
                {
                    // Instead, thresholds stack. Example: total 500, an entered coupon with
                    // threshold 300, new threshold 200: 500 is needed, 500 >= 500, so the coupon
                    // passes. The guard avoids Compute's DBNull on an empty table.
                    LowSaleNum += Convert.ToDecimal(dtCoupon.Compute("sum(LowSaleNum)", "1=1"));
                }
                tempa = 1;
                if (amount >= LowSaleNum)
                    return false;
                else
                    return true;
            }
        }

        /// <summary>
        /// Wired to both the code box and the grid; any failure while closing is ignored.
        /// </summary>
        private void GridKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                    Close();
            }
            catch { }
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            SelectCoupons();
        }

        /// <summary>
        /// Returns true only when the coupon row was imported into dtCoupon. The box is emptied at
        /// once, so after any refusal the code must be entered again.
        /// </summary>
        private bool SelectCoupons()
        {
            string CouponsNum = txtCode.Text.Trim();//优惠券编码
            txtCode.Text = "";

            if (CouponsNum == "")
            {
                MessageBox.Show("请输入优惠券编号！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            // z is the maximum number of coupons per sale, taken from DefaultValue of the
            // parameter '020' row with DefaultTag 'Y'; -1 means no limit.
            int z = -1;
            if (ds.Tables["FOR_PosParameters"].Select("ParaCode = '020' and DefaultTag = 'Y'").Length > 0)
                z = Convert.ToInt32(ds.Tables["FOR_PosParameters"].Select("ParaCode = '020' and DefaultTag = 'Y'")[0]["DefaultValue"]);
            // Example: z = 2 with two rows already in dtCoupon refuses a third code.
            if (dtCoupon.Rows.Count >= z && z != -1)
            {
                MessageBox.Show("已超出限制核销优惠券张数！");
                return false;
            }

            // Doubling single quotes lets the code sit inside the quoted literal of both the SQL
            // text and the DataTable filters below.
            string safeNum = CouponsNum.Replace("'", "''");
            //根据传入的优惠券编号,查找优惠券的所有卡
            //2016/9/28优惠券使用范围
            string select = string.Format(@"select a.CouponID, a.CouponCode, b.CouponsName CouponName, a.TimeRange, a.BeginDate, a.EndDate, IsUse, a.IsDeleted,
                        b.CouponsType, b.LowSaleNum, b.ReducePrice, b.CouponsID, b.CheckGoods,c.CardStatusID,d.Status,a.CardID from VC_VipCoupon a left join VC_Coupons b 
                        on a.CouponsID=b.CouponsID LEFT JOIN FCT_Card C ON c.CardID=a.CardID left join FCT_VIP d on c.VIPID=d.VIPID
                        where a.CouponCode='" + safeNum + "'");
            DataTable dt = da.DataSetLoad(User.HostName, "VC_VipCoupon", select).Tables["VC_VipCoupon"];
            if (dt.Rows.Count > 0)
            {
                //优惠券是否停用
                int A = 0;

                // The checks run in a fixed order and the first failure shows its message and
                // stops; IsUse "2" marks a stopped coupon.
                if (dt.Rows[0]["IsUse"].ToString() == "2")
                {
                    MessageBox.Show("优惠券已停用！");
                    return false;
                }
                // The list may hold only one CheckGoods kind. The message names the kind already
                // present, which is the opposite of the new coupon's kind.
                if (dtCoupon.Select("CheckGoods <>'" + dt.Rows[0]["CheckGoods"].ToString()
                                    + "'").Length > 0)
                {
                    if (dt.Rows[0]["CheckGoods"].ToString() == "1")
                    {
                        MessageBox.Show("已存在不指定商品券，不可同时使用多种类型卡券");
                        return false;
                    }
                    else
                    {
                        MessageBox.Show("已存在指定商品券，不可同时使用多种类型卡券");
                        return false;
                    }
                }
                // Once a goods-specific coupon is listed, no further coupon is accepted.
                if (dtCoupon.Select("CheckGoods =1").Length > 0)
                {
                    MessageBox.Show("指定商品券一单只能使用一张");
                    return false;
                }
                if (dt.Rows[0]["IsDeleted"].ToString() == "1")
                {
                    MessageBox.Show("优惠券已删除！");
                    return false;
                }
                if (Convert.ToDateTime(dt.Rows[0]["BeginDate"]) > DateTime.Now)
                {
                    MessageBox.Show("优惠券还未到适用时间！");
                    return false;
                }
                // Adding a day keeps the end date valid through that whole day. Example: EndDate
                // at 00:00 on the 10th is refused only from 00:00 on the 11th.
                if (Convert.ToDateTime(dt.Rows[0]["EndDate"]).AddDays(1) < DateTime.Now)
                {
                    MessageBox.Show("优惠券已过期！");
                    return false;
                }
                if (dt.Rows[0]["IsUse"].ToString() == "1")
                {
                    MessageBox.Show("优惠券已使用！");
                    return false;
                }
                //会员必须是有效状态
                if (dt.Rows[0]["Status"].ToString() != "1" || dt.Rows[0]["CardStatusID"].ToString() != "1")
                {
                    MessageBox.Show("此优惠券所属会员不是有效状态！");
                    return false;
                }
                if (!CheckPosCoupon(dt.Rows[0]["CouponsID"].ToString()))
                {
                    MessageBox.Show("此优惠券不适用本店！");
                    return false;
                }
                // Only CouponsType "0" is accepted in this dialog.
                if (dt.Rows[0]["CouponsType"].ToString() != "0")
                {
                    MessageBox.Show("折扣券请在单据内使用！");
                    return false;
                }

                //限制金额检查
                if (getDetail(dt, out A) == true)
                {
                    // A > 0 means the spend threshold failed. A = 0 means getDetail already showed
                    // a range message.
                    if (A > 0)
                    {
                        MessageBox.Show("优惠券不满足限制金额！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }
                    else
                    {
                        return false;
                    }
                }
                //检查是否卡已录入
                if (dtCoupon.Select("CouponCode ='" + safeNum + "'").Length > 0)
                {
                    // The duplicate check runs after the amount check, so a repeated code can be
                    // refused for its amount first.
                    MessageBox.Show("不能重复录入优惠券！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
            }
            else
            {
                // No row for this code at all.
                MessageBox.Show("此优惠券不属于有效状态！");
                return false;
            }

            //加入设置本次卡号
            foreach (DataRow dr in dt.Rows)
                dtCoupon.ImportRow(dr);
            return true;
        }

        /// <summary>
        /// True when BRR_PosCoupons links the coupon definition to the PosID of the sale's first
        /// BRT_PosSheet row; any matching row is enough.
        /// </summary>
        private bool CheckPosCoupon(string CouponsID)
        {
            //检测优惠券是否有该POS机权限
            string tSql = @"select * from BRR_PosCoupons where CouponsID='" + CouponsID + "' and PosID='"+ds.Tables["BRT_PosSheet"].Rows[0]["PosID"].ToString()+"'";
            DataTable dt = da.DataSetLoad(User.HostName, "BRR_PosCoupons", tSql).Tables["BRR_PosCoupons"];
            if (dt.Rows.Count > 0)
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// When nothing is listed and the box is empty, the caller's coupon table is emptied and
        /// the dialog closes with OK, meaning no coupons.
        /// </summary>
        private void btnUse_Click(object sender, EventArgs e)
        {
            try
            {
                // The null test must come first so Compute is never called on a missing table; an
                // all-DBNull sum prints as "".
                if ((dtCoupon == null || dtCoupon.Rows.Count == 0 || dtCoupon.Compute("sum(ReducePrice)", "1=1").ToString() == "")
                    && txtCode.Text.Trim() == "")
                {
                    ds.Tables["VC_VipCoupon"].Clear();
                    DialogResult = DialogResult.OK;
                    return;
                }
                //如果录入框还有券号
                if (txtCode.Text.Trim() != "")
                    SelectCoupons();
                // A code still in the box was tried above, and its result is ignored: a refusal
                // shows its message, but the remaining list is still written back. The caller's
                // table is then emptied and rebuilt from dtCoupon.
                ds.Tables["VC_VipCoupon"].Clear();
                // 核销券 (CouponRemark 1) already took its value off the lines: it stays listed but is not paid with again.
                object couponsPaid = dtCoupon.Compute("sum(ReducePrice)", "isnull(CouponRemark,'') <> '1'");
                // Convert.ToInt32 on a decimal rounds to the nearest even integer, so a total of
                // 12.5 becomes 12.
                CouponsValue = couponsPaid == DBNull.Value ? 0 : Convert.ToInt32(couponsPaid);
                foreach (DataRow drCoupon in dtCoupon.Rows)
                {
                    // Rows removed with the delete button can stay in the table in the Deleted
                    // state, and they must not be written back.
                    if (drCoupon.RowState == DataRowState.Deleted)
                        continue;
                    DataRow dtC = ds.Tables["VC_VipCoupon"].NewRow();
                    dtC["CouponID"] = drCoupon["CouponID"];
                    dtC["CouponCode"] = drCoupon["CouponCode"];
                    dtC["CouponName"] = drCoupon["CouponName"];
                    dtC["TimeRange"] = drCoupon["TimeRange"];
                    dtC["BeginDate"] = drCoupon["BeginDate"];
                    dtC["EndDate"] = drCoupon["EndDate"];
                    dtC["IsUse"] = drCoupon["IsUse"];
                    dtC["IsDeleted"] = drCoupon["IsDeleted"];
                    dtC["CouponsType"] = drCoupon["CouponsType"];
                    dtC["LowSaleNum"] = drCoupon["LowSaleNum"];
                    dtC["ReducePrice"] = drCoupon["ReducePrice"];
                    dtC["CheckGoods"] = drCoupon["CheckGoods"];
                    dtC["CardID"] = drCoupon["CardID"];
                    // Every written coupon is tagged with the SheetID of the sale's first
                    // BRT_PosSheet row.
                    dtC["UseSheetID"] = ds.Tables["BRT_PosSheet"].Rows[0]["SheetID"];
                    // CouponRemark is written as either "1" or "2"; anything other than "1",
                    // including empty, becomes "2".
                    dtC["CouponRemark"] = drCoupon["CouponRemark"].ToString() == "1" ? "1" : "2";
                    ds.Tables["VC_VipCoupon"].Rows.Add(dtC);
                    // Set inside the loop, so the dialog closes with OK only when at least one row
                    // was written.
                    DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                // Any failure while writing back is shown, and the dialog stays open.
                MessageBox.Show(ex.Message, "系统提示");
            }
        }

        /// <summary>
        /// Deletes the grid's current coupon from dtCoupon; nothing is written to the database
        /// here.
        /// </summary>
        private void btn_DelCoupon_Click(object sender, EventArgs e)
        {
            if (bs.Current != null)
            {
                bs.RemoveCurrent();
            }
        }

        private DevExpress.XtraEditors.SimpleButton btnSelect;
        /// <summary>
        /// The card number editor provides IsAllowInput, which the constructor sets from the
        /// parameters.
        /// </summary>
        private HX.PublicModule.CardNumEdit txtCode;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton btnUse;
        private DevExpress.XtraEditors.PanelControl pc_Main;
        private DevExpress.XtraEditors.SimpleButton btn_DelCoupon;
        private DevExpress.XtraGrid.GridControl gc_Detail;
        private DevExpress.XtraGrid.Views.Grid.GridView gv_Detail;
        private DevExpress.XtraGrid.Columns.GridColumn colCouponCode;
        private DevExpress.XtraGrid.Columns.GridColumn colCouponsName;
        private DevExpress.XtraGrid.Columns.GridColumn colReducePrice;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the dialog. The grid columns bind to CouponCode, CouponName and ReducePrice of
        /// dtCoupon, with the name and face value read-only. btnUse is the AcceptButton, so Enter
        /// runs the confirm path, which also tries any code left in the box.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnSelect = new DevExpress.XtraEditors.SimpleButton();
            this.txtCode = new HX.PublicModule.CardNumEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.btnUse = new DevExpress.XtraEditors.SimpleButton();
            this.pc_Main = new DevExpress.XtraEditors.PanelControl();
            this.btn_DelCoupon = new DevExpress.XtraEditors.SimpleButton();
            this.gc_Detail = new DevExpress.XtraGrid.GridControl();
            this.gv_Detail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colCouponCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCouponsName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReducePrice = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.txtCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pc_Main)).BeginInit();
            this.pc_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gc_Detail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Detail)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSelect
            // 
            this.btnSelect.Location = new System.Drawing.Point(233, 6);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(75, 23);
            this.btnSelect.TabIndex = 1;
            this.btnSelect.Text = "查询";
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(90, 8);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(132, 21);
            this.txtCode.TabIndex = 0;
            this.txtCode.ImeMode = System.Windows.Forms.ImeMode.Disable;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(72, 14);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = "优惠券编号：";
            // 
            // btnUse
            // 
            this.btnUse.Location = new System.Drawing.Point(317, 6);
            this.btnUse.Name = "btnUse";
            this.btnUse.Size = new System.Drawing.Size(75, 23);
            this.btnUse.TabIndex = 2;
            this.btnUse.Text = "确定";
            this.btnUse.Click += new System.EventHandler(this.btnUse_Click);
            // 
            // pc_Main
            // 
            this.pc_Main.Controls.Add(this.btn_DelCoupon);
            this.pc_Main.Controls.Add(this.labelControl1);
            this.pc_Main.Controls.Add(this.btnUse);
            this.pc_Main.Controls.Add(this.btnSelect);
            this.pc_Main.Controls.Add(this.txtCode);
            this.pc_Main.Dock = System.Windows.Forms.DockStyle.Top;
            this.pc_Main.Location = new System.Drawing.Point(0, 0);
            this.pc_Main.Name = "pc_Main";
            this.pc_Main.Size = new System.Drawing.Size(480, 37);
            this.pc_Main.TabIndex = 7;
            this.pc_Main.Text = "panelControl1";
            // 
            // btn_DelCoupon
            // 
            this.btn_DelCoupon.Location = new System.Drawing.Point(399, 6);
            this.btn_DelCoupon.Name = "btn_DelCoupon";
            this.btn_DelCoupon.Size = new System.Drawing.Size(75, 23);
            this.btn_DelCoupon.TabIndex = 3;
            this.btn_DelCoupon.Text = "删除";
            this.btn_DelCoupon.Click += new System.EventHandler(this.btn_DelCoupon_Click);
            // 
            // gc_Detail
            // 
            this.gc_Detail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gc_Detail.EmbeddedNavigator.Name = "";
            this.gc_Detail.Location = new System.Drawing.Point(0, 37);
            this.gc_Detail.MainView = this.gv_Detail;
            this.gc_Detail.Name = "gc_Detail";
            this.gc_Detail.Size = new System.Drawing.Size(480, 263);
            this.gc_Detail.TabIndex = 23;
            this.gc_Detail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gv_Detail});
            // 
            // gv_Detail
            // 
            this.gv_Detail.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gv_Detail.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gv_Detail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCouponCode,
            this.colCouponsName,
            this.colReducePrice});
            this.gv_Detail.GridControl = this.gc_Detail;
            this.gv_Detail.Name = "gv_Detail";
            this.gv_Detail.OptionsNavigation.EnterMoveNextColumn = true;
            this.gv_Detail.OptionsNavigation.UseTabKey = false;
            this.gv_Detail.OptionsView.ShowDetailButtons = false;
            this.gv_Detail.OptionsView.ShowFooter = true;
            this.gv_Detail.OptionsView.ShowGroupPanel = false;
            this.gv_Detail.OptionsView.ShowIndicator = false;
            // 
            // colCouponCode
            // 
            this.colCouponCode.Caption = "优惠券编码";
            this.colCouponCode.FieldName = "CouponCode";
            this.colCouponCode.Name = "colCouponCode";
            this.colCouponCode.Visible = true;
            this.colCouponCode.VisibleIndex = 0;
            this.colCouponCode.Width = 85;
            // 
            // colCouponsName
            // 
            this.colCouponsName.Caption = "优惠券名称";
            this.colCouponsName.FieldName = "CouponName";
            this.colCouponsName.Name = "colCouponsName";
            this.colCouponsName.OptionsColumn.ReadOnly = true;
            this.colCouponsName.Visible = true;
            this.colCouponsName.VisibleIndex = 1;
            this.colCouponsName.Width = 70;
            // 
            // colReducePrice
            // 
            this.colReducePrice.Caption = "面值";
            this.colReducePrice.DisplayFormat.FormatString = "{0:N2}";
            this.colReducePrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colReducePrice.FieldName = "ReducePrice";
            this.colReducePrice.Name = "colReducePrice";
            this.colReducePrice.OptionsColumn.ReadOnly = true;
            this.colReducePrice.Visible = true;
            this.colReducePrice.VisibleIndex = 2;
            this.colReducePrice.Width = 40;
            // 
            // F031
            // 
            this.AcceptButton = this.btnUse;
            this.ClientSize = new System.Drawing.Size(480, 300);
            this.Controls.Add(this.gc_Detail);
            this.Controls.Add(this.pc_Main);
            this.Name = "F031";
            this.Text = "ERP优惠券";
            ((System.ComponentModel.ISupportInitialize)(this.txtCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pc_Main)).EndInit();
            this.pc_Main.ResumeLayout(false);
            this.pc_Main.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gc_Detail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Detail)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
