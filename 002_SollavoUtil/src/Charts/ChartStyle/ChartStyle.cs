/*
 * Holds one named chart style as an XML-serialisable object and turns it to and from XML text.
 * Scalar settings are plain strings, while area, series and legend settings hang off their own
 * collection types. DundasChartStyleHelper later reads these fields and maps the strings onto a
 * Dundas chart. ToXml and FromXml are the only behaviour here, and both go through XmlSerializer,
 * so every serialised member needs a public getter and setter.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Dundas.Charting.WebControl;

using Sollavo.Util.Configuration;

namespace Sollavo.Util.Charts.ChartStyle
{
	[XmlInclude(typeof(FontStyle))]
	[XmlInclude(typeof(SeriesStyle))]
	[XmlInclude(typeof(SeriesStyleCollection<SeriesStyle>))]
	[XmlInclude(typeof(ChartLegendStyle))]
	public class ChartStyle
	{
		#region member variables
		/// <summary>
		/// Starts as an empty string rather than null; ChartStyleCollection.Add treats both alike
		/// and gives such a style a generated name.
		/// </summary>
		private string m_name = "";
		/// <summary>
		/// Name of another style in the same collection; ChartStyleCollection.Find looks it up
		/// ignoring case.
		/// </summary>
		private string m_parentStyle;
		private int m_authID;
		private string m_fileType;
		private FontStyle m_titleFont;
		private string m_backgroundColour;
		private string m_backgroundGradientEndColour;
		private string m_backgroundGradientType;
		private ChartAreaStyleCollection<ChartAreaStyle> m_chartAreaStyles;
		private SeriesStyleCollection<SeriesStyle> m_seriesStyles;
		private ChartLegendStyleCollection<ChartLegendStyle> m_chartLegendStyles;
		#endregion

		#region constructors
		public ChartStyle()
		{}
		#endregion

		#region properties

		[XmlAttribute("Name")]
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

		[XmlAttribute("ParentStyle")]
		public string ParentStyle
		{
			get
			{
				return m_parentStyle;
			}
			set
			{
				m_parentStyle = value;
			}
		}

		/// <summary>
		/// Marked XmlIgnore, so it never appears in ToXml output and always comes back as 0 from
		/// FromXml.
		/// </summary>
		[XmlIgnore]
		public int AuthID
		{
			get
			{
				return m_authID;
			}
			set
			{
				m_authID = value;
			}
		}

		/// <summary>
		/// DundasChartStyleHelper strips leading dots and ignores case, so ".png", "PNG" and "png"
		/// are treated alike.
		/// </summary>
		[XmlElement("FileType")]
		public string FileType
		{
			get
			{
				return m_fileType;
			}
			set
			{
				m_fileType = value;
			}
		}

		[XmlElement("TitleFont")]
		public FontStyle TitleFont
		{
			get
			{
				return m_titleFont;
			}
			set
			{
				m_titleFont = value;
			}
		}

		[XmlElement("ChartAreaStyles")]
		public ChartAreaStyleCollection<ChartAreaStyle> ChartAreaStyles
		{
			get
			{
				return m_chartAreaStyles;
			}
			set
			{
				m_chartAreaStyles = value;
			}
		}

		[XmlElement("SeriesStyles")]
		public SeriesStyleCollection<SeriesStyle> SeriesStyles
		{
			get
			{
				return m_seriesStyles;
			}
			set
			{
				m_seriesStyles = value;
			}
		}

		[XmlElement("ChartLegendStyles")]
		public ChartLegendStyleCollection<ChartLegendStyle> ChartLegendStyles
		{
			get
			{
				return m_chartLegendStyles;
			}
			set
			{
				m_chartLegendStyles = value;
			}
		}

		[XmlElement("BackgroundColour")]
		public string BackgroundColour
		{
			get
			{
				return m_backgroundColour;
			}
			set
			{
				m_backgroundColour = value;
			}
		}

		[XmlElement("BackgroundGradientEndColour")]
		public string BackgroundGradientEndColour
		{
			get
			{
				return m_backgroundGradientEndColour;
			}
			set
			{
				m_backgroundGradientEndColour = value;
			}
		}

		[XmlElement("BackgroundGradientType")]
		public string BackgroundGradientType
		{
			get
			{
				return m_backgroundGradientType;
			}
			set
			{
				m_backgroundGradientType = value;
			}
		}
		#endregion

		#region utility methods

		public string ToXml()
		{
			// Uses the runtime type, so a subclass instance is written with its own members and
			// its own root element name.
			XmlSerializer xmlSer = new XmlSerializer(this.GetType());
			StringBuilder sb = new StringBuilder();
			StringWriter writer = new StringWriter(sb);
			xmlSer.Serialize(writer, this);
			return sb.ToString();
		}

		/// <summary>
		/// type must be ChartStyle or a subclass of it, or the cast after deserialising throws
		/// InvalidCastException.
		/// </summary>
		public static ChartStyle FromXml(string xml, System.Type type)
		{
			ChartStyle chartStyle = null;
			XmlSerializer xmlSer = new XmlSerializer(type);
			// Null or empty xml skips parsing and returns null instead of throwing.
			if (xml != null
				&& xml.Length > 0)
			{
				XmlTextReader xmlReader = new XmlTextReader(new StringReader(xml));
				// With no resolver the reader does not fetch external DTDs or entities named in
				// the text.
				xmlReader.XmlResolver = null;
				chartStyle = (ChartStyle)xmlSer.Deserialize(xmlReader);
			}
			return chartStyle;
		}
		#endregion
	}
}
