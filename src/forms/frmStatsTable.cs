using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace handBoard7.forms
{
    /// <summary>
    /// An editable statistics table shown on the board: its rows are kept in a tab-separated file
    /// under common/data (one row a line, the columns in order) and saved at every change.
    /// </summary>
    public class frmStatsTable : frmPanel
    {
        protected readonly DataGridView dgv = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = true };
        protected readonly FlowLayoutPanel pButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, Padding = new Padding(4) };
        protected DataTable table;
        private string sFile;
        private string[] captions = new string[0];

        public frmStatsTable()
        {
            cRun.PaintDataGrid(dgv);
            dgv.AllowUserToAddRows = true;
            // The grid makes its columns anew at every binding.
            dgv.DataBindingComplete += (s, e) =>
            {
                for (int i = 0; i < dgv.Columns.Count; i++)
                {
                    dgv.Columns[i].Visible = i < captions.Length;
                    if (i < captions.Length) dgv.Columns[i].HeaderText = captions[i];
                }
            };
            pButtons.Controls.Add(NewButton("Show", (s, e) => { dgv.EndEdit(); ShowTable(); }));
            pButtons.Controls.Add(NewButton("Remove", (s, e) => RemoveRow()));
            pButtons.Controls.Add(NewButton("Hide", (s, e) => HideTable()));
            Controls.Add(dgv);
            Controls.Add(pButtons);
        }

        /// <summary>
        /// Shows the table with these columns, read from its file (none keeps it in memory only),
        /// the captions over the columns in order; a column past the captions is hidden.
        /// </summary>
        protected void Bind(DataTable data, string file, params string[] captions)
        {
            this.captions = captions;
            table = data;
            sFile = file;
            if (sFile != null && table.Rows.Count == 0 && File.Exists(sFile))
                foreach (string line in File.ReadAllLines(sFile).Where(l => l.Length > 0))
                    table.Rows.Add(line.Split('\t').Take(table.Columns.Count).ToArray<object>());
            // A view of its own at every binding, so no half-added row of an earlier one comes along.
            dgv.DataSource = new DataView(table);
        }

        protected static DataTable NewTable(params string[] columns)
        {
            var t = new DataTable();
            foreach (string c in columns) t.Columns.Add(c, typeof(string));
            t.RowChanged += Save;
            t.RowDeleted += Save;
            return t;
        }

        private static void Save(object sender, DataRowChangeEventArgs e)
        {
            var t = (DataTable)sender;
            if (t.ExtendedProperties["file"] is string file)
                File.WriteAllLines(file, t.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted)
                    .Select(r => string.Join("\t", r.ItemArray.Select(v => (v as string ?? string.Empty).Replace("\t", " ").Replace("\r", " ").Replace("\n", " ")))));
        }

        protected static DataTable FileTable(string file, params string[] columns)
        {
            DataTable t = NewTable(columns);
            t.ExtendedProperties["file"] = file;
            return t;
        }

        /// <summary>
        /// The rows as the board pages take them: each column by name, in column order.
        /// </summary>
        protected List<Dictionary<string, object>> Rows(Func<DataRow, bool> where = null) =>
            table.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted && (where == null || where(r)))
                .Select(r => table.Columns.Cast<DataColumn>().Take(ShownColumns).ToDictionary(c => c.ColumnName, c => (object)(r[c] as string ?? string.Empty))).ToList();

        /// <summary>How many of the columns, from the first, the board shows.</summary>
        protected virtual int ShownColumns => table.Columns.Count;

        protected virtual void ShowTable() { }

        protected virtual void HideTable()
        {
            cG.f_MAIN.MainDisplayShow();
        }

        private void RemoveRow()
        {
            var rows = dgv.SelectedRows.Count > 0 ? dgv.SelectedRows.Cast<DataGridViewRow>() : new[] { dgv.CurrentRow };
            // The grid is bound: the table's own row goes, and with it the file's line.
            foreach (DataRowView item in rows.Where(r => r != null && !r.IsNewRow).Select(r => r.DataBoundItem).OfType<DataRowView>().ToList()) item.Row.Delete();
        }
    }
}
