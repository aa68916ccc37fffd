/*
 * One axis of a chart area, named XAxis, YAxis, X2Axis or Y2Axis in any case; StartFromZero is the
 * only setting applyChartAreaAxisStyle copies.
 */
using System.Xml.Serialization;

namespace Sollavo.Util.Charts.ChartStyle
{
	[XmlRoot("AxisStyle")]
	public class AxisStyle
	{
		#region constructors
		public AxisStyle()
		{
		}
		#endregion

		#region properties
		[XmlAttribute("Name")]
		public string Name { get; set; }

		[XmlElement("StartFromZero")]
		public bool StartFromZero { get; set; }
		#endregion
	}
}
