using System.Linq;
using System.Windows.Forms;
using Common.App.Global.Elster.ElsterVdb;
using Dorrinex.Framework.Base;
using Dorrinex.ModelSystem.Contracts.Core;
using Dorrinex.ModelSystem.Runtime.Core;
using Suite.Stubs.Host;

namespace Suite.Start
{
    /// <summary>
    /// <c>vdb [modus jahr mandantNr aktenType readOnly adminMode]</c> (in this order, or as <c>name=value</c>): the shell's part
    /// for the ELSTER authorisations screen. Registers the client picker, creates <see cref="BrmControl"/> as the navigation
    /// does, calls <c>Initialize</c>, puts it in a plain form, <c>BuildUp</c>, runs the form and on closing asks
    /// <c>CanClose</c> and calls <c>TearDown</c>.
    /// </summary>
    internal static class VdbVerb
    {
        private static readonly string[] Parameter = { "modus", "jahr", "mandantNr", "aktenType", "readOnly", "adminMode" };

        internal static int Run(Arguments args)
        {
            var werte = Parameter.Select((name, i) => args.Get(name) ?? (i < args.Words.Count ? args.Words[i] : "")).ToArray();
            ModelSystemServiceLocator.Instance.Register<IObjectPickerProvider>(new HostPickerProvider());
            var host = (HostApplication)ApplicationFactory.Application;

            Application.EnableVisualStyles();
            var control = new BrmControl { Dock = DockStyle.Fill };
            control.Initialize(werte[0], werte[1], werte[2], werte[3], werte[4], werte[5]);
            using (var form = new Form { Text = "Elster-VDB", Width = 1200, Height = 720, StartPosition = FormStartPosition.CenterScreen })
            {
                form.Controls.Add(control);
                host.TextChanged += (s, e) => { if (e.Topic == "name://Dorrinex.Framework.Base/controltitle") form.Text = e.ChangedValue; };
                host.LinkClosed += (s, uri) => form.Close();
                form.FormClosing += (s, e) => e.Cancel = !control.CanClose(SaveMode.None);
                control.BuildUp();
                Application.Run(form);
                control.TearDown();
            }
            return 0;
        }
    }
}
