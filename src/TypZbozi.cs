namespace GastroSystem
{
    /// <summary>
    /// Kinds of goods in the Sortiment table.
    /// </summary>
    public static class TypZbozi
    {
        public static string[] Polozky = { "Jídlo", "Nápoj", "Surovina", "Ostatní" };
    }
}
