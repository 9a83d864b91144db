/*
 * Declares read-only views of a client's fiscal years and calendar years in the shape the CPM
 * frame types use, plus a generic Zeitraum that pairs a start date with a period value. For each
 * tax or consulting area, the calendar year pairs a Hat flag with either a list of dated Zeitraum
 * entries or a single period typed by the frame API.
 */
using System;
using System.Collections.Generic;
using WeldeVia.Definitions.Enums;
using eldetec.cpm.api.proto3.frameDe;

namespace WeldeVia.Definitions
{
    /// <summary>
    /// Ein Wirtschaftsjahr eines Mandanten, wie CPM es braucht.
    /// </summary>
    public interface ICpmFiscalYear
    {
        Guid GUID { get; }

        DateTime Beginn { get; }

        DateTime Ende { get; }

        /// <summary>Ein Jahr, das es im Programm (noch) nicht gibt.</summary>
        bool IsPseudojahr { get; }

        JahresabschlussTyp JahresAbschluss { get; }

        CpmPeriode JahresAbschlussFrist { get; }
    }

    /// <summary>
    /// Ein Kalenderjahr eines Mandanten mit den Angaben zu Lohn, Umsatzsteuer, Steuern und Beratung.
    /// </summary>
    public interface IKalenderjahr
    {
        Guid GUID { get; }

        DateTime Beginn { get; }

        DateTime Ende { get; }

        bool IsPseudojahr { get; }

        bool HatAngabenZurLohnsteueranmeldung { get; }

        bool VerspaeteteAbgabeLohnsteueranmeldung { get; }

        /// <summary>
        /// Each entry's Periode applies from its From date, and the type argument ties the list to
        /// the payroll tax period type.
        /// </summary>
        List<Zeitraum<CalendarYear.PayrollTaxSettings.PayrollTaxPeriodEntry.PayrollTaxPeriod>> LstAZeitraeume { get; }

        bool HatAngabenZurUStVA { get; }

        List<Zeitraum<CalendarYear.AVatSettings.AVatPeriodEntry.AVatPeriod>> UStVAZeitraeume { get; }

        bool Dauerfristverlaengerung { get; }

        bool HatBetrieblicheStE { get; }

        DateTime? FristverlaengerungBetrieblicheStE { get; }

        bool HatEStErklaerung { get; }

        DateTime? FristverlaengerungESt { get; }

        bool HatSvBeitraege { get; }

        /// <summary>
        /// Unlike the other areas, social insurance has one period rather than a dated list.
        /// </summary>
        CalendarYear.SocialInsuranceSettings.SocialInsurancePeriod SvZeitraum { get; }

        bool HatSteuerberatungRegelmaessig { get; }

        List<Zeitraum<CalendarYear.RecurringTaxConsultingSettings.TaxConsultingPeriodEntry.TaxConsultingPeriod>> StbZeitraeume { get; }

        bool HatUnternehmensberatungRegelmaessig { get; }

        List<Zeitraum<CalendarYear.RecurringBusinessConsultingSettings.BusinessConsultingPeriodEntry.BusinessConsultingPeriod>> UbZeitraeume { get; }

        bool HatZmMeldung { get; }

        List<Zeitraum<CalendarYear.IcpSettings.IcpPeriodEntry.IcpPeriod>> ZmZeitraeume { get; }
    }

    /// <summary>
    /// Eine Periode, die ab <see cref="From"/> gilt.
    /// </summary>
    public class Zeitraum<TPeriode>
    {
        /// <summary>
        /// Only a start is kept, so an entry carries no end date of its own.
        /// </summary>
        public DateTime From { get; set; }

        public TPeriode Periode { get; set; }
    }
}
