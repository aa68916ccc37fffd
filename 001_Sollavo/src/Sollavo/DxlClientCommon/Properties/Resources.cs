/*
 * Images of the control library, read from resources embedded in the assembly. Attachment.png is a
 * blank placeholder for the Attach button's image.
 */
using System.Drawing;

namespace Sollavo.DxlClientCommon.Properties
{
	internal static class Resources
	{
		#region properties
		internal static Bitmap Attachment
		{
			get
			{
				return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream(
					"Sollavo.DxlClientCommon.Properties.Attachment.png"));
			}
		}
		#endregion
	}
}
