/*
 * SMTP client that sends to Host on the default port; System.Net.Mail.SmtpClient does the sending.
 */
namespace Mono.Mailing
{
	public class SmtpClient : System.Net.Mail.SmtpClient
	{
	}
}
