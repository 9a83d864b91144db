/*
 * Builds the Elster XML envelope around a vollmacht payload and renders it as text. Datensatz
 * wraps NutzdatenElement in Elster, DatenTeil, Nutzdatenblock and a fixed NutzdatenHeader.
 * Subclasses supply the payload either by overriding NutzdatenElement directly or by naming a
 * serializable type in TypeOfNutzdaten and returning its object graph from NutzdatenCType, which
 * the default NutzdatenElement runs through XmlSerializer. XmlAsString then serializes the whole
 * envelope to a string.
 */
using Dorrinex.ModelSystem.Contracts.Elster;
using WeldeVia.Definitions;
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace Common.Business.Global.Elster.ElsterVdb
{
    internal abstract class VollmachtDatensatz
    {
        #region Protected Methods
        /// <summary>
        /// The right the payload is built from; it may be null for subclasses whose payload reads
        /// no right data.
        /// </summary>
        protected IVollmacht _recht;
        protected readonly XNamespace _xmlns = "http://www.elster.de/elsterxml/schema/v11";
        protected abstract object NutzdatenCType { get; }

        protected abstract Type TypeOfNutzdaten { get; }

        #endregion Protected Fields

        #region Public Constructors

        public VollmachtDatensatz(IVollmacht recht)
        {
            _recht = recht;
        }

        #endregion Public Constructors

        #region Public Properties

        /// <summary>
        /// Rebuilt on every access, so changes to _recht between reads show up; the ticket is fixed
        /// at 1 and the recipient carries id L with text CS.
        /// </summary>
        public virtual XElement Datensatz => new XElement(_xmlns + "Elster", new XElement(_xmlns + "DatenTeil",
                  new XElement(_xmlns + "Nutzdatenblock",
                    new XElement(_xmlns + "NutzdatenHeader",
                      new XAttribute("version", headerVersionSType.Item11.XmlEnumToString()),
                      new XElement(_xmlns + "NutzdatenTicket", "1"),
                      new XElement(_xmlns + "Empfaenger", new XAttribute("id", EmpfaengerIDSType.L),
                          "CS")),
                      NutzdatenElement)));

        protected virtual XElement NutzdatenElement
        {
            get
            {
                var settings = new XmlWriterSettings {
                    Indent = true,
                    IndentChars = "\t",
                    OmitXmlDeclaration = true,
                    Encoding = new UTF8Encoding(false)
                };

                var ser = new XmlSerializer(TypeOfNutzdaten);
                var xDocument = new XDocument();
                // The writer must be disposed before Root is read, since only then has the
                // serialized content been flushed into xDocument.
                using (var xmlWriter = XmlWriter.Create(xDocument.CreateWriter(), settings)) {
                    ser.Serialize(xmlWriter, NutzdatenCType);
                }
                // Drops every attribute on the serialized root, including the namespace
                // declarations the serializer writes there; the root's own namespace stays part of
                // its element name.
                xDocument.Root.RemoveAttributes();
                return xDocument.Root;
            }
        }

        public string XmlAsString
        {
            get
            {
                // Unlike NutzdatenElement, this keeps the XML declaration; UTF8Encoding(false)
                // writes no byte order mark.
                var settings = new XmlWriterSettings
                {
                    Indent = true,
                    IndentChars = "\t",
                    Encoding = new UTF8Encoding(false)
                };

                using (var mem = new MemoryStream())
                {
                    using (var xmlWriter = XmlWriter.Create(mem, settings))
                    {
                        var ser = new XmlSerializer(typeof(XElement));
                        ser.Serialize(xmlWriter, Datensatz);
                    }
                    // Rewinds the stream, which the writer left at its end, so the reader starts
                    // at the first byte.
                    mem.Position = 0;
                    using (var sr = new StreamReader(mem))
                    {
                        return sr.ReadToEnd();
                    }

                }
            }
        }
        #endregion Public Properties
    }
}
