using System.Net.Mail;

namespace MY.ApiCore.Settings;

/// <summary>
/// The SMTP server that MailHelper sends through, bound from the "MailSettings" section.
/// </summary>
public class MailSettings
{
    public string Host { get; set; } = string.Empty;
    public int Port { get; set; } = 25;
    public bool EnableSsl { get; set; }
    public string UserName { get; set; } = string.Empty;
    public string Password { get; set; } = string.Empty;
    public SmtpDeliveryMethod DeliveryMethod { get; set; } = SmtpDeliveryMethod.Network;
}
