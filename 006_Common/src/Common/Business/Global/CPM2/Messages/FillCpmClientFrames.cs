/*
 * Converts a client's fiscal years and calendar years, starting with 2020, into protobuf Frame
 * entries with German-specific settings. GetClientFrames creates one Frames container and fills it
 * first with fiscal-year frames and then with calendar-year frames, each sorted by start date.
 * Both loops skip periods that end before 2020 or have an empty GUID. Each loop remembers the last
 * non-pseudo period, whose settings a later pseudo year inherits, and every pseudo year is flagged
 * as MissingInOnPremise.
 */
using System;

using WeldeVia.Definitions;
using WeldeVia.Definitions.Enums;
using eldetec.cpm.api.proto3;
using eldetec.cpm.api.proto3.frameDe;

namespace Common.Business.Global.CPM2.Messages
{
	static class FillCpmClientFrames
	{
		/// <summary>
		/// Lower bound used twice: passed to the data queries and checked again to skip periods;
		/// fiscal years compare their end date with 1 January 2020 and calendar years compare their
		/// end year, so a period ending 31 December 2019 is skipped either way.
		/// </summary>
		private const int FRAMES_MIN_YEAR = 2020;
		internal static Frames GetClientFrames(IMandant mandant, IMandantenDaten mandantenDaten, bool fillAnnualAccountsSettings)
		{
			var clientFrames = new Frames();
			// This call order fixes the list order: all fiscal-year frames come before all
			// calendar-year frames.
			FillWirtschaftsjahre(clientFrames, mandantenDaten, fillAnnualAccountsSettings);
			FillKalenderjahre(clientFrames, mandantenDaten);
			return clientFrames;
		}

		private static void FillWirtschaftsjahre(Frames frames, IMandantenDaten mandantenDaten, bool fillAnnualAccountsSettings)
		{
			var frameWirtschaftsjahre = mandantenDaten.CpmFiscalYearsFromYear(FRAMES_MIN_YEAR);
			// Sorting by start date matters because vorjahr follows the loop order; without it a
			// pseudo year could inherit from a later year.
			frameWirtschaftsjahre.Sort((wj1, wj2) =>
			{
				return wj1.Beginn.CompareTo(wj2.Beginn);
			});
			var basisdatum = new DateTime(FRAMES_MIN_YEAR, 1, 1);
			WeldeVia.Definitions.ICpmFiscalYear vorjahr = null;
			foreach (var wj in frameWirtschaftsjahre)
			{
				// Periods with an empty GUID are dropped because the frame Id is built from that
				// GUID.
				if (wj.Ende < basisdatum || wj.GUID == Guid.Empty)
				{
					continue;
				}

				var frame = new Frame
				{
					Id = new Uuid { Value = wj.GUID.ToString() },
					Start = FillCommandHelper.DateTimeToCPMDate(wj.Beginn),
					End = FillCommandHelper.DateTimeToCPMDate(wj.Ende),
					FrameDe = GetCpmFiscalYearSettings(wj, vorjahr, fillAnnualAccountsSettings)
				};
				frames.FramesLists.Add(frame);
				// Pseudo years never become vorjahr, so several pseudo years in a row all inherit
				// from the last real year before them, and a pseudo year with no real predecessor
				// uses its own values.
				if (!wj.IsPseudojahr)
				{
					vorjahr = wj;
				}
			}
		}

