using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Reflection;
using System.Windows.Forms;

namespace GastroSystem
{
    /// <summary>
    /// Makes Mono's DataGridView handle deleted and new rows, and Mono's prints their size, the way
    /// the dialogs expect from .NET. Under .NET nothing is added.
    /// </summary>
    public class MrizkaMono : IMessageFilter
    {
        private const int WM_KEYDOWN = 0x0100;
        private static readonly bool mono = Type.GetType("Mono.Runtime") != null;
        private static readonly MethodInfo onUserDeletingRow = typeof(DataGridView).GetMethod("OnUserDeletingRow", BindingFlags.NonPublic | BindingFlags.Instance);
        private static readonly FieldInfo newRowEditing = typeof(DataGridView).GetField("new_row_editing", BindingFlags.NonPublic | BindingFlags.Instance);
        private static readonly FieldInfo isBinding = typeof(DataGridView).GetField("is_binding", BindingFlags.NonPublic | BindingFlags.Instance);

        /// <summary>
        /// Mono's grid removes the selected rows on Delete without raising UserDeletingRow, in which
        /// the dialogs delete those rows from the database. The filter raises it first for each row;
        /// when a handler cancels, the key goes no further and the grid keeps its rows.
        /// </summary>
        public static void Pridat()
        {
            if (mono)
                Application.AddMessageFilter(new MrizkaMono());
        }

        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg != WM_KEYDOWN || (Keys)(m.WParam.ToInt64() & 0xFFFF) != Keys.Delete)
                return false;

            DataGridView grid = Control.FromHandle(m.HWnd) as DataGridView;
            if (grid == null || !grid.AllowUserToDeleteRows || grid.IsCurrentCellInEditMode)
                return false;

            bool zruseno = false;
            foreach (DataGridViewRow radek in grid.SelectedRows)
            {
                DataGridViewRowCancelEventArgs udalost = new DataGridViewRowCancelEventArgs(radek);
                if (!radek.IsNewRow)
                    onUserDeletingRow.Invoke(grid, new object[] { udalost });
                zruseno |= udalost.Cancel;
            }
            return zruseno;
        }

        /// <summary>
        /// Mono adds the item of a bound grid as soon as the empty last row is entered, but keeps
        /// that row as the empty row: its cells read as empty, and ending an edit in it moves on to
        /// yet another added row. Here the added row becomes an ordinary row with the empty row
        /// below it, and it is dropped again when it is left without a change, as in .NET.
        /// </summary>
        public static void NoveRadky(DataGridView grid)
        {
            if (!mono)
                return;

            int sloupec = 0;
            DataGridViewRow pridany = null;
            // Drops the added row left unchanged, once the current cell has left it or the grid.
            Action<bool> zahodit = odchod =>
            {
                if (pridany != null)
                    grid.BeginInvoke((Action)(() =>
                    {
                        DataGridViewRow radek = pridany;
                        if (radek == null || (radek == grid.CurrentRow && !odchod))
                            return;
                        pridany = null;
                        if (radek.Index < 0)
                            return;
                        // Otherwise the grid would move the current cell into the empty row and add again.
                        if (radek == grid.CurrentRow)
                            grid.CurrentCell = null;
                        grid.BindingContext[grid.DataSource, grid.DataMember].RemoveAt(radek.Index);
                    }));
            };

            grid.CellEnter += (s, e) =>
            {
                // Mono adds the item right after this event; with no current cell it does so cleanly.
                if (e.RowIndex == grid.NewRowIndex && !(bool)isBinding.GetValue(grid) && !(bool)newRowEditing.GetValue(grid))
                {
                    sloupec = e.ColumnIndex;
                    grid.CurrentCell = null;
                }
            };
            grid.UserAddedRow += (s, e) =>
            {
                grid.BindingContext[grid.DataSource, grid.DataMember].EndCurrentEdit();
                newRowEditing.SetValue(grid, false);
                grid.AllowUserToAddRows = false;
                grid.AllowUserToAddRows = true;
                DataGridViewRow radek = grid.Rows[grid.NewRowIndex - 1];
                grid.CurrentCell = radek.Cells[sloupec];
                pridany = radek;
            };
            grid.CellValueChanged += (s, e) =>
            {
                if (pridany != null && e.RowIndex == pridany.Index)
                    pridany = null;
            };
            grid.RowLeave += (s, e) => zahodit(false);
            grid.Leave += (s, e) => zahodit(true);
        }

        /// <summary>
        /// Mono's printer Graphics takes one unit as a point, not as 1/100 inch as under .NET, so a
        /// print comes out 100/72 times too large and runs off the page. Under Mono the document
        /// prints through a controller that scales each page back; a controller set later wins.
        /// </summary>
        public static void Tisk(PrintDocument dokument)
        {
            if (mono)
                dokument.PrintController = new TiskMono();
        }

        private class TiskMono : StandardPrintController
        {
            public override Graphics OnStartPage(PrintDocument document, PrintPageEventArgs e)
            {
                Graphics g = base.OnStartPage(document, e);
                // Mono keeps one Graphics for every page, so the scale of the last page is undone.
                g.ResetTransform();
                g.ScaleTransform(0.72f, 0.72f);
                return g;
            }
        }
    }
}
