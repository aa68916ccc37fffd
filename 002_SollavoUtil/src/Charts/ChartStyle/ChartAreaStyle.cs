/*
 * Look of one chart area read from a ChartAreaStyle element: background colours and gradient as
 * raw text, and the axis styles. applyChartAreaStyle in DundasChartStyleHelper maps them onto the
 * chart area at the same position.
 */
using System.Xml.Serialization;

namespace Sollavo.Util.Charts.ChartStyle
{
	[XmlInclude(typeof(AxisStyle))]
	[XmlRoot("ChartAreaStyle")]
	public class ChartAreaStyle
	{
		#region constructors
		public ChartAreaStyle()
		{
		}
		#endregion

		#region properties
		[XmlElement("BackgroundColour")]
		public string BackgroundColour { get; set; }

		[XmlElement("BackgroundGradientEndColour")]
		public string BackgroundGradientEndColour { get; set; }

		[XmlElement("BackgroundGradientType")]
		public string BackgroundGradientType { get; set; }

		[XmlElement("AxisStyles")]
		public AxisStyleCollection AxisStyles { get; set; }
		#endregion
	}
}
