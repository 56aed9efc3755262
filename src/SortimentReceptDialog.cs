/*
 * Manages the recipe list and returns the chosen recipe's id. nacistReceptury reloads the list box
 * and the parallel idReceptur list together, so an index in one is valid in the other. Adding a
 * recipe inserts it and reloads, the items button opens RecepturaPolozkaDialog for the selected
 * recipe, and closing with Přiřadit copies the selected id into ID or keeps the dialog open when
 * nothing is selected.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace GastroSystem
{
    /// <summary>
    /// Lists the recipes, adds a new one and opens the items of the selected one. "Přiřadit" sets
    /// ID to the selected recipe; ID 0 means none was chosen.
    /// </summary>
    public class SortimentReceptDialog : Form
    {
        public int ID = 0;
        private string connString;
        /// <summary>
        /// Holds the database id of each list box row at the same index.
        /// </summary>
        private List<int> idReceptur = new List<int>();

        private ListBox listBoxReceptury;
        private Label labelNazev;
        private TextBox textBoxNazev;
        private Button buttonPridat;
        private Button buttonPolozky;
        private Button buttonPriradit;
        private Button buttonStorno;
        private System.ComponentModel.IContainer components = null;

        public SortimentReceptDialog(string connStr, string nazev)
        {
            InitializeComponent();
            connString = connStr;
            textBoxNazev.Text = nazev;
            nacistReceptury();
        }

        void nacistReceptury()
        {
            // Both lists are cleared together; after a read error they keep only the rows read
            // before it.
            listBoxReceptury.Items.Clear();
            idReceptur.Clear();
            try
            {
                using (SqlConnection conn = new SqlConnection(connString))
                {
                    conn.Open();
                    using (SqlCommand cmd = new SqlCommand("SELECT id, nazev FROM Receptura ORDER BY id", conn))
                    using (SqlDataReader rdr = cmd.ExecuteReader())
                    {
                        while (rdr.Read())
                        {
                            idReceptur.Add((int)rdr[0]);
                            listBoxReceptury.Items.Add(rdr[1].ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Hlaseni.Chyba(ex.ToString());
            }
        }

        private void buttonPridat_Click(object sender, EventArgs e)
        {
            // Only null or empty text is rejected; a name made of spaces is inserted.
            if (String.IsNullOrEmpty(textBoxNazev.Text))
            {
                Hlaseni.Chyba("Název receptury není vyplněn.", textBoxNazev);
                return;
            }
            try
            {
                using (SqlConnection conn = new SqlConnection(connString))
                {
                    conn.Open();
                    using (SqlCommand cmd = new SqlCommand("INSERT INTO Receptura (nazev) VALUES (@nazev)", conn))
                    {
                        cmd.Parameters.AddWithValue("@nazev", textBoxNazev.Text);
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                Hlaseni.Chyba(ex.ToString());
            }
            // Reloads even after a failed insert, then selects the last row of the id-ordered
            // list, the one with the highest id; with an empty list this is index -1, which clears
            // the selection.
            nacistReceptury();
            listBoxReceptury.SelectedIndex = listBoxReceptury.Items.Count - 1;
        }

        private void buttonPolozky_Click(object sender, EventArgs e)
        {
            if (listBoxReceptury.SelectedIndex == -1)
            {
                Hlaseni.Chyba("Receptura není vybrána.", listBoxReceptury);
                return;
            }
            // The using block disposes the items dialog once it closes; its result is not read.
            using (RecepturaPolozkaDialog dialog = new RecepturaPolozkaDialog(connString, idReceptur[listBoxReceptury.SelectedIndex], listBoxReceptury.SelectedItem.ToString()))
                dialog.ShowDialog();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (e.Cancel || DialogResult == DialogResult.Cancel)
                return;
            // Přiřadit closes with OK, so an unselected list blocks closing here; Storno skips the
            // check and leaves ID at 0.
            e.Cancel = listBoxReceptury.SelectedIndex == -1;
            if (e.Cancel)
                Hlaseni.Chyba("Receptura není vybrána.", listBoxReceptury);
            else
                ID = idReceptur[listBoxReceptury.SelectedIndex];
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places and sizes a button, adds it to the form and returns it so the caller can hook
        /// Click or set DialogResult in the same statement.
        /// </summary>
        Button tlacitko(Button b, string nazev, string text, int x, int y)
        {
            b.Location = new System.Drawing.Point(x, y);
            b.Name = nazev;
            b.Size = new System.Drawing.Size(120, 34);
            b.Text = text;
            Controls.Add(b);
            return b;
        }

        private void InitializeComponent()
        {
            listBoxReceptury = new ListBox();
            labelNazev = new Label();
            textBoxNazev = new TextBox();
            buttonPridat = new Button();
            buttonPolozky = new Button();
            buttonPriradit = new Button();
            buttonStorno = new Button();
            SuspendLayout();
            listBoxReceptury.Location = new System.Drawing.Point(12, 12);
            listBoxReceptury.Name = "listBoxReceptury";
            listBoxReceptury.Size = new System.Drawing.Size(260, 200);
            labelNazev.AutoSize = true;
            labelNazev.Location = new System.Drawing.Point(12, 226);
            labelNazev.Name = "labelNazev";
            labelNazev.Text = "Název nové receptury:";
            textBoxNazev.Location = new System.Drawing.Point(12, 244);
            textBoxNazev.Name = "textBoxNazev";
            textBoxNazev.Size = new System.Drawing.Size(260, 20);
            tlacitko(buttonPridat, "buttonPridat", "Přidat recepturu", 284, 238).Click += new EventHandler(buttonPridat_Click);
            tlacitko(buttonPolozky, "buttonPolozky", "Položky receptury", 284, 12).Click += new EventHandler(buttonPolozky_Click);
            tlacitko(buttonPriradit, "buttonPriradit", "Přiřadit", 284, 60).DialogResult = DialogResult.OK;
            tlacitko(buttonStorno, "buttonStorno", "Storno", 284, 108).DialogResult = DialogResult.Cancel;
            CancelButton = buttonStorno;
            ClientSize = new System.Drawing.Size(416, 280);
            Controls.Add(listBoxReceptury);
            Controls.Add(labelNazev);
            Controls.Add(textBoxNazev);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SortimentReceptDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Receptury";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
