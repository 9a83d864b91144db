/*
 * Fibu and Financials alias Finanzbuchhaltung, value 1, so all three compare equal.
 */
namespace WeldeVia.Definitions
{
    /// <summary>
    /// Sachgebiet eines Projekts.
    /// </summary>
    public enum ProjektSachgebiet
    {
        Finanzbuchhaltung = 1,
        Fibu = Finanzbuchhaltung,
        Financials = Finanzbuchhaltung,
        Kostenrechnung = 2,
    }
}
