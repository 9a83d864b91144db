using System;
using System.Xml.Linq;
using ElsterXml.Brm;
using WeldeVia.Definitions;

namespace Common.Business.Global.Elster.ElsterVdb
{
    /// <summary>
    /// Revokes a power of attorney: SpezRechtStorno from version 4 on takes the VollmachtID, here the
    /// authorisation's AntragsId.
    /// </summary>
    internal class VollmachtDatensatzStorno : VollmachtDatensatz
    {
        #region Public Constructors

        public VollmachtDatensatzStorno(IVollmacht recht) : base(recht)
        {
        }

        #endregion Public Constructors

        #region Implementation of VollmachtDatensatz

        protected override Type TypeOfNutzdaten => typeof(NutzdatenCType);

        protected override object NutzdatenCType => new NutzdatenCType
        {
            SpezRechtStorno = new SpezRechtStornoCType
            {
                AntragsID = _recht.AntragsId,
                Version = SpezRechtStornoCTypeVersion.Item4
            }
        };

        /// <summary>
        /// The generated type has no root of its own, so the serialised element is renamed to Nutzdaten.
        /// </summary>
        protected override XElement NutzdatenElement
        {
            get
            {
                var element = base.NutzdatenElement;
                element.Name = _xmlns + "Nutzdaten";
                return element;
            }
        }

        #endregion Implementation of VollmachtDatensatz
    }
}
