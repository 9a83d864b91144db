using WeldeVia.Definitions;

namespace Common.App.Global.Elster.ElsterVdb
{
    public partial class RechteController
    {
        /// <summary>
        /// Das Zertifikat für eine ELSTER-Aktion: der Benutzer wählt unter den <see cref="CertInfos"/>
        /// (<paramref name="certId"/> vorgewählt) und gibt die PIN ein; null bei Abbruch.
        /// </summary>
        public CertInfo SelectCert(string certId)
        {
            return _Zertifikathelper.Value.SelectCert(CertInfos, certId);
        }
    }
}
