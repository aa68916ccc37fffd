/*
 * Exposes the chart style configuration as one static instance. initConfig builds an object for a
 * directory and file name and keeps what the base Config.load returns, while getInstance passes
 * the stored instance through Config.checkInstance and keeps that result. The ChartStyles element
 * holds the collection of named styles.
 */
using System.Xml.Serialization;

namespace Sollavo.Util.Charts.ChartStyle
{
	[XmlRoot("ChartStyleConfig")]
	[XmlInclude(typeof(ChartStyle))]
	[XmlInclude(typeof(ChartStyleCollection<Sollavo.Util.Charts.ChartStyle.ChartStyle>))]
	public class ChartStyleConfig : Sollavo.Util.Configuration.Config
	{
		#region member variables
		private static ChartStyleConfig m_instance;

		private ChartStyleCollection<ChartStyle> m_chartStyles;
		#endregion

		#region constructors
		// xs serialisation needs a default one
		public ChartStyleConfig()
		{
		}

		public ChartStyleConfig(string dirName, string fileName)
			: base(dirName, fileName, false, true)
		{
		}
		#endregion

		#region properties

		[XmlElement("ChartStyles")]
		public ChartStyleCollection<ChartStyle> ChartStyles
		{
			get { return m_chartStyles; }
			set { m_chartStyles = value; }
		}
		#endregion

		#region static initialisation methods
		public static void initConfig(string dirName, string fileName)
		{
			m_instance = new ChartStyleConfig(dirName, fileName);
			// The constructed object only carries the location; the instance kept is the one load
			// returns.
			m_instance = (ChartStyleConfig)m_instance.load();
		}

		public static ChartStyleConfig getInstance()
		{
			m_instance = (ChartStyleConfig)
				Sollavo.Util.Configuration.Config.checkInstance(m_instance);
			return m_instance;
		}
		#endregion
	}
}
