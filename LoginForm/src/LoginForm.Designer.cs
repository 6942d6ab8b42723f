using System;
using System.Windows.Forms;
using System.Drawing;

namespace LoginForm
{
    partial class LoginForm
    {
        private System.ComponentModel.IContainer components = null;
        private Microsoft.Web.WebView2.WinForms.WebView2 Webbrowser;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Source set here is replaced by the constructor's URL, assigned after this runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.Webbrowser = new Microsoft.Web.WebView2.WinForms.WebView2();
            ((System.ComponentModel.ISupportInitialize)(this.Webbrowser)).BeginInit();
            this.SuspendLayout();
            // 
            // Webbrowser
            // 
            this.Webbrowser.CreationProperties = null;
            this.Webbrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Webbrowser.Location = new System.Drawing.Point(0, 0);
            this.Webbrowser.Name = "Webbrowser";
            this.Webbrowser.Size = new System.Drawing.Size(474, 51);
            this.Webbrowser.Source = new System.Uri("https://www.bookkeeping.example", System.UriKind.Absolute);
            this.Webbrowser.TabIndex = 0;
            this.Webbrowser.ZoomFactor = 1D;
            this.Webbrowser.NavigationStarting += new System.EventHandler<Microsoft.Web.WebView2.Core.CoreWebView2NavigationStartingEventArgs>(this.Webbrowser_NavigationStarting);
            // 
            // LoginForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(474, 51);
            this.Controls.Add(this.Webbrowser);
            this.MinimizeBox = false;
            this.Name = "LoginForm";
            this.Text = "Login";
            ((System.ComponentModel.ISupportInitialize)(this.Webbrowser)).EndInit();
            this.ResumeLayout(false);

        }


    }
}
