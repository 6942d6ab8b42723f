/*
 * Shows a login page in a maximized embedded browser and checks each navigation; when one reaches
 * the redirect address, the full URI goes to standard output and the process exits with code -1.
 */
using System;
using System.Windows.Forms;
using Microsoft.Web.WebView2.WinForms;
using Microsoft.Web.WebView2.Core;

namespace LoginForm
{
    public partial class LoginForm : System.Windows.Forms.Form
    {
        private string RedirectUrl = "";
        public LoginForm(string url, string redirecturl)
        {
            RedirectUrl = redirecturl;
            InitializeComponent();
            this.WindowState = FormWindowState.Maximized;
            // This replaces the address the designer set.
            Webbrowser.Source = new Uri(url);
        }

        private void Webbrowser_NavigationStarting(object sender, CoreWebView2NavigationStartingEventArgs e)
        {
            if (IsRedirected(new Uri(e.Uri)))
            {
                Console.WriteLine(e.Uri);
                System.Environment.Exit(-1);
            }
        }

        private bool IsRedirected(Uri uri)
        {
            return uri.GetComponents(UriComponents.AbsoluteUri, UriFormat.Unescaped).ToLower().StartsWith(RedirectUrl.ToLower().Replace("?returnurl=/", ""));
        }

    }
}
