/*
 * Builds a modal dialog on the fly that lists the given certificates with owner, note and keystore
 * file, preselects one and asks for the PIN. Each list item keeps its CertInfo in Tag, and the
 * selected one is read back after the dialog closes. The result is a new CertInfo with the
 * selected entry's identifying fields and the typed PIN, so the entries of the caller's list are
 * never given the PIN.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using WeldeVia.Definitions;

namespace Common.App.Global.Elster.ElsterVdb
{
    /// <summary>
    /// Die Auswahl des Zertifikats für eine ELSTER-Aktion: ein Dialog über die Zertifikate des Benutzers, der die PIN abfragt.
    /// </summary>
    public class ZertifikatHelper : IDisposable
    {
        /// <summary>
        /// Lässt den Benutzer eines der <paramref name="zertifikate"/> wählen, <paramref name="vorauswahl"/> (Id) ist vorgewählt.
        /// Gibt eine Kopie mit der eingegebenen PIN zurück, null bei Abbruch oder wenn es kein Zertifikat gibt.
        /// </summary>
        public CertInfo SelectCert(IList<CertInfo> zertifikate, string vorauswahl)
        {
            // A null or empty list is reported to the user and yields null without showing the
            // dialog.
            if (zertifikate == null || zertifikate.Count == 0)
            {
                MessageBox.Show("Es ist kein Zertifikat für Elster eingerichtet.", "Zertifikat", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }
            using (var form = new XtraForm { Text = "Zertifikat auswählen", Width = 520, Height = 300, StartPosition = FormStartPosition.CenterScreen })
            {
                var liste = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false };
                liste.Columns.Add("Inhaber", 120);
                liste.Columns.Add("Notiz", 200);
                liste.Columns.Add("Datei", 160);
                foreach (var zertifikat in zertifikate)
                {
                    var eintrag = new ListViewItem(new[] { zertifikat.Owner, zertifikat.Notiz, zertifikat.PathToKeystore }) { Tag = zertifikat };
                    liste.Items.Add(eintrag);
                    // Selects the entry whose Id equals the preselection; if none matches, nothing
                    // is selected yet.
                    eintrag.Selected = zertifikat.Id == vorauswahl;
                }
                // Falls back to the first certificate, so the dialog always opens with a
                // selection.
                if (liste.SelectedItems.Count == 0)
                    liste.Items[0].Selected = true;

                var pin = new TextBox { Name = "txtPin", Dock = DockStyle.Fill, UseSystemPasswordChar = true };
                var pinLabel = new Label { Text = "PIN:", Dock = DockStyle.Left, Width = 50, TextAlign = System.Drawing.ContentAlignment.MiddleLeft };
                var ok = new SimpleButton { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right, Width = 100 };
                var abbruch = new SimpleButton { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right, Width = 100 };
                var unten = new Panel { Dock = DockStyle.Bottom, Height = 28 };
                unten.Controls.Add(pin);
                unten.Controls.Add(pinLabel);
                unten.Controls.Add(ok);
                unten.Controls.Add(abbruch);
                form.Controls.Add(liste);
                form.Controls.Add(unten);
                // Enter confirms and Escape cancels. Focusing the PIN box once the form is shown
                // lets the user type the PIN at once.
                form.AcceptButton = ok;
                form.CancelButton = abbruch;
                form.Shown += (s, e) => pin.Focus();

                // Cancel, or a selection cleared by the user, returns null. The using block
                // disposes the form in every case.
                if (form.ShowDialog() != DialogResult.OK || liste.SelectedItems.Count == 0)
                    return null;
                var gewaehlt = (CertInfo)liste.SelectedItems[0].Tag;
                return new CertInfo
                {
                    Id = gewaehlt.Id,
                    Owner = gewaehlt.Owner,
                    PathToKeystore = gewaehlt.PathToKeystore,
                    PublicKey = gewaehlt.PublicKey,
                    Abrufcode = gewaehlt.Abrufcode,
                    Pin = pin.Text
                };
            }
        }

        public void Dispose()
        {
        }
    }
}
