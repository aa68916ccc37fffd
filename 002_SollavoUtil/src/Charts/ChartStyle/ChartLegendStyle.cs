/*
 * Look of the chart legend with the same Name: background colours and gradient as raw text, and
 * whether the legend is shown. Enabled starts true, so a style that leaves it out keeps the legend.
 */
using System.Xml.Serialization;

namespace Sollavo.Util.Charts.ChartStyle
{
	[XmlRoot("ChartLegendStyle")]
	public class ChartLegendStyle
	{
		#region member variables
		private bool m_enabled = true;
		#endregion

		#region constructors
		public ChartLegendStyle()
		{
		}
		#endregion

		#region properties
		[XmlAttribute("Name")]
		public string Name { get; set; }

		[XmlElement("BackgroundColour")]
		public string BackgroundColour { get; set; }

		[XmlElement("BackgroundGradientEndColour")]
		public string BackgroundGradientEndColour { get; set; }

		[XmlElement("BackgroundGradientType")]
		public string BackgroundGradientType { get; set; }

		[XmlElement("Enabled")]
		public bool Enabled
		{
			get
			{
				return m_enabled;
			}
			set
			{
				m_enabled = value;
			}
		}
		#endregion
	}
}
