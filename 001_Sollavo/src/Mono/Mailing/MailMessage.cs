/*
 * Mail message built by SupportEmail; System.Net.Mail.MailMessage holds the recipients, sender,
 * subject, body and attachments.
 */
namespace Mono.Mailing
{
	public class MailMessage : System.Net.Mail.MailMessage
	{
	}
}
