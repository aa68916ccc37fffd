/*
 * Ordered list of AxisValueMap entries that XmlSerializer reads and writes as repeated
 * AxisValueMap elements through the array property. Unlike the name-keyed collections, it keeps
 * duplicates and insertion order, and ApplyChartValueMappings applies the maps in that order.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Sollavo.Util.Charts.ChartStyle
{
	[XmlInclude(typeof(AxisValueMap))]
	public class AxisValueMapCollection<T> where T : AxisValueMap
	{
		#region member variables
		private List<T> m_items = new List<T>();
		#endregion

		#region constructors
		public AxisValueMapCollection()
		{
		}
		#endregion

		#region methods
		public void Add(T axisValueMap)
		{
			m_items.Add(axisValueMap);
		}
		#endregion

		#region properties
		[XmlElement(ElementName = "AxisValueMap")]
		public T[] AxisValueMaps
		{
			get
			{
				T[] myAxisValueMaps = new T[m_items.Count];
				int i = 0;
				foreach (T axisValueMap in m_items)
				{
					myAxisValueMaps[i++] = axisValueMap;
				}
				return myAxisValueMaps;
			}

			set
			{
				// A null array yields an empty collection with Count 0.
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
				if (m_items != null)
				{
					return m_items.Count;
				}
				else
				{
					return 0;
				}
			}
		}
		#endregion
	}
}
