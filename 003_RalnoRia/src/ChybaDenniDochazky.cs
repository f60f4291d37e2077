/*
 * Plain data holder pairing a nullable integer ID with a text value.
 */
using System.Windows.Forms;

namespace RalnoRia
{
  public class ChybaDenniDochazky
  {
    public int? UdalostID { get; set; }
    public string Chyba { get; set; }

    public ChybaDenniDochazky()
    {
}
  }
}
