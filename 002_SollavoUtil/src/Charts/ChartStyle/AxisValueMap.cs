/*
 * Describes label rewrite rules for one series: a list of patterns to delete and a list of old/new
 * pairs to substitute. ApplyChartValueMappings runs every Remove of a map before its Replaces,
 * passing each pattern to Regex.Replace, so regex special characters must be escaped. The array
 * properties copy to and from private lists, which is how XmlSerializer reads and writes the
 * repeated Remove and Replace elements.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Sollavo.Util.Charts.ChartStyle
{
	[XmlInclude(typeof(AxisMapRemoveValue))]
	[XmlInclude(typeof(AxisMapReplaceValue))]
	[XmlRoot("AxisValueMap")]
	public class AxisValueMap
	{
		#region member variables
		private List<AxisMapRemoveValue> m_removeValues = new List<AxisMapRemoveValue>();
		private List<AxisMapReplaceValue> m_replaceValues = new List<AxisMapReplaceValue>();
		#endregion

		#region constructors
		public AxisValueMap()
		{
		}
		#endregion

		#region properties

		[XmlElement("Remove")]
		public AxisMapRemoveValue[] RemoveValues
		{
			get
			{
				// Returns a fresh array on each call, so changing the array does not change the
				// map.
				AxisMapRemoveValue[] values = new AxisMapRemoveValue[m_removeValues.Count];
				int i = 0;
				foreach (AxisMapRemoveValue value in m_removeValues)
				{
					values[i++] = value;
				}
				return values;
			}

			set
			{
				// A null array leaves an empty list rather than null.
				m_removeValues = new List<AxisMapRemoveValue>();
				if (value != null)
				{
					for (int i = 0; i < value.Length; i++)
					{
						m_removeValues.Add(value[i]);
					}
				}
			}
		}

		[XmlElement("Replace")]
		public AxisMapReplaceValue[] ReplaceValues
		{
			get
			{
				AxisMapReplaceValue[] values = new AxisMapReplaceValue[m_replaceValues.Count];
				int i = 0;
				foreach (AxisMapReplaceValue value in m_replaceValues)
				{
					values[i++] = value;
				}
				return values;
			}

			set
			{
				m_replaceValues = new List<AxisMapReplaceValue>();
				if (value != null)
				{
					for (int i = 0; i < value.Length; i++)
					{
						m_replaceValues.Add(value[i]);
					}
				}
			}
		}
		#endregion
	}

	[XmlRoot("Remove")]
	public class AxisMapRemoveValue
	{
		#region constructors
		public AxisMapRemoveValue()
		{
		}
		#endregion

		#region properties
		[XmlAttribute("Value")]
		public string Value {get; set;}
		#endregion
	}
		
	[XmlRoot("Replace")]
	public class AxisMapReplaceValue
	{
		#region constructors
		public AxisMapReplaceValue()
		{
		}
		#endregion

		#region properties
		/// <summary>
		/// OldValue is a regular expression and NewValue a Regex replacement string, so "$1"
		/// inserts the first captured group.
		/// </summary>
		[XmlAttribute("OldValue")]
		public string OldValue { get; set; }

		[XmlAttribute("NewValue")]
		public string NewValue { get; set; }
		#endregion
	}
}
