namespace GastroSystem
{
    /// <summary>
    /// Kinds of contact offered by PridatKontaktDialog.
    /// </summary>
    public static class TypKontakt
    {
        public static string[] Polozky = { "Dodavatel", "Odběratel", "Ostatní" };
    }
}
