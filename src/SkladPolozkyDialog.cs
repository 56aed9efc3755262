/*
 * Shows the stock rows of one store. It reads the Sklad_polozka rows for the given store id,
 * builds a SkladPolozky for each, and fills in the goods name and type from the Sortiment list
 * passed in. The resulting list is bound to a grid with five fixed columns, and nothing is written
 * back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace GastroSystem
{
    /// <summary>
    /// Read-only list of the stock of one store, with the goods names and types.
    /// </summary>
    public class SkladPolozkyDialog : Form
    {
        private List<SkladPolozky> polozky = new List<SkladPolozky>();

        private Label labelSklad;
        private DataGridView dataGV;
        private Button buttonZavrit;
        private System.ComponentModel.IContainer components = null;

        public SkladPolozkyDialog(string connStr, List<Sortiment> sortiment, int idSklad, string nazev, string typ)
        {
            InitializeComponent();
            labelSklad.Text = "Položky skladu: " + nazev + " (" + typ + ")";
            try
            {
                DataTable tabulka = new DataTable();
                using (SqlConnection conn = new SqlConnection(connStr))
                using (SqlDataAdapter adapter = new SqlDataAdapter())
                {
                    // SELECT * is read by column position below, so the cast order depends on the
                    // column order of Sklad_polozka.
                    adapter.SelectCommand = new SqlCommand("SELECT * FROM Sklad_polozka WHERE id_sklad = @idSklad ORDER BY id", conn);
                    adapter.SelectCommand.Parameters.AddWithValue("@idSklad", idSklad);
                    // Fill opens and closes the connection by itself, so conn is never opened
                    // explicitly.
                    adapter.Fill(tabulka);
                }
                foreach (DataRow radek in tabulka.Rows)
                {
                    SkladPolozky polozka = new SkladPolozky((int)radek[0], (double)radek[1], radek[2].ToString(), (int)radek[3], (int)radek[4]);
                    Sortiment zbozi = sortiment.Find(x => x.ID == polozka.ID_Sortiment);
                    // Goods missing from the list leave the name and type as the SkladPolozky
                    // constructor set them.
                    if (zbozi != null)
                    {
                        polozka.NazevSortimentu = zbozi.Nazev;
                        polozka.TypSortimentu = zbozi.Typ;
                    }
                    polozky.Add(polozka);
                }
            }
            catch (Exception ex)
            {
                Hlaseni.Chyba(ex.ToString());
            }
            // This runs even after an error, so the grid shows the rows read before it. Without
            // AutoGenerateColumns set to false, the grid would add a column for every public
            // property.
            dataGV.AutoGenerateColumns = false;
            dataGV.DataSource = polozky;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        DataGridViewTextBoxColumn sloupec(string nazev, string vlastnost)
        {
            return new DataGridViewTextBoxColumn { HeaderText = nazev, Name = vlastnost + "Column", DataPropertyName = vlastnost };
        }

        private void InitializeComponent()
        {
            labelSklad = new Label();
            dataGV = new DataGridView();
            buttonZavrit = new Button();
            ((System.ComponentModel.ISupportInitialize)(dataGV)).BeginInit();
            SuspendLayout();
            labelSklad.AutoSize = true;
            labelSklad.Location = new System.Drawing.Point(12, 12);
            labelSklad.Name = "labelSklad";
            dataGV.AllowUserToAddRows = false;
            dataGV.AllowUserToDeleteRows = false;
            dataGV.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dataGV.Columns.AddRange(new DataGridViewColumn[] {
                sloupec("ID", "ID"), sloupec("Název sortimentu", "NazevSortimentu"), sloupec("Typ sortimentu", "TypSortimentu"),
                sloupec("Množství", "Mnozstvi"), sloupec("Jednotka", "Jednotka") });
            dataGV.Location = new System.Drawing.Point(12, 36);
            dataGV.Name = "dataGV";
            dataGV.ReadOnly = true;
            dataGV.Size = new System.Drawing.Size(560, 300);
            buttonZavrit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonZavrit.DialogResult = DialogResult.Cancel;
            buttonZavrit.Location = new System.Drawing.Point(486, 346);
            buttonZavrit.Name = "buttonZavrit";
            buttonZavrit.Size = new System.Drawing.Size(86, 30);
            buttonZavrit.Text = "Zavřít";
            CancelButton = buttonZavrit;
            ClientSize = new System.Drawing.Size(584, 388);
            Controls.Add(labelSklad);
            Controls.Add(dataGV);
            Controls.Add(buttonZavrit);
            Name = "SkladPolozkyDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Položky skladu";
            ((System.ComponentModel.ISupportInitialize)(dataGV)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
