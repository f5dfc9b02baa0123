using System;
using System.Configuration;
using System.Net.Configuration;
using System.Net.Mail;
using System.Text;

namespace System.Common
{
    /// <summary>
    /// Mail helpers; the server and sender come from system.net/mailSettings.
    /// </summary>
    public class MailUtils
    {
        /// <summary>
        /// Sends an HTML mail.
        /// </summary>
        /// <param name="subject">The subject.</param>
        /// <param name="body">The HTML body.</param>
        /// <param name="to">The recipient.</param>
        /// <returns></returns>
        public static ResultData SendMail(string subject, string body, string to)
        {
            try
            {
                MailMessage message = new MailMessage();
                message.To.Add(to);
                message.Subject = subject;
                message.SubjectEncoding = Encoding.UTF8;
                message.Body = body;
                message.BodyEncoding = Encoding.UTF8;
                message.IsBodyHtml = true;
                // Mono's SmtpClient reads only the network part of mailSettings, so the delivery
                // method and pickup folder are applied here.
                SmtpSection settings = (SmtpSection)ConfigurationManager.GetSection("system.net/mailSettings/smtp");
                SmtpClient client = new SmtpClient();
                client.DeliveryMethod = settings.DeliveryMethod;
                client.PickupDirectoryLocation = settings.SpecifiedPickupDirectory.PickupDirectoryLocation;
                client.Send(message);
                return new ResultData();
            }
            catch (Exception e)
            {
                return new ResultData(false, e.Message);
            }
        }
    }
}
