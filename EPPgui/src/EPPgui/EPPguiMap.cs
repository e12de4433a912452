/*
 * Links a row picked in one grid (the ESET side) to a row picked in a second grid (the PSA side)
 * by copying cell values between them by column name, then writes the changed ESET row back to the
 * database. Clicks highlight the chosen row in gold and remember it. A PSA click then runs Map,
 * which copies each column named in the ESET side's registry headers list. Unmap blanks only the
 * columns named on both sides. Both then pass the ESET side's registry-stored update text and the
 * row's values to Util.runSQLNonQuery. Refresh reloads both grids and clears the selections, so
 * the side names and views must be set before any of these calls.
 */
using EPPutilCore;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static System.ComponentModel.ListSortDirection;

//
// Abstraction of the Mapping feature
//

namespace EPPgui
{
    class EPPguiMap
    {
        private String PSA;

        public EPPguiMap()
        {
            this.PSA = Util.getFromReg("PSA", "");
        }

        /// <summary>
        /// Each side name is used as a registry key prefix and as the table name given to
        /// UtilGUI.GetTable; for example, a side "X" reads "__X.headers", "__X.update" and
        /// "__X.updateParams".
        /// </summary>
        public string ESETside { get; set; }
        public string PSAside { get; set; }
        public DataGridView ESETview { get; set; }
        public DataGridView PSAview { get; set; }
        DataGridViewRow ESETrow;
        DataGridViewRow PSArow;
        /// <summary>
        /// The loop in ESETclick stores each cell's color in turn, so this ends up as the last
        /// cell's original color, and that single color is painted back onto every cell of the row.
        /// </summary>
        Color oldESETColor;
        Color oldPSAColor;
        /// <summary>
        /// A value of -1 means no row is highlighted, so there is nothing to restore; Refresh sets
        /// it back to -1 so an index from the old table is never used on the new one.
        /// </summary>
        int oldESETRowIndex = -1;
        int oldPSARowIndex = -1;

        public void ESETclick(DataGridViewCellEventArgs e)
        {
            int rowIndex = e.RowIndex;
            if (rowIndex < 0)       // header click
                return;

            // The previous row is restored first, so at most one ESET row is gold at a time.
            if (oldESETRowIndex != -1)
            {
                foreach (DataGridViewCell c in ESETview.Rows[oldESETRowIndex].Cells)
                    c.Style.BackColor = oldESETColor;
            }

            oldESETRowIndex = rowIndex;

            this.ESETrow = ESETview.Rows[rowIndex];

            foreach (DataGridViewCell c in this.ESETrow.Cells)
            {
                oldESETColor = c.Style.BackColor;
                c.Style.BackColor = Color.Gold;
            }
        }

        /// <summary>
        /// An ESET click only selects a row, but a PSA click selects and maps at once.
        /// </summary>
        public void PSAclick(DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)     // header click
                return;
            HiLiteRow(e);
            Map();
        }

        private void HiLiteRow(DataGridViewCellEventArgs e)
        {
            int rowIndex = e.RowIndex;
            if (rowIndex < 0)       // header click
                return;
            if (oldPSARowIndex != -1)
            {
                foreach (DataGridViewCell c in PSAview.Rows[oldPSARowIndex].Cells)
                    c.Style.BackColor = oldPSAColor;
            }
            oldPSARowIndex = rowIndex;
            // when transitioning between PSA devices and users, the device selected might not have a user row
            try
            {
                // The index is stored before this step, so if the row lookup throws, the exception
                // is swallowed and PSArow keeps its earlier row.
                this.PSArow = PSAview.Rows[rowIndex];

                foreach (DataGridViewCell c in this.PSArow.Cells)
                {
                    oldPSAColor = c.Style.BackColor;
                    c.Style.BackColor = Color.Gold;
                }
            }
            catch { }
        }

        // Map - do it each time a PSA row is clicked if an ESET row is selected
        //
        public void Map()
        {
            string headersESET, headersPSA;
            try
            {
                // With no row clicked, row 0 of that grid is used; if row 0 cannot be read, the
                // exception is logged and Map returns without copying.
                if (ESETrow == null)
                {
                    this.ESETrow = ESETview.Rows[0];
                    Util.Dbg(string.Format("ESETRow Index = {0}", ESETrow.Index));
                }
                if (PSArow == null)
                {
                    this.PSArow = PSAview.Rows[0];
                    Util.Dbg(string.Format("PSARow Index = {0}", PSArow.Index));
                }
            }
            catch (Exception ex)
            {
                Util.Dbg(string.Format("Exception {0}", ex));
                return;
            }

            headersESET = Util.getFromReg("__" + this.ESETside + ".headers", "");
            headersPSA = Util.getFromReg("__" + this.PSAside + ".headers", "");
            // For example, headers "Name|Email" copy the PSA row's Name and Email cells into the
            // same-named ESET cells.
            string[] hESET = headersESET.Split('|');

            //
            // For now use ESET's definition of what to update from
            //
            foreach (string h in hESET)
            {
                try
                {
                    // A column missing from either row throws here; the exception is logged and
                    // the remaining columns are still copied.
                    this.ESETrow.Cells[h].Value = this.PSArow.Cells[h].Value;
                }
                catch (Exception ex)
                {
                    Util.Dbg(string.Format("Exception {0}", ex));
                }
            }
            // The write-back runs even when some columns failed to copy.
            UpdateTableAfterMapping();
        }

