/*
 * Per-series look read from a SeriesStyle element: colour, width, chart type, line style, marker
 * shape and size, which axes to use, and label rewrite maps. Settings are kept as raw text or
 * numbers; applySeriesStyle in DundasChartStyleHelper turns the words into Dundas enums and
 * ApplyChartValueMappings uses the maps.
 */
using System;
using System.Xml.Serialization;

namespace Sollavo.Util.Charts.ChartStyle
{
	[XmlInclude(typeof(AxisValueMap))]
	[XmlRoot("SeriesStyle")]
	public class SeriesStyle
	{
		#region member variables
		/// <summary>
		/// Has no XML attribute, so XmlSerializer writes it as a Name element;
		/// SeriesStyleCollection.Add fills in "Series_n" when it is null or empty.
		/// </summary>
		private string m_name;
		private string m_colour;
		/// <summary>
		/// -1 marks an absent Width element; applySeriesStyle only applies values above zero, and
		/// the same holds for m_markerSize.
		/// </summary>
		private int m_width = -1;
		private string m_type;
		private string m_lineStyle;
		private string m_markerShape;
		private int m_markerSize = -1;
		/// <summary>
		/// "Secondary" in any case picks the secondary axis; other non-empty text picks primary,
		/// and the same holds for m_yAxis.
		/// </summary>
		private string m_xAxis;
		private string m_yAxis;
		private AxisValueMapCollection<AxisValueMap> m_axisValueMaps;
		#endregion

		#region constructors
		public SeriesStyle()
		{
		}
		#endregion

		#region properties
		public string Name
		{
			get
			{
				return m_name;
			}
			set
			{
				m_name = value;
			}
		}

		[XmlElement("Colour")]
		public string Colour
		{
			get
			{
				return m_colour;
			}
			set
			{
				m_colour = value;
			}
		}

		[XmlElement("Width")]
		public int Width
		{
			get
			{
				return m_width;
			}
			set
			{
				m_width = value;
			}
		}

		[XmlElement("Type")]
		public string Type
		{
			get
			{
				return m_type;
			}
			set
			{
				m_type = value;
			}
		}

		[XmlElement("LineStyle")]
		public string LineStyle
		{
			get
			{
				return m_lineStyle;
			}
			set
			{
				m_lineStyle = value;
			}
		}

		[XmlElement("MarkerShape")]
		public string MarkerShape
		{
			get
			{
				return m_markerShape;
			}
			set
			{
				m_markerShape = value;
			}
		}

		[XmlElement("MarkerSize")]
		public int MarkerSize
		{
			get
			{
				return m_markerSize;
			}
			set
			{
				m_markerSize = value;
			}
		}

		[XmlElement("XAxis")]
		public string XAxis
		{
			get
			{
				return m_xAxis;
			}
			set
			{
				m_xAxis = value;
			}
		}

		[XmlElement("YAxis")]
		public string YAxis
		{
			get
			{
				return m_yAxis;
			}
			set
			{
				m_yAxis = value;
			}
		}

		[XmlElement("AxisValueMaps")]
		public AxisValueMapCollection<AxisValueMap> AxisValueMaps
		{
			get
			{
				return m_axisValueMaps;
			}
			set
			{
				m_axisValueMaps = value;
			}
		}
		#endregion
	}
}
