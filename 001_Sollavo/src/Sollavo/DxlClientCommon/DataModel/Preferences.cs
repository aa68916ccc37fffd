/*
 * The user's own settings, kept in a per-user XML file under the application-data folder. The first
 * getInstance loads that file, or starts empty when there is none yet; saveConfig writes it back.
 */
using System.Xml.Serialization;

namespace Sollavo.DxlClientCommon.DataModel
{
	[XmlRoot("Preferences")]
	public class Preferences : Sollavo.Util.Configuration.Config
	{
		#region constants
		private const string DIR_NAME = "Sollavo";
		private const string FILE_NAME = "Preferences.xml";
		#endregion

		#region member variables
		private static Preferences m_instance;
		#endregion

		#region constructors
		// xs serialisation needs a default one
		public Preferences()
		{
		}

		public Preferences(string dirName, string fileName)
			: base(dirName, fileName, true, false)
		{
		}
		#endregion

		#region properties
		[XmlElement("EmailAddress")]
		public string EmailAddress { get; set; }

		[XmlElement("MailServer")]
		public string MailServer { get; set; }
		#endregion

		#region static initialisation methods
		public static Preferences getInstance()
		{
			if (m_instance == null)
			{
				m_instance = (Preferences)new Preferences(DIR_NAME, FILE_NAME).load();
			}
			return m_instance;
		}
		#endregion
	}
}
