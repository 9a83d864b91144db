namespace Common.Business.Global.CPM2.Messages
{
  /// <summary>
  /// Tag ids for bank account types. HAUSBANK and HAUSBANK2 have the same description but are
  /// distinct ids.
  /// </summary>
  internal class BankAccountTags
  {
    /// <summary>
    /// Hausbank/Gehaltskontonummer
    /// </summary>
    internal const string HAUSBANK = "0b25b240-5996-4259-80c0-a04a70be42e3";
    /// <summary>
    /// Hausbank/Gehaltskontonummer
    /// </summary>
    internal const string HAUSBANK2 = "3099b4e7-73f4-4b8b-81d9-ebe3936dc899";
    /// <summary>
    /// Festgeldkonto
    /// </summary>
    internal const string FESTGELDKONTO = "e4baa0df-6e86-4b5d-a38f-987a6ca87fc4";
    /// <summary>
    /// Kautionskonto (Cash-Clearing-Konto / Mandantenmappenkonto)
    /// </summary>
    internal const string CASHCLEARINGKONTO = "cd5ad715-8327-4562-b6a1-da8770bfe422";
    /// <summary>
    /// Treuhandkonto (oder wie bisher "Kautionskonto")
    /// </summary>
    internal const string TREUHANDKONTO = "c8f16bf6-35a2-4074-82b9-92d714609bc";
  }
}
