namespace Obsalin
{
    using System.Threading.Tasks;
    using Microsoft.Web.WebView2.Core;
    using Microsoft.Web.WebView2.WinForms;

    /// <summary>
    /// The window's browser: keeps the address filters until the engine is started.
    /// </summary>
    public class Browser : WebView2
    {
        private string[] filters = new string[0];
        private CoreWebView2WebResourceContext context;

        public void InitFilterUrl(string[] filterUrls, CoreWebView2WebResourceContext resourceContext)
        {
            filters = filterUrls;
            context = resourceContext;
        }

        /// <summary>
        /// Starts the engine and registers the filters with it the first time, then opens the address, if any.
        /// </summary>
        public async Task InitDriver(string url)
        {
            if (CoreWebView2 == null)
            {
                await EnsureCoreWebView2Async();
                foreach (string filter in filters)
                {
                    CoreWebView2.AddWebResourceRequestedFilter(filter, context);
                }
            }

            if (!string.IsNullOrEmpty(url))
            {
                CoreWebView2.Navigate(url);
            }
        }
    }
}
