/*
 * Adds a store row to the Sklad table after checking the input against the store list passed in by
 * the caller. OnFormClosing runs the checks on OK and calls ulozit only when they pass. ulozit
 * sets ReLoad after a successful insert, so the caller can tell that its list needs reloading.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace GastroSystem
{
    /// <summary>
    /// Adds a store: name and type are required and the name must not be used yet. ReLoad tells
    /// the caller that a row was written.
    /// </summary>
    public class SkladAddDialog : Form
    {
        private string connString;
        /// <summary>
        /// Used only for the duplicate name check; it is not updated after the insert.
        /// </summary>
        private List<Sklad> sklady;
        public bool ReLoad = false;

        private Label labelNazev;
        private TextBox textBoxNazev;
        private Label labelTyp;
        private ComboBox comboBoxTyp;
        private Button buttonOK;
        private Button buttonStorno;
        private System.ComponentModel.IContainer components = null;

        public SkladAddDialog(string connStr, List<Sklad> skladyP)
        {
            InitializeComponent();
            connString = connStr;
            sklady = skladyP;
            comboBoxTyp.Items.AddRange(TypSklad.Polozky);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (e.Cancel || DialogResult == DialogResult.Cancel)
                return;
            e.Cancel = true;
            // IsNullOrEmpty lets a name made of spaces through.
            if (String.IsNullOrEmpty(textBoxNazev.Text))
                Hlaseni.Chyba("Název skladu není vyplněn.", textBoxNazev);
            else if (comboBoxTyp.SelectedItem == null)
                Hlaseni.Chyba("Typ skladu není vybrán.", comboBoxTyp);
            else if (sklady.Exists(x => x.Nazev == textBoxNazev.Text))
                Hlaseni.Chyba("Sklad s tímto názvem již existuje.", textBoxNazev);
            else
                e.Cancel = !ulozit();
        }

        bool ulozit()
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(connString))
                {
                    conn.Open();
                    using (SqlCommand cmd = new SqlCommand("INSERT INTO Sklad (nazev, typ) VALUES (@nazev, @typ)", conn))
                    {
                        cmd.Parameters.AddWithValue("@nazev", textBoxNazev.Text);
                        cmd.Parameters.AddWithValue("@typ", comboBoxTyp.SelectedItem.ToString());
                        cmd.ExecuteNonQuery();
                    }
                }
                // Set only after ExecuteNonQuery returned without an exception; a failed insert
                // leaves it false and keeps the dialog open.
                ReLoad = true;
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
            labelNazev = new Label();
            textBoxNazev = new TextBox();
            labelTyp = new Label();
            comboBoxTyp = new ComboBox();
            buttonOK = new Button();
            buttonStorno = new Button();
            SuspendLayout();
            labelNazev.AutoSize = true;
            labelNazev.Location = new System.Drawing.Point(12, 18);
            labelNazev.Name = "labelNazev";
            labelNazev.Text = "*Název:";
            textBoxNazev.Location = new System.Drawing.Point(80, 15);
            textBoxNazev.MaxLength = 20;
            textBoxNazev.Name = "textBoxNazev";
            textBoxNazev.Size = new System.Drawing.Size(180, 20);
            textBoxNazev.TabIndex = 0;
            labelTyp.AutoSize = true;
            labelTyp.Location = new System.Drawing.Point(12, 52);
            labelTyp.Name = "labelTyp";
            labelTyp.Text = "*Typ:";
            comboBoxTyp.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxTyp.Location = new System.Drawing.Point(80, 49);
            comboBoxTyp.Name = "comboBoxTyp";
            comboBoxTyp.Size = new System.Drawing.Size(180, 21);
            comboBoxTyp.TabIndex = 1;
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Location = new System.Drawing.Point(80, 88);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new System.Drawing.Size(86, 30);
            buttonOK.TabIndex = 2;
            buttonOK.Text = "Přidat";
            buttonStorno.DialogResult = DialogResult.Cancel;
            buttonStorno.Location = new System.Drawing.Point(174, 88);
            buttonStorno.Name = "buttonStorno";
            buttonStorno.Size = new System.Drawing.Size(86, 30);
            buttonStorno.TabIndex = 3;
            buttonStorno.Text = "Storno";
            AcceptButton = buttonOK;
            CancelButton = buttonStorno;
            ClientSize = new System.Drawing.Size(280, 132);
            Controls.Add(labelNazev);
            Controls.Add(textBoxNazev);
            Controls.Add(labelTyp);
            Controls.Add(comboBoxTyp);
            Controls.Add(buttonOK);
            Controls.Add(buttonStorno);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SkladAddDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Přidat sklad";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
