/*
 * Shows modal message boxes of three kinds (error, information and warning), each with its own
 * fixed caption and icon. Each overload that takes a control calls the plain one first and then
 * moves the focus to that control, so the user lands on the field the message is about.
 */
using System.Windows.Forms;

namespace GastroSystem
{
    /// <summary>
    /// Messages to the user. With a control given, that control gets the focus after the message.
    /// </summary>
    public static class Hlaseni
    {
        public static void Chyba(string text)
        {
            MessageBox.Show(text, "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// MessageBox.Show is modal, so the focus moves only after the user has closed the box.
        /// </summary>
        public static void Chyba(string text, Control prvek)
        {
            Chyba(text);
            prvek.Focus();
        }

        public static void Info(string text)
        {
            MessageBox.Show(text, "Informace", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void Info(string text, Control prvek)
        {
            Info(text);
            prvek.Focus();
        }

        public static void Varovani(string text)
        {
            MessageBox.Show(text, "Varování", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static void Varovani(string text, Control prvek)
        {
            Varovani(text);
            prvek.Focus();
        }
    }
}
