/*
 * Builds a CPM TaxAdvisorFirm message for a firm, where firm number 0 selects the main firm. The
 * firm's own mandant is loaded to supply the VAT id, creditor id, name, homepage, addresses and
 * bank accounts. The out values report the firm id and short name to the caller. The name falls
 * back to that short name when no name was filled.
 */
using WeldeVia.Definitions;
using WeldeVia.Definitions.Enums;
using System.Linq;
using eldetec.cpm.api.proto3;

namespace Common.Business.Global.CPM2.Messages
{
  internal static class FillCpmTaxAdvisorFirm
  {
    /// <summary>
    /// kanzleiNr 0 selects the main firm; returns null if no firm is found, while kanzleiId is null
    /// and kanzleiKurzname empty unless a firm is found.
    /// </summary>
    internal static TaxAdvisorFirm GetTaxAdvisorFirm(IBOLibrary library, uint kanzleiNr, out uint? kanzleiId, out string kanzleiKurzname)
    {
      var taxAdvisorFirm = new TaxAdvisorFirm();

      // The out values are reset first, so a firm that is not found leaves them null and empty.
      kanzleiId = null;
      kanzleiKurzname = "";

      IKanzlei rcKanzlei = null;
      if (kanzleiNr == 0)
        rcKanzlei = library.GetHauptkanzlei();
      else
        rcKanzlei = library.GetKanzlei(kanzleiNr);

      if (rcKanzlei != null)
      {
        kanzleiId = rcKanzlei.KanzleiId;
        // The short name starts as the firm name and is replaced by the mandant's short
        // designation when that mandant loads.
        kanzleiKurzname = rcKanzlei.KanzleiName;
        IMandant rcKanzMandant = library.GetMandant(rcKanzlei.Nr, MandantLoadContext.ErsteSeite);
        if (rcKanzMandant != null)
        {
          kanzleiKurzname = rcKanzMandant.GetKurzbezeichnung();
          var rcMandantenDaten = rcKanzMandant.GetMandantenInterface();
          if (rcMandantenDaten != null)
          {
            taxAdvisorFirm.VatId = rcMandantenDaten.UmsatzsteuerIdentnummer;
            taxAdvisorFirm.Creditor = rcMandantenDaten.GlaeubigerId;

            var rcKontakt = rcMandantenDaten.GetKontaktInterface(KontaktType.KanzleiStammdatenUnternehmen);
            if (rcKontakt != null)
            {
              // The name source depends on the implementation: Connect uses Name and Name2,
              // RSTemotion uses Name4, and any other source type leaves Name empty until the
              // fallback below.
              if (library.SourceType == Implementierung.Connect)
              {
                taxAdvisorFirm.Name = rcKontakt.Name;
                taxAdvisorFirm.Affix = rcKontakt.Name2;
              }
              if (library.SourceType == Implementierung.RSTemotion)
              {
                taxAdvisorFirm.Name = rcKontakt.Name4; // Anschrift-Name in WMD einzustellen
              }

              // A preferred homepage wins; otherwise the first homepage entry is used, or null if
              // there is none.
              string homepage = rcKontakt.Kommunikation.Where(k => k.Typ == KommunikationsTyp.Homepage && k.Bevorzugt).FirstOrDefault()?.Nummer;
              if (string.IsNullOrEmpty(homepage))
                homepage = rcKontakt.Kommunikation.Where(k => k.Typ == KommunikationsTyp.Homepage).FirstOrDefault()?.Nummer;
              taxAdvisorFirm.Homepage = homepage;

              taxAdvisorFirm.Addresses = GetAddresses(library, rcKanzlei, rcKontakt.Adresse);

            }

            // Bank accounts are filled whenever mandant data exists, even if the firm contact is
            // missing.
            taxAdvisorFirm.BankAccounts = FillCommandHelper.GetBankAccounts(rcMandantenDaten.Bankverbindungen, "TaxAdvisor", Kontoart.Alle);
          }

        }

        // An empty name, including the case where the contact or mandant was missing, falls back
        // to the short name.
        if (string.IsNullOrEmpty(taxAdvisorFirm.Name))
          taxAdvisorFirm.Name = kanzleiKurzname;

        return taxAdvisorFirm;
      }
      return null;
    }

    /// <summary>
    /// Unlike the employee version, usefulness is checked only after the type priority is applied.
    /// An unusable private address therefore blocks a usable business address from being sent.
    /// Outside Connect, the current location's firm address is added as a second entry with its own
    /// type uuid.
    /// </summary>
    private static Addresses GetAddresses(IBOLibrary library, IKanzlei kanzlei, System.Collections.Generic.List<Adresse> rcAdressen)
    {
      var cpmAdressen = new Addresses();

      Adresse rcAdresse = rcAdressen.Find(a => a.AdressTyp == AdressTyp.PrivatAdresse);
      if (rcAdresse == null)
        rcAdresse = rcAdressen.Find(a => a.AdressTyp == AdressTyp.Geschaeftsadresse)
                 ?? rcAdressen.Find(a => a.AdressTyp == AdressTyp.Zustelladresse)
                 ?? rcAdressen.Find(a => a.AdressTyp == AdressTyp.Sonstiges);

      if (FillCommandHelper.CheckUsefulAddress(rcAdresse))
        cpmAdressen.addresses.Add(FillCommandHelper.FillAddress(rcAdresse, "516d5c2c-5adb-402d-80e9-e35b298f7f50"));

      if (library.SourceType != Implementierung.Connect)  // Unter WMD die Aktuelle Kanzlei-Adresse des Mehrfachstandorts übertragen 
      {
        var rcKanzleiAdresse = kanzlei.GetAdresse(kanzlei.AktuelleStandortNummer);
        if (FillCommandHelper.CheckUsefulAddress(rcKanzleiAdresse))
        {
          if (rcAdresse == null || rcAdresse.GUID != rcKanzleiAdresse.GUID)  // Kanzleiadresse nur senden, wenn sie nicht die Adresse aus der Anschrift ist
            cpmAdressen.addresses.Add(FillCommandHelper.FillAddress(rcKanzleiAdresse, "8ec9664c-f115-4ce2-9b2f-a0168f6e0d38"));
        }
      }

      return cpmAdressen;
    }
  }
}
