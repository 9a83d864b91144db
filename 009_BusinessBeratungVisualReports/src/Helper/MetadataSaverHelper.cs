/*
 * Stores and finds Metadata objects as serialized entries in a mandant's data container, where an
 * entry's Bezeichnung holds the metadata UUID and serves as its key. IsMetadataNotSaved scans the
 * entries and deserializes the first one whose Bezeichnung matches. The IMandant SaveMetadata
 * deletes a matching entry while it holds that entry's lock, then adds a new entry under the UUID,
 * locks it, serializes, stores and unlocks it. The number-based overload gets a library connection
 * (the caller's, or one opened and cached in _connection), locks it, resolves the mandant and
 * delegates. In its finally block it closes only a connection it opened itself. _connection is
 * shared by GetConnection, CloseConnection and that overload.
 */
using System;
using System.Collections.Generic;
using Dorrinex.ModelSystem.Common.Core;
using Business.Beratung.VisualReports.Model;
using WeldeVia.Definitions;
using WeldeVia.Definitions.Common;

using static WeldeVia.Definitions.ResourceConnection;

namespace Business.Beratung.VisualReports.Helper
{
    public class MetadataSaverHelper
    {
        #region Connection

        /// <summary>
        /// Cached library connection. GetConnection sets it, and so does the number-based
        /// SaveMetadata when the caller supplies one; it is cleared when closed or released.
        /// </summary>
        private IBOLibrary _connection;

        /// <summary>
        /// Returns any cached connection whatever the flag is, so once a connection exists a later
        /// call with the other flag value still gets the first one. Otherwise it opens one of two
        /// connection types, chosen by the flag, with empty second and third arguments.
        /// </summary>
        private IBOLibrary GetConnection(bool dorrinex)
        {
            if (_connection != null)
            {
                return _connection;
            }

            _connection = ConnectToLibrary(dorrinex ? ConnectionType.ConnectionTypeDorrinex : ConnectionType.ConnectionTypeChristopherus, "", "");

            return _connection;
        }

        /// <summary>
        /// Order is unlock, close, dispose, then clear the field, so the next GetConnection opens a
        /// fresh connection; does nothing when nothing is cached.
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
        #endregion

