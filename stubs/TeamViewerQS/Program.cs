// Plain stand-in for the remote-support program (a host program) that "Hulp op afstand" starts (the left menu and the
// settings screen, under their two names): a window that says remote support is not available here.
using System.Windows.Forms;

namespace TeamViewerQS
{
    internal static class Program
    {
        private static void Main()
        {
            MessageBox.Show("Hulp op afstand is hier niet beschikbaar.", "Hulp op afstand", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
