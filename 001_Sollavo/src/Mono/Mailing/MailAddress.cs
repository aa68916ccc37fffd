/*
 * Mail address with a display name; System.Net.Mail.MailAddress parses and checks it.
 */
namespace Mono.Mailing
{
	public class MailAddress : System.Net.Mail.MailAddress
	{
		public MailAddress(string address, string displayName)
			: base(address, displayName)
		{
		}
	}
}
