/*
 * Console example for 002_SollavoUtil: loads styles.xml with ChartStyleConfig, finds a style by the
 * name given on the command line (default "sales"), applies it and its label maps to a stand-in
 * chart, prints what the chart holds and the style's XML, then shows DelegateBucketCache filling a
 * key once.
 */
using System;
using Dundas.Charting.WebControl;
using Sollavo.Util.Cache;
using Sollavo.Util.Charts.ChartStyle;

namespace ChartStyleExample
{
	public class Program
	{
		/// <summary>
		/// Counts calls to the fill delegate below. It is static because the delegate is written
		/// inside the static Main and updates it there.
		/// </summary>
		private static int m_fills;

		public static void Main(string[] args)
		{
			// Find ignores case, so "SALES" on the command line finds a style named "Sales", as
			// ChartStyleTests shows.
			string name = args.Length > 0 ? args[0] : "sales";
			// Must run before getInstance, which otherwise throws InvalidOperationException. A
			// styles.xml missing from the program folder makes this call throw an IOException.
			ChartStyleConfig.initConfig(AppDomain.CurrentDomain.BaseDirectory, "styles.xml");
			ChartStyle style = ChartStyleConfig.getInstance().ChartStyles.Find(name);
			if (style == null)
			{
				Console.WriteLine("No chart style named '" + name + "' in styles.xml.");
				return;
			}

			// Two areas are added, so a style with a single area style shows it landing on both,
			// as ChartStyleTests asserts.
			Chart chart = new Chart();
			chart.ChartAreas.Add(new ChartArea());
			chart.ChartAreas.Add(new ChartArea());
			for (int i = 0; i < 2; i++)
			{
				Series series = new Series();
				// The "(est)" label gives the style's AxisValueMaps something to rewrite. With the
				// maps of the test style, "North (est)" becomes "N. Region".
				foreach (string label in new string[] { "North (est)", "South" })
				{
					DataPoint point = new DataPoint();
					point.AxisLabel = label;
					series.Points.Add(point);
				}
				chart.Series.Add(series);
			}
			Legend legend = new Legend();
			// The legend is picked up by the ChartLegendStyle of the same name, matched in any
			// case.
			legend.Name = "Default";
			chart.Legends.Add(legend);

			DundasChartStyleHelper.ApplyChartStyle(chart, style);
			DundasChartStyleHelper.ApplyChartValueMappings(chart, style);

			Console.WriteLine("Style " + style.Name + ": image " + chart.ImageType + ", back " + chart.BackColor
				+ " to " + chart.BackGradientEndColor + ", gradient " + chart.BackGradientType);
			foreach (ChartArea area in chart.ChartAreas)
			{
				Console.WriteLine("Area: back " + area.BackColor + ", gradient " + area.BackGradientType
					+ ", X from zero " + area.AxisX.StartFromZero + ", Y from zero " + area.AxisY.StartFromZero);
			}
			foreach (Series series in chart.Series)
			{
				Console.Write("Series: " + series.Type + ", " + series.Color + ", marker " + series.MarkerStyle
					+ " " + series.MarkerSize + ", width " + series.BorderWidth + ", axes " + series.XAxisType
					+ "/" + series.YAxisType + ", line " + series.BorderStyle + ", labels");
				foreach (DataPoint point in series.Points)
				{
					Console.Write(" [" + point.AxisLabel + "]");
				}
				Console.WriteLine();
			}
			Console.WriteLine("Legend " + legend.Name + ": back " + legend.BackColor + ", enabled " + legend.Enabled);
			Console.WriteLine(style.ToXml());

			// Keys "a", "a", "b" give two fills. The first "a" fills its bucket, the second is
			// read from it, and "b" fills its own, so the line below prints 2.
			DelegateBucketCache cache = new DelegateBucketCache(new CacheConfig(), delegate(object key)
			{
				m_fills++;
				return "value of " + key;
			});
			cache.get("a");
			cache.get("a");
			cache.get("b");
			Console.WriteLine("Cache: asked a, a, b; fill delegate called " + m_fills + " times");
		}
	}
}
