using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Npgsql;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GastroSystem.Tests
{
    /// <summary>
    /// Test database gastro_test, made anew from src/schema.sql for each test class instance.
    /// </summary>
    public static class Databaze
    {
        public const string ConnStr = "Host=localhost;Port=5432;Database=gastro_test;Username=gastro;Password=gastro";

        public static void Obnov()
        {
            using (var conn = new NpgsqlConnection(ConnStr.Replace("gastro_test", "postgres")))
            {
                conn.Open();
                using (var cmd = new NpgsqlCommand("SELECT 1 FROM pg_database WHERE datname = 'gastro_test'", conn))
                    if (cmd.ExecuteScalar() == null)
                        new NpgsqlCommand("CREATE DATABASE gastro_test", conn).ExecuteNonQuery();
            }
            string schema = System.IO.File.ReadAllText(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql"));
            Prikaz("DROP SCHEMA public CASCADE; CREATE SCHEMA public; " + schema);
        }

        public static void Prikaz(string sql, params object[] parametry)
        {
            using (var conn = new NpgsqlConnection(ConnStr))
            {
                conn.Open();
                using (var cmd = new NpgsqlCommand(sql, conn))
                {
                    for (int i = 0; i < parametry.Length; i++)
                        cmd.Parameters.AddWithValue("p" + i, parametry[i]);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Another session's insert (vlozit) that lands while the program's own insert into tabulka,
        /// the row meeting podminka, is still running: a trigger holds that insert for a moment.
        /// </summary>
        public static System.Threading.Tasks.Task Soubezne(string tabulka, string podminka, string vlozit)
        {
            Prikaz("CREATE FUNCTION pomalu() RETURNS trigger AS 'BEGIN PERFORM pg_sleep(2); RETURN NULL; END' LANGUAGE plpgsql;" +
                "CREATE TRIGGER pomalu AFTER INSERT ON " + tabulka + " FOR EACH ROW WHEN (" + podminka + ") EXECUTE FUNCTION pomalu()");
            return System.Threading.Tasks.Task.Run(() =>
            {
                for (int i = 0; i < 500 && Hodnoty("SELECT count(*) FROM pg_stat_activity WHERE wait_event = 'PgSleep'") == "0"; i++)
                    System.Threading.Thread.Sleep(20);
                Prikaz(vlozit);
            });
        }

        /// <summary>The first column of each row, as text joined with "|".</summary>
        public static string Hodnoty(string sql, params object[] parametry)
        {
            var radky = new List<string>();
            using (var conn = new NpgsqlConnection(ConnStr))
            {
                conn.Open();
                using (var cmd = new NpgsqlCommand(sql, conn))
                {
                    for (int i = 0; i < parametry.Length; i++)
                        cmd.Parameters.AddWithValue("p" + i, parametry[i]);
                    using (var rdr = cmd.ExecuteReader())
                        while (rdr.Read())
                            radky.Add(Convert.ToString(rdr[0], System.Globalization.CultureInfo.InvariantCulture));
                }
            }
            return string.Join("|", radky);
        }
    }

    /// <summary>
    /// Answers the modal forms that an action opens, in order, from a WinForms timer: each handler
    /// gets the next form that comes on top. Message boxes are recorded as "caption: text".
    /// </summary>
    public class Ui
    {
        public readonly List<string> Zpravy = new List<string>();
        private readonly Queue<Action<Form>> odpovedi;
        private readonly HashSet<Form> zaneprazdnene = new HashSet<Form>();
        private Form posledni;
        private DateTime konec;

        /// <summary>The program adds this filter at its start.</summary>
        static Ui()
        {
            MrizkaMono.Pridat();
        }

        private Ui(Action<Form>[] odpovedi)
        {
            this.odpovedi = new Queue<Action<Form>>(odpovedi);
        }

        public static Ui Spust(Action akce, params Action<Form>[] odpovedi)
        {
            var ui = new Ui(odpovedi);
            ui.konec = DateTime.Now.AddSeconds(60);
            System.Threading.ThreadExceptionEventHandler vyjimka = (s, e) => ui.Zpravy.Add("Výjimka: " + e.Exception);
            Application.ThreadException += vyjimka;
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) => ui.Tik();
                timer.Start();
                try { akce(); }
                finally { timer.Stop(); Application.ThreadException -= vyjimka; }
            }
            Assert.True(ui.odpovedi.Count == 0, "nepoužité odpovědi: " + ui.odpovedi.Count + "; zprávy: " + string.Join(" / ", ui.Zpravy));
            return ui;
        }

        void Tik()
        {
            Form horni = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && (f.Modal || JeZprava(f)));
            if (horni == null || horni == posledni || zaneprazdnene.Contains(horni) || horni.DialogResult != DialogResult.None)
                return;
            posledni = horni;
            if (JeZprava(horni))
                Zpravy.Add(horni.Text + ": " + Pole<string>(horni, "msgbox_text"));
            if (odpovedi.Count == 0 || DateTime.Now > konec)
            {
                horni.DialogResult = DialogResult.Cancel;
                return;
            }
            // The handler runs from the message loop, not from the tick: Mono fires no tick of a
            // timer whose handler is still running, and a handler may open another modal form.
            zaneprazdnene.Add(horni);
            // A form still open after its handler waits for a new form to come on top, unless forms
            // were answered while the handler ran (a refused close): then it takes the next handler.
            Action<Form> odpoved = odpovedi.Dequeue();
            int pred = odpovedi.Count;
            horni.BeginInvoke(new Action(() =>
            {
                try
                {
                    odpoved(horni);
                    posledni = odpovedi.Count == pred ? horni : null;
                }
                catch (Exception e)
                {
                    // A failed handler closes everything, so the test ends and reports it.
                    Zpravy.Add("Výjimka: " + e);
                    odpovedi.Clear();
                    posledni = null;
                }
                finally { zaneprazdnene.Remove(horni); }
            }));
        }

        static bool JeZprava(Form f) { return f.GetType().Name == "MessageBoxForm"; }

        public static readonly Action<Form> Ok = f => f.DialogResult = DialogResult.OK;
        public static readonly Action<Form> Ano = f => f.DialogResult = DialogResult.Yes;
        public static readonly Action<Form> Ne = f => f.DialogResult = DialogResult.No;

        public static Action<Form> Prihlasit(string login, string heslo)
        {
            return f =>
            {
                Pole<TextBox>(f, "textBoxLogin").Text = login;
                Pole<TextBox>(f, "textBoxHeslo").Text = heslo;
                f.DialogResult = DialogResult.OK;
            };
        }

        /// <summary>
        /// Opens the main window, signs in admin, runs akce on it, closes it and answers the forms
        /// that akce opens with odpovedi.
        /// </summary>
        public static Ui Hlavni(Action<Form> akce, params Action<Form>[] odpovedi)
        {
            var okno = new HlavniOkno(Databaze.ConnStr, "Kč", 1);
            return Spust(() => okno.ShowDialog(), Pred(Prihlasit("admin", "admin"), Pred(f => { akce(f); if (f.Visible) f.Close(); }, odpovedi)));
        }

        /// <summary>
        /// Opens the dialog of a menu item of the signed-in main window, runs akce on it and closes it.
        /// </summary>
        public static Ui Dialog(string menu, Action<Form> akce, params Action<Form>[] odpovedi)
        {
            return Hlavni(f => Klik(f, menu), Pred(f => { akce(f); f.Close(); }, odpovedi));
        }

        static Action<Form>[] Pred(Action<Form> prvni, Action<Form>[] dalsi)
        {
            return new[] { prvni }.Concat(dalsi).ToArray();
        }

        public static T Pole<T>(object o, string nazev)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(nazev, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new ArgumentException(nazev);
        }

        public static object Vyvolej(object o, string metoda, params object[] argumenty)
        {
            return o.GetType().GetMethod(metoda, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, argumenty);
        }

        /// <summary>Types a value into a grid cell as a user does and leaves the cell.</summary>
        public static void Uprav(DataGridView grid, int radek, int sloupec, string hodnota)
        {
            grid.CurrentCell = grid.Rows[radek].Cells[sloupec];
            grid.BeginEdit(true);
            if (grid.CurrentCell is DataGridViewCheckBoxCell)
                ((IDataGridViewEditingCell)grid.CurrentCell).EditingCellFormattedValue = hodnota == "True";
            else if (grid.EditingControl is ComboBox) ((ComboBox)grid.EditingControl).SelectedItem = hodnota;
            else grid.EditingControl.Text = hodnota;
            grid.EndEdit();
        }

        /// <summary>
        /// Selects the row and presses Delete on the grid, as the user does: the key goes through
        /// the message loop (Mono's XplatUI; SendKeys needs an active window, which Xvfb alone lacks).
        /// </summary>
        public static void Smaz(DataGridView grid, int radek)
        {
            grid.ClearSelection();
            grid.Rows[radek].Selected = true;
            Type xplatUI = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI");
            Type msg = typeof(Control).Assembly.GetType("System.Windows.Forms.Msg");
            xplatUI.GetMethod("PostMessage", BindingFlags.Static | BindingFlags.NonPublic, null, new[] { typeof(IntPtr), msg, typeof(IntPtr), typeof(IntPtr) }, null)
                .Invoke(null, new object[] { grid.Handle, Enum.ToObject(msg, 0x0100), (IntPtr)(int)Keys.Delete, IntPtr.Zero });
            Application.DoEvents();
        }

        public static void Klik(object form, string tlacitko)
        {
            object prvek = Pole<object>(form, tlacitko);
            if (prvek is ToolStripItem) ((ToolStripItem)prvek).PerformClick();
            else ((Button)prvek).PerformClick();
        }
    }
}
