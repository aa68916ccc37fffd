/*
 * Base of the XML settings classes. A subclass object built with a folder and file name only
 * carries that location; load reads the file with XmlSerializer of the subclass's own type and
 * returns the object read, which keeps the location so that saveConfig can write it back.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Sollavo.Util.Configuration
{
	public class Config
	{
		#region member variables
		private string m_filePath;
		/// <summary>
		/// When false, load of a file that is not there yet gives an empty object of the same type.
		/// </summary>
		private bool m_mustExist;
		#endregion

		#region constructors
		// xs serialisation needs a default one
		public Config()
		{
		}

		/// <summary>
		/// perUser puts dirName under the user's application-data folder; otherwise dirName is used
		/// as it is given.
		/// </summary>
		public Config(string dirName, string fileName, bool perUser, bool mustExist)
		{
			if (perUser)
			{
				dirName = Path.Combine(
					Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), dirName);
			}
			m_filePath = Path.Combine(dirName, fileName);
			m_mustExist = mustExist;
		}
		#endregion

		#region methods
		public Config load()
		{
			Config config;
			if (!m_mustExist && !File.Exists(m_filePath))
			{
				config = (Config)Activator.CreateInstance(GetType());
			}
			else
			{
				XmlSerializer xmlSer = new XmlSerializer(GetType());
				// Opening the file first makes a missing file a plain FileNotFoundException.
				using (FileStream stream = File.OpenRead(m_filePath))
				{
					XmlTextReader xmlReader = new XmlTextReader(stream);
					xmlReader.XmlResolver = null;
					config = (Config)xmlSer.Deserialize(xmlReader);
				}
			}
			config.m_filePath = m_filePath;
			config.m_mustExist = m_mustExist;
			return config;
		}

		public void saveConfig()
		{
			Directory.CreateDirectory(Path.GetDirectoryName(m_filePath));
			XmlSerializer xmlSer = new XmlSerializer(GetType());
			using (StreamWriter writer = new StreamWriter(m_filePath))
			{
				xmlSer.Serialize(writer, this);
			}
		}

		public static Config checkInstance(Config instance)
		{
			if (instance == null)
			{
				throw new InvalidOperationException(
					"The configuration has not been initialised; call initConfig first.");
			}
			return instance;
		}
		#endregion
	}
}
