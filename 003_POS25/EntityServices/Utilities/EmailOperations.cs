using System;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Net.Mime;
using DevExpress.XtraReports.UI;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;

namespace EntityServices.Utilities
{
    /// <summary>
    /// Sends e-mails with a report as an attached PDF or embedded in the body. The mail server is the one the program's
    /// configuration names (system.net/mailSettings/smtp), as a plain SmtpClient reads it.
    /// </summary>
    public static class EmailOperations
    {
        /// <summary>Records who sent which e-mail to whom, for which transactions, in the log.</summary>
        public static void CreateEmailAudit(PersistenceManager pm, EmailHistoryParams auditParams, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            try
            {
                var transactions = string.Join(",", auditParams.TransactionIds.Select(t => $"{t.Key}:{t.Value}"));
                logger?.LogInfo($"{auditParams.EmailType}: sent by {auditParams.SentBy} from {auditParams.SentFromEmail} to {auditParams.SentToEmail}, " +
                    $"subject \"{auditParams.Subject}\", transactions {transactions}", exCoreInfo?.LoggingLevel);
            }
            catch (Exception ex)
            {
                logger?.LogException(ex, exCoreInfo);
            }
        }

        /// <summary>The report rendered as a PDF attachment of that name.</summary>
        public static Attachment CreateAttachment(XtraReport report, string fileName, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            try
            {
                var stream = new MemoryStream();
                report.ExportToPdf(stream);
                stream.Position = 0;
                return new Attachment(stream, fileName, MediaTypeNames.Application.Pdf);
            }
            catch (Exception ex)
            {
                logger?.LogException(ex, exCoreInfo);
                return null;
            }
        }

        /// <summary>
        /// Sends the e-mail from the configured address. When the config embeds the receipt, the report goes into the body as an
        /// image; the attachment, when there is one, goes along.
        /// </summary>
        public static void SendEmail(EmailConfigViewModel emailConfig, EmailSubjectBodyInfo emailInfo, XtraReport report, bool isBodyHtml, Attachment attachment,
            ILoggingService logger, string loggingLevel)
        {
            using (var message = new MailMessage())
            using (var client = new SmtpClient())
            {
                if (!string.IsNullOrWhiteSpace(emailConfig.SmtpEmailAddress))
                    message.From = new MailAddress(emailConfig.SmtpEmailAddress);
                message.To.Add(emailInfo.Address);
                message.Subject = emailInfo.Subject;
                message.Body = emailInfo.Body;
                message.IsBodyHtml = isBodyHtml;
                if (emailConfig.EmbedReceipt && report != null)
                {
                    var imagePath = Path.GetTempFileName();
                    report.ExportToImage(imagePath);
                    var image = new LinkedResource(new MemoryStream(File.ReadAllBytes(imagePath)), "image/png") { ContentId = "receipt" };
                    File.Delete(imagePath);
                    var html = AlternateView.CreateAlternateViewFromString((emailInfo.Body ?? string.Empty) + "<br/><img src=\"cid:receipt\"/>", null,
                        MediaTypeNames.Text.Html);
                    html.LinkedResources.Add(image);
                    message.AlternateViews.Add(html);
                }
                if (attachment != null)
                    message.Attachments.Add(attachment);
                logger?.LogTrace("EmailOperations", $"Sending \"{message.Subject}\" to {emailInfo.Address}", loggingLevel);
                client.Send(message);
            }
        }
    }
}
