// Part of the plain stand-in for Microsoft.Office.Interop.Outlook: the interop declaration of OlItemType that
// BatchMgr's EMAIL= path uses.
namespace Microsoft.Office.Interop.Outlook
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Values are sent to Outlook as raw integers, so each must keep its number; the members are
    /// unordered, with olMailItem as zero.
    /// </summary>
    public enum OlItemType
    {
        olAppointmentItem = 1,
        olContactItem = 2,
        olDistributionListItem = 7,
        olJournalItem = 4,
        olMailItem = 0,
        olMobileItemMMS = 12,
        olMobileItemSMS = 11,
        olNoteItem = 5,
        olPostItem = 6,
        olTaskItem = 3
    }
}
