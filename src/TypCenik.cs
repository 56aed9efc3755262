namespace GastroSystem
{
    /// <summary>
    /// Kinds of price list; positions 0, 1 and 2 match the Cenik1, Cenik2 and Cenik3 flags of Sortiment.
    /// </summary>
    public static class TypCenik
    {
        public static string[] Polozky = { "Účet na stůl", "Rychlí účet", "Vnitřní účet" };
    }
}
