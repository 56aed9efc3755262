namespace GastroSystem
{
    /// <summary>
    /// Asks for the name of a new subgroup: SkupinaAddDialog with the type "Podskupina".
    /// </summary>
    public class PodskupinaAddDialog : SkupinaAddDialog
    {
        public PodskupinaAddDialog()
            : base("Podskupina")
        {
        }
    }
}
