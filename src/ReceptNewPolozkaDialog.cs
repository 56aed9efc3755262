/*
 * Lets the user pick a recipe item without saving anything; the results are left in the public
 * fields A, B, Jednotka and IDSor for the caller to read after OK. The constructor loads all goods
 * from the Sortiment table ordered by name and keeps their ids in idSortimentu in the same order
 * as the combo items. OnFormClosing validates the inputs and fills IDSor and Jednotka only when
 * every check passes.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace GastroSystem
{
    /// <summary>
    /// Asks for one recipe item: the goods, quantity A (required), quantity B of the second variant
    /// (empty gives 0) and the unit.
    /// </summary>
    public class ReceptNewPolozkaDialog : Form
    {
        public double A = 0;
        public double B = 0;
        public string Jednotka = "";
        public int IDSor = 0;
        /// <summary>
        /// Parallel to comboBoxSortiment.Items: entry i holds the id of the item shown at index i,
        /// because both are added in the same loop step.
        /// </summary>
        private List<int> idSortimentu = new List<int>();

        private ComboBox comboBoxSortiment;
        private TextBox textBoxA;
        private TextBox textBoxB;
        private ComboBox comboBoxJednotka;
        private Button buttonOK;
        private Button buttonStorno;
        private System.ComponentModel.IContainer components = null;

        public ReceptNewPolozkaDialog(string[] jednotky, string connStr)
        {
            InitializeComponent();
            comboBoxJednotka.Items.AddRange(jednotky);
            // If loading fails, the error is shown and the dialog still opens with whatever rows
            // were read before the failure.
            try
            {
                using (SqlConnection conn = new SqlConnection(connStr))
                {
                    conn.Open();
                    using (SqlCommand cmd = new SqlCommand("SELECT id, typ, nazev FROM Sortiment ORDER BY nazev", conn))
                    using (SqlDataReader rdr = cmd.ExecuteReader())
                    {
                        while (rdr.Read())
                        {
                            idSortimentu.Add((int)rdr[0]);
                            // The item text is the nazev column followed by the typ column in
                            // brackets.
                            comboBoxSortiment.Items.Add(rdr[2] + " (" + rdr[1] + ")");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Hlaseni.Chyba(ex.ToString());
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (e.Cancel || DialogResult == DialogResult.Cancel)
                return;
            e.Cancel = true;
            if (comboBoxSortiment.SelectedIndex == -1)
                Hlaseni.Chyba("Sortiment není vybrán.", comboBoxSortiment);
            else if (!double.TryParse(textBoxA.Text, out A))
                Hlaseni.Chyba("Množství musí být číslo.", textBoxA);
            else if (!String.IsNullOrEmpty(textBoxB.Text) && !double.TryParse(textBoxB.Text, out B))
                Hlaseni.Chyba("Množství 2. varianty musí být číslo.", textBoxB);
            else if (comboBoxJednotka.SelectedItem == null)
                Hlaseni.Chyba("Jednotka není vybrána.", comboBoxJednotka);
            else
            {
                IDSor = idSortimentu[comboBoxSortiment.SelectedIndex];
                Jednotka = comboBoxJednotka.SelectedItem.ToString();
                e.Cancel = false;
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

        /// <summary>
        /// Lays out one form row: an unnamed label 3 px lower than the control so their text lines
        /// up, and the control at x 150 with a fixed 200x21 size. The calls in InitializeComponent
        /// place rows 30 px apart.
        /// </summary>
        void radek(string popis, Control prvek, string nazev, int y)
        {
            Controls.Add(new Label { AutoSize = true, Location = new System.Drawing.Point(12, y + 3), Text = popis });
            prvek.Location = new System.Drawing.Point(150, y);
            prvek.Name = nazev;
            prvek.Size = new System.Drawing.Size(200, 21);
            Controls.Add(prvek);
        }

        private void InitializeComponent()
        {
            comboBoxSortiment = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            textBoxA = new TextBox();
            textBoxB = new TextBox();
            comboBoxJednotka = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            buttonOK = new Button();
            buttonStorno = new Button();
            SuspendLayout();
            radek("*Sortiment:", comboBoxSortiment, "comboBoxSortiment", 15);
            radek("*Množství:", textBoxA, "textBoxA", 45);
            radek("Množství - 2. varianta:", textBoxB, "textBoxB", 75);
            radek("*Jednotka:", comboBoxJednotka, "comboBoxJednotka", 105);
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Location = new System.Drawing.Point(150, 145);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new System.Drawing.Size(96, 30);
            buttonOK.Text = "Přidat";
            buttonStorno.DialogResult = DialogResult.Cancel;
            buttonStorno.Location = new System.Drawing.Point(254, 145);
            buttonStorno.Name = "buttonStorno";
            buttonStorno.Size = new System.Drawing.Size(96, 30);
            buttonStorno.Text = "Storno";
            AcceptButton = buttonOK;
            CancelButton = buttonStorno;
            ClientSize = new System.Drawing.Size(370, 190);
            Controls.Add(buttonOK);
            Controls.Add(buttonStorno);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ReceptNewPolozkaDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Nová položka receptury";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
