/*
 * Shows rows of the Uzaverka table in a grid, filtered by age (10, 30 or 90 days, or all) and by
 * one Sklad picked in the combo. zobrazDGV is the central path: it reloads rows through
 * nacistUzaverky, copies them into uzaverkyFiltr, removes rows by date and Sklad, and rebinds the
 * grid. Radio clicks, combo changes and a successful delete each call it again. Each database
 * method opens its own connection and reports failures through Hlaseni.Chyba instead of throwing.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace GastroSystem
{
	public class UzaverkyDialog : Form
	{

		public UzaverkyDialog(string connStr, string menaP)
		{
			InitializeComponent();

			connString = connStr;
			mena = menaP;


			// Checked before any load so the first query already uses the 10-day window.
			radioButton10Dni.Checked = true;
			// Fills sklady with the Sklad rows of type TypSklad.Polozky[2]; only their names
			// follow "Vše", which at index 0 means no Sklad filter.
			nacistStrediskaDB();
			comboBoxKasa.Items.Add("Vše");
			foreach (Sklad sk in sklady)
			{
				comboBoxKasa.Items.Add(sk.Nazev);
			}

			// Setting the index raises comboBoxKasa_SelectedIndexChanged, so zobrazDGV already
			// runs here, before the column bindings below are set; the last call in the
			// constructor loads the grid again.
			comboBoxKasa.SelectedIndex = 0;

			#region jmena sloupcu
			// Ties each designer column to a member of the bound Uzaverka objects; zobrazDGV turns
			// AutoGenerateColumns off, so only these six columns show.
			idColumn.DataPropertyName = "id";
			trzbaColumn.DataPropertyName = "trzba";
			datumOdColumn.DataPropertyName = "datumOd";
			datumDoColumn.DataPropertyName = "datumDo";
			loginColumn.DataPropertyName = "login";
			idSkladColumn.DataPropertyName = "idSklad";
			#endregion

			zobrazDGV();
		}

		#region promenne

		public string connString;
		SqlDataAdapter Adapter;

		DataTable tabulkaUzav = new DataTable();
		DataTable tabulkaUcty = new DataTable();

		string mena;

		/// <summary>
		/// sklady feeds the combo, uzaverky holds what the last query returned, and uzaverkyFiltr
		/// is the narrowed copy bound to the grid.
		/// </summary>
		List<Sklad> sklady = new List<Sklad>();
		List<Uzaverka> uzaverky = new List<Uzaverka>();
		List<Uzaverka> uzaverkyFiltr = new List<Uzaverka>();
		#endregion

		#region DB operace

		#region DB - nacteni uzaverek
		/// <summary>
		/// Refills uzaverky, doing the date cut-off in SQL unless Vše is checked; returns false
		/// after showing the error if the query or a cast fails.
		/// </summary>
		bool nacistUzaverky()
		{
			// Example: with 30 days checked at noon on the 31st, filtr is noon on the 1st and only
			// rows with a later datum_do come back.
			DateTime filtr = DateTime.Now;
			if (radioButton10Dni.Checked)
				filtr = DateTime.Now.AddDays(-10);
			if (radioButton30Dni.Checked)
				filtr = DateTime.Now.AddDays(-30);
			if (radioButton3Mes.Checked)
				filtr = DateTime.Now.AddDays(-90);

			tabulkaUzav.Clear();

			try
			{
				using (SqlConnection conn = new SqlConnection(connString))
				{
					Adapter = new SqlDataAdapter();
					if (radioButtonVse.Checked)
						Adapter.SelectCommand = new SqlCommand("SELECT id, trzba, datum_od, datum_do, login, id_sklad FROM Uzaverka", conn);
					else
					{
						SqlCommand komand = new SqlCommand("SELECT id, trzba, datum_od, datum_do, login, id_sklad FROM" +
							"\r\nUzaverka WHERE datum_do > @datumDo", conn);
						komand.Parameters.Add("@datumDo", SqlDbType.SmallDateTime).Value = filtr;
						Adapter.SelectCommand = komand;
					}
					// Fill opens and closes the connection itself, which is why conn is not opened
					// here.
					Adapter.Fill(tabulkaUzav);

					Uzaverka Uz;
					uzaverky.Clear();
					foreach (DataRow row in tabulkaUzav.Rows)
					{
						// Read by position in SELECT order; a NULL in any column fails its cast
						// and lands in the catch.
						Uz = new Uzaverka((int)row[0], (decimal)row[1], (DateTime)row[2], (DateTime)row[3], row[4].ToString(), (int)row[5]);
						uzaverky.Add(Uz);
					}


					Adapter.Dispose();
					tabulkaUzav.Dispose();
				}
				return true;
			}
			catch (Exception e)
			{
				Hlaseni.Chyba(e.ToString());
				return false;
			}
		}
		#endregion

		#region DB - nacteni detailu uzaverky
		/// <summary>
		/// Returns the row with id idUzav as a UzaverkaDetail, or null when nothing matches or
		/// reading fails. SELECT * is read by position, so indices 6 to 16 follow the table's
		/// column order.
		/// </summary>
		UzaverkaDetail nacistUzaverkuDetail(int idUzav)
		{
			String query;
			bool nalezeno = false;
			UzaverkaDetail UzDet = null;

			query = "SELECT * FROM Uzaverka WHERE id = @id ;";
			try
			{
				using (SqlConnection conn = new SqlConnection(connString))
				{
					SqlCommand comm = new SqlCommand(query, conn);
					comm.Parameters.AddWithValue("@id", idUzav);
					conn.Open();
					SqlDataReader read = comm.ExecuteReader();
					while (read.Read())
					{
						nalezeno = true;
						UzDet = new UzaverkaDetail();
						UzDet.CelkovaTrzba = (decimal)read[1];
						UzDet.Od = (DateTime)read[2];
						UzDet.Do = (DateTime)read[3];
						UzDet.CelkovaZapS = (decimal)read[6];
						UzDet.CelkovaOtvS = (decimal)read[7];

						UzDet.BezneZapS = (decimal)read[8];
						UzDet.BezneOtvS = (decimal)read[9];
						UzDet.BezneOtvPoc = (int)read[10];
						UzDet.VnitZapS = (decimal)read[11];
						UzDet.VnitOtvS = (decimal)read[12];

						UzDet.VnitOtvPoc = (int)read[13];
						UzDet.StorZapS = (decimal)read[14];
						UzDet.StorOtvS = (decimal)read[15];
						UzDet.StorOtvPoc = (int)read[16];
					}
					read.Close();
					if (nalezeno)
						return UzDet;
					else
						return null;
				}
			}
			catch (Exception e)
			{
				Hlaseni.Chyba(e.ToString());
				return null;
			}
		}
		#endregion

		#region DB - nacteni Skladu
		/// <summary>
		/// Returns true only if at least one Sklad of that type was found; with none, "Vše" is the
		/// only choice.
		/// </summary>
		bool nacistStrediskaDB()
		{

			Sklad Sklad;
			String query;
			bool nalezeno = false;
			sklady.Clear();
			query = "SELECT * FROM Sklad WHERE typ = @typ ;";

			try
			{
				using (SqlConnection conn = new SqlConnection(connString))
				{
					SqlCommand comm = new SqlCommand(query, conn);
					comm.Parameters.AddWithValue("@typ", TypSklad.Polozky[2]);
					conn.Open();
					SqlDataReader read = comm.ExecuteReader();
					while (read.Read())
					{
						Sklad = new Sklad((int)read[0], read[1].ToString(), read[2].ToString());
						sklady.Add(Sklad);
						nalezeno = true;
					}
				}
				return nalezeno;
			}
			catch (Exception e)
			{
				Hlaseni.Chyba(e.ToString());
				return false;
			}
		}
		#endregion

		#region DB - nacteni uctu
		/// <summary>
		/// Returns the Ucet rows of one Sklad created from Od to Do, both ends inclusive, or null
		/// on error; NULL in columns 6 to 8 becomes null, 0 and an empty string.
		/// </summary>
		List<Ucet> nacistUcty(DateTime Od, DateTime Do, int idKasa)
		{

			Ucet Ucet;
			List<Ucet> Ucty = new List<Ucet>();
			try
			{
				tabulkaUcty.Clear();
				using (SqlConnection conn = new SqlConnection(connString))
				{

					Adapter = new SqlDataAdapter();
					Adapter.SelectCommand = new SqlCommand("SELECT * FROM Ucet WHERE id_sklad = @idSklad AND datum_vznik >= @od AND datum_vznik <= @do ;", conn);
					Adapter.SelectCommand.Parameters.AddWithValue("@idSklad", idKasa);
					Adapter.SelectCommand.Parameters.AddWithValue("@od", Od);
					Adapter.SelectCommand.Parameters.AddWithValue("@do", Do);

					Adapter.Fill(tabulkaUcty);

					DateTime? datumPlatba;
					int idSklad;
					string login;
					foreach (DataRow row in tabulkaUcty.Rows)
					{
						datumPlatba = null;
						idSklad = 0;
						login = "";

						if (!DBNull.Value.Equals(row[6]))
							datumPlatba = (DateTime)row[6];
						if (!DBNull.Value.Equals(row[7]))
							idSklad = (int)row[7];
						if (!DBNull.Value.Equals(row[8]))
							login = row[8].ToString();

						Ucet = new Ucet((int)row[0], row[1].ToString(), row[2].ToString(),
							row[3].ToString(), row[4].ToString(), (DateTime)row[5], datumPlatba, idSklad, login);
						Ucty.Add(Ucet);
					}
					Adapter.Dispose();
					tabulkaUcty.Dispose();
				}
				return Ucty;
			}
			catch (Exception e)
			{
				Hlaseni.Chyba(e.ToString());
				return null;
			}
		}
		#endregion

		#region DB - smazani uzaverky
		/// <summary>
		/// Returns true whenever the DELETE runs without error, even if no row had that id.
		/// </summary>
		bool smazUzaverku(int idUzaverka)
		{
			try
			{
				using (SqlConnection conn = new SqlConnection(connString))
				{
					conn.Open();

					using (SqlCommand comm = new SqlCommand("DELETE FROM Uzaverka WHERE id =  @Id", conn))
					{
						comm.Parameters.AddWithValue("@Id", idUzaverka);
						comm.ExecuteNonQuery();
					}
				}
				return true;
			}
			catch (Exception e)
			{
				Hlaseni.Chyba(e.ToString());
				return false;
			}
		}
		#endregion

		#endregion

		#region Metody

		#region DataGridView

		/// <summary>
		/// The date windows repeat those of the query, and the Sklad filter exists only here on the
		/// client side.
		/// </summary>
		void zobrazDGV()
		{
			nacistUzaverky();

			uzaverkyFiltr.Clear();
			foreach (Uzaverka uz in uzaverky)
			{
				// Filtering works on fresh copies, so uzaverky itself is never shortened.
				Uzaverka pom = new Uzaverka(uz.ID, uz.Trzba, uz.DatumOd, uz.DatumDo, uz.Login, uz.IdSklad);
				uzaverkyFiltr.Add(pom);
			}

			if (radioButton10Dni.Checked)
			{
				DateTime filtr = DateTime.Now.AddDays(-10);
				uzaverkyFiltr.RemoveAll(x => x.DatumDo < filtr);
			}
			if (radioButton30Dni.Checked)
			{
				DateTime filtr = DateTime.Now.AddDays(-30);
				uzaverkyFiltr.RemoveAll(x => x.DatumDo < filtr);
			}
			if (radioButton3Mes.Checked)
			{
				DateTime filtr = DateTime.Now.AddDays(-90);
				uzaverkyFiltr.RemoveAll(x => x.DatumDo < filtr);
			}

			if (comboBoxKasa.SelectedIndex != 0)
			{
				// The Sklad is looked up by name; with two of the same name, the first one's ID is
				// used.
				int idx = sklady.FindIndex(x => x.Nazev == comboBoxKasa.SelectedItem.ToString());

				uzaverkyFiltr.RemoveAll(x => x.IdSklad != sklady[idx].ID);
			}


			// The same list instance is assigned every time, so the source is cleared first to
			// force the grid to rebind. Mono would keep the list's old position, which may lie past
			// its end now.
			((CurrencyManager)dataGV.BindingContext[uzaverkyFiltr]).Refresh();
			dataGV.DataSource = null;
			dataGV.AutoGenerateColumns = false;
			dataGV.DataSource = uzaverkyFiltr;
		}
		#endregion
		#endregion

		#region obsluha tlacitek

		#region zobrazit detail
		/// <summary>
		/// MultiSelect is off, so any selection is exactly one row; cell 0 holds the id, and ids of
		/// 0 or less are ignored.
		/// </summary>
		private void buttonDetail_Click(object sender, EventArgs e)
		{
			int idUzav;
			if (dataGV.SelectedRows.Count == 1)
			{
				idUzav = (int)dataGV.SelectedRows[0].Cells[0].Value;
			}
			else
				return;

			UzaverkaDetail UzDet = null;
			if (idUzav > 0)
				UzDet = nacistUzaverkuDetail(idUzav);
			if (UzDet == null)
				return;

			using (KasaUzaverkaDialog KasaUz = new KasaUzaverkaDialog(UzDet, false, mena))
			{
				KasaUz.ShowDialog();
			}
		}
		#endregion

		#region smazani uzaverky
		/// <summary>
		/// Deletes with no confirmation, then reloads the grid; on failure the error has already
		/// been shown and the grid stays as it was.
		/// </summary>
		private void buttonSmazat_Click(object sender, EventArgs e)
		{
			int idUzav;

			if (dataGV.SelectedRows.Count == 1)
			{
				idUzav = (int)dataGV.SelectedRows[0].Cells[0].Value;
			}
			else
				return;

			if (smazUzaverku(idUzav))
			{
				zobrazDGV();
				Hlaseni.Info("Uzávěrka byla smazána.");
			}
		}
		#endregion

		#region zmena moznosti filtrovani podle casu
		/// <summary>
		/// Shared by all four radio buttons; Click gives one reload per choice, where
		/// CheckedChanged would fire for both the old and the new button.
		/// </summary>
		private void radioButton_Click(object sender, EventArgs e)
		{
			zobrazDGV();
		}
		#endregion
		#region zmena moznosti podle skladu
		private void comboBoxKasa_SelectedIndexChanged(object sender, EventArgs e)
		{
			zobrazDGV();
		}
		#endregion


		#endregion

		#region metody

		#region InitializeComponent
		private void InitializeComponent()
		{
			this.dataGV = new System.Windows.Forms.DataGridView();
			this.idColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.trzbaColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.datumOdColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.datumDoColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.loginColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.idSkladColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.radioButton3Mes = new System.Windows.Forms.RadioButton();
			this.radioButton10Dni = new System.Windows.Forms.RadioButton();
			this.radioButtonVse = new System.Windows.Forms.RadioButton();
			this.radioButton30Dni = new System.Windows.Forms.RadioButton();
			this.label1 = new System.Windows.Forms.Label();
			this.comboBoxKasa = new System.Windows.Forms.ComboBox();
			this.buttonStorno = new System.Windows.Forms.Button();
			this.buttonDetail = new System.Windows.Forms.Button();
			this.buttonSmazat = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.dataGV)).BeginInit();
			this.groupBox2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// dataGV
			// 
			this.dataGV.AllowUserToAddRows = false;
			this.dataGV.AllowUserToResizeRows = false;
			this.dataGV.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.dataGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGV.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.idColumn,
            this.trzbaColumn,
            this.datumOdColumn,
            this.datumDoColumn,
            this.loginColumn,
            this.idSkladColumn});
			this.dataGV.Location = new System.Drawing.Point(12, 118);
			this.dataGV.MultiSelect = false;
			this.dataGV.Name = "dataGV";
			this.dataGV.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGV.Size = new System.Drawing.Size(725, 418);
			this.dataGV.TabIndex = 0;
			// 
			// idColumn
			// 
			this.idColumn.HeaderText = "ID";
			this.idColumn.Name = "idColumn";
			this.idColumn.ReadOnly = true;
			this.idColumn.Width = 70;
			// 
			// trzbaColumn
			// 
			this.trzbaColumn.HeaderText = "Tržba";
			this.trzbaColumn.Name = "trzbaColumn";
			this.trzbaColumn.ReadOnly = true;
			this.trzbaColumn.Width = 120;
			// 
			// datumOdColumn
			// 
			this.datumOdColumn.HeaderText = "Datum - od";
			this.datumOdColumn.Name = "datumOdColumn";
			this.datumOdColumn.ReadOnly = true;
			this.datumOdColumn.Width = 130;
			// 
			// datumDoColumn
			// 
			this.datumDoColumn.HeaderText = "Datum - do";
			this.datumDoColumn.Name = "datumDoColumn";
			this.datumDoColumn.ReadOnly = true;
			this.datumDoColumn.Width = 130;
			// 
			// loginColumn
			// 
			this.loginColumn.HeaderText = "Login";
			this.loginColumn.Name = "loginColumn";
			this.loginColumn.ReadOnly = true;
			// 
			// idSkladColumn
			// 
			this.idSkladColumn.HeaderText = "ID Skladu";
			this.idSkladColumn.Name = "idSkladColumn";
			this.idSkladColumn.ReadOnly = true;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.radioButton3Mes);
			this.groupBox2.Controls.Add(this.radioButton10Dni);
			this.groupBox2.Controls.Add(this.radioButtonVse);
			this.groupBox2.Controls.Add(this.radioButton30Dni);
			this.groupBox2.Controls.Add(this.label1);
			this.groupBox2.Controls.Add(this.comboBoxKasa);
			this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.groupBox2.Location = new System.Drawing.Point(12, 12);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(363, 100);
			this.groupBox2.TabIndex = 6;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Filtr - čas, pokladna";
			// 
			// radioButton3Mes
			// 
			this.radioButton3Mes.AutoSize = true;
			this.radioButton3Mes.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.radioButton3Mes.Location = new System.Drawing.Point(6, 73);
			this.radioButton3Mes.Name = "radioButton3Mes";
			this.radioButton3Mes.Size = new System.Drawing.Size(150, 20);
			this.radioButton3Mes.TabIndex = 9;
			this.radioButton3Mes.TabStop = true;
			this.radioButton3Mes.Text = "Posledních 3 měsíce";
			this.radioButton3Mes.UseVisualStyleBackColor = true;
			this.radioButton3Mes.Click += new System.EventHandler(this.radioButton_Click);
			// 
			// radioButton10Dni
			// 
			this.radioButton10Dni.AutoSize = true;
			this.radioButton10Dni.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.radioButton10Dni.Location = new System.Drawing.Point(6, 21);
			this.radioButton10Dni.Name = "radioButton10Dni";
			this.radioButton10Dni.Size = new System.Drawing.Size(131, 20);
			this.radioButton10Dni.TabIndex = 2;
			this.radioButton10Dni.TabStop = true;
			this.radioButton10Dni.Text = "Posledních 10 dní";
			this.radioButton10Dni.UseVisualStyleBackColor = true;
			this.radioButton10Dni.Click += new System.EventHandler(this.radioButton_Click);
			// 
			// radioButtonVse
			// 
			this.radioButtonVse.AutoSize = true;
			this.radioButtonVse.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.radioButtonVse.Location = new System.Drawing.Point(183, 22);
			this.radioButtonVse.Name = "radioButtonVse";
			this.radioButtonVse.Size = new System.Drawing.Size(50, 20);
			this.radioButtonVse.TabIndex = 4;
			this.radioButtonVse.TabStop = true;
			this.radioButtonVse.Text = "Vše";
			this.radioButtonVse.UseVisualStyleBackColor = true;
			this.radioButtonVse.Click += new System.EventHandler(this.radioButton_Click);
			// 
			// radioButton30Dni
			// 
			this.radioButton30Dni.AutoSize = true;
			this.radioButton30Dni.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.radioButton30Dni.Location = new System.Drawing.Point(6, 47);
			this.radioButton30Dni.Name = "radioButton30Dni";
			this.radioButton30Dni.Size = new System.Drawing.Size(131, 20);
			this.radioButton30Dni.TabIndex = 3;
			this.radioButton30Dni.TabStop = true;
			this.radioButton30Dni.Text = "Posledních 30 dní";
			this.radioButton30Dni.UseVisualStyleBackColor = true;
			this.radioButton30Dni.Click += new System.EventHandler(this.radioButton_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(180, 52);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(102, 15);
			this.label1.TabIndex = 8;
			this.label1.Text = "Pokladna (sklad):";
			// 
			// comboBoxKasa
			// 
			this.comboBoxKasa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxKasa.FormattingEnabled = true;
			this.comboBoxKasa.Location = new System.Drawing.Point(183, 70);
			this.comboBoxKasa.Name = "comboBoxKasa";
			this.comboBoxKasa.Size = new System.Drawing.Size(174, 23);
			this.comboBoxKasa.TabIndex = 7;
			this.comboBoxKasa.SelectedIndexChanged += new System.EventHandler(this.comboBoxKasa_SelectedIndexChanged);
			// 
			// buttonStorno
			// 
			this.buttonStorno.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonStorno.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.buttonStorno.Location = new System.Drawing.Point(217, 22);
			this.buttonStorno.Name = "buttonStorno";
			this.buttonStorno.Size = new System.Drawing.Size(92, 56);
			this.buttonStorno.TabIndex = 9;
			this.buttonStorno.Text = "Zavřít";
			this.buttonStorno.UseVisualStyleBackColor = true;
			// 
			// buttonDetail
			// 
			this.buttonDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.buttonDetail.Location = new System.Drawing.Point(119, 22);
			this.buttonDetail.Name = "buttonDetail";
			this.buttonDetail.Size = new System.Drawing.Size(92, 56);
			this.buttonDetail.TabIndex = 10;
			this.buttonDetail.Text = "Zobrazit detail";
			this.buttonDetail.UseVisualStyleBackColor = true;
			this.buttonDetail.Click += new System.EventHandler(this.buttonDetail_Click);
			// 
			// buttonSmazat
			// 
			this.buttonSmazat.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.buttonSmazat.Location = new System.Drawing.Point(21, 21);
			this.buttonSmazat.Name = "buttonSmazat";
			this.buttonSmazat.Size = new System.Drawing.Size(92, 56);
			this.buttonSmazat.TabIndex = 11;
			this.buttonSmazat.Text = "Smazat vybrané";
			this.buttonSmazat.UseVisualStyleBackColor = true;
			this.buttonSmazat.Click += new System.EventHandler(this.buttonSmazat_Click);
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.Navy;
			this.panel1.Controls.Add(this.buttonSmazat);
			this.panel1.Controls.Add(this.buttonStorno);
			this.panel1.Controls.Add(this.buttonDetail);
			this.panel1.Location = new System.Drawing.Point(404, 12);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(333, 100);
			this.panel1.TabIndex = 12;
			// 
			// UzaverkyDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonStorno;
			this.ClientSize = new System.Drawing.Size(749, 548);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.dataGV);
			this.MinimizeBox = false;
			this.Name = "UzaverkyDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Uzávěrky pokladny";
			((System.ComponentModel.ISupportInitialize)(this.dataGV)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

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

		#endregion
		#region komponenty
		private System.ComponentModel.IContainer components = null;
		private DataGridView dataGV;
		private GroupBox groupBox2;
		private RadioButton radioButton10Dni;
		private RadioButton radioButtonVse;
		private RadioButton radioButton30Dni;
		private ComboBox comboBoxKasa;
		private Label label1;
		private DataGridViewTextBoxColumn idColumn;
		private DataGridViewTextBoxColumn trzbaColumn;
		private DataGridViewTextBoxColumn datumOdColumn;
		private DataGridViewTextBoxColumn datumDoColumn;
		private DataGridViewTextBoxColumn loginColumn;
		private DataGridViewTextBoxColumn idSkladColumn;
		private Button buttonStorno;
		private Button buttonDetail;
		private Button buttonSmazat;
		private Panel panel1;
		private RadioButton radioButton3Mes;
		#endregion
	}
}
