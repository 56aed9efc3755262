/*
 * Lets the user tick which goods belong to one group and writes only the changed ticks back to the
 * database. The constructor copies the caller's Sortiment list into grid rows that remember each
 * item's original group. On Uložit each row's tick is compared with that original state, an UPDATE
 * runs per change, and the caller's Sortiment object gets the same group value, so the caller's
 * list matches the table without reloading.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace GastroSystem
{
    /// <summary>
    /// Lists all goods with a tick for those in the group. "Uložit" writes Sortiment.id_skupina for
    /// the rows whose tick was changed: the group's id when ticked, NULL when unticked.
    /// </summary>
    public class SkupinaSortimentDialog : Form
    {
        private string connString;
        private int idSkupina;
        private List<Sortiment> sortiment;
        private List<SkupinaSortiment> radky = new List<SkupinaSortiment>();

        private Label labelSkupina;
        private DataGridView dataGV;
        private DataGridViewCheckBoxColumn prirazenColumn;
        private DataGridViewTextBoxColumn typColumn;
        private DataGridViewTextBoxColumn nazevColumn;
        private Button buttonUlozit;
        private Button buttonStorno;
        private System.ComponentModel.IContainer components = null;

        public SkupinaSortimentDialog(string connStr, string nazev, int idSkupinaP, List<Sortiment> sortimentP)
        {
            InitializeComponent();
            connString = connStr;
            idSkupina = idSkupinaP;
            sortiment = sortimentP;
            labelSkupina.Text = "Sortiment skupiny: " + nazev;
            foreach (Sortiment s in sortiment)
                radky.Add(new SkupinaSortiment(s.ID, s.Typ, s.Nazev, s.ID_skupina == idSkupina, s.ID_skupina));
            dataGV.AutoGenerateColumns = false;
            dataGV.DataSource = radky;
        }

        private void buttonUlozit_Click(object sender, EventArgs e)
        {
            // Commits a checkbox edit still in progress, otherwise the last click would not yet be
            // in the cell value read below.
            dataGV.EndEdit();
            try
            {
                using (SqlConnection conn = new SqlConnection(connString))
                {
                    conn.Open();
                    for (int i = 0; i < radky.Count; i++)
                    {
                        bool prirazen = Convert.ToBoolean(dataGV.Rows[i].Cells[0].Value);
                        // Unchanged rows are skipped: with idSkupina 5, an item in group 5 still
                        // ticked or an item in group 3 still unticked writes nothing, while
                        // ticking the group-3 item moves it to group 5.
                        if (prirazen == (radky[i].ID_skupina == idSkupina))
                            continue;
                        using (SqlCommand cmd = new SqlCommand("UPDATE Sortiment SET id_skupina = @idSkupina WHERE id = @id", conn))
                        {
                            cmd.Parameters.AddWithValue("@idSkupina", prirazen ? (object)idSkupina : DBNull.Value);
                            cmd.Parameters.AddWithValue("@id", radky[i].ID);
                            cmd.ExecuteNonQuery();
                        }
                        sortiment.Find(x => x.ID == radky[i].ID).ID_skupina = prirazen ? (int?)idSkupina : null;
                    }
                }
            }
            catch (Exception ex)
            {
                Hlaseni.Chyba(ex.ToString());
                // On failure the dialog stays open; the updates run one by one with no
                // transaction, so rows changed before the error stay written and are already
                // mirrored into the caller's list.
                return;
            }
            DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            labelSkupina = new Label();
            dataGV = new DataGridView();
            prirazenColumn = new DataGridViewCheckBoxColumn();
            typColumn = new DataGridViewTextBoxColumn();
            nazevColumn = new DataGridViewTextBoxColumn();
            buttonUlozit = new Button();
            buttonStorno = new Button();
            ((System.ComponentModel.ISupportInitialize)(dataGV)).BeginInit();
            SuspendLayout();
            labelSkupina.AutoSize = true;
            labelSkupina.Location = new System.Drawing.Point(12, 12);
            labelSkupina.Name = "labelSkupina";
            prirazenColumn.DataPropertyName = "Prirazen";
            prirazenColumn.HeaderText = "Přiřazen";
            prirazenColumn.Name = "prirazenColumn";
            typColumn.DataPropertyName = "Typ";
            typColumn.HeaderText = "Typ";
            typColumn.Name = "typColumn";
            typColumn.ReadOnly = true;
            nazevColumn.DataPropertyName = "Nazev";
            nazevColumn.HeaderText = "Název";
            nazevColumn.Name = "nazevColumn";
            nazevColumn.ReadOnly = true;
            nazevColumn.Width = 200;
            dataGV.AllowUserToAddRows = false;
            dataGV.AllowUserToDeleteRows = false;
            dataGV.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dataGV.Columns.AddRange(new DataGridViewColumn[] { prirazenColumn, typColumn, nazevColumn });
            dataGV.Location = new System.Drawing.Point(12, 36);
            dataGV.Name = "dataGV";
            dataGV.Size = new System.Drawing.Size(460, 300);
            buttonUlozit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonUlozit.Location = new System.Drawing.Point(282, 346);
            buttonUlozit.Name = "buttonUlozit";
            buttonUlozit.Size = new System.Drawing.Size(92, 30);
            buttonUlozit.Text = "Uložit";
            buttonUlozit.Click += new EventHandler(buttonUlozit_Click);
            buttonStorno.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonStorno.DialogResult = DialogResult.Cancel;
            buttonStorno.Location = new System.Drawing.Point(380, 346);
            buttonStorno.Name = "buttonStorno";
            buttonStorno.Size = new System.Drawing.Size(92, 30);
            buttonStorno.Text = "Storno";
            CancelButton = buttonStorno;
            ClientSize = new System.Drawing.Size(484, 388);
            Controls.Add(labelSkupina);
            Controls.Add(dataGV);
            Controls.Add(buttonUlozit);
            Controls.Add(buttonStorno);
            Name = "SkupinaSortimentDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Sortiment skupiny";
            ((System.ComponentModel.ISupportInitialize)(dataGV)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
