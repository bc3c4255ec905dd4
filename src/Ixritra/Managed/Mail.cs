using Microsoft.Office.Interop.Outlook;
using System;
using System.IO;

namespace Ixritra.Managed
{
    [Ixritra.GX.Controls.Helpers.Translation("core", "GX/Mail")]
    public static class Mail
    {
        #region Public methods

        /// <summary>
        /// Opens a prepared Outlook message for the user to review rather than sending it; returns
        /// false with the exception text on any failure.
        /// </summary>
        public static bool SendMailReturnTrueIfSuccessful(string recipientName, string recipientAddress, string subject, string text, 
            string attachmentFilePath1, string attachmentDisplayName1, string attachmentFilePath2, string attachmentDisplayName2, ref string errorMessageIfUnsuccessful)
        {
            errorMessageIfUnsuccessful = string.Empty;

            try
            {
                // Check for specific options the Outlook PIA does not seem to support.
                //
                if (!string.IsNullOrEmpty(attachmentDisplayName1) && Path.GetFileName(attachmentFilePath1) != Path.GetFileName(attachmentDisplayName1) || 
                    !string.IsNullOrEmpty(attachmentDisplayName2) && Path.GetFileName(attachmentFilePath2) != Path.GetFileName(attachmentDisplayName2))
                    throw new ApplicationException(_n("The Outlook PIA does not support showing a custom display name for an attachment."));

                // Get a copy of Outlook.
                //
                Guid guidApp = new Guid(@"0006F03A-0000-0000-C000-000000000046");
                // Outlook is created through its registered class ID, so the call fails here if
                // Outlook is not installed.
                Type typeApp = Type.GetTypeFromCLSID(guidApp);
                Microsoft.Office.Interop.Outlook.Application app = (Microsoft.Office.Interop.Outlook.Application)Activator.CreateInstance(typeApp);
                dynamic msgDyn = app.CreateItem(OlItemType.olMailItem);
                MailItem msg = msgDyn;

                // Set the recipient.
                //
                if (!string.IsNullOrEmpty(recipientAddress))
                {
                    if (recipientAddress.Contains(@":"))
                        recipientAddress = recipientAddress.Substring(recipientAddress.IndexOf(':') + 1);
                    if (!string.IsNullOrEmpty(recipientName))
                        msg.Recipients.Add(string.Format(@"{0} <{1}>", recipientName, recipientAddress));
                    else
                        msg.Recipients.Add(recipientAddress);
                }

                // Set the message subject/text.
                //
                msg.Subject = subject;
                msg.Body = text;
                // The format is set after the body text, so the plain text given is shown in a
                // rich text message.
                msg.BodyFormat = OlBodyFormat.olFormatRichText;

                // Set the attachment(s).
                //
                // All documents sent as attachments, as Value because By Reference doesn't seem to send the
                //   document as an attachment (but rather sends a link), which works great when you are running
                //   locally.  However, the WODS is an intrinsically network accessible instance, and this results
                //   in an unusable link, which is why we send as Value.
                if (!string.IsNullOrEmpty(attachmentFilePath1)) 
                    msg.Attachments.Add(attachmentFilePath1, OlAttachmentType.olByValue, 1, attachmentDisplayName1);
                if (!string.IsNullOrEmpty(attachmentFilePath2))
                    msg.Attachments.Add(attachmentFilePath2, OlAttachmentType.olByValue, 1, attachmentDisplayName2);

                // Show the mail item.
                //
                ((_MailItem)msg).Display(false);

                return true;
            }
            catch (System.Exception ex)
            {
                errorMessageIfUnsuccessful = ex.Message;
                return false;
            }
        }
        #endregion

        /// <summary>
        /// This uses the Help type for lookup, so these strings are translated in the "GX/Help"
        /// domain.
        /// </summary>
        private static string _(string stringToBeTranslated) { return Ixritra.GX.Controls.Helpers.LanguageUtil.Translate(stringToBeTranslated, typeof(Help)); }
        private static string _n(string stringToBeTranslated) { return stringToBeTranslated; }
	}

}
