/*
 * Attachment read from a stream under the given name; System.Net.Mail.Attachment encodes it.
 */
using System.IO;

namespace Mono.Mailing
{
	public class Attachment : System.Net.Mail.Attachment
	{
		public Attachment(Stream contentStream, string name)
			: base(contentStream, name)
		{
		}
	}
}
