using System;
using System.Diagnostics;
using Xunit;
using static Lanlerix.Tests.Testhulp;

namespace Lanlerix.Tests
{
    public class LoginFormTests
    {
        // LoginForm.exe started as the OAuth screens of ObriZa start it, from the folder it lies in, against an authorize
        // page on this machine that sends the browser on through a login page to the redirect URI with a code.
        [Fact]
        public void LoginForm_PrintsTheRedirectUrlWithTheCode()
        {
            using (Server(out string basis, (verzoek, body) =>
                Tuple.Create(302, "", new Uri(verzoek.Url, verzoek.Url.AbsolutePath == "/authorize" ? "login" : "callback?code=ABC123&state=xyz").AbsoluteUri)))
            {
                string redirect = basis + "callback";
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
