/*
 * Collects one receipt item and writes it straight to Prijemka_polozka under the receipt id given
 * to the constructor. The constructor fills the goods list from the passed Sortiment list in
 * order, so a combo index is also an index into that list. OnFormClosing runs the checks when the
 * dialog is closed with OK and stores the parsed quantity in a field. Only then does it call
 * ulozit, and any failed check or failed insert keeps the dialog open.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace GastroSystem
{
    /// <summary>
    /// Adds one item to a goods receipt: goods, quantity (a number) and unit, all required.
    /// </summary>
    public class PrijemkaPolozkaAddDialog : Form
    {
        private string connString;
        private List<Sortiment> sortiment;
        private int idPrijemka;
        /// <summary>
        /// Set by the TryParse in OnFormClosing and read by ulozit, so ulozit relies on that check
        /// having run first.
        /// </summary>
        private double mnozstvi;

        private Label labelSortiment;
        private ComboBox comboBoxSortiment;
        private Label labelMnozstvi;
        private TextBox textBoxMnozstvi;
        private Label labelJednotka;
        private ComboBox comboBoxJednotka;
        private Button buttonOK;
        private Button buttonStorno;
        private System.ComponentModel.IContainer components = null;

        public PrijemkaPolozkaAddDialog(string connStr, List<Sortiment> sortim, int idPrijemkaP)
        {
            InitializeComponent();
            connString = connStr;
            sortiment = sortim;
            idPrijemka = idPrijemkaP;
            // Items are added in list order and the combo box is not sorted, which keeps
            // SelectedIndex usable as an index into sortiment.
            foreach (Sortiment s in sortiment)
                comboBoxSortiment.Items.Add(s.Nazev + " (" + s.Typ + ")");
            comboBoxJednotka.Items.AddRange(TypyJednotekSklad.Polozky);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // Storno or Esc give DialogResult.Cancel and close the dialog without checks or
            // saving.
            if (e.Cancel || DialogResult == DialogResult.Cancel)
                return;
            // Closing is vetoed up front, so each failed check leaves it cancelled; only a
            // successful insert clears it.
            e.Cancel = true;
            if (comboBoxSortiment.SelectedIndex == -1)
                Hlaseni.Chyba("Sortiment není vybrán.", comboBoxSortiment);
            else if (!double.TryParse(textBoxMnozstvi.Text, out mnozstvi))
                Hlaseni.Chyba("Množství musí být číslo.", textBoxMnozstvi);
            else if (comboBoxJednotka.SelectedItem == null)
                Hlaseni.Chyba("Jednotka není vybrána.", comboBoxJednotka);
            else
                e.Cancel = !ulozit();
        }

        bool ulozit()
        {
            // A database error is shown in full, and false keeps the dialog open with the entered
            // values.
            try
            {
                using (SqlConnection conn = new SqlConnection(connString))
                {
                    conn.Open();
                    using (SqlCommand cmd = new SqlCommand("INSERT INTO Prijemka_polozka (mnozstvi, jednotka, id_prijemka, id_sortiment) VALUES (@mnozstvi, @jednotka, @idPrijemka, @idSortiment)", conn))
                    {
                        cmd.Parameters.AddWithValue("@mnozstvi", mnozstvi);
                        cmd.Parameters.AddWithValue("@jednotka", comboBoxJednotka.SelectedItem.ToString());
                        cmd.Parameters.AddWithValue("@idPrijemka", idPrijemka);
                        cmd.Parameters.AddWithValue("@idSortiment", sortiment[comboBoxSortiment.SelectedIndex].ID);
                        cmd.ExecuteNonQuery();
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Hlaseni.Chyba(ex.ToString());
                return false;
            }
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
            labelSortiment = new Label();
            comboBoxSortiment = new ComboBox();
            labelMnozstvi = new Label();
            textBoxMnozstvi = new TextBox();
            labelJednotka = new Label();
            comboBoxJednotka = new ComboBox();
            buttonOK = new Button();
            buttonStorno = new Button();
            SuspendLayout();
            labelSortiment.AutoSize = true;
            labelSortiment.Location = new System.Drawing.Point(12, 18);
            labelSortiment.Name = "labelSortiment";
            labelSortiment.Text = "*Sortiment:";
            comboBoxSortiment.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxSortiment.Location = new System.Drawing.Point(92, 15);
            comboBoxSortiment.Name = "comboBoxSortiment";
            comboBoxSortiment.Size = new System.Drawing.Size(200, 21);
            comboBoxSortiment.TabIndex = 0;
            labelMnozstvi.AutoSize = true;
            labelMnozstvi.Location = new System.Drawing.Point(12, 52);
            labelMnozstvi.Name = "labelMnozstvi";
            labelMnozstvi.Text = "*Množství:";
            textBoxMnozstvi.Location = new System.Drawing.Point(92, 49);
            textBoxMnozstvi.Name = "textBoxMnozstvi";
            textBoxMnozstvi.Size = new System.Drawing.Size(100, 20);
            textBoxMnozstvi.TabIndex = 1;
            labelJednotka.AutoSize = true;
            labelJednotka.Location = new System.Drawing.Point(12, 86);
            labelJednotka.Name = "labelJednotka";
            labelJednotka.Text = "*Jednotka:";
            comboBoxJednotka.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxJednotka.Location = new System.Drawing.Point(92, 83);
            comboBoxJednotka.Name = "comboBoxJednotka";
            comboBoxJednotka.Size = new System.Drawing.Size(100, 21);
            comboBoxJednotka.TabIndex = 2;
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Location = new System.Drawing.Point(92, 122);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new System.Drawing.Size(96, 30);
            buttonOK.TabIndex = 3;
            buttonOK.Text = "Přidat";
            buttonStorno.DialogResult = DialogResult.Cancel;
            buttonStorno.Location = new System.Drawing.Point(196, 122);
            buttonStorno.Name = "buttonStorno";
            buttonStorno.Size = new System.Drawing.Size(96, 30);
            buttonStorno.TabIndex = 4;
            buttonStorno.Text = "Storno";
            AcceptButton = buttonOK;
            CancelButton = buttonStorno;
            ClientSize = new System.Drawing.Size(310, 166);
            Controls.Add(labelSortiment);
            Controls.Add(comboBoxSortiment);
            Controls.Add(labelMnozstvi);
            Controls.Add(textBoxMnozstvi);
            Controls.Add(labelJednotka);
            Controls.Add(comboBoxJednotka);
            Controls.Add(buttonOK);
            Controls.Add(buttonStorno);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PrijemkaPolozkaAddDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Přidat položku příjemky";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