        //
        // Unmap - clear a mapping by blanking out cells
        //
        public void Unmap()
        {
            // Unlike Map, Unmap does nothing until an ESET row has been clicked.
            if (this.ESETrow == null)
                return;
            Util.Dbg(string.Format("ESETRow Index = {0}", ESETrow.Index));
            if (this.PSArow == null)
                this.PSArow = PSAview.Rows[0];
            Util.Dbg(string.Format("PSARow Index = {0}", PSArow.Index));

            string headersESET = Util.getFromReg("__" + this.ESETside + ".headers", "");
            string headersPSA = Util.getFromReg("__" + this.PSAside + ".headers", "");
            string[] hESET = headersESET.Split('|');
            // Only names found in both lists are cleared; for example, ESET "A|B" and PSA "B|C"
            // blank column B only.
            string[] hPSA = headersPSA.Split('|');

            //
            // For now use ESET's definition of what to clear
            //
            foreach (string h in hESET)
            {
                try
                {
                    // Do not remove the following line - it is not redundant
                    if (Array.IndexOf(hPSA, h) >= 0)
                    {
                        this.ESETrow.Cells[h].Value = "";
                    }
                }
                catch (Exception ex)
                {
                    Util.Dbg(string.Format("Exception {0}", ex));
                }
            }
            UpdateTableAfterMapping();
        }

        // updates table in DB after mapping/unmapping operations
        private void UpdateTableAfterMapping()
        {
            if (this.ESETrow == null)
                return;
            // A row that no longer belongs to a grid reports Index -1, and nothing is written for
            // it.
            if (this.ESETrow.Index == -1)
                return;
            Util.Dbg(string.Format("ESETRow Index = {0}", ESETrow.Index));

            string ESETupdate = Util.getFromReg("__" + this.ESETside + ".update", "");
            string ESETupdateParms = Util.getFromReg("__" + this.ESETside + ".updateParams", "");
            List<string> parms = new List<string>();
            // For example, "Name|ID" gives parameters [Name value, ID value] in that order, which
            // is the order passed to the update.
            foreach (string p in ESETupdateParms.Split('|'))
            {
                parms.Add(this.ESETrow.Cells[p].Value.ToString());
            }
            Util.runSQLNonQuery(ESETupdate, parms.ToArray());
        }

        //
        // Refresh - called when a new endpoint is selected
        //
        public async void Refresh()
        {
            Util.Dbg("ESET side = " + this.ESETside);
            Util.Dbg("PSA side = " + this.PSAside);

            /* Populate ESET side data */
            DataTable dtESET = new DataTable();

            // The table is loaded on a pool thread, and the code after the await then binds it to
            // the grid.
            await System.Threading.Tasks.Task.Run(() =>
            {
                dtESET = UtilGUI.GetTable(this.ESETside, "");
            });

            this.ESETview.DataSource = dtESET;
            // The selection is reset with each table it belongs to, as soon as that table is
            // replaced, so a click on the new table while the other one loads is kept.
            this.ESETrow = null;
            oldESETRowIndex = -1;
            this.ESETview.Sort(this.ESETview.Columns[0], Ascending);

            // The hidden column stays in the table, so its cells can still be read by name, for
            // example as an update parameter.
            if (this.ESETview.Columns.Contains("Group ID"))
            {
                this.ESETview.Columns["Group ID"].Visible = false;
            }

            this.ESETview.Refresh();

            /* Populate PSA side data */
            DataTable dtPSA = new DataTable();

            // The PSA table starts loading only after the ESET grid has been rebound.
            await System.Threading.Tasks.Task.Run(() =>
            {
                dtPSA = UtilGUI.GetTable(this.PSAside, "");
            });

            this.PSAview.DataSource = dtPSA;
            this.PSArow = null;
            oldPSARowIndex = -1;
            this.PSAview.Sort(this.PSAview.Columns[0], Ascending);
            this.PSAview.Refresh();
        }
    }
}
