/*
 * Keeps chart styles in a dictionary keyed by the upper-cased style name, so lookups ignore case,
 * and hands out generated names to styles that arrive without one. XmlSerializer fills it through
 * the ChartStyles array property, whose setter rebuilds the dictionary by calling Add for each
 * element. Find returns the stored style by name and also checks for a parent style in the same
 * collection.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace Sollavo.Util.Charts.ChartStyle
{
	[XmlInclude(typeof(ChartStyle))]
	public class ChartStyleCollection<T> where T : ChartStyle
	{
		#region constants
		private const string GENERATED_NAME_PREFIX = "ChartStyle_";
		#endregion

		#region member variables
		/// <summary>
		/// Keys are always upper case; the stored styles keep their names as written.
		/// </summary>
		private Dictionary<string, T> m_items = new Dictionary<string, T>();
		/// <summary>
		/// Next candidate suffix for generated names; the ChartStyles setter replaces m_items but
		/// leaves this counter where it was.
		/// </summary>
		private int m_generatedNameSuffix = 1;
		#endregion

		#region constructors
		public ChartStyleCollection()
		{
		}
		#endregion

		#region methods
		public void Add(T chartStyle)
		{
			// I said that the chart style name could be an optional attribute
			// but we need an key if we're going to find a chart style by name so
			// assign one
			if (chartStyle.Name == null
				|| chartStyle.Name == "")
			{
				// loop till you find an un-used name
				while (m_items.ContainsKey(
					(GENERATED_NAME_PREFIX
					+ m_generatedNameSuffix.ToString()).ToUpper()))
				{
					// Example: if "chartstyle_1" is already stored, key "CHARTSTYLE_1" exists, the
					// suffix moves to 2 and the new style is named "ChartStyle_2".
					m_generatedNameSuffix ++;
				}

				// assign that name to the item
				chartStyle.Name =
					GENERATED_NAME_PREFIX + m_generatedNameSuffix.ToString();
			}

			// Dictionary.Add throws ArgumentException on a duplicate key, so "Bar" and "BAR"
			// cannot both be added.
			m_items.Add(chartStyle.Name.ToUpper(), chartStyle);
		}

		/// <summary>
		/// Find the chart item with name name. If not found return null
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		public T Find(string name)
		{
			// name must not be null, since ToUpper is called on it directly.
			string key = name.ToUpper();

			T chartStyle = default(T);

			if (m_items.ContainsKey(key))
			{
				// A null or empty parent name, or one not stored here, leaves this stored style as
				// the result.
				chartStyle = m_items[key];

				// does this chart style have a parent? and
				// must we have one in our little collection?
				if (chartStyle.ParentStyle != null
					&& chartStyle.ParentStyle.Length > 0
					&& m_items.ContainsKey(chartStyle.ParentStyle.ToUpper()) == true)
				{
					// check our parent
					chartStyle = getDerivedVersion(
						m_items[chartStyle.ParentStyle.ToUpper()],
						chartStyle);
				}
			}

			// Returns null when the name is not found, because T is a class.
			return chartStyle;
		}
		#endregion

		protected T getDerivedVersion(T parent, T child)
		{
			T result = child;

			return result;
		}

		#region properties
		[XmlElement(ElementName = "ChartStyle")]
		public T[] ChartStyles
		{
			get
			{
				T[] myChartStyles = new T[m_items.Count];
				int i = 0;
				foreach (T chartStyle in m_items.Values)
				{
					myChartStyles[i++] = chartStyle;
				}
				return myChartStyles;
			}

			// Deserialisation assigns this property with all elements at once, so generated names
			// and duplicate checks apply to XML input too.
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
