/*
 * Holds one Sortiment item with nullable ID and ID_skupina, its Typ and Nazev, and a bool
 * Prirazen.
 */
namespace GastroSystem
{
  public class SkupinaSortiment
  {
    public int? ID { get; set; }
    public string Typ { get; set; }
    public string Nazev { get; set; }
    public bool Prirazen { get; set; }
    public int? ID_skupina { get; set; }

   public SkupinaSortiment(int? id, string typ, string nazev, bool prirazen, int? idSkupina)
    {
      this.ID = id;
      this.Typ = typ;
      this.Nazev = nazev;
      this.Prirazen = prirazen;
      this.ID_skupina = idSkupina;
    }

    /// <summary>
    /// An unsaved entry has null IDs, empty strings and Prirazen set to false.
    /// </summary>
    public SkupinaSortiment()
    {
      this.ID = null;
      this.Typ = "";
      this.Nazev = "";
      this.Prirazen = false;
      this.ID_skupina = null;
    }

  }
}
