// Plain stand-in for the remote-support program (a host program) that FrmLinkermenu's "Hulp op afstand" starts:
// a window that says remote support is not available here.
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
