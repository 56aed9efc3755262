/*
 * Shows a grid of receipts loaded from the database and lets the user filter them by age, delete
 * them, create new ones or open the items of one. The constructor loads stores, sortiment and
 * receipts into lists. Then nacistGrid copies the receipts into a second list, drops rows outside
 * the chosen time window and binds that list to the grid. The store and sortiment lists are only
 * handed on to PrijemkaAddDialog. After the add dialog closes, only receipts are reloaded and the
 * grid rebuilt.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace GastroSystem
{
    public class PrijemkaDialog : Form//těleso do dialogu pro příjemky
    {
        /// <summary>
        /// Sits between the grid and prijemkyGrid; nacistGrid points it at the refilled list each
        /// time.
        /// </summary>
        private BindingSource bindingSource = new BindingSource();//pro datagrid

        /// <summary>
        /// Reused for every load; each table is cleared before Fill so old rows do not mix with new
        /// ones.
        /// </summary>
        private DataTable tabulka1 = new DataTable();//pro práci s tabulkami v DB
        private DataTable tabulka2 = new DataTable();
        private DataTable tabulka3 = new DataTable();

        /// <summary>
        /// Replaced by a new adapter on each table load and disposed after it.
        /// </summary>
        private SqlDataAdapter Adapter;//adaptér mezi tabulkami a programem

        private List<Sklad> sklady = new List<Sklad>();//objekty pro pracování s dialogem
        private List<Sortiment> sortiment = new List<Sortiment>();
        /// <summary>
        /// Every receipt read from the database; smazatPrijemku removes deleted receipts here too.
        /// </summary>
        private List<Prijemka> prijemky = new List<Prijemka>();
        /// <summary>
        /// Filtered copy of prijemky that the grid actually shows.
        /// </summary>
        private List<Prijemka> prijemkyGrid = new List<Prijemka>();

        private Sklad pomSklad;//pomocné proměnné k jednotlivým objektům
        private Sortiment pomSortim;
        private Prijemka pomPrijemka;

        /// <summary>
        /// Each database step opens its own short-lived connection from this string.
        /// </summary>
        private string connString;//připojovací string

        #region UI      //do této oblasti zahrnuty proměnné

        //použité proměnné pro gui
        private Button buttonPolozky;
        private Button buttonZavrit;
        private Button buttonVytvorit;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn idColumn;
        private DataGridViewTextBoxColumn odkudColumn;
        private DataGridViewTextBoxColumn kamColumn;
        private DataGridViewTextBoxColumn datumColumn;
        private DataGridViewTextBoxColumn infoColumn;
        private Label label1;
        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox2;
        private RadioButton radioButton_24H;
        private RadioButton radioButton_Vse;
        private RadioButton radioButton_Dny3;
        private Panel panel1;

        #endregion UI

        #region Konstruktor/Destruktor

        public PrijemkaDialog(string connStr)//konstruktor
        {
            this.InitializeComponent();
            this.connString = connStr;

            //nastavení bindingu na grid
            this.idColumn.DataPropertyName = "id";
            this.odkudColumn.DataPropertyName = "odkud";
            this.kamColumn.DataPropertyName = "kam";
            this.datumColumn.DataPropertyName = "datum";
            this.infoColumn.DataPropertyName = "info";

            // Without this the grid would add its own columns for the bound properties next to the
            // five designer columns.
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.DataSource = this.bindingSource;

            //metoda načtení
            this.nacistData(true, true, true);
            // Must run after nacistData, because the grid is built from the prijemky list.
            this.nacistGrid();
        }

        /// <summary>
        /// The three flags pick which tables to reload, in the order stores, sortiment, receipts.
        /// Rows are read by column position, so each table's column order must match the
        /// constructor arguments; for receipts that is id, two texts, a date and info. Fill opens
        /// and closes the connection itself. Any exception is reported and skips the remaining
        /// loads. A list is cleared only after its Fill succeeds, so a failed query keeps the
        /// previous contents, while a failed cast mid-loop leaves the list partly filled.
        /// </summary>
        private void nacistData(bool skladB, bool sortimentB, bool prijemkyB)
        {
            try
            {
                if (skladB)
                {
                    this.tabulka1.Clear();

                    using (SqlConnection connection = new SqlConnection(this.connString))
                    {
                        //načti tabulku skladů
                        this.Adapter = new SqlDataAdapter();
                        this.Adapter.SelectCommand = new SqlCommand("SELECT * FROM Sklad", connection);
                        this.Adapter.Fill(this.tabulka1);

                        //vymaž seznam, přidej do něj nové
                        this.sklady.Clear();

                        foreach (DataRow row in this.tabulka1.Rows)//pro všechny řádky co jsou v tabulce
                        {
                            // Column 1 goes to the name and column 2 to the type.
                            this.pomSklad = new Sklad((int)row[0],
                                                      row[1].ToString(),
                                                      row[2].ToString());
                            //nový prvek
                            this.sklady.Add(this.pomSklad);//přidat ho do seznamu
                        }

                        //dealokovat tabulku a adapter
                        this.Adapter.Dispose();
                        this.tabulka1.Dispose();
                    }
                }
                if (sortimentB)
                {
                    this.tabulka2.Clear();

                    using (SqlConnection connection = new SqlConnection(this.connString))
                    {
                        //načti tabulku sortimentu
                        this.Adapter = new SqlDataAdapter();
                        this.Adapter.SelectCommand = new SqlCommand("SELECT id, typ, nazev FROM Sortiment", connection);
                        this.Adapter.Fill(this.tabulka2);

                        //vymaž seznam, přidej do něj nové
                        this.sortiment.Clear();

                        foreach (DataRow row in this.tabulka2.Rows)//pro všechny řádky co jsou v tabulce
                        {
                            // Only id, typ and nazev are selected, and the last argument is always
                            // false here.
                            this.pomSortim = new Sortiment((int)row[0],
                                                          row[1].ToString(),
                                                          row[2].ToString(),
                                                            false);
                            //nový prvek
                            this.sortiment.Add(this.pomSortim);//přidat ho do seznamu
                        }

                        //dealokovat tabulku a adapter
                        this.Adapter.Dispose();
                        this.tabulka2.Dispose();
                    }
                }
                if (prijemkyB)
                {
                    this.tabulka3.Clear();

                    using (SqlConnection connection = new SqlConnection(this.connString))
                    {
                        //načti tabulku příjemek
                        this.Adapter = new SqlDataAdapter();
                        this.Adapter.SelectCommand = new SqlCommand("SELECT * FROM Prijemka", connection);
                        this.Adapter.Fill(this.tabulka3);

                        //vymaž seznam, přidej do něj nové
                        this.prijemky.Clear();

                        foreach (DataRow row in this.tabulka3.Rows)//pro všechny řádky co jsou v tabulce
                        {
                            this.pomPrijemka = new Prijemka((int)row[0],
                                                            row[1].ToString(),
                                                            row[2].ToString(),
                                                            (DateTime)row[3],
                                                            row[4].ToString());
                            //nový prvek
                            this.prijemky.Add(this.pomPrijemka);//přidat ho do seznamu
                        }

                        //dealokovat tabulku a adapter
                        this.Adapter.Dispose();
                        this.tabulka3.Dispose();
                    }
                }
            }
            catch (Exception exc)
            {
                Hlaseni.Chyba(exc.ToString());
            }
        }

        /// <summary>
        /// Rebuilds the shown list from prijemky and applies the filter radio buttons. No button is
        /// checked when the dialog opens and Vše has no branch, so both cases show every receipt.
        /// Example: at 10:00 with the 24 hour filter, the cutoff is 10:00 the day before, so a
        /// receipt from 9:59 that day is dropped.
        /// </summary>
        private void nacistGrid()
        {
            DateTime filtr = DateTime.Now;

            this.prijemkyGrid.Clear();

            foreach (Prijemka item in this.prijemky)
            {
                // Copies are filtered so nothing is removed from prijemky itself; Datum.Value
                // needs a date on every receipt.
                this.pomPrijemka = new Prijemka(item.ID, item.Odkud, item.Kam, item.Datum.Value, item.Info, item.ID_odkud, item.ID_kam);
                this.prijemkyGrid.Add(this.pomPrijemka);
            }

            // The radio buttons share one group box, so at most one of these branches runs.
            if (this.radioButton_24H.Checked)
            {
                filtr = filtr.AddHours(-24);
                this.prijemkyGrid.RemoveAll(x => x.Datum < filtr);
            }
            if (this.radioButton_Dny3.Checked)
            {
                filtr = filtr.AddDays(-3);
                this.prijemkyGrid.RemoveAll(x => x.Datum < filtr);
            }

            // Clearing first makes the binding source re-read the list, which is the same object
            // as before.
            this.bindingSource.DataSource = null;
            this.bindingSource.DataSource = this.prijemkyGrid;
        }

        /// <summary>
        /// Deletes every selected receipt together with its items, not only the row the grid passed
        /// in. Rows with an empty ID cell are skipped. Returns true also when nothing is selected.
        /// On an error it reports it and returns false; receipts deleted before the error stay
        /// deleted, because no transaction is used.
        /// </summary>
        private bool smazatPrijemku()
        {
            if (this.dataGridView1.SelectedRows.Count > 0)
            {
                List<int> vybItemy = new List<int>();

                try
                {
                    foreach (DataGridViewRow item in this.dataGridView1.SelectedRows)
                    {
                        if (item.Cells[0].Value != null)//zkontrolovat, jestli není prázdný
                            vybItemy.Add((int)item.Cells[0].Value);
                        else
                            continue;
                    }

                    //odebrání dat from DB
                    using (SqlConnection connection = new SqlConnection(this.connString))
                    {
                        connection.Open();

                        foreach (int item in vybItemy)//pro každou položku
                        {
                            //smazat z DB
                            using (SqlCommand sqlComm = new SqlCommand("DELETE FROM Prijemka_polozka WHERE id_prijemka =  @Id", connection))
                            {
                                sqlComm.Parameters.AddWithValue("@Id", item);
                                sqlComm.ExecuteNonQuery();
                            }

                            using (SqlCommand sqlComm = new SqlCommand("DELETE FROM Prijemka WHERE id =  @Id", connection))
                            {
                                sqlComm.Parameters.AddWithValue("@Id", item);
                                sqlComm.ExecuteNonQuery();
                            }

                            //odebrat ze seznamu
                            this.prijemky.RemoveAll(x => x.ID == item);
                        }
                    }
                }
                catch (Exception exc)
                {
                    Hlaseni.Chyba(exc.ToString());
                    return false;
                }
            }
            return true;
        }

        #endregion Konstruktor/Destruktor

        #region Click
        private void buttonZavrit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Passes zero, empty names and false, together with the already loaded stores and
        /// sortiment. Afterwards only receipts are reloaded, so the store and sortiment lists stay
        /// as they were loaded at start.
        /// </summary>
        private void buttonVytvorit_Click(object sender, EventArgs e)
        {
            using (PrijemkaAddDialog dialog = new PrijemkaAddDialog(this.connString, this.sortiment, this.sklady, 0, "", "",false))
            {
                dialog.ShowDialog();
            }

            this.nacistData(false, false, true);
            this.nacistGrid();
        }

        private void buttonPolozky_Click(object sender, EventArgs e)
        {
            // The item dialog needs exactly one receipt; its ID and its source and target texts
            // are passed on with true.
            if (this.dataGridView1.SelectedRows.Count != 1)
                Hlaseni.Chyba("Vyberte JEDNU prijemku.");
            else
            {
                // A row with no ID has no database record yet.
                if (this.dataGridView1.SelectedRows[0].Cells[0].Value == null)
                {
                    Hlaseni.Chyba("Vybraný sklad nebyl ještě uložen.");
                }
                else
                {
                    int idPrijemka = (int)this.dataGridView1.SelectedRows[0].Cells[0].Value;
                    string odkud = this.dataGridView1.SelectedRows[0].Cells[1].Value.ToString();
                    string kam = this.dataGridView1.SelectedRows[0].Cells[2].Value.ToString();

                    using (PrijemkaAddDialog dialog = new PrijemkaAddDialog(this.connString, this.sortiment, this.sklady, idPrijemka, odkud, kam,true))
                    {
                        dialog.ShowDialog();
                    }
                }
            }
        }

        private void dataGridView1_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            // A failed delete keeps the row in the grid.
            e.Cancel = !this.smazatPrijemku();
        }

        /// <summary>
        /// Shared by all three radio buttons; it refilters the lists in memory without a database
        /// query.
        /// </summary>
        private void radioButton_Click(object sender, EventArgs e)
        {
            this.nacistGrid();
        }
        #endregion

        #region UI

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. Enter triggers Vytvořit through AcceptButton, and Esc triggers
        /// Zavřít through CancelButton. The grid columns are read-only, whole rows are selected and
        /// users cannot add rows, so rows only come from the bound list.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonPolozky = new Button();
            this.buttonZavrit = new Button();
            this.buttonVytvorit = new Button();
            this.dataGridView1 = new DataGridView();
            this.idColumn = new DataGridViewTextBoxColumn();
            this.odkudColumn = new DataGridViewTextBoxColumn();
            this.kamColumn = new DataGridViewTextBoxColumn();
            this.datumColumn = new DataGridViewTextBoxColumn();
            this.infoColumn = new DataGridViewTextBoxColumn();
            this.label1 = new Label();
            this.groupBox2 = new GroupBox();
            this.radioButton_24H = new RadioButton();
            this.radioButton_Vse = new RadioButton();
            this.radioButton_Dny3 = new RadioButton();
            this.panel1 = new Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();


            this.buttonPolozky.Location = new System.Drawing.Point(144, 8);
            this.buttonPolozky.Name = "buttonPolozky";
            this.buttonPolozky.Size = new System.Drawing.Size(107, 40);
            this.buttonPolozky.TabIndex = 1;
            this.buttonPolozky.Text = "Zobrazit položky příjemky";
            this.buttonPolozky.UseVisualStyleBackColor = true;
            this.buttonPolozky.Click += new EventHandler(this.buttonPolozky_Click);

            this.buttonZavrit.DialogResult = DialogResult.Cancel;
            this.buttonZavrit.Location = new System.Drawing.Point(278, 8);
            this.buttonZavrit.Name = "buttonZavrit";
            this.buttonZavrit.Size = new System.Drawing.Size(107, 40);
            this.buttonZavrit.TabIndex = 2;
            this.buttonZavrit.Text = "Zavřít";
            this.buttonZavrit.UseVisualStyleBackColor = true;
            this.buttonZavrit.Click += new EventHandler(this.buttonZavrit_Click);

            this.buttonVytvorit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.buttonVytvorit.Location = new System.Drawing.Point(9, 8);
            this.buttonVytvorit.Name = "buttonVytvorit";
            this.buttonVytvorit.Size = new System.Drawing.Size(107, 40);
            this.buttonVytvorit.TabIndex = 0;
            this.buttonVytvorit.Text = "Vytvořit příjemku";
            this.buttonVytvorit.UseVisualStyleBackColor = true;
            this.buttonVytvorit.Click += new EventHandler(this.buttonVytvorit_Click);

            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] { this.idColumn, this.odkudColumn, this.kamColumn, this.datumColumn, this.infoColumn });
            this.dataGridView1.Location = new System.Drawing.Point(12, 85);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(795, 456);
            this.dataGridView1.TabIndex = 8;
            this.dataGridView1.UserDeletingRow += new DataGridViewRowCancelEventHandler(this.dataGridView1_UserDeletingRow);

            this.idColumn.HeaderText = "ID";
            this.idColumn.Name = "idColumn";
            this.idColumn.ReadOnly = true;

            this.odkudColumn.HeaderText = "Odkud";
            this.odkudColumn.Name = "odkudColumn";
            this.odkudColumn.ReadOnly = true;
            this.odkudColumn.Width = 150;

            this.kamColumn.HeaderText = "Kam";
            this.kamColumn.Name = "kamColumn";
            this.kamColumn.ReadOnly = true;
            this.kamColumn.Width = 150;

            this.datumColumn.HeaderText = "Datum vytvoření";
            this.datumColumn.Name = "datumColumn";
            this.datumColumn.ReadOnly = true;
            this.datumColumn.Width = 150;

            this.infoColumn.HeaderText = "Info";
            this.infoColumn.Name = "infoColumn";
            this.infoColumn.ReadOnly = true;
            this.infoColumn.Width = 200;

            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 69);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(93, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "Seznam příjemek:";

            this.groupBox2.Controls.Add(this.radioButton_24H);
            this.groupBox2.Controls.Add(this.radioButton_Vse);
            this.groupBox2.Controls.Add(this.radioButton_Dny3);
            this.groupBox2.Location = new System.Drawing.Point(12, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(365, 49);
            this.groupBox2.TabIndex = 10;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Filtr";

            this.radioButton_24H.AutoSize = true;
            this.radioButton_24H.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.radioButton_24H.Location = new System.Drawing.Point(6, 21);
            this.radioButton_24H.Name = "radioButton_24H";
            this.radioButton_24H.Size = new System.Drawing.Size(159, 22);
            this.radioButton_24H.TabIndex = 2;
            this.radioButton_24H.TabStop = true;
            this.radioButton_24H.Text = "Posledních 24 hodin";
            this.radioButton_24H.UseVisualStyleBackColor = true;
            this.radioButton_24H.Click += new EventHandler(this.radioButton_Click);

            this.radioButton_Vse.AutoSize = true;
            this.radioButton_Vse.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.radioButton_Vse.Location = new System.Drawing.Point(299, 21);
            this.radioButton_Vse.Name = "radioButton_Vse";
            this.radioButton_Vse.Size = new System.Drawing.Size(51, 22);
            this.radioButton_Vse.TabIndex = 4;
            this.radioButton_Vse.TabStop = true;
            this.radioButton_Vse.Text = "Vše";
            this.radioButton_Vse.UseVisualStyleBackColor = true;
            this.radioButton_Vse.Click += new EventHandler(this.radioButton_Click);

            this.radioButton_Dny3.AutoSize = true;
            this.radioButton_Dny3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.radioButton_Dny3.Location = new System.Drawing.Point(171, 21);
            this.radioButton_Dny3.Name = "radioButton_Dny3";
            this.radioButton_Dny3.Size = new System.Drawing.Size(122, 22);
            this.radioButton_Dny3.TabIndex = 3;
            this.radioButton_Dny3.TabStop = true;
            this.radioButton_Dny3.Text = "Poslední 3 dny";
            this.radioButton_Dny3.UseVisualStyleBackColor = true;
            this.radioButton_Dny3.Click += new EventHandler(this.radioButton_Click);

            this.panel1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.panel1.Controls.Add(this.buttonPolozky);
            this.panel1.Controls.Add(this.buttonZavrit);
            this.panel1.Controls.Add(this.buttonVytvorit);
            this.panel1.Location = new System.Drawing.Point(413, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(395, 56);
            this.panel1.TabIndex = 11;


            this.AcceptButton = this.buttonVytvorit;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonZavrit;
            this.ClientSize = new System.Drawing.Size(820, 553);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dataGridView1);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(836, 592);
            this.Name = "PrijemkaDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Příjemky (převodky)";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