		/// <summary>
		/// A pseudo year with a predecessor takes both the type and the deadline from that
		/// predecessor. A deadline is derived only for tax or trade-and-tax balances; for any other
		/// type the deadline stays NotSet, and the settings are written even if
		/// fillAnnualAccountsSettings was false. Example: Steuerrecht with Jahr gives TaxBalance
		/// with AfterEndOfFiscalYear12month, while Einnahmenueberschussrechnung gives CashBasis
		/// with deadline NotSet.
		/// </summary>
		internal static FrameDe GetCpmFiscalYearSettings(WeldeVia.Definitions.ICpmFiscalYear wj, WeldeVia.Definitions.ICpmFiscalYear vorjahr, bool fillAnnualAccountsSettings)
		{
			var fiscalYear = new FiscalYear();

			FiscalYear.AnnualAccountsType ansType = FiscalYear.AnnualAccountsType.NotSet;
			var asv = wj.JahresAbschluss;
			if (wj.IsPseudojahr && vorjahr != null)
			{
				asv = vorjahr.JahresAbschluss;
			}
			// Enum values not listed fall through to default and leave the type NotSet.
			switch (asv)
			{
				case JahresabschlussTyp.Unbestimmt:
					ansType = FiscalYear.AnnualAccountsType.NotSet;
					break;
				case JahresabschlussTyp.Handelsrecht:
					ansType = FiscalYear.AnnualAccountsType.AnnualAccountTypeTradeNTaxBalance;
					break;
				case JahresabschlussTyp.Steuerrecht:
					ansType = FiscalYear.AnnualAccountsType.AnnualAccountTypeTaxBalance;
					break;
				case JahresabschlussTyp.Einnahmenueberschussrechnung:
					ansType = FiscalYear.AnnualAccountsType.AnnualAccountTypeCashBasis;
					break;
				default:
					break;
			}
			FiscalYear.AnnualAccountsSettings.AnnualAccountsDeadline deadline = FiscalYear.AnnualAccountsSettings.AnnualAccountsDeadline.NotSet;
			if (ansType == FiscalYear.AnnualAccountsType.AnnualAccountTypeTaxBalance || ansType == FiscalYear.AnnualAccountsType.AnnualAccountTypeTradeNTaxBalance)
			{
				var deadlineOrg = wj.JahresAbschlussFrist;
				if (wj.IsPseudojahr && vorjahr != null)
				{
					deadlineOrg = vorjahr.JahresAbschlussFrist;
				}
				// Monat maps to NotSet just as Unbestimmt does; Quartal gives a 3-month deadline
				// and Jahr a 12-month deadline after the fiscal year ends.
				switch (deadlineOrg)
				{
					case CpmPeriode.Unbestimmt:
						deadline = FiscalYear.AnnualAccountsSettings.AnnualAccountsDeadline.NotSet;
						break;
					case CpmPeriode.Monat:
						deadline = FiscalYear.AnnualAccountsSettings.AnnualAccountsDeadline.NotSet;
						break;
					case CpmPeriode.Quartal:
						deadline = FiscalYear.AnnualAccountsSettings.AnnualAccountsDeadline.AfterEndOfFiscalYear3month;
						break;
					case CpmPeriode.Jahr:
						deadline = FiscalYear.AnnualAccountsSettings.AnnualAccountsDeadline.AfterEndOfFiscalYear12month;
						break;
					default:
						break;
				}
			}
			else 
			{
				// In der normalen Mandantenverwaltung kann der Jahresabschluss-Typ nicht gewählt werden. Es kann aber
				// ein Zeitraum angegeben werden, für den der Jahrsabschluss abgegeben werden muss.
				// Es gibt zwar einen Fall, bei dem es ohne Bedeutung ist, OnPremise löscht dann den Jahrsabschluss-
				// Zeitraum ohne Änderung für ADO. Es scheint einfacher, das auch hier so zu machen.
				// Der Fall sind die Kalenderjahre vor dem Wirtschaftjahr 2020. Für diese können die CPM-Module
				// angegeben werden.
				fillAnnualAccountsSettings = true;
			}

			//Settings ausfüllen
			if(fillAnnualAccountsSettings)
			{
				// When this block is skipped, annual_accounts_settings is left unset on the
				// FiscalYear.
				fiscalYear.annual_accounts_settings = new FiscalYear.AnnualAccountsSettings
				{
					TypeOfAnnualAccounts = ansType,
					annual_accounts_deadline = deadline
				};
			}
			// MissingInOnPremise takes the year's own flag, even when its values came from the
			// predecessor.
			var result = new FrameDe
			{
				MissingInOnPremise = wj.IsPseudojahr,
				FiscalYear = fiscalYear
			};
			return result;
		}

