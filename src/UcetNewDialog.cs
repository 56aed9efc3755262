/*
 * Modal form that collects the table and guest for a new bill, with the bill type fixed to the
 * first TypUctu label. Closing without Cancel is blocked until a table is entered. After the form
 * closes, its text boxes are copied into the public fields Typ, Stul and Osoba for the caller to
 * read.
 */
using System;
using System.Windows.Forms;

namespace GastroSystem
{
    public class UcetNewDialog : Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox textBoxStul;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox textBoxOsoba;
		private System.Windows.Forms.Button buttonZapsat;
		private System.Windows.Forms.Button buttonStorno;
		private System.Windows.Forms.TextBox textBoxTypUctu;
		private System.Windows.Forms.Label label4;
		/// <summary>
		/// These fields are filled only in OnFormClosed; an empty text box leaves the matching
		/// field as the empty string.
		/// </summary>
		public String Typ = "";
		public String Stul = "";
		public String Osoba = "";
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		public UcetNewDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			textBoxTypUctu.Text = TypUctu.Polozky[0];
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			base.OnFormClosing(e);

			// A close that is already cancelled, or one made with the Cancel result, is let
			// through without checking the table field.
			if (e.Cancel || DialogResult == DialogResult.Cancel)
			{
				return;
			}

			// nastavuje se, zde a pak se hlidá, pokud se nastavuje v jiném handleru
			// události, nastala by ta událost jako prvni a mohla nastavit zpět na false
			e.Cancel = true;

			// An empty table number shows a warning and leaves the close cancelled; only after
			// this check passes is e.Cancel cleared.
			if (String.IsNullOrEmpty(textBoxStul.Text))
			{
                Hlaseni.Varovani("Zadejte číslo stolu.", textBoxStul);
				return;
			}

			e.Cancel = false;

		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			base.OnFormClosed(e);

		    // This also runs after a Cancel close, so the caller must check DialogResult before
		    // using these fields; Typ is always copied, while Stul and Osoba are copied only when
		    // non-empty.
		    Typ = textBoxTypUctu.Text;
		    if (!String.IsNullOrEmpty(textBoxStul.Text)) Stul = textBoxStul.Text;
		    if (!String.IsNullOrEmpty(textBoxOsoba.Text)) Osoba = textBoxOsoba.Text;
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            label1 = new Label();
            label2 = new Label();
            textBoxStul = new TextBox();
            label3 = new Label();
            textBoxOsoba = new TextBox();
            buttonZapsat = new Button();
            buttonStorno = new Button();
            textBoxTypUctu = new TextBox();
            label4 = new Label();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F);
            label1.Location = new System.Drawing.Point(9, 27);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(62, 16);
            label1.TabIndex = 1;
            label1.Text = "Typ účtu:";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F);
            label2.Location = new System.Drawing.Point(9, 65);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(77, 16);
            label2.TabIndex = 2;
            label2.Text = "*Stůl (číslo):";
            // 
            // textBoxStul
            // 
            textBoxStul.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F);
            textBoxStul.Location = new System.Drawing.Point(92, 65);
            textBoxStul.MaxLength = 19;
            textBoxStul.Name = "textBoxStul";
            textBoxStul.Size = new System.Drawing.Size(201, 21);
            textBoxStul.TabIndex = 3;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F);
            label3.Location = new System.Drawing.Point(9, 105);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(39, 16);
            label3.TabIndex = 4;
            label3.Text = "Host:";
            // 
            // textBoxOsoba
            // 
            textBoxOsoba.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F);
            textBoxOsoba.Location = new System.Drawing.Point(92, 102);
            textBoxOsoba.MaxLength = 29;
            textBoxOsoba.Name = "textBoxOsoba";
            textBoxOsoba.Size = new System.Drawing.Size(201, 21);
            textBoxOsoba.TabIndex = 5;
            // 
            // buttonZapsat
            // 
            buttonZapsat.DialogResult = DialogResult.OK;
            buttonZapsat.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F);
            buttonZapsat.Location = new System.Drawing.Point(92, 150);
            buttonZapsat.Name = "buttonZapsat";
            buttonZapsat.Size = new System.Drawing.Size(86, 44);
            buttonZapsat.TabIndex = 6;
            buttonZapsat.Text = "Zapsat";
            buttonZapsat.UseVisualStyleBackColor = true;
            // 
            // buttonStorno
            // 
            buttonStorno.DialogResult = DialogResult.Cancel;
            buttonStorno.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F);
            buttonStorno.Location = new System.Drawing.Point(207, 150);
            buttonStorno.Name = "buttonStorno";
            buttonStorno.Size = new System.Drawing.Size(86, 44);
            buttonStorno.TabIndex = 7;
            buttonStorno.Text = "Storno";
            buttonStorno.UseVisualStyleBackColor = true;
            // 
            // textBoxTypUctu
            // 
            textBoxTypUctu.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F);
            textBoxTypUctu.Location = new System.Drawing.Point(92, 24);
            textBoxTypUctu.MaxLength = 19;
            textBoxTypUctu.Name = "textBoxTypUctu";
            textBoxTypUctu.ReadOnly = true;
            textBoxTypUctu.Size = new System.Drawing.Size(202, 21);
            textBoxTypUctu.TabIndex = 8;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            label4.Location = new System.Drawing.Point(12, 181);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(72, 13);
            label4.TabIndex = 9;
            label4.Text = "*Povinný údaj";
            // 
            // UcetNewDialog
            // 
            AcceptButton = buttonZapsat;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = buttonStorno;
            ClientSize = new System.Drawing.Size(305, 204);
            Controls.Add(label4);
            Controls.Add(textBoxTypUctu);
            Controls.Add(buttonStorno);
            Controls.Add(buttonZapsat);
            Controls.Add(textBoxOsoba);
            Controls.Add(label3);
            Controls.Add(textBoxStul);
            Controls.Add(label2);
            Controls.Add(label1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "UcetNewDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Nový účet";
            ResumeLayout(false);
            PerformLayout();

		}
		#endregion
	}
}
