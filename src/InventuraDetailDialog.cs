/*
 * Shows the items of one inventory in a read-only grid and prints them as fixed-width text pages.
 * The constructor stores the item list, warehouse name and date, maps the grid columns to item
 * properties and binds the list. The print button sets popisek from a Yes/No prompt and starts
 * printDocument1. Each PrintPage call then draws the optional header, the column titles and as
 * many items as fit. indexPolozky and pocetStran carry over between pages and are reset when the
 * job ends.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System;
using System.Drawing.Printing;

namespace GastroSystem
{
    public class InventuraDetailDialog : System.Windows.Forms.Form
    {
        private List<InventuraPolozka> polozky;
        /// <summary>
        /// Counts the extra pages requested in the current print job; printDocument1_PrintPage caps
        /// it at ten and resets it to 0 when the job ends.
        /// </summary>
        private int pocetStran = 0;
        /// <summary>
        /// Index of the next item to print; it survives between PrintPage calls so each page
        /// continues where the previous one stopped.
        /// </summary>
        private int indexPolozky = 0;
        private string nazevSkladu;
        private System.DateTime datum;
        private Button buttonStorno;
        private DataGridView dataGV;
        private Label label1;
        private Button buttonTisk;
        private PrintDocument printDocument1;
        private DataGridViewTextBoxColumn idColumn;
        private DataGridViewTextBoxColumn mnozstviColumn;
        private DataGridViewTextBoxColumn jednotkaColumn;
        private DataGridViewTextBoxColumn nazevColumn;
        private DataGridViewTextBoxColumn typColumn;
        private DataGridViewTextBoxColumn idSortimentuColumn;
        private DataGridViewTextBoxColumn idInventuraColumn;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The list is stored by reference, so the grid and the printout both read the caller's
        /// list rather than a copy.
        /// </summary>
        public InventuraDetailDialog(List<InventuraPolozka> polozkyInv, string nazevSkladuP, DateTime datumP)
        {
            InitializeComponent();
            MrizkaMono.Tisk(printDocument1);
            polozky = polozkyInv;
            nazevSkladu = nazevSkladuP;
            datum = datumP;
            // DataGridView needs datamapping to display the correct columns.
            idColumn.DataPropertyName = "id";
            mnozstviColumn.DataPropertyName = "mnozstvi";
            jednotkaColumn.DataPropertyName = "jednotka";
            nazevColumn.DataPropertyName = "nazevSortimentu";
            typColumn.DataPropertyName = "typSortimentu";
            idInventuraColumn.DataPropertyName = "id_inventura";
            idSortimentuColumn.DataPropertyName = "id_sortiment";
            // We don't want to have any extra columns, so we don't set autogeneratecolumns to TRUE.
            dataGV.AutoGenerateColumns = false;
            zobrazDGV();
        }
        // Method which displays given items in DataGridView.
        private void zobrazDGV()
        {
            dataGV.DataSource = polozky;
        }

        private void buttonStorno_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Called by printDocument1 once per page until HasMorePages is left false. Every line's y
        /// position is topMargin plus yPosCounter times the font height, so yPosCounter is the line
        /// number on the current page.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            float yPos = 0;
            int yPosCounter = 0;
            float leftMargin = e.MarginBounds.Left;
            float topMargin = e.MarginBounds.Top;

            Font mainFont = new Font("Courier New", 9);

            // Lines per page count.
            float linesPerPage = e.MarginBounds.Height / mainFont.GetHeight(e.Graphics);
            string text;

            // Head!
            if (popisek)
            {
                yPos = topMargin + (yPosCounter * mainFont.GetHeight(e.Graphics));
                text = string.Format("{0, -15}{1,15}", "Název skladu: ", nazevSkladu);
                e.Graphics.DrawString(text, mainFont, Brushes.Black, leftMargin, yPos, new StringFormat());
                yPosCounter++;

                yPos = topMargin + (yPosCounter * mainFont.GetHeight(e.Graphics));
                // The inventory ID comes from the first item; an empty list prints none.
                text = string.Format("{0, -15}{1,15}", "ID Inventury: ", polozky.Count > 0 ? polozky[0].ID_Inventura.ToString() : "");
                e.Graphics.DrawString(text, mainFont, Brushes.Black, leftMargin, yPos, new StringFormat());
                yPosCounter++;

                yPos = topMargin + (yPosCounter * mainFont.GetHeight(e.Graphics));
                // The date uses DateTime's default culture-dependent text, right-aligned in 25
                // characters.
                text = string.Format("{0, -15}{1,25}", "Datum inventury: ", datum);
                e.Graphics.DrawString(text, mainFont, Brushes.Black, leftMargin, yPos, new StringFormat());
                yPosCounter++;

                yPos = topMargin + (yPosCounter * mainFont.GetHeight(e.Graphics));
                text = "";
                e.Graphics.DrawString(text, mainFont, Brushes.Black, leftMargin, yPos, new StringFormat());
                yPosCounter++;
            }

            // Content

            yPos = topMargin + (yPosCounter * mainFont.GetHeight(e.Graphics));
            // The column widths here must match the item row format below, or the titles will not
            // line up with the values.
            text = string.Format("{0, 7} | {1,16} | {2,23} | {3,19} | {4,7} |", "ID", "Množství", "Název sortimentu", "Typ sortimentu", "ID Sor.");
            e.Graphics.DrawString(text, mainFont, Brushes.Black, leftMargin, yPos, new StringFormat());
            yPosCounter++;

            yPos = topMargin + (yPosCounter * mainFont.GetHeight(e.Graphics));
            text = "------------------------------------------------------------------------------------------------";
            e.Graphics.DrawString(text, mainFont, Brushes.Black, leftMargin, yPos, new StringFormat());
            yPosCounter++;

            while (indexPolozky < polozky.Count)
            {
                InventuraPolozka item = polozky[indexPolozky];
                indexPolozky++;

                yPos = topMargin + (yPosCounter * mainFont.GetHeight(e.Graphics));
                // Quantity takes 10 characters, then two spaces and the unit in 4, adding up to
                // the 16-character Množství title column; each item is followed by a blank line,
                // so it uses two lines.
                text = string.Format("{0, 7} | {1,10}  {2, 4} | {3,23} | {4,19} | {5,7} |", item.ID, item.Mnozstvi, item.Jednotka, item.NazevSortimentu, item.TypSortimentu, item.ID_Sortiment);
                e.Graphics.DrawString(text, mainFont, Brushes.Black, leftMargin, yPos, new StringFormat());
                yPosCounter++;

                yPos = topMargin + (yPosCounter * mainFont.GetHeight(e.Graphics));
                text = "";
                e.Graphics.DrawString(text, mainFont, Brushes.Black, leftMargin, yPos, new StringFormat());
                yPosCounter++;

                // The page is full once the next row would pass linesPerPage. For example, a margin
                // height of 900 with a 15-unit line gives 60 lines, so 4 header lines and 2 title
                // lines leave room for 27 items. Another page is requested only if items remain.
                if (yPosCounter + 1 > linesPerPage && indexPolozky < polozky.Count)
                {
                    // At most ten further pages are requested in one job, so a job prints at most
                    // eleven pages; once the cap is reached the remaining items are not printed.
                    if (pocetStran < 10)
                    {
                        e.HasMorePages = true;
                        pocetStran++;
                    }
                    else
                    {
                        e.HasMorePages = false;
                    }
                    
                    break;
                }
            }

            // When the job ends, either because the items ran out or because the cap was hit, both
            // counters return to 0 so the next Print starts from the first item.
            if (!e.HasMorePages)
            {
                indexPolozky = 0;
                pocetStran = 0;
            }
            // The font is created anew on every page and released here.
            mainFont.Dispose();
        }

        /// <summary>
        /// Chooses whether the warehouse name, inventory ID and date header is printed; it is read
        /// on every page.
        /// </summary>
        private bool popisek = false;

        private void buttonTisk_Click(object sender, EventArgs e)
        {
            // Answering No means printing with the header, so popisek becomes true; Yes leaves it
            // false.
            DialogResult result = System.Windows.Forms.MessageBox.Show("Chcete vytisknout bez popisku?",
                            "Dotaz", System.Windows.Forms.MessageBoxButtons.YesNo);
            if (result == System.Windows.Forms.DialogResult.No)
            {
                popisek = true;
            }
            else
            {
                popisek = false;
            }
            // popisek has to be set before Print is called, because PrintPage reads it on every
            // page.
            printDocument1.Print();
        }

        /// <summary>
        /// Releases the designer component container when disposing, then lets the Form release its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls: the grid columns are added in this order with idInventuraColumn
        /// hidden, and buttonTisk and buttonStorno serve as the Enter and Escape buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonStorno = new System.Windows.Forms.Button();
            this.dataGV = new System.Windows.Forms.DataGridView();
            this.idColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mnozstviColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.jednotkaColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nazevColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.typColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idSortimentuColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idInventuraColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonTisk = new System.Windows.Forms.Button();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            ((System.ComponentModel.ISupportInitialize)(this.dataGV)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonStorno
            // 
            this.buttonStorno.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonStorno.Location = new System.Drawing.Point(15, 12);
            this.buttonStorno.Name = "buttonStorno";
            this.buttonStorno.Size = new System.Drawing.Size(75, 49);
            this.buttonStorno.TabIndex = 0;
            this.buttonStorno.Text = "Zavřít";
            this.buttonStorno.UseVisualStyleBackColor = true;
            this.buttonStorno.Click += new System.EventHandler(this.buttonStorno_Click);
            // 
            // dataGV
            // 
            this.dataGV.AllowUserToAddRows = false;
            this.dataGV.AllowUserToDeleteRows = false;
            this.dataGV.AllowUserToResizeRows = false;
            this.dataGV.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGV.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.idColumn,
            this.mnozstviColumn,
            this.jednotkaColumn,
            this.nazevColumn,
            this.typColumn,
            this.idSortimentuColumn,
            this.idInventuraColumn});
            this.dataGV.Location = new System.Drawing.Point(12, 129);
            this.dataGV.MultiSelect = false;
            this.dataGV.Name = "dataGV";
            this.dataGV.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGV.Size = new System.Drawing.Size(693, 294);
            this.dataGV.TabIndex = 1;
            // 
            // idColumn
            // 
            this.idColumn.HeaderText = "ID";
            this.idColumn.Name = "idColumn";
            this.idColumn.ReadOnly = true;
            this.idColumn.Width = 70;
            // 
            // mnozstviColumn
            // 
            this.mnozstviColumn.HeaderText = "Množství";
            this.mnozstviColumn.Name = "mnozstviColumn";
            this.mnozstviColumn.ReadOnly = true;
            // 
            // jednotkaColumn
            // 
            this.jednotkaColumn.HeaderText = "Jednotka";
            this.jednotkaColumn.Name = "jednotkaColumn";
            this.jednotkaColumn.ReadOnly = true;
            // 
            // nazevColumn
            // 
            this.nazevColumn.HeaderText = "Název sortimentu";
            this.nazevColumn.Name = "nazevColumn";
            this.nazevColumn.ReadOnly = true;
            // 
            // typColumn
            // 
            this.typColumn.HeaderText = "Typ sortimentu";
            this.typColumn.Name = "typColumn";
            this.typColumn.ReadOnly = true;
            // 
            // idSortimentuColumn
            // 
            this.idSortimentuColumn.HeaderText = "ID sortimentu";
            this.idSortimentuColumn.Name = "idSortimentuColumn";
            this.idSortimentuColumn.ReadOnly = true;
            this.idSortimentuColumn.Width = 80;
            // 
            // idInventuraColumn
            // 
            this.idInventuraColumn.HeaderText = "ID inventury";
            this.idInventuraColumn.Name = "idInventuraColumn";
            this.idInventuraColumn.ReadOnly = true;
            this.idInventuraColumn.Visible = false;
            this.idInventuraColumn.Width = 80;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 113);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(183, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Položky sortimentu (nelze upravovat):";
            // 
            // buttonTisk
            // 
            this.buttonTisk.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.buttonTisk.Location = new System.Drawing.Point(120, 12);
            this.buttonTisk.Name = "buttonTisk";
            this.buttonTisk.Size = new System.Drawing.Size(75, 49);
            this.buttonTisk.TabIndex = 1;
            this.buttonTisk.Text = "Tisk";
            this.buttonTisk.UseVisualStyleBackColor = true;
            this.buttonTisk.Click += new System.EventHandler(this.buttonTisk_Click);
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // InventuraDetailDialog
            // 
            this.AcceptButton = this.buttonTisk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonStorno;
            this.ClientSize = new System.Drawing.Size(717, 435);
            this.Controls.Add(this.buttonTisk);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dataGV);
            this.Controls.Add(this.buttonStorno);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(733, 474);
            this.Name = "InventuraDetailDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Položky inventury";
            ((System.ComponentModel.ISupportInitialize)(this.dataGV)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
