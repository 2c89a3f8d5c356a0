using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ClientSys;
using DevExpress.XtraEditors;
using RemotingUtility;

namespace P050.M010
{
    /// <summary>
    /// 选择岗位: the open POS of the user's store that the user works at (every one for a system
    /// user). OK gives the picked POS (PosID, PosCode, PosName, its default store DefaultStoID) and
    /// the server date (NowDate); when no POS login is open yet it also logs the user in to the
    /// POS with the chosen team: it opens (or joins) the day's work log and fills User.PosLoginUser.
    /// </summary>
    public class F009 : XtraForm
    {
        public DateTime NowDate;
        public int PosID = -1;
        public string PosCode = "", PosName = "", DefaultStoID = "-1";
        readonly IRDataAccess da = User.RemotingFactory.CreatePDataAccess();
        readonly BindingSource bsPos = new BindingSource();
        readonly ComboBox cbTeam = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        DataTable dtTeam = new DataTable();

        public F009()
        {
            SaleDialog.Frame(this, "选择岗位", 520, 340);
            SaleDialog.Buttons(this, Pick);
            PanelControl top = new PanelControl { Dock = DockStyle.Top, Height = 36 };
            SaleDialog.Row(top, "班组：", cbTeam, 8, 8, 180);
            Controls.Add(top);
            string sql = "select p.PosID, p.PosCode, p.PosName, s.StoID from FOT_Pos p "
                + "left join FOR_PosStorage s on s.PosID = p.PosID and s.IsDefault = 1 "
                + "where isnull(p.IsClosed,0) = 0 and isnull(p.IsDeleted,0) = 0 and p.LocID = @LocID";
            if (!User.IsSys)
                sql += " and p.PosID in (select PosID from FOR_PosUser where UserID = @UserID and isnull(IsDeleted,0) = 0)";
            Hashtable parameters = new Hashtable { { "@LocID", User.LocationID }, { "@UserID", User.UserID } };
            bsPos.DataSource = da.DataSetLoad(User.HostName, "FOT_Pos", sql + " order by p.PosCode", parameters).Tables["FOT_Pos"];
            bsPos.CurrentChanged += (s, e) => LoadTeams();
            SaleDialog.Grid(this, bsPos, Pick, "PosCode:岗位编号", "PosName:岗位名称");
            LoadTeams();
        }

        /// <summary>The teams of the current POS; the one whose hours hold the present time is chosen.</summary>
        void LoadTeams()
        {
            DataRowView pos = bsPos.Current as DataRowView;
            if (pos == null) return;
            dtTeam = da.DataSetLoad(User.HostName, "FOT_PosTeam", "select TeamID, TeamCode, TeamName, BeginTime, EndTime from FOT_PosTeam where PosID = @PosID"
                + " and isnull(IsDeleted,0) = 0 order by TeamCode", new Hashtable { { "@PosID", pos["PosID"] } }).Tables["FOT_PosTeam"];
            cbTeam.DataSource = dtTeam;
            cbTeam.DisplayMember = "TeamName";
            cbTeam.ValueMember = "TeamID";
            string now = DateTime.Now.ToString("HH:mm");
            for (int i = 0; i < dtTeam.Rows.Count; i++)
                if (string.CompareOrdinal(dtTeam.Rows[i]["BeginTime"].ToString(), now) <= 0 && string.CompareOrdinal(now, dtTeam.Rows[i]["EndTime"].ToString()) <= 0)
                {
                    cbTeam.SelectedIndex = i;
                    break;
                }
        }

        void Pick()
        {
            DataRowView pos = bsPos.Current as DataRowView;
            if (pos == null)
            {
                MessageBox.Show("没有可登录的岗位！", "系统提示");
                return;
            }
            NowDate = da.GetSystemDateTime();
            PosID = Convert.ToInt32(pos["PosID"]);
            PosCode = pos["PosCode"].ToString();
            PosName = pos["PosName"].ToString();
            DefaultStoID = pos["StoID"].ToString() == "" ? "-1" : pos["StoID"].ToString();
            if (User.PosLoginUser == null)
            {
                DataRowView team = cbTeam.SelectedItem as DataRowView;
                if (team == null)
                {
                    MessageBox.Show("请选择班组！", "系统提示");
                    return;
                }
                User.PosLoginUser = ClientUtility.LoginForm.LoadPosUser(PosID, team["TeamID"]);
            }
            DialogResult = DialogResult.OK;
        }
    }
}
