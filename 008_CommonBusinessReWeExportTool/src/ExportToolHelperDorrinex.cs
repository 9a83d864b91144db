/*
 * Builds BWA report configurations from an XML settings file. ReadBwaInfoParams starts each
 * configuration from the base configuration given to the constructor. It fills in the report
 * layout, the goods-usage method and the headings from the value elements under each auswertung
 * element named bwa. When a client is set, it also adds consolidation and the matching evaluation
 * circle. ReadXElementValue does the lookup and type conversion for every setting.
 */
using WeldeVia.Definitions;
using WeldeVia.Definitions.Fibu;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Common.Business.ReWe.ExportTool
{
    class ExportToolHelperDorrinex : IExportToolHelper
    {
        private readonly IMandant _mandant;
        private readonly BWAConfig _baseConfig;

        public ExportToolHelperDorrinex(IMandant mandant, BWAConfig baseConfig)
        {
            _mandant = mandant;
            _baseConfig = baseConfig;
        }

        public List<BWAConfig> ReadBwaInfoParams(string bwaConfig)
        {
            var bwaConfigs = new List<BWAConfig>();
            var xdoc = XDocument.Load(bwaConfig);
            // Each matching auswertung element yields one configuration, so the result can hold
            // zero, one or several entries.
            var conf = xdoc.Root.Elements("auswertung").Where(e => e.Attribute("name").Value == "bwa");
            foreach (var xBestandteil in conf)
            {
                var bwaParam = new BWAConfig(_baseConfig);
                bwaParam.Parameter.BwaRahmen = ReadXElementValue<int>(xBestandteil, "value", "name", "bwazeilenschema");
                bwaParam.AuswertungsartKey = ReadXElementValue<string>(xBestandteil, "value", "name", "bwaspaltenschema");
                bwaParam.Parameter.Periode = bwaParam.PeriodeNr;

                var weErmittlung = ReadXElementValue<int>(xBestandteil, "value", "name", "weermittlung");
                // 0 selects automatic goods usage, and a missing element also reads as 0. 1
                // selects the percentage method together with its percent and row settings. Any
                // other value leaves the setting unchanged.
                if (weErmittlung == 0)
                    bwaParam.Parameter.WareneinsatzErmittlung = EnumWareneinsatzErmittlung.Automatisch;
                else if (weErmittlung == 1)
                {
                    bwaParam.Parameter.WareneinsatzErmittlung = EnumWareneinsatzErmittlung.ErmittlungUeberProzent;
                    bwaParam.Parameter.WareneinsatzProzent = ReadXElementValue<int>(xBestandteil, "value", "name", "weeprozent");
                    bwaParam.Parameter.WareneinsatzBasisZeile = ReadXElementValue<uint>(xBestandteil, "value", "name", "weeauszeile");
                    bwaParam.Parameter.WareneinsatzZeile = ReadXElementValue<uint>(xBestandteil, "value", "name", "weeausweiseninzeile");
                }

                bwaParam.Ueberschrift1 = ReadXElementValue<string>(xBestandteil, "value", "name", "abwueberschrift");
                if (_mandant != null)
                {
                    var konsolidiert = ReadXElementValue<int>(xBestandteil, "value", "name", "konsolidiert");
                    if (konsolidiert == 1)
                        //Konsolidierung aktiviert, Mandant kumulieren
                        bwaParam.Parameter.KumulierungsMandanten.Add(_mandant);

                    // The circle is matched by the number already held in bwaParam. When none
                    // matches, the circle and the second heading stay unchanged.
                    var kreise = _mandant.LoadAuswertungskreise();
                    var auswertungskreis =
                        kreise.Where(a => a.AuswertungskreisID == bwaParam.AuswertungskreisNummer).FirstOrDefault();
                    if (auswertungskreis != null)
                    {
                        bwaParam.Parameter.Auswertungskreis = auswertungskreis;
                        bwaParam.Ueberschrift2 = auswertungskreis.Bezeichnung;
                    }
                }

                bwaParam.Parameter.MitZeileNichtAndrucken = true;

                bwaConfigs.Add(bwaParam);
            }

            return bwaConfigs;
        }

        /// <summary>
        /// Returns the text of the first tagName child whose attributeName equals attributeValue,
        /// with one pair of enclosing double quotes removed, converted to T. A missing parent or
        /// element gives default(T), which is 0 for numbers and null for strings. For example, a
        /// quoted 12 becomes 12 for int, and text that cannot be converted makes Convert.ChangeType
        /// throw.
        /// </summary>
        private T ReadXElementValue<T>(XElement xParent, string tagName, string attributeName, string attributeValue)
        {
            if (xParent != null)
            {
                var elements = xParent.Elements(tagName);
                var xelement = (from e in elements where e.Attribute(attributeName) != null && e.Attribute(attributeName).Value == attributeValue select e).FirstOrDefault();
                if (xelement != null)
                {
                    var s = xelement.Value;
                    if (s.StartsWith("\"") && s.EndsWith("\""))
                        s = s.Substring(1, s.Length - 2);
                    return (T)Convert.ChangeType(s, typeof(T));
                }
            }

            return default(T);
        }
    }
}
