// Plain stand-in for Outlook's Application and mail item (Outlook is a host program; there is no COM here):
// only the members BatchMgr's EMAIL= path uses. The message is built in memory; Send() throws, because
// there is no Outlook to hand it to, so the batch job logs the failure.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Outlook
{
    public interface Recipient { }

    public interface Attachment { }

    public interface _MailItem
    {
        string Subject { get; set; }
        Recipients Recipients { get; }
        Attachments Attachments { get; }
        void Send();
    }

    public interface MailItem : _MailItem { }

    public class Application
    {
        public object CreateItem(OlItemType ItemType)
        {
            if (ItemType != OlItemType.olMailItem) throw new NotSupportedException(ItemType.ToString());
            return new Bericht();
        }

        private class Bericht : MailItem
        {
            private readonly Lijst lijst = new Lijst(), bijlagen = new Lijst();
            public string Subject { get; set; }
            public Recipients Recipients { get { return lijst; } }
            public Attachments Attachments { get { return bijlagen; } }

            public void Send()
            {
                throw new InvalidOperationException("Outlook is not installed here; the message to " + string.Join("; ", lijst.Namen) + " was not sent.");
            }
        }

        private class Lijst : Recipients, Attachments
        {
            public readonly List<string> Namen = new List<string>();
            public Recipient Add(string Name) { Namen.Add(Name); return new Item(); }
            public Attachment Add(object Source, object Type, object Position, object DisplayName) { Namen.Add(Source.ToString()); return new Item(); }
            public bool ResolveAll() { return Namen.TrueForAll(n => n.Contains("@")); }
            public IEnumerator GetEnumerator() { return Namen.GetEnumerator(); }
        }

        private class Item : Recipient, Attachment { }
    }
}