		private static void FillKalenderjahre(Frames frames, IMandantenDaten mandantenDaten)
		{
			var frameKalenderjahre = mandantenDaten.KalenderjahreAbJahr(FRAMES_MIN_YEAR);
			// A null or empty calendar year list adds no frames and returns before sorting.
			if (frameKalenderjahre == null || frameKalenderjahre.Count == 0)
			{
				return;
			}
			frameKalenderjahre.Sort((kj1, kj2) =>
			{
				return kj1.Beginn.CompareTo(kj2.Beginn);
			});

			WeldeVia.Definitions.IKalenderjahr vorjahr = null;
			foreach (var kj in frameKalenderjahre)
			{
				if (kj.Ende.Year < FRAMES_MIN_YEAR || kj.GUID == Guid.Empty)
				{
					continue;
				}

				var frame = new Frame
				{
					Id = new Uuid { Value = kj.GUID.ToString() },
					Start = FillCommandHelper.DateTimeToCPMDate(kj.Beginn),
					End = FillCommandHelper.DateTimeToCPMDate(kj.Ende),
					FrameDe = GetKalenderjahrSettings(kj, vorjahr)
				};
				frames.FramesLists.Add(frame);
				if (!kj.IsPseudojahr)
				{
					vorjahr = kj;
				}
			}
		}

