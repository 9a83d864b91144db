// Stand-in for the desktop shell's client picker (its ObjectPicker "MandantKanzlei" and the provider that offers it):
// a plain dialog listing the firm and the clients of the business-object library; the start registers the provider
// with the service locator.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Dorrinex.ModelSystem.Contracts.Core;
using WeldeVia.Definitions;

namespace Suite.Stubs.Host
{
    public class HostPickerProvider : IObjectPickerProvider
    {
        public IEnumerable<string> PickerNames
        {
            get { return new[] { "MandantKanzlei" }; }
        }

        public ObjectPicker GetPicker(string name)
        {
            if (!string.Equals(name, "MandantKanzlei", StringComparison.InvariantCultureIgnoreCase))
                throw new ArgumentException("Unbekannte Auswahl: " + name, nameof(name));
            return new MandantPicker();
        }
    }

    /// <summary>
    /// Auswahl von Kanzlei und Mandanten; Merkmale der Auswahl: <c>mandantNr</c>, <c>IsKanzlei</c>.
    /// </summary>
    public class MandantPicker : ObjectPicker
    {
        private List<Eintrag> _Auswahl = new List<Eintrag>();

        public override bool? ShowDialog(IntPtr owner)
        {
            var eintraege = LadeEintraege();
            using (var form = new Form { Text = "Mandant auswählen", Width = 520, Height = 420, StartPosition = FormStartPosition.CenterParent })
            {
                var liste = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = MultiSelectMode, HideSelection = false };
                liste.Columns.Add("Nr", 80);
                liste.Columns.Add("Kurzbezeichnung", 300);
                liste.Columns.Add("Art", 100);
                foreach (var eintrag in eintraege)
                    liste.Items.Add(new ListViewItem(new[] { eintrag.MandantNr.ToString(), eintrag.Kurzbezeichnung, eintrag.IsKanzlei ? "Kanzlei" : "Mandant" }) { Tag = eintrag });
                var ok = new Button { Text = "Übernehmen", DialogResult = DialogResult.OK, Dock = DockStyle.Right, Width = 110 };
                var abbruch = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right, Width = 110 };
                var unten = new Panel { Dock = DockStyle.Bottom, Height = 32 };
                unten.Controls.Add(ok);
                unten.Controls.Add(abbruch);
                form.Controls.Add(liste);
                form.Controls.Add(unten);
                form.AcceptButton = ok;
                form.CancelButton = abbruch;
                liste.DoubleClick += (s, e) => form.DialogResult = DialogResult.OK;

                var ergebnis = owner == IntPtr.Zero ? form.ShowDialog() : form.ShowDialog(Control.FromHandle(owner));
                if (ergebnis != DialogResult.OK)
                    return false;
                _Auswahl = liste.SelectedItems.Cast<ListViewItem>().Select(i => (Eintrag)i.Tag).ToList();
                return true;
            }
        }

        public override int GetSelectionCount()
        {
            return _Auswahl.Count;
        }

        public override IEnumerable<object> GetMultiSelectionMember(string member)
        {
            switch (member)
            {
                case "mandantNr":
                    return _Auswahl.Select(e => (object)e.MandantNr).ToList();
                case "IsKanzlei":
                    return _Auswahl.Select(e => (object)e.IsKanzlei).ToList();
                default:
                    throw new ArgumentException("Unbekanntes Merkmal: " + member, nameof(member));
            }
        }

        private static List<Eintrag> LadeEintraege()
        {
            var eintraege = new List<Eintrag>();
            using (var bibliothek = ResourceConnection.ConnectToLibrary())
            {
                foreach (bool isKanzlei in new[] { true, false })
                    using (var mandanten = bibliothek.GetMandanten(isKanzlei))
                        foreach (var mandant in mandanten)
                            eintraege.Add(new Eintrag { MandantNr = mandant.MandantNr, Kurzbezeichnung = mandant.GetKurzbezeichnung(), IsKanzlei = mandant.IsKanzlei() });
            }
            return eintraege;
        }

        private sealed class Eintrag
        {
            public uint MandantNr;
            public string Kurzbezeichnung;
            public bool IsKanzlei;
        }
    }
}
