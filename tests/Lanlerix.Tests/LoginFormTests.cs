using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Xunit;

namespace Lanlerix.Tests
{
    public class LoginFormTests
    {
        // LoginForm.exe started as the OAuth screens of 013 start it, from the folder it lies in, against an authorize
        // page on this machine that sends the browser on through a login page to the redirect URI with a code.
        [Fact]
        public void LoginForm_PrintsTheRedirectUrlWithTheCode()
        {
            var vrij = new TcpListener(IPAddress.Loopback, 0);
            vrij.Start();
            string basis = $"http://127.0.0.1:{((IPEndPoint)vrij.LocalEndpoint).Port}/", redirect = basis + "callback";
            vrij.Stop();
            using (var server = new HttpListener())
            {
                server.Prefixes.Add(basis);
                server.Start();
                Task.Run(() =>
                {
                    while (true)
                    {
                        var c = server.GetContext();
                        c.Response.Redirect(c.Request.Url.AbsolutePath == "/authorize" ? basis + "login" : redirect + "?code=ABC123&state=xyz");
                        c.Response.Close();
                    }
                });

                Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
                using (var p = new Process())
                {
                    p.StartInfo.FileName = "LoginForm.exe";
                    p.StartInfo.Arguments = $"\"{basis}authorize?client_id=x&response_type=code\" {redirect}";
                    p.StartInfo.UseShellExecute = false;
                    p.StartInfo.RedirectStandardOutput = true;
                    p.Start();
                    if (!p.WaitForExit(60000)) p.Kill();
                    Assert.Equal(redirect + "?code=ABC123&state=xyz", p.StandardOutput.ReadLine());
                }
            }
        }
    }
}
