using System.Security.Cryptography;
using System.Text;

namespace GastroSystem
{
    /// <summary>
    /// Hash of a password as stored in Uzivatel.heslo.
    /// </summary>
    public static class Sifrovani
    {
        /// <summary>
        /// Hashes the UTF-8 bytes of the text and returns the hash as lower-case hex.
        /// </summary>
        public static string ComputeHash(string text, HashAlgorithm algoritmus)
        {
            byte[] hash = algoritmus.ComputeHash(Encoding.UTF8.GetBytes(text));
            StringBuilder vysledek = new StringBuilder();
            foreach (byte b in hash)
                vysledek.Append(b.ToString("x2"));
            return vysledek.ToString();
        }
    }
}
