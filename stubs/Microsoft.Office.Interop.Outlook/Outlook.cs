// Stand-in for Microsoft.Office.Interop.Outlook (the Outlook interop assembly): only the members
// Ixritra.Managed.Mail calls. Outlook itself is a COM server that can't be had here, so creating
// the application object fails at run time and Mail reports that as its error message.
namespace Microsoft.Office.Interop.Outlook
{
    public enum OlItemType
    {
        olMailItem = 0
    }

    public enum OlBodyFormat
    {
        olFormatUnspecified = 0,
        olFormatPlain = 1,
        olFormatHTML = 2,
        olFormatRichText = 3
    }

    public enum OlAttachmentType
    {
        olByValue = 1,
        olByReference = 4
    }

    public interface Application
    {
        object CreateItem(OlItemType ItemType);
    }

    public interface Recipients
    {
        object Add(string Name);
    }

    public interface Attachments
    {
        object Add(object Source, object Type, object Position, object DisplayName);
    }

    public interface _MailItem
    {
        Recipients Recipients { get; }
        string Subject { get; set; }
        string Body { get; set; }
        OlBodyFormat BodyFormat { get; set; }
        Attachments Attachments { get; }
        void Display(object Modal);
    }

    public interface MailItem : _MailItem
    {
    }
}
