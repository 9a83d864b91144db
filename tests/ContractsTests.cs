/*
 * Checks that the XML contract classes map to and from XML through XmlSerializer. One test reads a
 * sample answer file; the other two build objects, write them to text and read them back through
 * RoundTrip. Each compares selected fields, nested lists and enums.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Dorrinex.ModelSystem.Contracts.Elster.Datenabholung19;
using Dorrinex.ModelSystem.Contracts.Elster.FsE_BZSt2202101;
using Xunit;

namespace Tests
{
    public class ContractsTests
    {
        /// <summary>
        /// Serializes into a StringWriter and deserializes that text with the same serializer, so
        /// the returned object is rebuilt from XML and any field the mapping loses comes back
        /// empty.
        /// </summary>
        private static T RoundTrip<T>(T value)
        {
            var serializer = new XmlSerializer(typeof(T));
            var writer = new StringWriter();
            serializer.Serialize(writer, value);
            return (T)serializer.Deserialize(new StringReader(writer.ToString()));
        }

        [Fact]
        public void DatenabholungAnswerDeserialisesWithIdsAttachmentsAndMeta()
        {
            var serializer = new XmlSerializer(typeof(NutzdatenCType_Datenabholung));
            NutzdatenCType_Datenabholung nutzdaten;
            // The sample file is read from a Data folder under the test binaries' base directory,
            // so it has to be copied there with the build.
            using (var stream = File.OpenRead(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Datenabholung19Antwort.xml")))
                nutzdaten = (NutzdatenCType_Datenabholung)serializer.Deserialize(stream);

            var daten = nutzdaten.Datenabholung;
            Assert.Equal(DatenabholungVersion.Item19, daten.Version);
            Assert.Equal(AnfrageCTypeEinschraenkung.Neue, daten.Anfrage.Einschraenkung);
            Assert.Equal(new[] { "1001", "1002" }, daten.Anfrage.Id.Select(i => i.Id));
            Assert.Equal("2025", daten.Anfrage.Id[0].MetaInformationen.Meta.Single().Value);

            var abholung = daten.Abholung;
            Assert.Equal("T-1001", abholung.Bereitstellungsticket);
            Assert.Equal(new[] { "Steuernummer", "Bescheiddatum" }, abholung.MetaInformationen.Meta.Select(m => m.Name));
            Assert.Equal(MetaCTypeCoding.Text, abholung.MetaInformationen.Meta[0].Coding);
            var anhang = abholung.Anhaenge.Anhang.Single();
            Assert.Equal("Bescheid.pdf", anhang.Dateibezeichnung);
            // The attachment content is compared as the text stored in the file, without decoding
            // it.
            Assert.Equal("JVBERi0xLjQK", anhang.Dateiinhalt);
            Assert.Equal("Bescheid", anhang.MetadatenAnhang.Single(m => m.SchluesselAnhang == "Art").WertAnhang);
        }

        [Fact]
        public void Bzst2DocumentRoundTrips()
        {
            // RechtsformSpecified must be true: XmlSerializer writes a value-type member that has
            // a matching Specified property only when that flag is set, so without it Rechtsform
            // would come back as its default.
            var doc = new BZSt2_CType
            {
                BZSt2 = new BZSt2_63717016_CType
                {
                    Finanzamt = "2181",
                    Jahr = "2025",
                    AllgemeineAngaben = new AllgemeineAngaben_2038944481_CType
                    {
                        Name = "Muster GmbH",
                        Rechtsform = Enum_BZSt2_AllgemeineAngaben_Rechtsform_SType.GmbH,
                        RechtsformSpecified = true,
                        Adresse = new Adresse_m530912934_CType { PostfAdr = new PostfAdr_m1113274995_CType { Postfach = "1234", PostfachPLZ = "80001", PostfachOrt = "München" } },
                    },
                },
            };

            var back = RoundTrip(doc);

            // The version is not set above, so the expected value comes from the type itself and
            // must survive writing and reading.
            Assert.Equal("21", back.version);
            Assert.Equal("2181", back.BZSt2.Finanzamt);
            Assert.Equal(Enum_BZSt2_AllgemeineAngaben_Rechtsform_SType.GmbH, back.BZSt2.AllgemeineAngaben.Rechtsform);
            Assert.Equal("München", back.BZSt2.AllgemeineAngaben.Adresse.PostfAdr.PostfachOrt);
        }

        [Fact]
        public void BrmRightsListRoundTrips()
        {
            // Vollmachtsdaten and DatenTeil are filled with Add right after construction, so these
            // types are expected to create their lists themselves.
            var liste = new ElsterXml.Brm.SpezRechtListeCType();
            liste.Vollmachtsdaten.Add(new ElsterXml.Brm.VollmachtsdatenCType
            {
                VollmachtsID = "V-42",
                Datum = new DateTime(2026, 1, 31),
                Status = ElsterXml.Brm.VDBVollmachtStatusSType.Gesperrt,
            });
            var elster = new ElsterXml.Brm.Elster();
            elster.DatenTeil.Add(new ElsterXml.Brm.NutzdatenblockCType { Nutzdaten = new ElsterXml.Brm.NutzdatenCType { SpezRechtListe = liste } });

            var back = RoundTrip(elster);

            var daten = back.DatenTeil.Single().Nutzdaten.SpezRechtListe.Vollmachtsdaten.Single();
            Assert.Equal("V-42", daten.VollmachtsID);
            // Date and status are checked after reading back, so both must be mapped by the
            // serializer.
            Assert.Equal(new DateTime(2026, 1, 31), daten.Datum);
            Assert.Equal(ElsterXml.Brm.VDBVollmachtStatusSType.Gesperrt, daten.Status);
        }
    }
}
