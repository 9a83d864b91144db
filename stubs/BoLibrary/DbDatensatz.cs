// Stand-in for a record of a client's data container (IDbData): the serialised object as text (JSON, XML, or
// gzip-compressed XML in Base64), written to the JSON data set by Store.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Xml.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WeldeVia.Definitions.Common;

namespace Suite.Stubs.BoLibrary
{
    public class DbDatensatz : IDbData
    {
        private string _neu;
        private EnumSerialisationType _neuArt;

        public string Bezeichnung { get; set; }

        /// <summary>Wie <see cref="Inhalt"/> serialisiert ist.</summary>
        public EnumSerialisationType Art { get; set; }

        /// <summary>Das gespeicherte Objekt.</summary>
        public string Inhalt { get; set; }

        [JsonExtensionData]
        public IDictionary<string, JToken> Weitere { get; set; } = new Dictionary<string, JToken>();

        [JsonIgnore]
        internal Datenbestand Bestand { get; set; }

        [JsonIgnore]
        public bool Gesperrt { get; private set; }

        public bool Lock()
        {
            if (Gesperrt)
                return false;
            Gesperrt = true;
            return true;
        }

        public void UnLock()
        {
            Gesperrt = false;
        }

        public int SerializeData<T>(T data, EnumSerialisationType serialisationType = EnumSerialisationType.JSON)
        {
            try
            {
                _neu = Serialisiere(data, serialisationType);
                _neuArt = serialisationType;
                return _neu.Length;
            }
            catch (InvalidOperationException)
            {
                return 0;
            }
        }

        public T DeserializeData<T>(EnumSerialisationType serialisationType = EnumSerialisationType.JSON)
        {
            if (string.IsNullOrEmpty(Inhalt))
                return default(T);
            switch (serialisationType)
            {
                case EnumSerialisationType.XML:
                    return (T)new XmlSerializer(typeof(T)).Deserialize(new StringReader(Inhalt));
                case EnumSerialisationType.EnumSerialisationSOAPBinaryCompressed:
                    using (var zip = new GZipStream(new MemoryStream(Convert.FromBase64String(Inhalt)), CompressionMode.Decompress))
                        return (T)new XmlSerializer(typeof(T)).Deserialize(zip);
                default:
                    return JsonConvert.DeserializeObject<T>(Inhalt);
            }
        }

        /// <summary>
        /// Übernimmt das zuletzt serialisierte Objekt und schreibt den Datenbestand; false ohne Sperre.
        /// </summary>
        public bool Store()
        {
            if (!Gesperrt || Bestand == null)
                return false;
            if (_neu != null)
            {
                Inhalt = _neu;
                Art = _neuArt;
                _neu = null;
            }
            Bestand.Speichern();
            return true;
        }

        private static string Serialisiere<T>(T data, EnumSerialisationType serialisationType)
        {
            switch (serialisationType)
            {
                case EnumSerialisationType.XML:
                    var text = new StringWriter();
                    new XmlSerializer(typeof(T)).Serialize(text, data);
                    return text.ToString();
                case EnumSerialisationType.EnumSerialisationSOAPBinaryCompressed:
                    var bytes = new MemoryStream();
                    using (var zip = new GZipStream(bytes, CompressionMode.Compress))
                        new XmlSerializer(typeof(T)).Serialize(zip, data);
                    return Convert.ToBase64String(bytes.ToArray());
                default:
                    return JsonConvert.SerializeObject(data);
            }
        }
    }
}
