/*
 * Hosts a WebView2 browser that shows report pages from a local folder through a virtual host
 * name. Each Navigate call builds an http URL from the page path, an optional data path and an
 * optional language, then passes it to InitAndNavigate. The first call creates the browser
 * environment and maps the given root folder to the virtual host. Later calls only navigate, and
 * they set a flag so that the SourceChanged handler reloads the new page once.
 */
using Microsoft.Web.WebView2.Core;
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Business.Beratung.VisualReports
{
    public partial class WebViewControl : UserControl
    {
        private const string VirtualHostName = "localMobileReports";
        private WebViewInitState _webViewInitState;
        /// <summary>
        /// Set by InitAndNavigate for every navigation after initialization, and cleared by
        /// WebView_SourceChanged after one Reload.
        /// </summary>
        private bool _reload = false;

        public WebViewControl()
        {
            InitializeComponent();

            this.webView.SourceChanged += this.WebView_SourceChanged;
        }

        private void WebView_SourceChanged(object sender, CoreWebView2SourceChangedEventArgs e)
        {
            if (_reload)
            {
                this.webView.Reload();
                _reload = false;
            }
        }

        /// <summary>
        /// An async void method returns at the first await, so the caller cannot wait for or
        /// observe the navigation.
        /// </summary>
        public async void Navigate(string root, string uri)
        {
            await InitAndNavigate(root, BuildUri(root, uri, null, null));
        }

        public async void Navigate(string root, string uri, string dataPath, string language)
        {
            await InitAndNavigate(root, BuildUri(root, uri, dataPath, language));
        }

        private async Task InitAndNavigate(string root, string uri)
        {
            _reload = (_webViewInitState == WebViewInitState.Initialized);

            // A call that arrives while the state is InProgress skips both branches, so that URL
            // is not navigated to.
            if (_webViewInitState == WebViewInitState.NotInitialized)
            {
                _webViewInitState = WebViewInitState.InProgress;

                var tempPath = Path.GetTempPath();
                CoreWebView2Environment env = await CoreWebView2Environment.CreateAsync(null, tempPath);
                await webView.EnsureCoreWebView2Async(env);

                // The mapping is made only once, so later calls with a different root still
                // resolve against this first folder.
                webView.CoreWebView2.SetVirtualHostNameToFolderMapping(VirtualHostName, root, CoreWebView2HostResourceAccessKind.Allow);

                _webViewInitState = WebViewInitState.Initialized;
            }

            if (_webViewInitState == WebViewInitState.Initialized)
            {
                this.webView.CoreWebView2.Navigate(uri);
            }
        }

        private string BuildUri(string root, string uri, string dataPath, string language)
        {
            var uriSb = new StringBuilder();
            uriSb.Append("http://").Append(VirtualHostName).Append(CheckUri(root, uri)).Append(CheckDataPath(root, dataPath)).Append(CheckLanguage(language));

            return uriSb.ToString();
        }

        private string CheckUri(string root, string uri)
        {
            string result = uri.Trim();
            if (result.StartsWith(root))
            {
                // Replace removes every occurrence of root, not only the leading one.
                result = result.Replace(root, "");
            }
            if (!result.StartsWith("/"))
            {
                result = "/" + result;
            }

            return result;
        }

        private string CheckDataPath(string root, string dataPath)
        {
            if (string.IsNullOrEmpty(dataPath))
            {
                return null;
            }

            string result = dataPath.Trim();

            if (result.StartsWith(root))
            {
                result = result.Replace(root, "");
            }

            result = result.Replace("\\", "/");

            return result;
        }

        private string CheckLanguage(string language)
        {
            if (string.IsNullOrEmpty((language)))
            {
                return null;
            }
            else
            {
                return language;
            }
        }

        private enum WebViewInitState
        {
            NotInitialized,
            InProgress,
            Initialized
        }
    }
}