		/// <summary>
		/// Each block is filled only when its flag is true on the source year. For a pseudo year
		/// with a predecessor, the source is that predecessor, and every From date is replaced by
		/// the pseudo year's own start, so the inherited periods apply from there. A pseudo year
		/// without a predecessor is handled like a normal year.
		/// </summary>
		internal static FrameDe GetKalenderjahrSettings(WeldeVia.Definitions.IKalenderjahr kalenderjahr, WeldeVia.Definitions.IKalenderjahr vorjahr)
		{
			var calendarYear = new CalendarYear();
			var orgKalenderjahr = kalenderjahr;
			bool isPseudojahr = false;
			if (kalenderjahr.IsPseudojahr && vorjahr != null)
			{
				orgKalenderjahr = vorjahr;
				isPseudojahr = true;
			}

			if (orgKalenderjahr.HatAngabenZurLohnsteueranmeldung)
			{
				var pts = new CalendarYear.PayrollTaxSettings();
				pts.HasDelayedPayrollTaxSetting = orgKalenderjahr.VerspaeteteAbgabeLohnsteueranmeldung;
				var lstZeitraeume = orgKalenderjahr.LstAZeitraeume;
				if (lstZeitraeume != null)
				{
					foreach (var lst in lstZeitraeume)
					{
						var entry = new CalendarYear.PayrollTaxSettings.PayrollTaxPeriodEntry();
						entry.From = FillCommandHelper.DateTimeToCPMDate(isPseudojahr ? kalenderjahr.Beginn : lst.From);
						entry.payroll_tax_period = lst.Periode;
						pts.PayrollTaxPeriodLists.Add(entry);
					}
				}
				calendarYear.payroll_tax_settings = pts;
			}

			if (orgKalenderjahr.HatAngabenZurUStVA)
			{

				var avs = new CalendarYear.AVatSettings();
				var ustvaZeitraeume = orgKalenderjahr.UStVAZeitraeume;
				if (ustvaZeitraeume != null && ustvaZeitraeume.Count > 0)
				{
					// The list is sorted by start in place. The first entry can then be compared
					// with the year start, and the last entry is the latest period, which a pseudo
					// year copies as its only entry, dated from its own start.
					ustvaZeitraeume.Sort((p1, p2) => p1.From.CompareTo(p2.From));
					// For a normal year whose first VAT period starts after the year begins, a
					// NotSet entry from the year start is added first. Example: a year starting 1
					// January with its first period from 1 April yields entries from 1 January
					// (NotSet) and from 1 April.
					if (!isPseudojahr)
					{
						//Jahresbeginn?
						if (ustvaZeitraeume[0].From > orgKalenderjahr.Beginn)
						{
							avs.AVatPeriodLists.Add(new CalendarYear.AVatSettings.AVatPeriodEntry
							{
								From = FillCommandHelper.DateTimeToCPMDate(kalenderjahr.Beginn),
								a_vat_period = CalendarYear.AVatSettings.AVatPeriodEntry.AVatPeriod.NotSet
							});
						}
						foreach (var ustva in ustvaZeitraeume)
						{
							avs.AVatPeriodLists.Add(new CalendarYear.AVatSettings.AVatPeriodEntry
							{
								From = FillCommandHelper.DateTimeToCPMDate(isPseudojahr ? kalenderjahr.Beginn : ustva.From),
								a_vat_period = ustva.Periode
							});
						}
					}
					else 
					{
						// Das Pseudojahr übernimmt den Zeitraum des Vorjahrs
						avs.AVatPeriodLists.Add(new CalendarYear.AVatSettings.AVatPeriodEntry
						{
							From = FillCommandHelper.DateTimeToCPMDate(kalenderjahr.Beginn),
							a_vat_period = ustvaZeitraeume[ustvaZeitraeume.Count - 1].Periode
						});
					}

				}
				// Copied whenever the VAT flag is set, so a VAT block is written even when there
				// are no VAT periods.
				avs.PermanentAVatExtension = orgKalenderjahr.Dauerfristverlaengerung;
				calendarYear.a_vat_settings = avs;
			}

			if (orgKalenderjahr.HatBetrieblicheStE)
			{
				var cts = new CalendarYear.CompanyTaxSettings();
				// The company and private income tax blocks carry only the extension date from the
				// source year, converted with DateTimeToCPMDate.
				cts.IndividualExtensionSte = FillCommandHelper.DateTimeToCPMDate(orgKalenderjahr.FristverlaengerungBetrieblicheStE);
				calendarYear.company_tax_settings = cts;
			}

			if (orgKalenderjahr.HatEStErklaerung)
			{
				var es = new CalendarYear.PrivateIncomeTaxSettings();
				es.IndividualExtensionEste = FillCommandHelper.DateTimeToCPMDate(orgKalenderjahr.FristverlaengerungESt);
				calendarYear.private_income_tax_settings = es;
			}

			if (orgKalenderjahr.HatSvBeitraege)
			{
				var sis = new CalendarYear.SocialInsuranceSettings();
				// Social insurance holds a single period value rather than a list of dated
				// entries.
				sis.social_insurance_period = orgKalenderjahr.SvZeitraum;
				calendarYear.social_insurance_settings = sis;
			}

			if (orgKalenderjahr.HatSteuerberatungRegelmaessig)
			{
				var rts = new CalendarYear.RecurringTaxConsultingSettings();
				var stbZeitraeume = orgKalenderjahr.StbZeitraeume;
				if (stbZeitraeume != null)
				{
					foreach (var stb in stbZeitraeume)
					{
						var entry = new CalendarYear.RecurringTaxConsultingSettings.TaxConsultingPeriodEntry();
						entry.From = FillCommandHelper.DateTimeToCPMDate(isPseudojahr ? kalenderjahr.Beginn : stb.From);
						entry.tax_consulting_period = stb.Periode;
						rts.TaxConsultingPeriodLists.Add(entry);
					}
				}
				calendarYear.recurring_tax_consulting_settings = rts;
			}

			if (orgKalenderjahr.HatUnternehmensberatungRegelmaessig)
			{
				var rbs = new CalendarYear.RecurringBusinessConsultingSettings();
				var ubZeitraeume = orgKalenderjahr.UbZeitraeume;
				if (ubZeitraeume != null)
				{
					foreach (var ub in ubZeitraeume)
					{
						var entry = new CalendarYear.RecurringBusinessConsultingSettings.BusinessConsultingPeriodEntry();
						entry.From = FillCommandHelper.DateTimeToCPMDate(isPseudojahr ? kalenderjahr.Beginn : ub.From);
						entry.businessConsultingPeriod = ub.Periode;
						rbs.BusinessConsultingPeriodLists.Add(entry);
					}
				}
				calendarYear.recurring_business_consulting_settings = rbs;
			}

			if (orgKalenderjahr.HatZmMeldung)
			{
				var icps = new CalendarYear.IcpSettings();
				var zmZeitraeume = orgKalenderjahr.ZmZeitraeume;
				if (zmZeitraeume != null)
				{
					foreach (var zm in zmZeitraeume)
					{
						var entry = new CalendarYear.IcpSettings.IcpPeriodEntry();
						entry.From = FillCommandHelper.DateTimeToCPMDate(isPseudojahr ? kalenderjahr.Beginn : zm.From);
						entry.icp_period = zm.Periode;
						icps.IcpPeriods.Add(entry);
					}
				}
				calendarYear.icpSettings = icps;
			}

			// MissingInOnPremise comes from the calendar year itself, not from the year whose
			// settings were copied.
			var result = new FrameDe
			{
				MissingInOnPremise = kalenderjahr.IsPseudojahr,
				CalendarYear = calendarYear
			};
			return result;
		}
	}
}
