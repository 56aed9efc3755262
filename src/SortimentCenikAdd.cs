/*
 * Collects one price record for a goods item, validates it when the dialog closes with OK and
 * inserts it into the Cenik table. The constructor finds the item in the caller's list and offers
 * only the price list types it has no flag for. OnFormClosing parses the inputs into the fields
 * below and calls ulozit, which inserts the row and then sets the matching flag on that shared
 * object. Any validation or database failure keeps the dialog open.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace GastroSystem
{
    /// <summary>
    /// Adds one price entry of a goods item. Only the kinds of TypCenik that the item has not got
    /// yet are offered; the item's matching Cenik1, Cenik2 or Cenik3 flag is set after the insert.
    /// </summary>
    public class SortimentCenikAdd : Form
    {
        private string connString;
        private int idSortiment;
        private Sortiment polozka;
        /// <summary>
        /// Parsed values filled by OnFormClosing and read by ulozit; the B values fall back to 0
        /// when their boxes are left empty.
        /// </summary>
        private decimal cena, cenaB;
        private int dph;
        private double mnozstviA, mnozstviB;

        private TextBox textBoxNazev;
        private ComboBox comboBoxTyp;
        private TextBox textBoxCena;
        private TextBox textBoxCenaB;
        private TextBox textBoxDph;
        private TextBox textBoxMnozstviA;
        private TextBox textBoxMnozstviB;
        private ComboBox comboBoxJednotka;
        private CheckBox checkBoxBon;
        private Button buttonOK;
        private Button buttonStorno;
        private System.ComponentModel.IContainer components = null;

        public SortimentCenikAdd(string connStr, int idSortimentP, string nazev, List<Sortiment> sortiment)
        {
            InitializeComponent();
            connString = connStr;
            idSortiment = idSortimentP;
            textBoxNazev.Text = nazev;
            // The same object as in the caller's list, so the flag set after a save is seen by the
            // caller.
            polozka = sortiment.Find(x => x.ID == idSortiment);
            // ma[i] pairs with TypCenik.Polozky[i]: for an item with only Cenik2 set, the first
            // and third types are offered.
            bool[] ma = { polozka.Cenik1, polozka.Cenik2, polozka.Cenik3 };
            for (int i = 0; i < TypCenik.Polozky.Length; i++)
                if (!ma[i]) comboBoxTyp.Items.Add(TypCenik.Polozky[i]);
            comboBoxJednotka.Items.AddRange(TypyJednotek.Polozky);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (e.Cancel || DialogResult == DialogResult.Cancel)
                return;
            // Starts refused; only a successful save at the end of the chain lets the dialog
            // close.
            e.Cancel = true;
            // Resets the optional values, since an empty Cena B or Množství B box skips TryParse
            // and would otherwise keep a value parsed in an earlier failed attempt.
            cenaB = 0;
            mnozstviB = 0;
            // Checks run in field order and stop at the first failure, which is reported with its
            // control; numbers are parsed in the current culture, and DPH must be a whole number,
            // so 21 passes and 21.5 does not.
            if (comboBoxTyp.SelectedItem == null)
                Hlaseni.Chyba("Typ ceníku není vybrán.", comboBoxTyp);
            else if (!decimal.TryParse(textBoxCena.Text, out cena))
                Hlaseni.Chyba("Cena musí být číslo.", textBoxCena);
            else if (textBoxCenaB.Text != "" && !decimal.TryParse(textBoxCenaB.Text, out cenaB))
                Hlaseni.Chyba("Cena B musí být číslo.", textBoxCenaB);
            else if (!int.TryParse(textBoxDph.Text, out dph))
                Hlaseni.Chyba("DPH musí být celé číslo.", textBoxDph);
            else if (!double.TryParse(textBoxMnozstviA.Text, out mnozstviA))
                Hlaseni.Chyba("Množství A musí být číslo.", textBoxMnozstviA);
            else if (textBoxMnozstviB.Text != "" && !double.TryParse(textBoxMnozstviB.Text, out mnozstviB))
                Hlaseni.Chyba("Množství B musí být číslo.", textBoxMnozstviB);
            else if (comboBoxJednotka.SelectedItem == null)
                Hlaseni.Chyba("Jednotka není vybrána.", comboBoxJednotka);
            else
                e.Cancel = !ulozit();
        }

        /// <summary>
        /// Inserts the record and returns false after reporting any exception, which keeps the
        /// dialog open; the flags are set only after the insert succeeds, so a failed insert leaves
        /// the type still on offer.
        /// </summary>
        bool ulozit()
        {
            string typ = comboBoxTyp.SelectedItem.ToString();
            try
            {
                using (SqlConnection conn = new SqlConnection(connString))
                {
                    conn.Open();
                    using (SqlCommand cmd = new SqlCommand("INSERT INTO Cenik (cena, cena_b, id_sortiment, mnozstvi_a, mnozstvi_b, jednotka, bon, typ, dph) " +
                        "VALUES (@cena, @cenaB, @idSortiment, @mnozstviA, @mnozstviB, @jednotka, @bon, @typ, @dph)", conn))
                    {
                        cmd.Parameters.AddWithValue("@cena", cena);
                        cmd.Parameters.AddWithValue("@cenaB", cenaB);
                        cmd.Parameters.AddWithValue("@idSortiment", idSortiment);
                        cmd.Parameters.AddWithValue("@mnozstviA", mnozstviA);
                        cmd.Parameters.AddWithValue("@mnozstviB", mnozstviB);
                        cmd.Parameters.AddWithValue("@jednotka", comboBoxJednotka.SelectedItem.ToString());
                        cmd.Parameters.AddWithValue("@bon", checkBoxBon.Checked);
                        cmd.Parameters.AddWithValue("@typ", typ);
                        cmd.Parameters.AddWithValue("@dph", dph);
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                Hlaseni.Chyba(ex.ToString());
                return false;
            }
            // The chosen text is matched back to its position: a type equal to Polozky[1] sets
            // Cenik2, so that type is not offered for this item next time.
            if (typ == TypCenik.Polozky[0]) polozka.Cenik1 = true;
            if (typ == TypCenik.Polozky[1]) polozka.Cenik2 = true;
            if (typ == TypCenik.Polozky[2]) polozka.Cenik3 = true;
            return true;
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
        /// Adds an unnamed label at x 12 and the control at x 130 on row y, giving every control a
        /// 200 by 21 size; the label sits 3 pixels lower to line up with the control's text.
        /// </summary>
        void radek(string popis, Control prvek, string nazev, int y)
        {
            Controls.Add(new Label { AutoSize = true, Location = new System.Drawing.Point(12, y + 3), Text = popis });
            prvek.Location = new System.Drawing.Point(130, y);
            prvek.Name = nazev;
            prvek.Size = new System.Drawing.Size(200, 21);
            Controls.Add(prvek);
        }

        private void InitializeComponent()
        {
            textBoxNazev = new TextBox { ReadOnly = true };
            comboBoxTyp = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            textBoxCena = new TextBox();
            textBoxCenaB = new TextBox();
            textBoxDph = new TextBox();
            textBoxMnozstviA = new TextBox();
            textBoxMnozstviB = new TextBox();
            comboBoxJednotka = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            checkBoxBon = new CheckBox();
            buttonOK = new Button();
            buttonStorno = new Button();
            SuspendLayout();
            radek("Sortiment:", textBoxNazev, "textBoxNazev", 12);
            radek("*Typ ceníku:", comboBoxTyp, "comboBoxTyp", 42);
            radek("*Cena:", textBoxCena, "textBoxCena", 72);
            radek("Cena B:", textBoxCenaB, "textBoxCenaB", 102);
            radek("*DPH (%):", textBoxDph, "textBoxDph", 132);
            radek("*Množství A:", textBoxMnozstviA, "textBoxMnozstviA", 162);
            radek("Množství B:", textBoxMnozstviB, "textBoxMnozstviB", 192);
            radek("*Jednotka:", comboBoxJednotka, "comboBoxJednotka", 222);
            radek("Bon:", checkBoxBon, "checkBoxBon", 252);
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Location = new System.Drawing.Point(130, 290);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new System.Drawing.Size(96, 30);
            buttonOK.Text = "Vytvořit";
            buttonStorno.DialogResult = DialogResult.Cancel;
            buttonStorno.Location = new System.Drawing.Point(234, 290);
            buttonStorno.Name = "buttonStorno";
            buttonStorno.Size = new System.Drawing.Size(96, 30);
            buttonStorno.Text = "Storno";
            AcceptButton = buttonOK;
            CancelButton = buttonStorno;
            ClientSize = new System.Drawing.Size(350, 335);
            Controls.Add(buttonOK);
            Controls.Add(buttonStorno);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SortimentCenikAdd";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Vytvořit ceník";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
