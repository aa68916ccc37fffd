/*
 * Holds legend styles keyed by upper-cased name, so Find ignores case. XmlSerializer fills it
 * through the ChartLegendStyles array, whose setter calls Add for each element.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Sollavo.Util.Charts.ChartStyle
{
	[XmlInclude(typeof(ChartLegendStyle))]
	public class ChartLegendStyleCollection<T> where T : ChartLegendStyle
	{
		#region member variables
		private Dictionary<string, T> m_items = new Dictionary<string, T>();
		#endregion

		#region constructors
		public ChartLegendStyleCollection()
		{
		}
		#endregion

		#region methods
		public void Add(T legendStyle)
		{
			m_items.Add(legendStyle.Name.ToUpper(), legendStyle);
		}

		/// <summary>
		/// Find the legend style with name name, ignoring case. If not found return null
		/// </summary>
		public T Find(string name)
		{
			T legendStyle;
			m_items.TryGetValue(name.ToUpper(), out legendStyle);
			return legendStyle;
		}
		#endregion

		#region properties
		[XmlElement(ElementName = "ChartLegendStyle")]
		public T[] ChartLegendStyles
		{
			get
			{
				T[] myLegendStyles = new T[m_items.Count];
				m_items.Values.CopyTo(myLegendStyles, 0);
				return myLegendStyles;
			}

			set
			{
				m_items = new Dictionary<string, T>();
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
