// Stand-in for the WebView2 browser engine, which can't run here: only what Browser calls.
// It loads no page; it keeps the filters registered with it and the address it is sent to.
namespace Microsoft.Web.WebView2.Core
{
    using System.Collections.Generic;

    public enum CoreWebView2WebResourceContext
    {
        All,
    }

    public class CoreWebView2
    {
        public List<KeyValuePair<string, CoreWebView2WebResourceContext>> Filters { get; } = new List<KeyValuePair<string, CoreWebView2WebResourceContext>>();

        public string Source { get; private set; }

        public void AddWebResourceRequestedFilter(string uri, CoreWebView2WebResourceContext resourceContext)
        {
            Filters.Add(new KeyValuePair<string, CoreWebView2WebResourceContext>(uri, resourceContext));
        }

        public void Navigate(string uri)
        {
            Source = uri;
        }
    }
}

namespace Microsoft.Web.WebView2.WinForms
{
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using Microsoft.Web.WebView2.Core;

    public class WebView2 : Control
    {
        public CoreWebView2 CoreWebView2 { get; private set; }

        public Task EnsureCoreWebView2Async()
        {
            CoreWebView2 = CoreWebView2 ?? new CoreWebView2();
            return Task.CompletedTask;
        }
    }
}
