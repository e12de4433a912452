/*
 * Lets the user pick a download tab from a tree, shows that tab's DLFilter rows (Name, Show) in a
 * grid, and writes each change to Show back to the database row by row. The tab names come from
 * one registry value split on '|'. Clicking a tab sets currentFilter and reloads the grid. The
 * buttons and a double-click then change Show cells in the grid and call UpdateFilter for each
 * affected row. A single click paints the clicked row gold and restores the previously painted
 * row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using EPPutilCore;


namespace EPPgui
{
    public partial class DownloadFilter : Form
    {
        /// <summary>
        /// Back color saved from the highlighted row's cells. It is reapplied to every cell of that
        /// row when another row is clicked.
        /// </summary>
        private Color oldRowColor;
        private DataGridViewRow BTrow;
        /// <summary>
        /// -1 means no row is painted. populateDFGridview resets it because old indexes do not
        /// point into the new table.
        /// </summary>
        private int oldBTRowIndex = -1;
        private string currentFilter;

        public DownloadFilter()
        {
            InitializeComponent();
            PopulateTree();
        }

        private void PopulateTree()
        {
            string tabString = Util.getFromReg("__DownloadTabs", "");
            string[] tabs = tabString.Split('|');

            foreach (string tab in tabs)
            {
                DFtreeView.Nodes.Add(new TreeNode(tab));
            }
        }

        /// <summary>
        /// Doubles single quotes so the value stays inside one SQL string literal. The LIKE
        /// wildcards % and _ are left as they are.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        private void populateDFGridview(string selectedTable)
        {
            // Prefix match, so the tab "Foo" also lists rows whose criterion is "FooBar".
            string sql = string.Format("SELECT Name AS Name,Show AS Show FROM DLFilter WHERE criterion LIKE '{0}%'", EscapeSql(selectedTable));
            DataTable dt = Util.runSQLFillTable(sql);
            DFdataGridView.DataSource = dt;
            DFdataGridView.Focus();
            DFdataGridView.Refresh();
            oldBTRowIndex = -1;
            DFtreeView.Focus();
        }

        private void DFShow_Click(object sender, EventArgs e)
        {
            // Each selected cell issues its own update, so a row with two selected cells is
            // written twice with the same value.
            foreach (DataGridViewCell c in DFdataGridView.SelectedCells)
            {
                DFdataGridView.Rows[c.RowIndex].Cells["Show"].Value = "TRUE";
                UpdateFilter(currentFilter, DFdataGridView.Rows[c.RowIndex].Cells["Name"].Value.ToString(), DFdataGridView.Rows[c.RowIndex].Cells["Show"].Value.ToString());
            }
        }

        private void UpdateFilter(string currentFilter, string name, string show)
        {
            // Updates every row whose criterion starts with the tab name and whose name matches
            // exactly.
            string SQL = string.Format("UPDATE DLFilter SET show='{0}' WHERE criterion LIKE '{1}%' AND name='{2}'", EscapeSql(show), EscapeSql(currentFilter), EscapeSql(name));
            Util.runSQLNonQuery(SQL);
        }

        private void DFHide_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewCell c in DFdataGridView.SelectedCells)
            {
                DFdataGridView.Rows[c.RowIndex].Cells["Show"].Value = "FALSE";
                UpdateFilter(currentFilter, DFdataGridView.Rows[c.RowIndex].Cells["Name"].Value.ToString(), DFdataGridView.Rows[c.RowIndex].Cells["Show"].Value.ToString());
            }
        }

        private void DFInvertSelection_Click(object sender, EventArgs e)
        {
            HashSet<int> inverted = new HashSet<int>();
            foreach (DataGridViewCell c in DFdataGridView.SelectedCells)
            {
                // A row flips once, whichever of its cells are selected.
                if (!inverted.Add(c.RowIndex)) continue;
                // The comparison is case-sensitive, so any value other than exactly "TRUE" flips
                // to "TRUE".
                string show = DFdataGridView.Rows[c.RowIndex].Cells["Show"].Value.ToString();
                DFdataGridView.Rows[c.RowIndex].Cells["Show"].Value = (show == "TRUE") ? "FALSE" : "TRUE";
                UpdateFilter(currentFilter, DFdataGridView.Rows[c.RowIndex].Cells["Name"].Value.ToString(), DFdataGridView.Rows[c.RowIndex].Cells["Show"].Value.ToString());
            }
        }

        private void DFShowAll_Click(object sender, EventArgs e)
        {
            // Covers every row in the grid, not only the selected ones.
            foreach (DataGridViewRow r in DFdataGridView.Rows)
            {
                DFdataGridView.Rows[r.Index].Cells["Show"].Value = "TRUE";
                UpdateFilter(currentFilter, DFdataGridView.Rows[r.Index].Cells["Name"].Value.ToString(), DFdataGridView.Rows[r.Index].Cells["Show"].Value.ToString());
            } 
        }

        private void DFdataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-clicking a header gives RowIndex -1. Rows[-1] then throws, and the empty
            // catch ignores it.
            try
            {
                string show = DFdataGridView.Rows[e.RowIndex].Cells["Show"].Value.ToString();
                DFdataGridView.Rows[e.RowIndex].Cells["Show"].Value = (show == "TRUE") ? "FALSE" : "TRUE";
                UpdateFilter(currentFilter, DFdataGridView.Rows[e.RowIndex].Cells["Name"].Value.ToString(), DFdataGridView.Rows[e.RowIndex].Cells["Show"].Value.ToString());
            }
            catch {}
        }

        private void DFdataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            int rowNum = e.RowIndex;
            // Header clicks report RowIndex -1 and are ignored.
            if (rowNum < 0) return;

            if (oldBTRowIndex != -1)
            {
                foreach (DataGridViewCell c2 in DFdataGridView.Rows[oldBTRowIndex].Cells)
                    c2.Style.BackColor = oldRowColor;
            }
            oldBTRowIndex = rowNum;

            try
            {
                BTrow = DFdataGridView.Rows[rowNum];

                foreach (DataGridViewCell c in BTrow.Cells)
                {
                    // Overwritten on each pass, so the saved color is the last cell's color.
                    oldRowColor = c.Style.BackColor;
                    c.Style.BackColor = Color.Gold;
                }
            }

            catch { }
        }

        private void DFtreeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Stored before the grid loads so later updates target this tab.
            currentFilter = e.Node.Text;
            populateDFGridview(e.Node.Text);
        }
    }
}
