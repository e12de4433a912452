/*
 * Loads a table chosen by gridName on a worker thread, binds it to gridView, sorts it by the first
 * column ascending and repaints it; both properties must be set before Refresh is called.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Data;
using System.ComponentModel;

namespace EPPgui {
    /// <summary>
    /// class to segregate logic for refreshing grids
    /// </summary>
    class EPPguiGrid {
        public EPPguiGrid() {

        }
        public string gridName { get; set; }    // "Computer View"
        public DataGridView gridView { get; set; }


        public async void Refresh(string showInactive ="") {
            EPPutilCore.Util.Dbg($"SOLVEREN side = {gridName}");
            DataTable dt = new DataTable();

            await Task.Run(() => {
                dt = UtilGUI.GetTable(gridName,showInactive);
            });
            // Resumes on the caller's context after the await, so a call from the UI thread
            // updates the grid there.
            gridView.DataSource = dt;
            gridView.Sort(gridView.Columns[0], ListSortDirection.Ascending);
            gridView.Refresh();
        }
    }
}
