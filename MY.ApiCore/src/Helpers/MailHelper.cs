/*
 * Sends HTML mail through one SmtpClient that is configured from MailSettings when the helper is
 * built. SendMailAsync builds a MailMessage whose sender is the configured SMTP user name, adds a
 * fixed HTML signature to the body and fills in the CC and To addresses. It then sends under a
 * semaphore, so concurrent callers never use the shared client at the same time.
 */
using System.Net;
using System.Net.Mail;
using Microsoft.Extensions.Options;
using MY.ApiCore.Helpers.Core;
using MY.ApiCore.MinimalApi.Attributes;
using MY.ApiCore.MinimalApi.Core;
using MY.ApiCore.Settings;

namespace MY.ApiCore.Helpers
{
    [HelperDefinition(DependencyInjectionType = DependencyInjectionType.Singleton)]
    public class MailHelper : IHelper
    {
        private const string SIGNATURE = """
                                         <hr>
                                         <div style="font-size:20px; font-weight:bold;">Callador Yazılım Destek</div>
                                         <a href="https://www.callador.example">www.callador.example</a> | <a href="mailto:destek@callador.example">destek@callador.example</a><br /><br/>
                                         <a href="https://www.callador.example"><img alt="Callador Yazılım" height="27" src="https://callador.example/Content/Site/assets/images/favicons/calladorLogo.png"/></a>
                                         &nbsp
                                         <a href="https://www.instagram.com/merkezyazilim/"><img alt="Instagram" width="27" src="https://www.callador.example/Content/Site/assets/images/icon/instagram.png"/></a>
                                         &nbsp
                                         <a href="https://www.facebook.com/merkezyazilim/"><img alt="Facebook" width="27" src="https://www.callador.example/Content/Site/assets/images/icon/facebook.png"/></a>
                                         &nbsp
                                         <a href="https://tr.linkedin.com/company/callador-yazılım"><img alt="LinkedIn" width="27" src="https://www.callador.example/Content/Site/assets/images/icon/linkedin.png"/></a> <br/>
                                         """;

        /// <summary>
        /// Created once and reused by every send; its host, port, SSL flag, credentials and
        /// delivery method are set only in the constructor.
        /// </summary>
        private readonly SmtpClient _smtpClient = new SmtpClient();
        // The helper is a singleton and an SmtpClient sends one mail at a time.
        private readonly SemaphoreSlim _sendLock = new SemaphoreSlim(1, 1);
        /// <summary>
        /// Reads options.Value once, so settings changed after construction never reach the client.
        /// </summary>
        public MailHelper(IOptions<MailSettings> options)
        {
			var settings = options.Value;
			_smtpClient.Host = settings.Host;
			_smtpClient.Port = settings.Port;
			_smtpClient.EnableSsl = settings.EnableSsl;
			// Stored as a NetworkCredential because SendMailAsync reads it back to get the From
			// address.
			_smtpClient.Credentials = new NetworkCredential(settings.UserName, settings.Password);
            _smtpClient.DeliveryMethod = settings.DeliveryMethod;
        }


        /// <summary>
        /// Returns true once the send completes and never returns false, since every failure is
        /// thrown. A null ccs adds no copies, but a null receivers array throws. Passing no
        /// receivers gives an empty array and a message with no To address.
        /// </summary>
        public async Task<bool> SendMailAsync(string subject, string message, string senderDisplayName, MailAddress[] ccs, params MailAddress[] receivers)
        {

            var creds = _smtpClient.Credentials as NetworkCredential;

            if (creds == null)
                throw new Exception("Credentials not provided!");

            // The SMTP user name also serves as the From and Sender address, so it must parse as a
            // mail address or MailAddress throws.
            var mailAddress = new MailAddress(creds.UserName, senderDisplayName);
            using var email = new MailMessage();
            email.Subject = subject;
            // Because IsBodyHtml is set, the caller's text is rendered as HTML, with the signature
            // after it.
            email.Body = message + SIGNATURE;
            email.IsBodyHtml = true;
            email.Sender = mailAddress;
            email.From = mailAddress;
            if (ccs != null)
            {
                foreach (var cc in ccs)
                {
                    email.CC.Add(cc);
                }
            }

            if (receivers == null)
                throw new ArgumentNullException(nameof(receivers));

            foreach (var receiver in receivers)
            {
                email.To.Add(receiver);
            }

            // Only the send is serialized; building the message happens outside the lock.
            await _sendLock.WaitAsync();
            try
            {
                await _smtpClient.SendMailAsync(email);
            }
            finally
            {
                // Released in finally so a failed send cannot leave later callers waiting forever.
                _sendLock.Release();
            }

            return true;
        }
    }
}
