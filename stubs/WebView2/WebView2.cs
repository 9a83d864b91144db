// Stand-in for the WebView2 browser control (Microsoft.Web.WebView2), which has no runtime on Mono: a plain control
// that maps a virtual host name to a folder, loads the file a navigation names from there and shows it as text,
// followed by the files that the address's parameters name relative to it (what the page would fetch), each up to
// 16 KB (Mono's text box lays out longer text too slowly). It runs no script and renders no HTML. Written from the callers; not the maker's code.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Microsoft.Web.WebView2.Core
{
    public enum CoreWebView2HostResourceAccessKind { Deny, Allow, DenyCors }

    public class CoreWebView2SourceChangedEventArgs : EventArgs
    {
    }

    public class CoreWebView2Environment
    {
        public string UserDataFolder { get; private set; }

        public static Task<CoreWebView2Environment> CreateAsync(string browserExecutableFolder, string userDataFolder)
        {
            return Task.FromResult(new CoreWebView2Environment { UserDataFolder = userDataFolder });
        }
    }

    public class CoreWebView2
    {
        private const int Anzeigegrenze = 16384;
        private readonly Dictionary<string, string> _hosts = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private readonly Action<string> _navigated;

        internal CoreWebView2(Action<string> navigated)
        {
            _navigated = navigated;
        }

        public string Source { get; private set; }

        public void SetVirtualHostNameToFolderMapping(string hostName, string folderPath, CoreWebView2HostResourceAccessKind accessKind)
        {
            _hosts[hostName] = folderPath;
        }

        public void Navigate(string uri)
        {
            Source = uri;
            _navigated(uri);
        }

        /// <summary>
        /// The text for the address: the file it names in its host's folder, then each file that a parameter of its
        /// query or fragment names relative to the page.
        /// </summary>
        internal string Load(string uri)
        {
            var text = new StringBuilder(uri).AppendLine().AppendLine();
            Uri address;
            string root;
            if (!Uri.TryCreate(uri, UriKind.Absolute, out address) || !_hosts.TryGetValue(address.Host, out root))
                return text.Append("Adresse nicht erreichbar.").ToString();

            var page = Uri.UnescapeDataString(address.AbsolutePath).TrimStart('/');
            text.AppendLine(ReadFile(root, page) ?? "Seite nicht vorhanden: " + page);
            var pageFolder = page.Contains("/") ? page.Substring(0, page.LastIndexOf('/') + 1) : "";
            foreach (var part in (address.Query + "&" + address.Fragment).Split('?', '&', '#'))
            {
                var value = Uri.UnescapeDataString(part.Substring(part.IndexOf('=') + 1));
                if (part.IndexOf('=') < 0 || value.Length == 0)
                    continue;
                var path = new Uri(new Uri("http://host/" + pageFolder), value).AbsolutePath.TrimStart('/');
                var content = ReadFile(root, path);
                if (content != null)
                    text.AppendLine().AppendLine(path + ":").AppendLine(content);
            }
            return text.ToString();
        }

        /// <summary>
        /// The file below the folder, null if there is none. On Mono, a path that the code built with Windows
        /// separators is one file name; that name is looked for too.
        /// </summary>
        private static string ReadFile(string root, string relativePath)
        {
            foreach (var file in new[] { Path.Combine(root, relativePath), root + relativePath.Replace('/', '\\') })
            {
                if (relativePath.Length > 0 && File.Exists(file))
                {
                    var text = File.ReadAllText(file);
                    return text.Length <= Anzeigegrenze ? text : text.Substring(0, Anzeigegrenze) + " ... (" + text.Length + " Zeichen)";
                }
            }
            return null;
        }
    }
}

namespace Microsoft.Web.WebView2.WinForms
{
    using Microsoft.Web.WebView2.Core;

    public class WebView2 : Control, ISupportInitialize
    {
        private readonly TextBox _anzeige;
        private string _text;

        public WebView2()
        {
            _anzeige = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill, BorderStyle = BorderStyle.None };
            Controls.Add(_anzeige);
            // Mono's text box lays out text that it holds when its window is made very slowly: the text follows.
            _anzeige.HandleCreated += (s, e) => _anzeige.BeginInvoke(new Action(() => _anzeige.Text = _text));
        }

        public object CreationProperties { get; set; }

        public Color DefaultBackgroundColor
        {
            get { return _anzeige.BackColor; }
            set { _anzeige.BackColor = value; }
        }

        public double ZoomFactor { get; set; } = 1D;

        public CoreWebView2 CoreWebView2 { get; private set; }

        public event EventHandler<CoreWebView2SourceChangedEventArgs> SourceChanged;

        public Task EnsureCoreWebView2Async(CoreWebView2Environment environment)
        {
            if (CoreWebView2 == null)
            {
                CoreWebView2 = new CoreWebView2(uri =>
                {
                    Reload();
                    SourceChanged?.Invoke(this, new CoreWebView2SourceChangedEventArgs());
                });
            }
            return Task.FromResult(0);
        }

        public void Reload()
        {
            if (CoreWebView2 != null && CoreWebView2.Source != null)
            {
                _text = CoreWebView2.Load(CoreWebView2.Source).Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
                if (_anzeige.IsHandleCreated)
                    _anzeige.Text = _text;
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
