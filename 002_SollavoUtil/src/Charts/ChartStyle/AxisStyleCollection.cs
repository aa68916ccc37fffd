/*
 * Ordered list of the axis styles of one chart area. XmlSerializer reads and writes it as repeated
 * AxisStyle elements through the AxisStyles array property, whose setter calls Add for each one.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Sollavo.Util.Charts.ChartStyle
{
	[XmlInclude(typeof(AxisStyle))]
	public class AxisStyleCollection
	{
		#region member variables
		private List<AxisStyle> m_items = new List<AxisStyle>();
		#endregion

		#region constructors
		public AxisStyleCollection()
		{
		}
		#endregion

		#region methods
		public void Add(AxisStyle item)
		{
			m_items.Add(item);
		}
		#endregion

		#region properties
		[XmlElement(ElementName = "AxisStyle")]
		public AxisStyle[] AxisStyles
		{
			get
			{
				return m_items.ToArray();
			}

			set
			{
				m_items = new List<AxisStyle>();
				if (value != null)
				{
					for (int i = 0; i < value.Length; i++)
					{
						Add(value[i]);
					}
				}
			}
		}

		[XmlIgnore]
		public int Count
		{
			get
			{
				return m_items.Count;
			}
		}
		#endregion
	}
}
