/*
 * Modal dialog that shows the current login read-only and offers the first pocet logins of a user
 * array to switch to. A close other than Cancel is refused until a login is picked, and only then
 * is the choice copied into Login for the caller.
 */
using System.Windows.Forms;

namespace GastroSystem
{
	public class PrepnutiDialog : Form
	{
		#region komponenty
		private ComboBox comboBoxLogin;
		private TextBox textBoxAktivni;
		private Label labelAktivni;
		private Label labelSeznam;
		private Button buttonStorno;
		private Button buttonOK;
		private System.ComponentModel.IContainer components = null;
		#endregion

		#region Konstruktor
		/// <summary>
		/// Only pole[0] to pole[pocet-1] are read, so pocet must not exceed the array length.
		/// </summary>
		public PrepnutiDialog(Uzivatel[] pole, string aktLogin, int pocet)
		{
			InitializeComponent();

			textBoxAktivni.Text = aktLogin;
			for (int i = 0; i < pocet; i++)
			{
				comboBoxLogin.Items.Add(pole[i].Login);
			}
		}
		#endregion

		#region Promenne
		string login;
		#endregion

		#region vlastnosti
		public string Login
		{
			get
			{
				return login;
			}
			private set
			{
				login = value;
			}
		}
		#endregion

		#region obsluha udalosti
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			base.OnFormClosing(e);


			// Cancel closes and closes already vetoed elsewhere pass through unchanged; any other
			// close is held until the combo has a selection.
			if (e.Cancel || this.DialogResult == DialogResult.Cancel)
			{}
			else
			{
				e.Cancel = true;

				if (comboBoxLogin.SelectedItem == null)
				{
					Hlaseni.Chyba("Uživatel není vybrán.", comboBoxLogin);
				}
				else
					e.Cancel = false;
			}
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			base.OnFormClosed(e);

			if (this.DialogResult == DialogResult.Cancel)
				return;

			// Reached only after a non-Cancel close, which OnFormClosing allowed just with an item
			// selected; on Cancel Login stays null.
			Login = (string)comboBoxLogin.SelectedItem;
		}
		#endregion

		#region Komponenty
		#region Dispose
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region InitializeComponent
		private void InitializeComponent()
		{
			this.comboBoxLogin = new System.Windows.Forms.ComboBox();
			this.textBoxAktivni = new System.Windows.Forms.TextBox();
			this.labelAktivni = new System.Windows.Forms.Label();
			this.labelSeznam = new System.Windows.Forms.Label();
			this.buttonStorno = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();

			this.SuspendLayout();

			this.comboBoxLogin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxLogin.FormattingEnabled = true;
			this.comboBoxLogin.Location = new System.Drawing.Point(179, 69);
			this.comboBoxLogin.Name = "comboBoxLogin";
			this.comboBoxLogin.Size = new System.Drawing.Size(121, 21);
			this.comboBoxLogin.TabIndex = 0;

			this.textBoxAktivni.Location = new System.Drawing.Point(179, 31);
			this.textBoxAktivni.Name = "textBoxAktivni";
			this.textBoxAktivni.ReadOnly = true;
			this.textBoxAktivni.Size = new System.Drawing.Size(121, 20);
			this.textBoxAktivni.TabIndex = 1;

			this.labelAktivni.AutoSize = true;
			this.labelAktivni.Location = new System.Drawing.Point(12, 34);
			this.labelAktivni.Name = "labelAktivni";
			this.labelAktivni.Size = new System.Drawing.Size(114, 13);
			this.labelAktivni.TabIndex = 2;
			this.labelAktivni.Text = "Aktivní uživatel (login):";

			this.labelSeznam.AutoSize = true;
			this.labelSeznam.Location = new System.Drawing.Point(12, 72);
			this.labelSeznam.Name = "labelSeznam";
			this.labelSeznam.Size = new System.Drawing.Size(142, 13);
			this.labelSeznam.TabIndex = 3;
			this.labelSeznam.Text = "Seznam přihlášených (login):";

			this.buttonStorno.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonStorno.Location = new System.Drawing.Point(199, 124);
			this.buttonStorno.Name = "buttonStorno";
			this.buttonStorno.Size = new System.Drawing.Size(101, 23);
			this.buttonStorno.TabIndex = 5;
			this.buttonStorno.Text = "Storno";
			this.buttonStorno.UseVisualStyleBackColor = true;

			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(15, 124);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(101, 23);
			this.buttonOK.TabIndex = 4;
			this.buttonOK.Text = "Přepnout";
			this.buttonOK.UseVisualStyleBackColor = true;

			this.AcceptButton = buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = buttonStorno;
			this.ClientSize = new System.Drawing.Size(319, 167);
			this.Controls.Add(this.buttonStorno);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.labelSeznam);
			this.Controls.Add(this.labelAktivni);
			this.Controls.Add(this.textBoxAktivni);
			this.Controls.Add(this.comboBoxLogin);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PrepnutiDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Přepnutí uživatele";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion 
		#endregion
	}
}
