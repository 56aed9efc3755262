/*
 * Loads all groups into a drop-down list and, on OK, returns the chosen group's id in ID. The
 * combo and the skupiny list are filled in the same order from one query, so a combo index is also
 * an index into skupiny.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace GastroSystem
{
    /// <summary>
    /// Picks the group or subgroup of a goods item. ID stays 0 when none is chosen.
    /// </summary>
    public class SortimentSkupina : Form
    {
        public int ID = 0;
        private List<Skupina> skupiny = new List<Skupina>();

        private Label labelSkupina;
        private ComboBox comboBoxSkupina;
        private Button buttonPriradit;
        private Button buttonStorno;
        private System.ComponentModel.IContainer components = null;

        public SortimentSkupina(string connStr)
        {
            InitializeComponent();
            try
            {
                using (SqlConnection conn = new SqlConnection(connStr))
                {
                    conn.Open();
                    // Columns are read by position: column 0 as the int id, columns 1 and 2 as
                    // text, and the combo shows column 2, a colon and column 1; rows come sorted
                    // by typ descending, then by nazev.
                    using (SqlCommand cmd = new SqlCommand("SELECT * FROM Skupina ORDER BY typ DESC, nazev", conn))
                    using (SqlDataReader rdr = cmd.ExecuteReader())
                    {
                        while (rdr.Read())
                        {
                            skupiny.Add(new Skupina((int)rdr[0], rdr[1].ToString(), rdr[2].ToString()));
                            comboBoxSkupina.Items.Add(rdr[2] + ": " + rdr[1]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A load error is only reported; the dialog still opens with the rows read so far,
                // and with none loaded OK cannot close.
                Hlaseni.Chyba(ex.ToString());
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (e.Cancel || DialogResult == DialogResult.Cancel)
                return;
            e.Cancel = comboBoxSkupina.SelectedIndex == -1;
            if (e.Cancel)
                Hlaseni.Chyba("Skupina není vybrána.", comboBoxSkupina);
            else
                ID = skupiny[comboBoxSkupina.SelectedIndex].ID;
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
            comboBoxSkupina = new ComboBox();
            buttonPriradit = new Button();
            buttonStorno = new Button();
            SuspendLayout();
            labelSkupina.AutoSize = true;
            labelSkupina.Location = new System.Drawing.Point(12, 18);
            labelSkupina.Name = "labelSkupina";
            labelSkupina.Text = "Skupina:";
            comboBoxSkupina.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxSkupina.Location = new System.Drawing.Point(80, 15);
            comboBoxSkupina.Name = "comboBoxSkupina";
            comboBoxSkupina.Size = new System.Drawing.Size(220, 21);
            comboBoxSkupina.TabIndex = 0;
            buttonPriradit.DialogResult = DialogResult.OK;
            buttonPriradit.Location = new System.Drawing.Point(80, 52);
            buttonPriradit.Name = "buttonPriradit";
            buttonPriradit.Size = new System.Drawing.Size(106, 30);
            buttonPriradit.TabIndex = 1;
            buttonPriradit.Text = "Přiřadit";
            buttonStorno.DialogResult = DialogResult.Cancel;
            buttonStorno.Location = new System.Drawing.Point(194, 52);
            buttonStorno.Name = "buttonStorno";
            buttonStorno.Size = new System.Drawing.Size(106, 30);
            buttonStorno.TabIndex = 2;
            buttonStorno.Text = "Storno";
            AcceptButton = buttonPriradit;
            CancelButton = buttonStorno;
            ClientSize = new System.Drawing.Size(320, 96);
            Controls.Add(labelSkupina);
            Controls.Add(comboBoxSkupina);
            Controls.Add(buttonPriradit);
            Controls.Add(buttonStorno);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SortimentSkupina";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Přiřadit skupinu";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
