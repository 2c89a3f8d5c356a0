/*
 * Loads a delimited text file into a read-only grid and passes its rows to importEvent when the
 * user clicks Import. The constructor builds one case-insensitive map from captions and field
 * names to field names. LoadFile decodes the file, splits each line with Split, and uses that map
 * to rename the header cells into column names, keeping the table in rows. Import can only pass
 * rows on after a LoadFile call has succeeded.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace P001.M070
{
    /// <summary>
    /// The import window: reads the rows of a text file (CSV or tab separated, first line the
    /// column captions), shows them, and on Import hands them to importEvent as a table whose
    /// columns carry the field names (the keys of the column map whose captions head the file).
    /// </summary>
    public class F001 : DevExpress.XtraEditors.XtraForm
    {
        public delegate void ImportEvent(DataTable dt);

        public event ImportEvent importEvent;

        /// <summary>
        /// Maps both captions and field names to field names, so a header like "Qty", "qty" or its
        /// caption all become the same column.
        /// </summary>
        readonly Hashtable columns = new Hashtable(StringComparer.OrdinalIgnoreCase);
        readonly DataGridView grid = new DataGridView();
        readonly Label lbl_File = new Label();
        /// <summary>
        /// Stays null until a file loads without error.
        /// </summary>
        DataTable rows;

        /// <param name="columns">field name → caption</param>
        public F001(Hashtable columns) : this(columns, null)
        {
        }

        /// <param name="importTable">more field names and captions (rows of ImportTable: ENName, CHName)</param>
        public F001(Hashtable columns, DataTable importTable)
        {
            // Precedence: captions from columns come first, then ImportTable captions not already
            // present, then each field name mapped to itself.
            if (columns != null)
                foreach (DictionaryEntry e in columns) this.columns[Convert.ToString(e.Value)] = e.Key.ToString();
            if (importTable != null && importTable.Columns.Contains("ENName") && importTable.Columns.Contains("CHName"))
                foreach (DataRow r in importTable.Rows)
                    if (!this.columns.ContainsKey(r["CHName"].ToString())) this.columns[r["CHName"].ToString()] = r["ENName"].ToString();
            // A field name is added as its own key only if no caption already uses it.
            if (columns != null)
                foreach (DictionaryEntry e in columns) if (!this.columns.ContainsKey(e.Key.ToString())) this.columns[e.Key.ToString()] = e.Key.ToString();

            this.Text = "导入";
            this.Size = new Size(720, 460);
            Panel top = new Panel { Dock = DockStyle.Top, Height = 30 };
            Button btn_Open = new Button { Text = "打开文件", Dock = DockStyle.Left, Width = 80 };
            Button btn_Import = new Button { Text = "导入", Dock = DockStyle.Right, Width = 70 };
            Button btn_Close = new Button { Text = "关闭", Dock = DockStyle.Right, Width = 70 };
            this.lbl_File.Dock = DockStyle.Fill;
            this.lbl_File.TextAlign = ContentAlignment.MiddleLeft;
            // Lists the captions passed in, not those from importTable.
            this.lbl_File.Text = "列：" + string.Join("，", new List<string>(Captions(columns)).ToArray());
            top.Controls.AddRange(new Control[] { this.lbl_File, btn_Open, btn_Import, btn_Close });
            this.grid.Dock = DockStyle.Fill;
            this.grid.ReadOnly = true;
            this.grid.AllowUserToAddRows = false;
            this.grid.RowHeadersVisible = false;
            this.Controls.Add(this.grid);
            this.Controls.Add(top);
            btn_Open.Click += delegate
            {
                using (OpenFileDialog dlg = new OpenFileDialog { Filter = "文本文件(*.csv;*.txt)|*.csv;*.txt|所有文件(*.*)|*.*" })
                    if (dlg.ShowDialog(this) == DialogResult.OK) this.LoadFile(dlg.FileName);
            };
            btn_Import.Click += delegate { this.Import(); };
            btn_Close.Click += delegate { this.Close(); };
        }

        static IEnumerable<string> Captions(Hashtable columns)
        {
            if (columns != null) foreach (DictionaryEntry e in columns) yield return Convert.ToString(e.Value);
        }

        /// <summary>Reads a file's rows into the grid; headers are captions or field names.</summary>
        public void LoadFile(string path)
        {
            try
            {
                byte[] bytes = File.ReadAllBytes(path);
                string text;
                // A strict decoder (throwOnInvalidBytes) throws on invalid UTF-8, which makes the
                // fallback to code page 936 run instead.
                try { text = new UTF8Encoding(false, true).GetString(bytes); }
                catch (DecoderFallbackException) { text = Encoding.GetEncoding(936).GetString(bytes); }
                // Removes a BOM left by the UTF-8 decode and converts CRLF and lone CR to LF
                // before splitting.
                string[] lines = text.TrimStart('\uFEFF').Replace("\r\n", "\n").Replace('\r', '\n').Split('\n');
                if (lines.Length == 0 || lines[0].Trim() == "") throw new Exception("文件中没有数据。");
                // The header line alone picks the separator: a single tab makes every line
                // tab-separated.
                char sep = lines[0].IndexOf('\t') >= 0 ? '\t' : ',';
                DataTable dt = new DataTable("Import");
                foreach (string h in Split(lines[0], sep))
                {
                    string name = this.columns.ContainsKey(h.Trim()) ? (string)this.columns[h.Trim()] : h.Trim();
                    // A repeated name gets the current column count appended. For headers
                    // "Qty,Qty", the second column is added while one exists, so it becomes
                    // "Qty1".
                    dt.Columns.Add(dt.Columns.Contains(name) ? name + dt.Columns.Count : name, typeof(string));
                }
                for (int i = 1; i < lines.Length; i++)
                {
                    // Blank lines are skipped anywhere, including the end of the file.
                    if (lines[i].Trim() == "") continue;
                    List<string> cells = Split(lines[i], sep);
                    DataRow r = dt.NewRow();
                    // Cells beyond the header count are dropped, and missing cells stay DBNull.
                    for (int c = 0; c < dt.Columns.Count && c < cells.Count; c++) r[c] = cells[c].Trim();
                    dt.Rows.Add(r);
                }
                // These are assigned only after the whole file parses, so a failed read keeps the
                // earlier table and grid.
                this.rows = dt;
                this.grid.DataSource = dt;
                this.lbl_File.Text = path + "（" + dt.Rows.Count + "行）";
            }
            catch (Exception ex)
            {
                // Any read or parse error, including a file without a header, ends up here and is
                // only shown to the user.
                MessageBox.Show("读取文件失败：" + ex.Message, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>One line's cells; a cell in double quotes may hold the separator and doubled quotes.</summary>
        static List<string> Split(string line, char sep)
        {
            List<string> cells = new List<string>();
            StringBuilder cell = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < line.Length; i++)
            {
                char ch = line[i];
                if (quoted)
                {
                    // Inside quotes, "" is one literal quote. For a,"b,""c""" the cells are a and
                    // b,"c".
                    if (ch == '"' && i + 1 < line.Length && line[i + 1] == '"') { cell.Append('"'); i++; }
                    else if (ch == '"') quoted = false;
                    else cell.Append(ch);
                }
                else if (ch == '"') quoted = true;
                else if (ch == sep) { cells.Add(cell.ToString()); cell.Length = 0; }
                else cell.Append(ch);
            }
            // The last cell is always added, so an empty line gives one empty cell and a trailing
            // separator gives a trailing empty cell.
            cells.Add(cell.ToString());
            return cells;
        }

        /// <summary>Hands the rows read to the screen.</summary>
        public void Import()
        {
            // Import needs a loaded file with at least one data row.
            if (this.rows == null || this.rows.Rows.Count == 0)
            {
                MessageBox.Show("请先打开要导入的文件！", "提示");
                return;
            }
            // The handler gets a copy, so its changes do not affect the grid's table, and a later
            // load does not affect what it received.
            if (this.importEvent != null) this.importEvent(this.rows.Copy());
        }
    }
}
