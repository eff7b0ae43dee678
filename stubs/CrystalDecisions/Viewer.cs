// Stand-in for the Crystal Reports viewer control (a renderer's window), called members only: it shows
// the report's text objects ("name = text", a list on top) and the bound rows (a grid below).
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Windows.Forms
{
    public class CrystalReportViewer : UserControl
    {
        private readonly ListBox texts;
        private readonly DataGridView rows;
        private object reportSource;

        public CrystalReportViewer()
        {
            texts = new ListBox();
            texts.Name = "texts";
            texts.Dock = DockStyle.Top;
            texts.IntegralHeight = false;
            texts.Height = 80;

            rows = new DataGridView();
            rows.Name = "rows";
            rows.Dock = DockStyle.Fill;
            rows.ReadOnly = true;
            rows.AllowUserToAddRows = false;
            rows.AllowUserToDeleteRows = false;
            rows.RowHeadersVisible = false;
            rows.BackgroundColor = Color.White;

            // The fill control first, so the list docked on top keeps its strip.
            Controls.Add(rows);
            Controls.Add(texts);
        }

        /// <summary>The report shown; a ReportDocument is shown at once, anything else clears the view.</summary>
        public object ReportSource
        {
            get { return reportSource; }
            set
            {
                reportSource = value;
                ShowReport(value as ReportDocument);
            }
        }

        /// <summary>The lines shown on top, one per text object: "name = text".</summary>
        public ListBox TextList
        {
            get { return texts; }
        }

        /// <summary>The bound rows as shown: one text column per table column.</summary>
        public DataGridView RowGrid
        {
            get { return rows; }
        }

        private void ShowReport(ReportDocument report)
        {
            texts.Items.Clear();
            rows.Rows.Clear();
            rows.Columns.Clear();
            if (report == null)
                return;

            foreach (TextObject item in report.TextObjects)
                texts.Items.Add(item.Name + " = " + item.Text);

            DataTable table = report.DataSource;
            if (table == null)
                return;
            foreach (DataColumn column in table.Columns)
            {
                int index = rows.Columns.Add(column.ColumnName, column.ColumnName);
                rows.Columns[index].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            if (table.Columns.Count == 0)
                return;
            foreach (DataRow row in table.Rows)
            {
                if (row.RowState == DataRowState.Deleted || row.RowState == DataRowState.Detached)
                    continue;
                object[] cells = new object[table.Columns.Count];
                for (int i = 0; i < cells.Length; i++)
                    cells[i] = Shown(row[i]);
                rows.Rows.Add(cells);
            }
        }

        private static string Shown(object value)
        {
            if (value == null || value == DBNull.Value)
                return "";
            byte[] bytes = value as byte[];
            if (bytes != null)
                return "(" + bytes.Length + " bytes)";
            return Convert.ToString(value);
        }
    }
}
