/*
 * Stores and reads report configurations (Auswertung objects) as XML entries in a client's add-on
 * data container. An entry counts as a report's when its Bezeichnung equals the report's UUID.
 * Each public method uses the connection passed in, or otherwise opens a new one. It holds the
 * object returned by Lock while it resolves the client and calls the private DB helpers. In
 * finally it closes the connection only if it opened it. The reading methods then merge stored
 * Checked and CustomizeName values into the caller's report definitions, matching positions by
 * report UUID and position hash code. Before writing, each report is reduced to a fixed set of
 * fields.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Business.Beratung.VisualReports.Model;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Common;

namespace Business.Beratung.VisualReports.Configurator
{
    public class ConfiguratorSaver
    {
        /// <summary>
        /// Shared by every public method. It is set to the caller's connection or to a newly opened
        /// one, and reset to null once a self-opened connection is closed. Concurrent calls on one
        /// instance would therefore share it.
        /// </summary>
        private IBOLibrary _connection = null;

        /// <summary>
        /// Reuses an already open connection; dorrinex matters only when a new one is opened.
        /// </summary>
        private IBOLibrary GetConnection(bool dorrinex)
        {
            if (_connection != null)
                return _connection;

            _connection = ResourceConnection.ConnectToLibrary(dorrinex ? ResourceConnection.ConnectionType.DORRINEX :
                ResourceConnection.ConnectionType.WELDEVIA, "", "");

            return _connection;
        }

        /// <summary>
        /// Unlocks, closes and disposes the shared connection, then clears the field so that the
        /// next GetConnection opens a new one.
        /// </summary>
        private void CloseConnection()
        {
            if (_connection != null)
            {
                _connection.UnLock();
                _connection.Close();
                _connection.Dispose();
                _connection = null;
            }
        }

        /// <summary>
        /// Deserializes the first entry whose Bezeichnung equals uuid. Returns a new, empty
        /// Auswertung when the container is null or nothing matches, and null when any step throws,
        /// so callers can tell a missing entry from a failed read.
        /// </summary>
        private Auswertung GetAuswertungFromDB(IMandant imandant, string uuid)
        {
            Auswertung result = new Auswertung();
            try
            {
                IDbDataContainer dbDataContainer = imandant.GetDataContainer(EnumDbDataType.ADDON_DATA);

                if (dbDataContainer != null)
                {
                    uint anzahl = dbDataContainer.GetAnzahl();
                    List<IDbData> listDbData = new List<IDbData>();
                    for (uint i = 0; i < anzahl; i++)
                        listDbData.Add(dbDataContainer.GetAt(i));

                    if (anzahl > 0)
                    {
                        foreach (IDbData dbdata in listDbData)
                        {
                            // Equals is called on Bezeichnung, so an entry with a null Bezeichnung
                            // throws, and the whole read returns null.
                            if (dbdata.Bezeichnung.Equals(uuid))
                            {
                                result = dbdata.DeserializeData<Auswertung>(EnumSerialisationType.XML);
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                return null;
            }
            return result;
        }

        /// <summary>
        /// Deserializes every entry except those whose Bezeichnung equals the UUID of a newly
        /// constructed Metadata object. Returns an empty list for a null or empty container, and
        /// null if any entry fails to read or deserialize.
        /// </summary>
        private List<Auswertung> GetAllAuswertungFromDB(IMandant imandant)
        {
            List<Auswertung> listAuwertung = new List<Auswertung>();
            try
            {
                IDbDataContainer dbDataContainer = imandant.GetDataContainer(EnumDbDataType.ADDON_DATA);

                if (dbDataContainer != null)
                {
                    uint anzahl = dbDataContainer.GetAnzahl();
                    List<IDbData> listDbData = new List<IDbData>();
                    for (uint i = 0; i < anzahl; i++)
                        listDbData.Add(dbDataContainer.GetAt(i));

                    if (anzahl > 0)
                    {
                        if (anzahl > 0)
                        {
                            for (int i = 0; i < anzahl; i++)
                            {
                                IDbData dbdata = dbDataContainer.GetAt(Convert.ToUInt32(i));
                                Metadata metaData = new Metadata();
                                if (!dbdata.Bezeichnung.Equals(metaData.UUID))
                                {
                                    listAuwertung.Add(dbdata.DeserializeData<Auswertung>(EnumSerialisationType.XML));
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                return null;
            }
            return listAuwertung;
        }

        /// <summary>
        /// Replaces rather than updates: any entry whose Bezeichnung equals the UUID is deleted,
        /// then a new one is added. If Lock on the existing entry returns false, it is not deleted
        /// and the new entry is added next to it. Exceptions are passed on to the caller.
        /// </summary>
        private void SaveAuswertungToDB(IMandant iMandant, Auswertung auswertungIn)
        {
            // Works on a reduced copy, so the caller's object is not changed and only the fields
            // kept by RemoveUnusedProperty are written.
            Auswertung auswertung = RemoveUnusedProperty(auswertungIn);// remove unused property from auswertung object

            if (auswertung != null)
            {
                try
                {
                    IDbDataContainer dbDataContainer = iMandant.GetDataContainer(EnumDbDataType.ADDON_DATA);

                    if (dbDataContainer != null)
                    {
                        uint anzahl = dbDataContainer.GetAnzahl();
                        // The entries are collected before anything is deleted, so
                        // listDbwerte[indexAt] still refers to the matched entry when it is locked
                        // and removed.
                        List<IDbData> listDbwerte = new List<IDbData>();
                        for (uint i = 0; i < anzahl; i++)
                            listDbwerte.Add(dbDataContainer.GetAt(i));

                        bool isConfigExisting = false;
                        int indexAt = 0;
                        if (anzahl > 0)
                        {
                            // Stops at the first matching entry. indexAt is read only when a match
                            // was found, so its default of 0 never selects an entry on its own.
                            for (int i = 0; i < anzahl; i++)
                            {
                                if (dbDataContainer.GetAt(Convert.ToUInt32(i)).Bezeichnung.Equals(auswertung.UUID))
                                {
                                    isConfigExisting = true;
                                    indexAt = i;
                                }

                                if (isConfigExisting)
                                    break;
                            }
                        }

                        if (isConfigExisting)
                        {
                            if (listDbwerte[indexAt].Lock())
                            {
                                dbDataContainer.Loesche(listDbwerte[indexAt]);
                                listDbwerte[indexAt].UnLock();
                            }
                        }

                        // Adds the new entry under the UUID, then holds its lock while the XML is
                        // serialized and stored.
                        IDbData dbData = dbDataContainer.Add(auswertung.UUID);
                        dbData.Lock();
                        dbData.SerializeData<Auswertung>(auswertung, EnumSerialisationType.XML);
                        dbData.Store();
                        dbData.UnLock();
                    }
                }
                catch (Exception)
                {
                    throw;
                }
            }


        }

        /// <summary>
        /// Returns the stored configuration for uui. The result is an empty Auswertung when nothing
        /// matches, and null when no connection or client is obtained or the read fails. A
        /// connection passed in is used as is and left open.
        /// </summary>
        public Auswertung GetAuswertung(uint mandantenNummer, bool isKanzlei, bool dorrinex, string uui, IBOLibrary connection = null)
        {
            Auswertung result = new Auswertung();
            try
            {
                if (connection != null)
                    _connection = connection;
                else
                {
                    // Cleared first, so GetConnection cannot return a connection left over from an
                    // earlier call and always opens a new one.
                    _connection = null;
                    _connection = GetConnection(dorrinex);
                }
                if (_connection != null)
                {
                    // The object returned by Lock is disposed when the block ends, including on
                    // the early return inside it.
                    using (_connection.Lock())
                    {
                        IMandant imandant = _connection.GetMandant(mandantenNummer, isKanzlei);
                        {
                            if (imandant != null)
                                return GetAuswertungFromDB(imandant, uui);
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Only a connection this method opened is unlocked, closed and disposed. A
                // caller-supplied connection stays open for the caller.
                if (connection == null && _connection != null && _connection.IsOpen())
                {
                    _connection.UnLock();
                    _connection.Close();
                    _connection.Dispose();
                    _connection = null;
                }
            }
            return null;
        }

        /// <summary>
        /// Looks up each given report by UUID. Stored ones are returned in their stored form, and
        /// ones with no stored entry are saved from the given object. Example: for inputs A, B and
        /// C, where A is stored, B is not and reading C throws, the result is [stored A], B is
        /// written and C is skipped. Newly saved reports are not in the result.
        /// </summary>
        public List<Auswertung> GetAuswertungen(uint mandantenNummer, bool isKanzlei, bool dorrinex, List<Auswertung> auswertungen, IBOLibrary connection = null)
        {
            List<Auswertung> result = new List<Auswertung>();
            try
            {
                if (connection != null)
                    _connection = connection;
                else
                {
                    _connection = null;
                    _connection = GetConnection(dorrinex);
                }
                if (_connection != null)
                {
                    using (_connection.Lock())
                    {
                        IMandant imandant = _connection.GetMandant(mandantenNummer, isKanzlei);
                        {
                            if (imandant != null)
                            {
                                List<Auswertung> auswertNotSaved = new List<Auswertung>();

                                foreach (Auswertung auswertung in auswertungen)
                                {
                                    Auswertung auswert = new Auswertung();
                                    auswert = GetAuswertungFromDB(imandant, auswertung.UUID);
                                    // A null result means the read failed; a null UUID means no
                                    // stored entry matched. Only the latter is treated as not yet saved.
                                    if (auswert != null && auswert.UUID != null)
                                    {
                                        result.Add(auswert);
                                    }
                                    else if (auswert != null)
                                    {
                                        auswertNotSaved.Add(auswertung);
                                    }
                                }

                                // speichert die nicht existirend Auswertung
                                if (auswertNotSaved != null && auswertNotSaved.Count > 0)
                                {
                                    // Saving happens after all reads, still under the same lock
                                    // and the same client.
                                    foreach(Auswertung auswert in auswertNotSaved)
                                    {
                                        SaveAuswertungToDB(imandant,auswert);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (connection == null && _connection != null && _connection.IsOpen())
                {
                    _connection.UnLock();
                    _connection.Close();
                    _connection.Dispose();
                    _connection = null;
                }
            }
            return result;
        }

        /// <summary>
        /// Returns null rather than an empty list when nothing is stored, when the client is
        /// missing or when the read fails, so callers must check for null.
        /// </summary>
        public List<Auswertung> GetAllSavedAuswertung(uint mandantenNummer, bool isKanzlei, bool dorrinex, IBOLibrary connection = null)
        {
            List<Auswertung> result = null;
            try
            {
                if (connection != null)
                    _connection = connection;
                else
                {
                    _connection = null;
                    _connection = GetConnection(dorrinex);
                }
                if (_connection != null)
                {
                    using (_connection.Lock())
                    {
                        IMandant imandant = _connection.GetMandant(mandantenNummer, isKanzlei);
                        {
                            if (imandant != null)
                            {
                                List<Auswertung> listAuwertung = GetAllAuswertungFromDB(imandant);
                                if (listAuwertung != null && listAuwertung.Count > 0)
                                {
                                    result = new List<Auswertung>();
                                    result = listAuwertung;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;

            }
            finally
            {
                if (connection == null && _connection != null && _connection.IsOpen())
                {
                    _connection.UnLock();
                    _connection.Close();
                    _connection.Dispose();
                    _connection = null;
                }
            }
            return result;
        }

        /// <summary>
        /// Overlays stored settings onto the caller's objects in place and returns the same list,
        /// without removing anything. Positions with no stored match keep their current
        /// CustomizeName and Checked. If no report was found stored, the input comes back
        /// untouched, although GetAuswertungen may already have saved it.
        /// </summary>
        public List<Auswertung> GetSavedCheckedAuswertungen(uint mandantenNummer, bool isKanzlei, bool dorrinex, List<Auswertung> auswertungen, IBOLibrary connection = null)
        {
            List<Auswertung> result = GetAuswertungen(mandantenNummer, isKanzlei, dorrinex, auswertungen, connection);
           
            if (result.Count < 1)
                return auswertungen;

            foreach (Auswertung Auswertung in auswertungen)
            {
                if(Auswertung.Positionen != null && Auswertung.Positionen.Count > 0)
                {
                    for(int j = 0; j < Auswertung.Positionen.Count; j++)
                    {
                        Auswertungsposition position = new Auswertungsposition();
                        // Matching uses GetHashCode of the given position and of the deserialized
                        // stored one, so a position is found only while both produce the same
                        // hash.
                        position = GetSavedPositionConfig(result, Auswertung.UUID, Auswertung.Positionen[j].GetHashCode());
                        if(position != null)
                        {
                            Auswertung.Positionen[j].CustomizeName = position.CustomizeName;
                            Auswertung.Positionen[j].Checked = position.Checked;
                        }
                    }
                }

                if(Auswertung.PositionenHochrechnung != null && Auswertung.PositionenHochrechnung.Count > 0)
                {
                    for (int j = 0; j < Auswertung.PositionenHochrechnung.Count; j++)
                    {
                        Auswertungsposition position = new Auswertungsposition();
                        // The match comes back as Auswertungsposition and may come from either
                        // stored list. Only its two settings are copied, not the object itself.
                        position = GetSavedPositionConfig(result, Auswertung.UUID, Auswertung.PositionenHochrechnung[j].GetHashCode());
                        if (position != null)
                        {
                            Auswertung.PositionenHochrechnung[j].CustomizeName = position.CustomizeName;
                            Auswertung.PositionenHochrechnung[j].Checked = position.Checked;
                        }
                    }
                }
            }

            return auswertungen;
        }

        public List<Auswertung> GetSavedAuswertungen(uint mandantenNummer, bool isKanzlei, bool dorrinex, List<Auswertung> auswertungen, IBOLibrary connection = null)
        {
            // Unlike GetSavedCheckedAuswertungen, this returns new filtered copies: only positions
            // stored as checked survive, and reports left with none are dropped. With nothing
            // stored, the full input list comes back unfiltered.
            List<Auswertung> result = GetAuswertungen(mandantenNummer, isKanzlei, dorrinex, auswertungen, connection);

            if (result.Count < 1)
                return auswertungen;

            List<Auswertung> checkedAuswertung = GetCheckedAuswertungen(result, auswertungen, false);

            return checkedAuswertung;
        }


        /// <summary>
        /// Prüft ob die auswertungen und positionen in den gespeicherten auswertungen enthalten sind,
        /// entfernt auswertungen und positionen aus den override auswertungen die gespeichert aber nicht mehr aktive (ignoriert) sind.
        /// </summary>
        public List<Auswertung> GetCheckedAuswertungen(List<Auswertung> savedConfigs, List<Auswertung> auswertungen, bool configurationmode)
        {
            List<Auswertung> result = new List<Auswertung>();
            // Example with configurationmode false: report X has positions p1 and p2 and
            // Hochrechnung position h1, and stored X has p1 checked, p2 unchecked and no h1. The
            // result holds a copy of X with Positionen [p1] and PositionenHochrechnung null. With
            // configurationmode true, h1 is kept as well.
            foreach (Auswertung Auswertung in auswertungen)
            {
                // The copy starts with both position lists null, and a list stays null when none
                // of its positions is kept.
                Auswertung auswertung = CopyAuswertungMeataData(Auswertung);
                List<Auswertungsposition> listPosition = new List<Auswertungsposition>();
                bool isPositionIn = false;

                List<AuswertungspositionHochrechnung> listPositionHR = new List<AuswertungspositionHochrechnung>();
                bool isPositionInHR = false;

                if (Auswertung.Positionen != null && Auswertung.Positionen.Count > 0)// position vorhanden
                {
                    foreach (Auswertungsposition positionIn in Auswertung.Positionen)
                    {
                        if (GetCheckedConfig(savedConfigs, Auswertung.UUID, positionIn.GetHashCode()))
                        {
                            // The kept positions are the caller's own objects, not copies.
                            listPosition.Add(positionIn);
                            isPositionIn = true;
                        }
                    }
                }

                if (Auswertung.PositionenHochrechnung != null && Auswertung.PositionenHochrechnung.Count > 0)// position vorhanden
                {
                    foreach (AuswertungspositionHochrechnung positionIn in Auswertung.PositionenHochrechnung)
                    {
                        // In configuration mode every Hochrechnung position is kept whether or not
                        // it was stored. Normal positions are always filtered by their stored
                        // Checked value.
                        if (configurationmode)
                        {
                            listPositionHR.Add(positionIn);
                            isPositionInHR = true;
                        }
                        else
                        {
                            if (GetCheckedConfig(savedConfigs, Auswertung.UUID, positionIn.GetHashCode()))
                            {
                                listPositionHR.Add(positionIn);
                                isPositionInHR = true;
                            }
                        }
                    }
                }

                if (isPositionIn)
                {
                    auswertung.Positionen = new List<Auswertungsposition>();
                    auswertung.Positionen = listPosition;
                }

                if (isPositionInHR)
                {
                    auswertung.PositionenHochrechnung = new List<AuswertungspositionHochrechnung>();
                    auswertung.PositionenHochrechnung = listPositionHR;
                }

                // A report is returned only if at least one position in either list was kept.
                if (isPositionIn || isPositionInHR)
                    result.Add(auswertung);
            }

            return result;
        }



        /// <summary>
        /// Returns Checked from the first stored position with the same hash code under a report
        /// with the given UUID, searching the normal list before the Hochrechnung list. Returns
        /// false when none matches, so positions that were never saved count as unchecked.
        /// AuswertungUUID must not be null, since Equals is called on it.
        /// </summary>
        private bool GetCheckedConfig(List<Auswertung> auswertungen, string AuswertungUUID, int PositionHashCode)
        {
            foreach(Auswertung auswertung in auswertungen)
            {
                if (auswertung != null)
                {
                    if(auswertung.Positionen != null && auswertung.Positionen.Count > 0)
                    {
                        foreach(Auswertungsposition position in auswertung.Positionen)
                        {
                            if(AuswertungUUID.Equals(auswertung.UUID) && PositionHashCode.Equals(position.GetHashCode()))
                            {
                                return position.Checked;
                            }
                        }
                    }

                    if (auswertung.PositionenHochrechnung != null && auswertung.PositionenHochrechnung.Count > 0)
                    {
                        foreach (AuswertungspositionHochrechnung positionHR in auswertung.PositionenHochrechnung)
                        {
                            if (AuswertungUUID.Equals(auswertung.UUID) && PositionHashCode.Equals(positionHR.GetHashCode()))
                            {
                                return positionHR.Checked;
                            }
                        }
                    }
                }
            }

            return false;
        }


        /// <summary>
        /// Uses the same search order as GetCheckedConfig but returns the stored position itself,
        /// or null when none matches. A Hochrechnung position is returned through its
        /// Auswertungsposition base type.
        /// </summary>
        private Auswertungsposition GetSavedPositionConfig(List<Auswertung> auswertungen, string AuswertungUUID, int PositionHashCode)
        {
            foreach (Auswertung auswertung in auswertungen)
            {
                if (auswertung != null)
                {
                    if (auswertung.Positionen != null && auswertung.Positionen.Count > 0)
                    {
                        foreach (Auswertungsposition position in auswertung.Positionen)
                        {
                            if (AuswertungUUID.Equals(auswertung.UUID) && PositionHashCode.Equals(position.GetHashCode()))
                            {
                                return position;
                            }
                        }
                    }

                    if (auswertung.PositionenHochrechnung != null && auswertung.PositionenHochrechnung.Count > 0)
                    {
                        foreach (AuswertungspositionHochrechnung positionHR in auswertung.PositionenHochrechnung)
                        {
                            if (AuswertungUUID.Equals(auswertung.UUID) && PositionHashCode.Equals(positionHR.GetHashCode()))
                            {
                                return positionHR;
                            }
                        }
                    }
                }
            }

            return null;
        }


        /// <summary>
        /// Returns a CopyAuswertung copy with both position lists cleared, leaving only
        /// report-level data for GetCheckedAuswertungen to refill.
        /// </summary>
        private Auswertung CopyAuswertungMeataData(Auswertung auswertung)
        {
            Auswertung result = new Auswertung();
            Auswertung ausw = CopyAuswertung(auswertung);
            ausw.Positionen = null;
            ausw.PositionenHochrechnung = null;
            return ausw;
        }

        /// <summary>
        /// Does nothing for a null auswertung. Replaces the stored entry through
        /// SaveAuswertungToDB. Exceptions reach the caller after a self-opened connection has been
        /// closed.
        /// </summary>
        public void SaveAuswertung(uint mandantenNummer, bool isKanzlei, bool dorrinex, Auswertung auswertung, IBOLibrary connection = null)
        {
            if (auswertung != null)
            {
                try
                {
                    if (connection != null)
                        _connection = connection;
                    else
                    {
                        _connection = null;
                        _connection = GetConnection(dorrinex);
                    }
                    if (_connection != null)
                    {
                        using (_connection.Lock())
                        {
                            IMandant imandant = _connection.GetMandant(mandantenNummer, isKanzlei);
                            if (imandant != null)
                            {
                                SaveAuswertungToDB(imandant, auswertung);
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    if (connection == null && _connection != null && _connection.IsOpen())
                    {
                        _connection.UnLock();
                        _connection.Close();
                        _connection.Dispose();
                        _connection = null;
                    }
                }
            }
        }

        /// <summary>
        /// All reports are written under one lock and one client. If one save throws, the loop
        /// stops: earlier reports stay stored and later ones are not written.
        /// </summary>
        public void SaveAuswertungen(uint mandantenNummer, bool isKanzlei, bool dorrinex, List<Auswertung> auswertungen, IBOLibrary connection = null)
        {
            if (auswertungen != null)
            {
                try
                {
                    if (connection != null)
                        _connection = connection;
                    else
                    {
                        _connection = null;
                        _connection = GetConnection(dorrinex);
                    }
                    if (_connection != null)
                    {
                        using (_connection.Lock())
                        {
                            IMandant imandant = _connection.GetMandant(mandantenNummer, isKanzlei);
                            if (imandant != null)
                            {
                                foreach (Auswertung auswertung in auswertungen)
                                {
                                    SaveAuswertungToDB(imandant, auswertung);
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    if (connection == null && _connection != null && _connection.IsOpen())
                    {
                        _connection.UnLock();
                        _connection.Close();
                        _connection.Dispose();
                        _connection = null;
                    }
                }
            }
        }

        /// <summary>
        /// Builds a new Auswertung holding only the report fields listed here, plus position lists
        /// rebuilt with the six fields copied per position. Any other data on the input is left
        /// out. Both lists are always non-null, and empty when the input had none. Returns null
        /// only when the XML copy is null.
        /// </summary>
        public Auswertung RemoveUnusedProperty(Auswertung auswertungIn)
        {
            Auswertung ausw = CopyAuswertung(auswertungIn);
            if (ausw != null)
            {
                Auswertung result = new Auswertung();
                result.Name = ausw.Name;
                result.MenuPosition = ausw.MenuPosition;
                result.LayoutString = ausw.LayoutString;
                result.Column = ausw.Column;
                result.EuroProzent = ausw.EuroProzent;
                result.JahresuebersichtMonate = ausw.JahresuebersichtMonate;
                result.UUID = ausw.UUID;
                result.Positionen = new List<Auswertungsposition>();
                result.PositionenHochrechnung = new List<AuswertungspositionHochrechnung>();

                if(ausw.Positionen != null)
                {
                    for(int i = 0; i < ausw.Positionen.Count; i++)
                    {
                        result.Positionen.Add(GetFilteredData(ausw.Positionen[i]));
                    }
                }

                if (ausw.PositionenHochrechnung != null)
                {
                    for (int i = 0; i < ausw.PositionenHochrechnung.Count; i++)
                    {
                        // Each Hochrechnung entry is read through its Auswertungsposition base and
                        // rebuilt as a new AuswertungspositionHochrechnung with the same six
                        // fields.
                        AuswertungspositionHochrechnung position = GetFilteredDataHochrechnung(ausw.PositionenHochrechnung[i]);
                        result.PositionenHochrechnung.Add(position);
                    }
                }


                return result;
            }

            return null;
        }

        private Auswertungsposition GetFilteredData(Auswertungsposition position)
        {
            Auswertungsposition result = new Auswertungsposition();
            result.CustomizeName = position.CustomizeName;
            result.Checked = position.Checked;
            result.Schema = position.Schema;
            result.QuoteNr = position.QuoteNr;
            result.PositionName = position.PositionName;
            result.PositionNr = position.PositionNr;
            return result;
        }

        private AuswertungspositionHochrechnung GetFilteredDataHochrechnung(Auswertungsposition position)
        {
            AuswertungspositionHochrechnung result = new AuswertungspositionHochrechnung();
            result.CustomizeName = position.CustomizeName;
            result.Checked = position.Checked;
            result.Schema = position.Schema;
            result.QuoteNr = position.QuoteNr;
            result.PositionName = position.PositionName;
            result.PositionNr = position.PositionNr;
            return result;
        }

        /// <summary>
        /// Builds the copy by passing the object through ConfiguratorHelper's XML serialize and
        /// deserialize, so only what that round trip carries reaches the copy.
        /// </summary>
        private Auswertung CopyAuswertung(Auswertung auswertung)
        {
            return (Auswertung)ConfiguratorHelper.DeserializeXMLObject<Auswertung>(ConfiguratorHelper.SerializeObjectXML(auswertung));
        }

        /// <summary>
        /// Writes s with StreamWriter's default UTF-8 encoding and rewinds to position 0 so a
        /// reader starts at the first byte. The writer is not disposed, because disposing it would
        /// also close the returned stream.
        /// </summary>
        private Stream GenerateStreamFromString(string s)
        {
            MemoryStream stream = new MemoryStream();
            StreamWriter writer = new StreamWriter(stream);
            writer.Write(s);
            writer.Flush();
            stream.Position = 0;
            return stream;
        }
    }

    /// <summary>
    /// Holder for monthly reporting data. BWARahmenID starts at -1, and name and name2 carry fixed
    /// default texts.
    /// </summary>
    public class DummyDataMonatsreporting
    {
        public DummyDataMonatsreporting()
        {
            this.BWARahmenID = -1;
        }

        /// <summary>
        /// DataMember marks the members that a data contract serializer writes for this object.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public string name = "Mobile Report";

        [System.Runtime.Serialization.DataMember()]
        public string name2 = "Monatsreporting";

        [System.Runtime.Serialization.DataMember()]
        public MonatsReporting Data
        {
            get;
            set;
        }

        public List<MonatsReporting> ListOfMonatsreporting
        {
            get;
            set;
        }

        /// <summary>
        /// Private getters mean outside code can set Kumulierungskreise and Buchungszustand, but
        /// only this class can read them.
        /// </summary>
        public string Kumulierungskreise
        {
            private get;
            set;
        }

        public string Buchungszustand
        {
            private get;
            set;
        }

        public int BWARahmenID
        {
            get;
            set;
        }

        public string Vorbehaltstext
        {
            get;
            set;
        }

        /// <summary>
        /// Private setters that nothing in this class calls, so UpdateTileImmediately and
        /// UpdateTiles always stay false.
        /// </summary>
        public bool UpdateTileImmediately
        {
            get;
            private set;
        }

        public bool UpdateTiles
        {
            get;
            private set;
        }

        public WeldeVia.Definitions.Fibu.BilanzSchemaGesellschaftstyp Gesellschaftstyp
        {
            get;
            set;
        }

        public bool Personenkontenumgliederung
        {
            get;
            set;
        }

        public bool Unterkonten
        {
            get;
            set;
        }

        public bool KontenTaxonomieNutzen
        {
            get;
            set;
        }
    }
}
