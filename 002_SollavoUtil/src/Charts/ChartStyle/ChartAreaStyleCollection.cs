/*
 * Ordered list of chart area styles, which DundasChartStyleHelper pairs with the chart's areas by
 * position. XmlSerializer reads and writes it as repeated ChartAreaStyle elements through the
 * ChartAreaStyles array property, whose setter calls Add for each element.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Sollavo.Util.Charts.ChartStyle
{
	[XmlInclude(typeof(ChartAreaStyle))]
	public class ChartAreaStyleCollection<T> where T : ChartAreaStyle
	{
		#region member variables
		private List<T> m_items = new List<T>();
		#endregion

		#region constructors
		public ChartAreaStyleCollection()
		{
		}
		#endregion

		#region methods
		public void Add(T item)
		{
			m_items.Add(item);
		}
		#endregion

		#region properties
		[XmlElement(ElementName = "ChartAreaStyle")]
		public T[] ChartAreaStyles
		{
			get
			{
				return m_items.ToArray();
			}

			set
			{
				m_items = new List<T>();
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
