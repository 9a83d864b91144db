namespace WeldeVia.Definitions
{
    /// <summary>
    /// Ein Bescheid zu einem Auftrag.
    /// </summary>
    public interface IBescheid
    {
    }
}
