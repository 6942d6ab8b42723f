// Plain stand-in for the WebView2 control (a renderer that needs the Windows Edge runtime): the members LoginForm uses.
// It renders no page. Setting Source navigates once the control exists: it follows the server's HTTP redirects itself
// and raises NavigationStarting for each address it goes to. It shows the address it is at.
using System;
using System.ComponentModel;
using System.Net;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;

namespace Microsoft.Web.WebView2.Core
{
    public class CoreWebView2NavigationStartingEventArgs : EventArgs
    {
        public CoreWebView2NavigationStartingEventArgs(string uri) { Uri = uri; }
        public string Uri { get; }
    }
}

namespace Microsoft.Web.WebView2.WinForms
{
    public class WebView2 : Control, ISupportInitialize
    {
        private readonly TextBox adres = new TextBox { Dock = DockStyle.Top, ReadOnly = true };
        private Uri source;

        public WebView2()
        {
            Controls.Add(adres);
        }

        public object CreationProperties { get; set; }
        public double ZoomFactor { get; set; }
        public event EventHandler<CoreWebView2NavigationStartingEventArgs> NavigationStarting;

        public Uri Source
        {
            get { return source; }
            set { source = value; if (IsHandleCreated) BeginInvoke(new Action(Navigeer)); }
        }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (source != null) BeginInvoke(new Action(Navigeer));
        }

        private async void Navigeer()
        {
            Uri uri = source;
            while (uri != null)
            {
                adres.Text = uri.AbsoluteUri;
                NavigationStarting?.Invoke(this, new CoreWebView2NavigationStartingEventArgs(uri.AbsoluteUri));
                if (uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps) return;
                HttpWebRequest verzoek = (HttpWebRequest)WebRequest.Create(uri);
                verzoek.AllowAutoRedirect = false;
                try
                {
                    using (HttpWebResponse antwoord = (HttpWebResponse)await verzoek.GetResponseAsync())
                    {
                        string volgende = (int)antwoord.StatusCode / 100 == 3 ? antwoord.Headers[HttpResponseHeader.Location] : null;
                        uri = volgende == null ? null : new Uri(uri, volgende);
                    }
                }
                catch (WebException ex)
                {
                    adres.Text = uri.AbsoluteUri + "  (" + ex.Message + ")";
                    return;
                }
            }
        }
    }
}