        /// <summary>
        /// Returns the deserialized Metadata of the first entry whose Bezeichnung equals uuid, so a
        /// non-null result means an entry exists. Returns null for a null uuid, a null container,
        /// no match, or any exception.
        /// </summary>
        public Metadata IsMetadataNotSaved(IMandant iMandant, string uuid)
        {
            if (uuid != null)
            {
                try
                {
                    //Objekte aus dem Mandant holen:
                    IDbDataContainer iDataContainerMetadata;
                    iDataContainerMetadata = iMandant.GetDataContainer(EnumDbDataType.EnumDbData);

                    if (iDataContainerMetadata != null)
                    {
                        // Daten Container öffnen und Anzahl der Objekte bekommen:
                        uint uiDataContainerMetadata = iDataContainerMetadata.GetAnzahl();    // Anzahl holen

                        //Liste der IDbData Objekte vom Mandant:
                        List<IDbData> iDbDataMandant = new List<IDbData>();

                        //IDbData die aktuell sind zur Liste hinzufügen:
                        for (uint i = 0; i < uiDataContainerMetadata; i++)
                        {
                            iDbDataMandant.Add(iDataContainerMetadata.GetAt(i));
                        }

                        // With a count of 0 neither loop body runs and the method falls through to
                        // return null.
                        if (uiDataContainerMetadata > 0)
                        {
                            for (var i = 0; i < uiDataContainerMetadata; i++)   //schaut, ob Bezeichnung schon vorhanden ist
                            {
                                IDbData iDBDataNew = iDataContainerMetadata.GetAt((uint)i);

                                // string.Equals here is ordinal and case-sensitive, so a UUID that
                                // differs only in letter case is not found.
                                if (iDBDataNew.Bezeichnung.Equals(uuid))
                                {
                                    // Must use the same serialization type that SaveMetadata
                                    // writes with, or deserialization fails and the catch turns it
                                    // into null.
                                    return iDBDataNew.DeserializeData<Metadata>(EnumSerialisationType.EnumSerialisationSOAPBinaryCompressed);
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // Every error is swallowed, so callers cannot tell a failure from "not found".
                    return null;
                }
            }
            return null;
        }

        /// <summary>
        /// Speichert die Metadaten und behält, ob sie aus dem Konfigurator stammen.
        /// </summary>
        public Metadata SaveMetadata(IMandant iMandant, Metadata metadataIn)
        {
            // Keeps the configureConfiguration value already on the object. For null input it
            // passes false, and the three-argument overload then returns null without writing.
            return SaveMetadata(iMandant, metadataIn, metadataIn != null && metadataIn.configureConfiguration);
        }

        /// <summary>
        /// Methode zum Hochladen der Metadaten
        /// </summary>
        public Metadata SaveMetadata(IMandant iMandant, Metadata metadataIn, bool isFromConfigurator)
        {
            // Null metadata writes nothing and is returned as null.
            if (metadataIn != null)
            {
                // Set before serialization so the flag is persisted, and the caller sees it too
                // because the same instance is returned.
                metadataIn.configureConfiguration = isFromConfigurator;
                try
                {
                    //Objekte aus dem Mandant holen:
                    IDbDataContainer iDataContainerMetadata;
                    iDataContainerMetadata = iMandant.GetDataContainer(EnumDbDataType.EnumDbData);

                    if (iDataContainerMetadata != null)
                    {
                        // Daten Container öffnen und Anzahl der Objekte bekommen:
                        uint uiDataContainerMetadata = iDataContainerMetadata.GetAnzahl();    // Anzahl holen

                        //Liste der IDbData Objekte vom Mandant:
                        List<IDbData> iDbDataMandant = new List<IDbData>();

                        //IDbData die aktuell sind zur Liste hinzufügen:
                        for (uint i = 0; i < uiDataContainerMetadata; i++)
                        {
                            // Snapshot of the entries by index; the matched entry is later locked
                            // and deleted through this list.
                            iDbDataMandant.Add(iDataContainerMetadata.GetAt(i));
                        }

                        bool bfound = false;
                        int iMDnewPosition = 0;
                        if (uiDataContainerMetadata > 0)
                        {

                            // Stops at the first match: with 3 entries and a match at index 1,
                            // iMDnewPosition becomes 1 and the loop breaks before index 2.
                            for (var i = 0; i < uiDataContainerMetadata; i++)   //schaut, ob Bezeichnung schon vorhanden ist, wenn ja, löscht sie diese
                            {
                                IDbData iDBDataNew = iDataContainerMetadata.GetAt((uint)i);

                                if (iDBDataNew.Bezeichnung.Equals(metadataIn.UUID))
                                {
                                    bfound = true;
                                    iMDnewPosition = i;
                                }

                                if (bfound == true)
                                {
                                    break;
                                }

                            }
                        }
                        if(bfound == true)
                        {
                            // The old entry is deleted only when Lock returns true. Otherwise it
                            // stays, and the Add below still runs.
                            if (iDbDataMandant[iMDnewPosition].Lock())
                            {
                                iDataContainerMetadata.Loesche(iDbDataMandant[iMDnewPosition]);
                                iDbDataMandant[iMDnewPosition].UnLock();
                            }
                        }
                        
                        //hier wird neues Objekt zum Bearbeiten geholt:
                        IDbData iDBDataModified = iDataContainerMetadata.Add(metadataIn.UUID);

                        // sperren durch eigenen Prozess
                        iDBDataModified.Lock();

                        // Objekt serialisieren
                        iDBDataModified.SerializeData(metadataIn, EnumSerialisationType.EnumSerialisationSOAPBinaryCompressed);

                        // Objekt speichern
                        iDBDataModified.Store();

                        // gesperrtes Objekt wieder frei geben
                        iDBDataModified.UnLock();
                    }
                }
                catch (Exception e)
                {
                    // Rethrows with the original stack, so unlike IsMetadataNotSaved, callers see
                    // container and serialization errors.
                    throw;
                }
            }

            // The same instance that was passed in, now carrying the stored configureConfiguration
            // value.
            return metadataIn;
        }

        /// <summary>
        /// Resolves the mandant from mandantenNummer and isKanzlei over a connection. If a
        /// connection is passed, it is used and left open; if not, one is opened here and closed
        /// afterwards.
        /// </summary>
        public void SaveMetadata(uint mandantenNummer, bool isKanzlei, bool dorrinex, Metadata metadata, bool isFromConfigurator, IBOLibrary connection = null)
        {
            if (metadata != null)
            {
                try
                {
                    if (connection != null)
                    {
                        // A caller's connection replaces whatever was cached in the field.
                        _connection = connection;
                    }
                    else
                    {
                        _connection = GetConnection(dorrinex);
                    }


                    if (_connection != null)
                    {
                        // The library lock context is held across the mandant lookup and the save,
                        // and is disposed when the using block ends.
                        using (var context = _connection.Lock())
                        {
                            //Mandant holen
                            var iMandant = _connection.GetMandant(mandantenNummer, isKanzlei);
                            // An unknown mandant saves nothing and raises no error.
                            if (iMandant != null)
                            {
                                SaveMetadata(iMandant, metadata, isFromConfigurator);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    throw;
                }
                finally
                {
                    // Only a connection opened here is unlocked, closed and disposed, and only if
                    // it is still open; a connection that is not open stays cached.
                    if (connection == null && _connection != null)
                    {
                        if (_connection.IsOpen())
                        {
                            _connection.UnLock();
                            _connection.Close();
                            _connection.Dispose();
                            _connection = null;
                        }
                    }
                    else if (connection != null)
                    {
                        // A caller-supplied connection is not closed. The field is cleared so that
                        // a later GetConnection does not return it.
                        _connection = null;
                    }
                }
            }
        }
    }
}
