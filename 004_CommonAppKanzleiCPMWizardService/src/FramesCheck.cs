/*
 * Decides whether frames exist, as calendar-year or fiscal-year records of the Mandant given by
 * _mandantNr, so that processes can start in a given period. The constructor loads the Mandant's
 * existing Kalenderjahr and fiscal-year lists once. It appends the entries the caller plans to
 * create, so the checks count pending frames as present. Each check routes on whether the process
 * id is in Functions.BasisVorgaengeWirtschaftsjahr: those ids are matched against fiscal-year date
 * ranges, and all others against the Beginn year of a Kalenderjahr. When the Mandant data cannot
 * be loaded, both lists stay null and every check reports no frame.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WeldeVia.Definitions;
using Enums = WeldeVia.Definitions.Enums;

namespace Common.App.Kanzlei.CPMWizardServiceAgreements
{
    internal class FramesCheck
    {
        /// <summary>
        /// Existing Kalenderjahr entries plus those pending creation; null when the Mandant data
        /// could not be loaded.
        /// </summary>
        private List<IKalenderjahr> _kalenderjahre;
        private List<ICpmFiscalYear> _wirtschaftsjahre;

        private List<IKalenderjahr> _kalenderjahreToCreate;
        private List<ICpmFiscalYear> _wirtschaftsjahreToCreate;

        /// <summary>
        /// Checks that take a year or a date return false for anything before this year, whatever
        /// the lists hold.
        /// </summary>
        private const int FRAMES_MIN_YEAR = 2020;

        private int _mandantNr;

        internal FramesCheck(int mandantNr, List<IKalenderjahr> kalenderjahreToCreate, List<ICpmFiscalYear> wirtschaftsjahreToCreate)
        {
            this._mandantNr = mandantNr;
            this._kalenderjahreToCreate = kalenderjahreToCreate;
            this._wirtschaftsjahreToCreate = wirtschaftsjahreToCreate;
            // Loaded only here, so later changes to the Mandant's frames are not seen by this
            // instance.
            this.GetExistingFrames();
        }

        private void GetExistingFrames()
        {
            using (var boLib = new BoLibraryConnectionHelper())
            {
                var boMandant = boLib.BoLibrary.GetMandant((uint)this._mandantNr);

                var mandantenDaten = boMandant?.GetMandantenInterface();
                // Returning early leaves both lists null, which the checks below treat as "no
                // frame".
                if (mandantenDaten == null) return;

                this._kalenderjahre = mandantenDaten.Kalenderjahre;
                if (this._kalenderjahreToCreate?.Count > 0)
                {
                    // Appending pending entries lets the checks succeed for frames that will be
                    // created together with the processes.
                    this._kalenderjahre.AddRange(this._kalenderjahreToCreate);
                }
                this._wirtschaftsjahre = mandantenDaten.CpmFiscalYears;
                if (this._wirtschaftsjahreToCreate?.Count > 0)
                {
                    this._wirtschaftsjahre.AddRange(this._wirtschaftsjahreToCreate);
                }
            }
        }

        /// <summary>
        /// Sets FrameExists on each process and returns true only if every one has a frame, so an
        /// empty list yields true. Fiscal-year processes need a fiscal year containing
        /// startPeriode, with both ends inclusive; the others need a Kalenderjahr beginning in
        /// startPeriode's year. FRAMES_MIN_YEAR is not applied here.
        /// </summary>
        internal bool ProcessStartFramesExistsForStartperiode(List<VorgangBeenden> vorgaenge, DateTime startPeriode)
        {
            bool result = true;
            foreach (var vorgang in vorgaenge)
            {
                if (Functions.BasisVorgaengeWirtschaftsjahr.Contains(vorgang.IdBasisvorgang))
                {
                    if (this._wirtschaftsjahre == null)
                    {
                        vorgang.FrameExists = false;
                    }
                    //Wirtschaftsjahr prüfen
                    var wirtschaftsjahr = this._wirtschaftsjahre?.FirstOrDefault(w => w.Beginn <= startPeriode && w.Ende >= startPeriode);
                    // With a null list, ?. yields null, so FrameExists ends up false.
                    vorgang.FrameExists = wirtschaftsjahr != null;
                }
                else
                {
                    if (this._kalenderjahre == null)
                    {
                        vorgang.FrameExists = false;
                    }
                    //Kalenderjahr prüfen
                    var kalenderjahr = this._kalenderjahre?.FirstOrDefault(k => k.Beginn.Year == startPeriode.Year);
                    vorgang.FrameExists = kalenderjahr != null;
                }
                // The loop does not stop at the first miss, so every process gets its own flag.
                if (!vorgang.FrameExists)
                {
                    result = false;
                }
            }

            return result;
        }

        internal bool FrameExists(string idBasisvorgang, int jahr)
        {
            if (jahr < FRAMES_MIN_YEAR) return false;

            if (Functions.BasisVorgaengeWirtschaftsjahr.Contains(idBasisvorgang))
            {
                if (this._wirtschaftsjahre == null)
                {
                    return false;
                }
                // A fiscal year counts if it begins or ends in jahr; for example,
                // 01.07.2023–30.06.2024 satisfies both 2023 and 2024.
                var wirtschaftsjahr = this._wirtschaftsjahre.FirstOrDefault(w => w.Beginn.Year == jahr || w.Ende.Year == jahr);
                return wirtschaftsjahr != null;
            }
            else
            {
                if (this._kalenderjahre == null)
                {
                    return false;
                }
                var kalenderjahr = this._kalenderjahre.FirstOrDefault(k => k.Beginn.Year == jahr);
                return kalenderjahr != null;
            }
        }

        internal bool FrameMonthExists(string idBasisvorgang, DateTime dateToCheck)
        {
            if (dateToCheck.Year < FRAMES_MIN_YEAR) return false;

            if (Functions.BasisVorgaengeWirtschaftsjahr.Contains(idBasisvorgang))
            {
                if (this._wirtschaftsjahre == null)
                {
                    return false;
                }
                // Unlike FrameExists, this requires a fiscal year that contains the exact date;
                // for Kalenderjahr processes only the year matters.
                var wirtschaftsjahr = this._wirtschaftsjahre.FirstOrDefault(w => w.Beginn <= dateToCheck && w.Ende >= dateToCheck);
                return wirtschaftsjahr != null;
            }
            else
            {
                if (this._kalenderjahre == null)
                {
                    return false;
                }
                var kalenderjahr = this._kalenderjahre.FirstOrDefault(k => k.Beginn.Year == dateToCheck.Year);
                return kalenderjahr != null;
            }
        }

        internal bool FrameQuartalExists(string idBasisvorgang, int quartal, int jahr)
        {
            if (jahr < FRAMES_MIN_YEAR) return false;

            if (Functions.BasisVorgaengeWirtschaftsjahr.Contains(idBasisvorgang))
            {
                //StartTimeQuarter & EndTimeOfQuarter berechnen
                DateTime beginQuarter = new DateTime(jahr, (quartal * 3) - 2, 1);
                // For quartal 2 of 2024, the quarter runs from 01.04.2024 to 30.06.2024; a quartal
                // outside 1–4 gives an invalid month, and the DateTime constructor above throws.
                DateTime endQuarter = beginQuarter.AddMonths(3).AddDays(-1);

                if (this._wirtschaftsjahre == null)
                {
                    return false;
                }
                var wirtschaftsjahrBeginQuarter = this._wirtschaftsjahre.FirstOrDefault(w => w.Beginn <= beginQuarter && w.Ende >= beginQuarter);
                // A quarter counts if a fiscal year covers its first or its last day; for example,
                // a fiscal year starting 01.05.2024 covers the end of Q2 but not its start, and
                // still passes.
                if (wirtschaftsjahrBeginQuarter == null)
                {
                    var wirtschaftsjahrEndeQuarter = this._wirtschaftsjahre.FirstOrDefault(w => w.Beginn <= endQuarter && w.Ende >= endQuarter);
                    return wirtschaftsjahrEndeQuarter != null;
                }
                else
                {
                    return wirtschaftsjahrBeginQuarter != null;
                }
            }
            else
            {
                if (this._kalenderjahre == null)
                {
                    return false;
                }
                // The quarter is ignored for Kalenderjahr processes; only the year is checked.
                var kalenderjahr = this._kalenderjahre.FirstOrDefault(k => k.Beginn.Year == jahr);
                return kalenderjahr != null;
            }
        }

        internal bool FrameQuartalExists(string idBasisvorgang, DateTime date)
        {
            int jahr, quartal;
            // Splits the date into year and quarter, then applies the same rules as the overload
            // above.
            Functions.ConvertDateIntoQuartal(date, out jahr, out quartal);
            return FrameQuartalExists(idBasisvorgang, quartal, jahr);
        }

        /// <summary>
        /// True only when the matching stored fiscal year's JahresAbschluss is Bilanzmäßig or BWA;
        /// a null argument, null list or no match gives false.
        /// </summary>
        internal bool FristHandelsbilanzAllowed(Common.Business.Global.CPM2.Messages.Wirtschaftsjahr wirtschaftsjahr)
        {
            if (wirtschaftsjahr == null || this._wirtschaftsjahre == null) return false;

            var existingWj = this._wirtschaftsjahre.FirstOrDefault(wj => wj.GUID == wirtschaftsjahr.GUID);
            if (existingWj == null)
            {
                // Fallback when the GUID is not found: start and end must equal Beginn and Ende
                // exactly, time of day included.
                existingWj = this._wirtschaftsjahre.FirstOrDefault(wj => wj.Beginn == wirtschaftsjahr.Start && wj.Ende == wirtschaftsjahr.End);
            }
            if (existingWj == null) return false;

            if (existingWj.JahresAbschluss == Enums.JahresabschlussTyp.Bilanzmäßig || existingWj.JahresAbschluss == Enums.JahresabschlussTyp.BWA)
            {
                return true;
            }
            return false;
        }
    }
}
