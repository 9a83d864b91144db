// Stand-in for a client's fiscal and calendar years of the business-object library (ICpmFiscalYear, IKalenderjahr),
// as the JSON data set holds them.
using System;
using System.Collections.Generic;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Enums;
using eldetec.cpm.api.proto3.frameDe;

namespace Suite.Stubs.BoLibrary
{
    public class CpmWirtschaftsjahr : ICpmFiscalYear
    {
        public Guid GUID { get; set; }

        public DateTime Beginn { get; set; }

        public DateTime Ende { get; set; }

        public bool IsPseudojahr { get; set; }

        public JahresabschlussTyp JahresAbschluss { get; set; }

        public CpmPeriode JahresAbschlussFrist { get; set; }
    }

    public class Kalenderjahr : IKalenderjahr
    {
        public Guid GUID { get; set; }

        public DateTime Beginn { get; set; }

        public DateTime Ende { get; set; }

        public bool IsPseudojahr { get; set; }

        public bool HatAngabenZurLohnsteueranmeldung { get; set; }

        public bool VerspaeteteAbgabeLohnsteueranmeldung { get; set; }

        public List<Zeitraum<CalendarYear.PayrollTaxSettings.PayrollTaxPeriodEntry.PayrollTaxPeriod>> LstAZeitraeume { get; set; }
            = new List<Zeitraum<CalendarYear.PayrollTaxSettings.PayrollTaxPeriodEntry.PayrollTaxPeriod>>();

        public bool HatAngabenZurUStVA { get; set; }

        public List<Zeitraum<CalendarYear.AVatSettings.AVatPeriodEntry.AVatPeriod>> UStVAZeitraeume { get; set; }
            = new List<Zeitraum<CalendarYear.AVatSettings.AVatPeriodEntry.AVatPeriod>>();

        public bool Dauerfristverlaengerung { get; set; }

        public bool HatBetrieblicheStE { get; set; }

        public DateTime? FristverlaengerungBetrieblicheStE { get; set; }

        public bool HatEStErklaerung { get; set; }

        public DateTime? FristverlaengerungESt { get; set; }

        public bool HatSvBeitraege { get; set; }

        public CalendarYear.SocialInsuranceSettings.SocialInsurancePeriod SvZeitraum { get; set; }

        public bool HatSteuerberatungRegelmaessig { get; set; }

        public List<Zeitraum<CalendarYear.RecurringTaxConsultingSettings.TaxConsultingPeriodEntry.TaxConsultingPeriod>> StbZeitraeume { get; set; }
            = new List<Zeitraum<CalendarYear.RecurringTaxConsultingSettings.TaxConsultingPeriodEntry.TaxConsultingPeriod>>();

        public bool HatUnternehmensberatungRegelmaessig { get; set; }

        public List<Zeitraum<CalendarYear.RecurringBusinessConsultingSettings.BusinessConsultingPeriodEntry.BusinessConsultingPeriod>> UbZeitraeume { get; set; }
            = new List<Zeitraum<CalendarYear.RecurringBusinessConsultingSettings.BusinessConsultingPeriodEntry.BusinessConsultingPeriod>>();

        public bool HatZmMeldung { get; set; }

        public List<Zeitraum<CalendarYear.IcpSettings.IcpPeriodEntry.IcpPeriod>> ZmZeitraeume { get; set; }
            = new List<Zeitraum<CalendarYear.IcpSettings.IcpPeriodEntry.IcpPeriod>>();
    }
}
