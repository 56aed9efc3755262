/*
 * Offers every group except the current one as the new parent and, on OK, stores the pick in Nova;
 * with nothing picked the dialog refuses to close. Combo items are added in the order of the
 * filtered list, so a combo index is also an index into that list.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace GastroSystem
{
    /// <summary>
    /// Picks another group as the new parent of subgroups. Nova is the chosen group.
    /// </summary>
    public class SkupinyEditParentDialog : Form
    {
        /// <summary>
        /// Stays null unless the dialog closes with OK and a selection.
        /// </summary>
        public Skupina Nova = null;
        private List<Skupina> nabidka;

        private Label labelPuvodni;
        private Label labelNova;
        private ComboBox comboBoxNova;
        private Button buttonOK;
        private Button buttonStorno;
        private System.ComponentModel.IContainer components = null;

        public SkupinyEditParentDialog(Skupina puvodni, List<Skupina> skupiny)
        {
            InitializeComponent();
            labelPuvodni.Text = "Původní skupina: " + puvodni.Nazev;
            // Filters out the original group by ID so it never appears among the choices.
            nabidka = skupiny.FindAll(x => x.ID != puvodni.ID);
            foreach (Skupina s in nabidka)
                comboBoxNova.Items.Add(s.Nazev);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (e.Cancel || DialogResult == DialogResult.Cancel)
                return;
            e.Cancel = comboBoxNova.SelectedIndex == -1;
            if (e.Cancel)
                Hlaseni.Chyba("Nová skupina není vybrána.", comboBoxNova);
            else
                Nova = nabidka[comboBoxNova.SelectedIndex];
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
            labelPuvodni = new Label();
            labelNova = new Label();
            comboBoxNova = new ComboBox();
            buttonOK = new Button();
            buttonStorno = new Button();
            SuspendLayout();
            labelPuvodni.AutoSize = true;
            labelPuvodni.Location = new System.Drawing.Point(12, 15);
            labelPuvodni.Name = "labelPuvodni";
            labelNova.AutoSize = true;
            labelNova.Location = new System.Drawing.Point(12, 48);
            labelNova.Name = "labelNova";
            labelNova.Text = "Nová skupina:";
            comboBoxNova.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxNova.Location = new System.Drawing.Point(100, 45);
            comboBoxNova.Name = "comboBoxNova";
            comboBoxNova.Size = new System.Drawing.Size(200, 21);
            comboBoxNova.TabIndex = 0;
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Location = new System.Drawing.Point(100, 84);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new System.Drawing.Size(96, 30);
            buttonOK.TabIndex = 1;
            buttonOK.Text = "Změnit";
            buttonStorno.DialogResult = DialogResult.Cancel;
            buttonStorno.Location = new System.Drawing.Point(204, 84);
            buttonStorno.Name = "buttonStorno";
            buttonStorno.Size = new System.Drawing.Size(96, 30);
            buttonStorno.TabIndex = 2;
            buttonStorno.Text = "Storno";
            AcceptButton = buttonOK;
            CancelButton = buttonStorno;
            ClientSize = new System.Drawing.Size(320, 128);
            Controls.Add(labelPuvodni);
            Controls.Add(labelNova);
            Controls.Add(comboBoxNova);
            Controls.Add(buttonOK);
            Controls.Add(buttonStorno);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SkupinyEditParentDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Změnit nadřazenou skupinu";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
