/*
 * Font settings for a chart title, serialised as child elements of FontStyle. Weight and Size
 * start at -1 and keep that value when the XML omits their elements, while FontName and Colour
 * stay null in that case.
 */
using System.Xml.Serialization;

namespace Sollavo.Util.Charts.ChartStyle
{
	[XmlRoot("FontStyle")]
	public class FontStyle
	{
		#region member variables
		private string m_fontName;
		private int m_weight = -1;
		private int m_size = -1;
		private string m_colour;
		#endregion

		#region constructors
		public FontStyle()
		{
		}
		#endregion

		#region properties
		[XmlElement("FontName")]
		public string FontName
		{
			get
			{
				return m_fontName;
			}
			set
			{
				m_fontName = value;
			}
		}

		[XmlElement("Weight")]
		public int Weight
		{
			get
			{
				return m_weight;
			}
			set
			{
				m_weight = value;
			}
		}

		[XmlElement("Size")]
		public int Size
		{
			get
			{
				return m_size;
			}
			set
			{
				m_size = value;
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
		#endregion
	}
}
