using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ClientSys;

namespace ImageUtil
{
    /// <summary>
    /// The goods picture window: a goods group's pictures and messages (GoodsMsgDetail), and the
    /// picture cache the sale screen shows its small picture from.
    /// </summary>
    public class Form1 : Form
    {
        private static readonly Dictionary<string, Tuple<string, Image>> cache = new Dictionary<string, Tuple<string, Image>>();
        private static Image blank;

        /// <summary>Where a picture named in GoodsMsgDetail is looked for: a path, or a name in GoodsImg beside the program.</summary>
        public static string ImgFolder = Path.Combine(Application.StartupPath, "GoodsImg");

        /// <summary>The blank picture shown where a goods item has none.</summary>
        public static Image Blank
        {
            get
            {
                if (blank == null)
                {
                    Bitmap bitmap = new Bitmap(160, 160);
                    using (Graphics g = Graphics.FromImage(bitmap)) g.Clear(Color.White);
                    blank = bitmap;
                }
                return blank;
            }
        }

        /// <summary>
        /// The picture of a GoodsMsgDetail name (MsgName1 or ImgPath): Item1 is the file it was read
        /// from, Item2 the picture; ("", Blank) when there is none. Pictures are read once.
        /// </summary>
        public static Tuple<string, Image> LoadImgCache(string name)
        {
            name = (name ?? "").Trim();
            Tuple<string, Image> img;
            if (cache.TryGetValue(name, out img)) return img;
            img = Tuple.Create("", Blank);
            string file = FindFile(name);
            if (file != null)
            {
                try { img = Tuple.Create(file, Image.FromStream(new MemoryStream(File.ReadAllBytes(file)))); }
                catch (Exception ex) { Log.WriteLog("ImageUtil", file + ": " + ex.Message); }
            }
            cache[name] = img;
            return img;
        }

        private static string FindFile(string name)
        {
            if (name == "" || name.IndexOfAny(Path.GetInvalidPathChars()) >= 0) return null;
            foreach (string path in new[] { name, Path.Combine(Application.StartupPath, name), Path.Combine(ImgFolder, name) })
                if (File.Exists(path)) return path;
            foreach (string ext in new[] { ".jpg", ".png", ".bmp", ".gif" })
                if (File.Exists(Path.Combine(ImgFolder, name + ext))) return Path.Combine(ImgFolder, name + ext);
            return null;
        }

        private readonly FlowLayoutPanel pictures = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
        private readonly Label messages = new Label { Dock = DockStyle.Bottom, Height = 60 };

        public Form1()
        {
            Text = "商品图片";
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            TopMost = true;
            ClientSize = new Size(560, 420);
            Controls.Add(pictures);
            Controls.Add(messages);
        }

        /// <summary>Shows the rows of GoodsMsgDetail: each row's picture and its messages.</summary>
        public void ShowRows(DataTable rows)
        {
            pictures.Controls.Clear();
            messages.Text = "";
            foreach (DataRow row in rows.Rows)
            {
                string path = Convert.ToString(row["ImgPath"]);
                Image image = LoadImgCache(path != "" ? path : Convert.ToString(row["MsgName1"])).Item2;
                pictures.Controls.Add(new PictureBox { Image = image, Size = new Size(256, 256), SizeMode = PictureBoxSizeMode.Zoom });
                messages.Text += string.Join("  ", new[] { row["MsgName1"], row["MsgName2"], row["MsgName3"] }) + Environment.NewLine;
            }
        }
    }

    /// <summary>Opens and closes the goods picture window.</summary>
    public static class Util
    {
        private static Form1 window;

        /// <summary>Shows the goods group's pictures (GoodsMsgDetail in ShowOrder) in the picture window.</summary>
        public static void ShowImg(string goodsGroupId)
        {
            int id;
            if (!int.TryParse(goodsGroupId, out id)) return;
            DataTable rows = User.RemotingFactory.CreatePDataAccess().DataSetLoad(User.HostName, "GoodsMsgDetail",
                "select * from GoodsMsgDetail where GoodsGroupID = @ID order by ShowOrder", new Hashtable { { "@ID", id } }).Tables["GoodsMsgDetail"];
            if (window == null || window.IsDisposed) window = new Form1();
            window.ShowRows(rows);
            window.Show();
            window.Activate();
        }

        /// <summary>Closes the picture window, as when the current goods item changes.</summary>
        public static void NoneImg()
        {
            if (window != null && !window.IsDisposed) window.Close();
            window = null;
        }
    }
}
