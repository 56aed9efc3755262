/*
 * Keeps a list of signed-in users with one of them active, shows the unpaid bills of this till's
 * store, and opens the other dialogs from the menu. At each sign-in the users are read again from
 * table Uzivatel and matched by login and password hash. Signing in again with a login already in
 * the list reuses its slot. Each database call opens its own connection; on an exception it shows
 * the exception text and the window carries on. Most actions end with zobrazit, so the label and
 * the bill list follow the active user and table Ucet.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace GastroSystem
{
    /// <summary>
    /// Main window: the signed-in users, the open bills of this till and a menu that opens every
    /// dialog. With nobody signed in it asks for a sign-in, and closes when that is cancelled.
    /// </summary>
    public class HlavniOkno : Form
    {
        /// <summary>
        /// Used for this window's own queries and passed to every dialog opened from the menu.
        /// </summary>
        private string connString;
        /// <summary>
        /// Currency text, only passed on to the closing and sales dialogs for formatting.
        /// </summary>
        private string mena;
        /// <summary>
        /// The store whose open bills are listed and into which new bills are written.
        /// </summary>
        private int idSklad;
        /// <summary>
        /// Signed-in users; Aktualni is the index of the active one.
        /// </summary>
        private Uzivatele uzivatele = new Uzivatele();
        /// <summary>
        /// One table reused for the whole life of the window; zobrazit clears and refills it and
        /// binds it to the grid.
        /// </summary>
        private DataTable tabulkaUctu = new DataTable();

        private MenuStrip menuStrip;
        private ToolStripMenuItem menuEvidence;
        private ToolStripMenuItem menuAdresar;
        private ToolStripMenuItem menuInventury;
        private ToolStripMenuItem menuSortiment;
        private ToolStripMenuItem menuSkupiny;
        private ToolStripMenuItem menuSklady;
        private ToolStripMenuItem menuPrijemky;
        private ToolStripMenuItem menuPokladna;
        private ToolStripMenuItem menuTouchscreen;
        private ToolStripMenuItem menuUzaverky;
        private ToolStripMenuItem menuPrehledProdeje;
        private ToolStripMenuItem menuNovyUcet;
        private ToolStripMenuItem menuUzivatel;
        private ToolStripMenuItem menuPrihlasitDalsiho;
        private ToolStripMenuItem menuPrepnout;
        private ToolStripMenuItem menuZmenitHeslo;
        private ToolStripMenuItem menuUpravitUzivatele;
        private ToolStripMenuItem menuOdhlasit;
        private Label labelUzivatel;
        private Label labelUcty;
        private DataGridView dataGridViewUcty;
        private System.ComponentModel.IContainer components = null;

        public HlavniOkno(string connStr, string menaP, int idSkladP)
        {
            InitializeComponent();
            connString = connStr;
            mena = menaP;
            idSklad = idSkladP;
        }

        /// <summary>
        /// Null while nobody is signed in, otherwise the user at index Aktualni.
        /// </summary>
        public Uzivatel Aktivni
        {
            get { return uzivatele.Pocet == 0 ? null : uzivatele.DejUzivatele(uzivatele.Aktualni); }
        }

        /// <summary>
        /// The sign-in runs once the window is shown, so the dialog has an owner; cancelling it
        /// closes the main window.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (!prihlasit())
                Close();
        }

        /// <summary>
        /// Asks for a sign-in until a right pair is given or the dialog is cancelled. The user
        /// signed in becomes the active one.
        /// </summary>
        bool prihlasit()
        {
            // A wrong pair shows an error and asks again; only cancelling the dialog leaves the
            // loop, and it then returns false.
            while (true)
            {
                string login, heslo;
                using (PrihlaseniDialog dialog = new PrihlaseniDialog())
                {
                    if (dialog.ShowDialog(this) != DialogResult.OK)
                        return false;
                    login = dialog.Login;
                    // The typed password is hashed with SHA1 by Sifrovani.ComputeHash and then
                    // compared as text with the heslo column.
                    heslo = Sifrovani.ComputeHash(dialog.Heslo, new System.Security.Cryptography.SHA1CryptoServiceProvider());
                }
                Uzivatel uzivatel = null;
                // If several rows match both login and hash, the last one read wins.
                foreach (Uzivatel u in nacistUzivatele())
                    if (u.Login == login && u.Heslo == heslo)
                        uzivatel = u;
                if (uzivatel == null)
                {
                    Hlaseni.Chyba("Špatné přihlašovací jméno nebo heslo.");
                    continue;
                }
                // A login already in the list is not added twice. A new one is appended, so with
                // two users signed in the third gets index 2.
                int index = najdi(login);
                if (index == -1)
                {
                    uzivatele.Pridej(uzivatel);
                    index = uzivatele.Pocet - 1;
                }
                uzivatele.Aktualni = index;
                zobrazit();
                return true;
            }
        }

        /// <summary>
        /// Linear search of the signed-in users by login; returns -1 when the login is not among
        /// them.
        /// </summary>
        int najdi(string login)
        {
            for (int i = 0; i < uzivatele.Pocet; i++)
                if (uzivatele.DejUzivatele(i).Login == login)
                    return i;
            return -1;
        }

        /// <summary>
        /// Reads every user on each call. After an error it returns the rows read so far, possibly
        /// none, so a sign-in then reports a wrong pair.
        /// </summary>
        System.Collections.Generic.List<Uzivatel> nacistUzivatele()
        {
            System.Collections.Generic.List<Uzivatel> seznam = new System.Collections.Generic.List<Uzivatel>();
            try
            {
                using (SqlConnection conn = new SqlConnection(connString))
                {
                    conn.Open();
                    using (SqlCommand cmd = new SqlCommand("SELECT login, heslo, jmeno, role, prava FROM Uzivatel", conn))
                    using (SqlDataReader rdr = cmd.ExecuteReader())
                    {
                        while (rdr.Read())
                        {
                            Role role;
                            // If the text does not name a Role, TryParse leaves role at its
                            // default value.
                            Enum.TryParse(rdr[3].ToString(), out role);
                            seznam.Add(new Uzivatel(rdr[0].ToString(), rdr[1].ToString(), rdr[2].ToString(), role, (int)rdr[4]));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Hlaseni.Chyba(ex.ToString());
            }
            return seznam;
        }

        /// <summary>
        /// Shows the active user and reloads the open bills of this till.
        /// </summary>
        void zobrazit()
        {
            labelUzivatel.Text = Aktivni == null ? "Nikdo není přihlášen." : "Přihlášen: " + Aktivni.Login + " (" + Aktivni.Jmeno + ")";
            // Clear removes the rows but keeps the columns, so the next Fill reuses them.
            tabulkaUctu.Clear();
            try
            {
                using (SqlConnection conn = new SqlConnection(connString))
                using (SqlDataAdapter adapter = new SqlDataAdapter())
                {
                    // Open bills are those with no datum_platba, limited to this store and ordered
                    // by id.
                    adapter.SelectCommand = new SqlCommand("SELECT id, typ, stul, osoba, datum_vznik, login FROM Ucet WHERE id_sklad = @idSklad AND datum_platba IS NULL ORDER BY id", conn);
                    adapter.SelectCommand.Parameters.AddWithValue("@idSklad", idSklad);
                    adapter.Fill(tabulkaUctu);
                }
                dataGridViewUcty.DataSource = tabulkaUctu;
            }
            catch (Exception ex)
            {
                Hlaseni.Chyba(ex.ToString());
            }
        }

        bool provest(string sql, params object[] parametry)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(connString))
                {
                    conn.Open();
                    using (SqlCommand cmd = new SqlCommand(sql, conn))
                    {
                        for (int i = 0; i < parametry.Length; i += 2)
                            cmd.Parameters.AddWithValue((string)parametry[i], parametry[i + 1]);
                        cmd.ExecuteNonQuery();
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Hlaseni.Chyba(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Shows the dialog modally and disposes it when it closes; the dialog's result is ignored.
        /// </summary>
        void otevrit(Form dialog)
        {
            using (dialog)
                dialog.ShowDialog(this);
        }

        private void menuAdresar_Click(object sender, EventArgs e)
        {
            otevrit(new AdresarDialog(connString));
        }

        private void menuSortiment_Click(object sender, EventArgs e)
        {
            otevrit(new SortimentDialog(connString));
        }

        private void menuSkupiny_Click(object sender, EventArgs e)
        {
            otevrit(new SkupinyDialog(connString));
        }

        private void menuSklady_Click(object sender, EventArgs e)
        {
            otevrit(new SkladDialog(connString));
        }

        private void menuPrijemky_Click(object sender, EventArgs e)
        {
            otevrit(new PrijemkaDialog(connString));
        }

        private void menuInventury_Click(object sender, EventArgs e)
        {
            otevrit(new InventuraDialog(connString));
        }

        private void menuTouchscreen_Click(object sender, EventArgs e)
        {
            otevrit(new TouchScreenDialog(connString));
        }

        private void menuUzaverky_Click(object sender, EventArgs e)
        {
            otevrit(new UzaverkyDialog(connString, mena));
        }

        private void menuPrehledProdeje_Click(object sender, EventArgs e)
        {
            otevrit(new PrehledProdejeDialog(connString, mena));
        }

        /// <summary>
        /// The new bill gets the current time, this store and the active user's login. The list
        /// reloads after OK, but not after cancel.
        /// </summary>
        private void menuNovyUcet_Click(object sender, EventArgs e)
        {
            using (UcetNewDialog dialog = new UcetNewDialog())
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                provest("INSERT INTO Ucet (typ, stul, osoba, datum_vznik, id_sklad, login) VALUES (@typ, @stul, @osoba, @datum, @idSklad, @login)",
                    "@typ", dialog.Typ, "@stul", dialog.Stul, "@osoba", dialog.Osoba, "@datum", DateTime.Now, "@idSklad", idSklad, "@login", Aktivni.Login);
            }
            zobrazit();
        }

        private void menuPrihlasitDalsiho_Click(object sender, EventArgs e)
        {
            prihlasit();
        }

        private void menuPrepnout_Click(object sender, EventArgs e)
        {
            // The dialog gets the signed-in users and their count. The login chosen there is
            // mapped back to its index by najdi.
            using (PrepnutiDialog dialog = new PrepnutiDialog(uzivatele.pole, Aktivni.Login, uzivatele.Pocet))
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                uzivatele.Aktualni = najdi(dialog.Login);
            }
            zobrazit();
        }

        private void menuZmenitHeslo_Click(object sender, EventArgs e)
        {
            using (UzivatelHesloDialog dialog = new UzivatelHesloDialog(Aktivni, Aktivni.Heslo))
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                // The in-memory hash changes only when the database update has succeeded.
                if (provest("UPDATE Uzivatel SET heslo = @heslo WHERE login = @login", "@heslo", dialog.HesloN, "@login", dialog.Login))
                    Aktivni.Heslo = dialog.HesloN;
            }
        }

        private void menuUpravitUzivatele_Click(object sender, EventArgs e)
        {
            // Any user in the database can be edited, not only the signed-in ones.
            Uzivatel[] pole = nacistUzivatele().ToArray();
            using (UpravitUzivateleDialog dialog = new UpravitUzivateleDialog(pole, pole.Length))
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                Uzivatel upraveny = dialog.User;
                if (!provest("UPDATE Uzivatel SET jmeno = @jmeno, role = @role, prava = @prava, heslo = @heslo WHERE login = @login",
                    "@jmeno", upraveny.Jmeno, "@role", dialog.RoleS, "@prava", upraveny.Prava, "@heslo", upraveny.Heslo, "@login", upraveny.Login))
                    return;
                // If the edited user is signed in, that copy is updated too, so later actions see
                // the new name, password, rights and role.
                int index = najdi(upraveny.Login);
                if (index != -1)
                {
                    Uzivatel prihlaseny = uzivatele.DejUzivatele(index);
                    prihlaseny.Jmeno = upraveny.Jmeno;
                    prihlaseny.Heslo = upraveny.Heslo;
                    prihlaseny.Prava = upraveny.Prava;
                    prihlaseny.Role = (Role)Enum.Parse(typeof(Role), dialog.RoleS);
                }
            }
            zobrazit();
        }

        private void menuOdhlasit_Click(object sender, EventArgs e)
        {
            // After logout the first remaining user becomes active. For example, with three signed
            // in and index 1 active, the user at index 1 is removed and the user at index 0 takes
            // over.
            uzivatele.Vymaz(uzivatele.Aktualni);
            uzivatele.Aktualni = 0;
            zobrazit();
            // The short-circuit asks for a sign-in only when nobody is left; cancelling it closes
            // the window.
            if (uzivatele.Pocet == 0 && !prihlasit())
                Close();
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
        /// A null handler is used for the top-level items, which only open their drop-down lists.
        /// </summary>
        ToolStripMenuItem polozka(string text, EventHandler obsluha)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(text);
            if (obsluha != null) item.Click += obsluha;
            return item;
        }

        /// <summary>
        /// The bill grid is read-only and anchored on all four sides, so it grows with the window.
        /// </summary>
        private void InitializeComponent()
        {
            menuStrip = new MenuStrip();
            menuEvidence = polozka("Evidence", null);
            menuAdresar = polozka("Adresář", menuAdresar_Click);
            menuInventury = polozka("Inventury", menuInventury_Click);
            menuSortiment = polozka("Sortiment", menuSortiment_Click);
            menuSkupiny = polozka("Skupiny", menuSkupiny_Click);
            menuSklady = polozka("Sklady", menuSklady_Click);
            menuPrijemky = polozka("Příjemky", menuPrijemky_Click);
            menuPokladna = polozka("Pokladna", null);
            menuTouchscreen = polozka("Touchscreen", menuTouchscreen_Click);
            menuUzaverky = polozka("Uzávěrky", menuUzaverky_Click);
            menuPrehledProdeje = polozka("Přehled prodeje", menuPrehledProdeje_Click);
            menuNovyUcet = polozka("Nový účet", menuNovyUcet_Click);
            menuUzivatel = polozka("Uživatel", null);
            menuPrihlasitDalsiho = polozka("Přihlásit dalšího", menuPrihlasitDalsiho_Click);
            menuPrepnout = polozka("Přepnout uživatele", menuPrepnout_Click);
            menuZmenitHeslo = polozka("Změnit heslo", menuZmenitHeslo_Click);
            menuUpravitUzivatele = polozka("Upravit uživatele", menuUpravitUzivatele_Click);
            menuOdhlasit = polozka("Odhlásit", menuOdhlasit_Click);
            labelUzivatel = new Label();
            labelUcty = new Label();
            dataGridViewUcty = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(dataGridViewUcty)).BeginInit();
            SuspendLayout();
            menuEvidence.DropDownItems.AddRange(new ToolStripItem[] { menuAdresar, menuSortiment, menuSkupiny, menuSklady, menuPrijemky, menuInventury });
            menuPokladna.DropDownItems.AddRange(new ToolStripItem[] { menuNovyUcet, menuTouchscreen, menuUzaverky, menuPrehledProdeje });
            menuUzivatel.DropDownItems.AddRange(new ToolStripItem[] { menuPrihlasitDalsiho, menuPrepnout, menuZmenitHeslo, menuUpravitUzivatele, menuOdhlasit });
            menuStrip.Items.AddRange(new ToolStripItem[] { menuEvidence, menuPokladna, menuUzivatel });
            menuStrip.Name = "menuStrip";
            labelUzivatel.AutoSize = true;
            labelUzivatel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            labelUzivatel.Location = new System.Drawing.Point(12, 34);
            labelUzivatel.Name = "labelUzivatel";
            labelUcty.AutoSize = true;
            labelUcty.Location = new System.Drawing.Point(12, 64);
            labelUcty.Name = "labelUcty";
            labelUcty.Text = "Otevřené účty:";
            dataGridViewUcty.AllowUserToAddRows = false;
            dataGridViewUcty.AllowUserToDeleteRows = false;
            dataGridViewUcty.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dataGridViewUcty.Location = new System.Drawing.Point(12, 84);
            dataGridViewUcty.Name = "dataGridViewUcty";
            dataGridViewUcty.ReadOnly = true;
            dataGridViewUcty.Size = new System.Drawing.Size(660, 360);
            ClientSize = new System.Drawing.Size(684, 456);
            Controls.Add(dataGridViewUcty);
            Controls.Add(labelUcty);
            Controls.Add(labelUzivatel);
            Controls.Add(menuStrip);
            MainMenuStrip = menuStrip;
            Name = "HlavniOkno";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "GastroSystem";
            ((System.ComponentModel.ISupportInitialize)(dataGridViewUcty)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
