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
        protected readonly DataGridView dgv = new DataGridView { Dock = DockStyle.Fill };
        protected readonly FlowLayoutPanel pButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, Padding = new Padding(4) };
        protected DataTable table;
        private bool bSyncing;

        public frmStatsTable()
        {
            cRun.PaintDataGrid(dgv);
            dgv.AllowUserToAddRows = true;
            // A typed value goes to the row's table row.
            dgv.CellEndEdit += (s, e) =>
            {
                if (bSyncing || !(dgv.Rows[e.RowIndex].Tag is DataRow r)) return;
                bSyncing = true;
                r[e.ColumnIndex] = dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value ?? DBNull.Value;
                bSyncing = false;
            };
            // A row typed into the empty row joins the table when the grid offers the next empty row.
            dgv.UserAddedRow += (s, e) =>
            {
                DataGridViewRow row = e.Row.Index > 0 ? dgv.Rows[e.Row.Index - 1] : null;
                if (bSyncing || row == null || row.Tag != null || row.IsNewRow) return;
                bSyncing = true;
                row.Tag = table.Rows.Add(row.Cells.Cast<DataGridViewCell>().Select(c => c.Value).ToArray());
                bSyncing = false;
            };
            pButtons.Controls.Add(NewButton("Show", (s, e) => { dgv.EndEdit(); ShowTable(); }));
            pButtons.Controls.Add(NewButton("Remove", (s, e) => RemoveRow()));
            pButtons.Controls.Add(NewButton("Hide", (s, e) => HideTable()));
            Controls.Add(dgv);
            Controls.Add(pButtons);
        }

        /// <summary>
        /// Shows the table with these columns, read from the file it was made with (FileTable; a
        /// NewTable is kept in memory only), the captions over the columns in order; a column past
        /// the captions is hidden.
        /// </summary>
        protected void Bind(DataTable data, params string[] captions)
        {
            Follow(false);
            table = data;
            if (table.ExtendedProperties["file"] is string file && table.Rows.Count == 0 && File.Exists(file))
                foreach (string line in File.ReadAllLines(file).Where(l => l.Length > 0))
                    table.Rows.Add(line.Split('\t').Take(table.Columns.Count).ToArray<object>());
            // Each form's tables have the same columns: the grid makes them once.
            if (dgv.Columns.Count == 0)
                foreach (DataColumn c in table.Columns)
                    dgv.Columns[dgv.Columns.Add(c.ColumnName, c.Ordinal < captions.Length ? captions[c.Ordinal] : c.ColumnName)].Visible = c.Ordinal < captions.Length;
            Follow(true);
            Fill(null, null);
        }

        /// <summary>
        /// The grid holds copies of the table's rows, each row's own in its Tag: Mono's grid, bound
        /// to a table, ends the program when a row is typed into its empty row.
        /// </summary>
        private void Follow(bool on)
        {
            if (table == null) return;
            table.RowChanged -= Fill; table.RowDeleted -= Fill; table.TableCleared -= Fill;
            if (on && !IsDisposed) { table.RowChanged += Fill; table.RowDeleted += Fill; table.TableCleared += Fill; }
        }

        private void Fill(object sender, EventArgs e)
        {
            if (bSyncing) return;
            if (IsDisposed) { Follow(false); return; }
            bSyncing = true;
            dgv.Rows.Clear();
            foreach (DataRow r in table.Rows)
                if (r.RowState != DataRowState.Deleted) dgv.Rows[dgv.Rows.Add(r.ItemArray)].Tag = r;
            bSyncing = false;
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
            // The table's own row goes, and with it the file's line and the grid's row.
            foreach (DataRow r in rows.Where(r => r != null).Select(r => r.Tag).OfType<DataRow>().ToList()) r.Delete();
        }
    }
}
