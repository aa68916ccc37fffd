/*
 * Holds series styles keyed by upper-cased name, generating "Series_n" names for unnamed ones.
 * XmlSerializer fills it through the SeriesStyles array, whose setter calls Add for each element.
 * DundasChartStyleHelper walks that array, pairing element i with chart series i, while Find is a
 * plain lookup by name, ignoring case, with no parent handling.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace Sollavo.Util.Charts.ChartStyle
{
	[XmlInclude(typeof(SeriesStyle))]
	public class SeriesStyleCollection<T> where T : SeriesStyle
	{
		#region constants
		private const string GENERATED_NAME_PREFIX = "Series_";
		#endregion

		#region member variables
		private Dictionary<string, T> m_items = new Dictionary<string, T>();
		private int m_generatedNameSuffix = 1;
		#endregion

		#region constructors
		public SeriesStyleCollection()
		{
		}
		#endregion

		#region methods
		public void Add(T seriesStyle)
		{
			// I said that the chart style name could be an optional attribute
			// but we need an key if we're going to find a chart style by name so
			// assign one
			if (seriesStyle.Name == null
				|| seriesStyle.Name == "")
			{
				// loop till you find an un-used name
				while (m_items.ContainsKey(
					(GENERATED_NAME_PREFIX
					+ m_generatedNameSuffix.ToString()).ToUpper()))
				{
					// Example: after "series_1" is added, an unnamed style finds "SERIES_1" taken,
					// moves the suffix to 2 and becomes "Series_2".
					m_generatedNameSuffix++;
				}

				// assign that name to the item
				seriesStyle.Name =
					GENERATED_NAME_PREFIX + m_generatedNameSuffix.ToString();
			}

			// Names differing only in case collide here and Dictionary.Add throws
			// ArgumentException.
			m_items.Add(seriesStyle.Name.ToUpper(), seriesStyle);
		}

		/// <summary>
		/// Find the series style item with name name.
		/// If not found return null
		/// </summary>
		/// <param name="name">
		/// the key of the series style to look for
		/// </param>
		/// <returns>the series style with this </returns>
		public T Find(string name)
		{
			// name must not be null; a missing key returns null.
			string key = name.ToUpper();
			{
				if (m_items.ContainsKey(key))
				{
					return m_items[key];
				}
			}

			return null;
		}
		#endregion

		#region properties
		[XmlElement(ElementName = "SeriesStyle")]
		public T[] SeriesStyles
		{
			get
			{
				// A fresh array is built on every read, so changing it does not change the
				// collection.
				T[] mySeriesStyles = new T[m_items.Count];
				int i = 0;
				foreach (T seriesStyle in m_items.Values)
				{
					mySeriesStyles[i++] = seriesStyle;
				}
				return mySeriesStyles;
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
