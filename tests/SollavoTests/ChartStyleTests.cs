/*
 * Jobs 5 to 8: a small style file read by ChartStyleConfig, a style turned to XML and back, and
 * DundasChartStyleHelper copying styles and label maps onto a stand-in chart. The tests share the
 * static ChartStyleConfig instance, so they stay in this one class, which xunit runs in sequence.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using Dundas.Charting.WebControl;
using Sollavo.Util.Charts.ChartStyle;
using Xunit;

namespace SollavoTests
{
	public class ChartStyleTests
	{
		/// <summary>
		/// The second style has no Name attribute and is found as "ChartStyle_1". Its words are
		/// ones the helper does not know (gif, a colour with two parts, Center, Doughnut, Wavy,
		/// Triangle, other), so each value falls back. The first style spells the gradient
		/// "Centre", which does map.
		/// </summary>
		private const string STYLE_XML = @"<ChartStyleConfig><ChartStyles>
	<ChartStyle Name='Sales'>
		<FileType>.jpeg</FileType>
		<BackgroundColour>255, 105, 20</BackgroundColour>
		<BackgroundGradientEndColour>#0000FF</BackgroundGradientEndColour>
		<BackgroundGradientType>Centre</BackgroundGradientType>
		<ChartAreaStyles><ChartAreaStyle>
			<BackgroundColour>White</BackgroundColour>
			<BackgroundGradientType>LeftRight</BackgroundGradientType>
			<AxisStyles><AxisStyle Name='yAxis'><StartFromZero>true</StartFromZero></AxisStyle></AxisStyles>
		</ChartAreaStyle></ChartAreaStyles>
		<SeriesStyles>
			<SeriesStyle><Colour>Red</Colour><Width>3</Width><Type>column</Type><LineStyle>Dash</LineStyle>
				<MarkerShape>Circle</MarkerShape><MarkerSize>7</MarkerSize><YAxis>secondary</YAxis>
				<AxisValueMaps><AxisValueMap><Remove Value='\s*\(est\)'/><Replace OldValue='North' NewValue='N. Region'/></AxisValueMap></AxisValueMaps>
			</SeriesStyle>
			<SeriesStyle><Colour>0, 0, 255</Colour></SeriesStyle>
		</SeriesStyles>
		<ChartLegendStyles><ChartLegendStyle Name='Main'><BackgroundColour>#00FF00</BackgroundColour><Enabled>false</Enabled></ChartLegendStyle></ChartLegendStyles>
	</ChartStyle>
	<ChartStyle ParentStyle='sales'>
		<FileType>gif</FileType>
		<BackgroundColour>10, 20</BackgroundColour>
		<BackgroundGradientType>Center</BackgroundGradientType>
		<SeriesStyles><SeriesStyle><Type>Doughnut</Type><LineStyle>Wavy</LineStyle><MarkerShape>Triangle</MarkerShape><XAxis>other</XAxis></SeriesStyle></SeriesStyles>
	</ChartStyle>
</ChartStyles></ChartStyleConfig>";

		/// <summary>
		/// The file is written and initConfig is called again on every use. Each test therefore
		/// gets a freshly read static instance, whatever ran before it, including the test that
		/// clears that instance.
		/// </summary>
		private static ChartStyle loadStyle(string name)
		{
			string dir = Path.Combine(Path.GetTempPath(), "SollavoTests");
			Directory.CreateDirectory(dir);
			File.WriteAllText(Path.Combine(dir, "styles.xml"), STYLE_XML);
			ChartStyleConfig.initConfig(dir, "styles.xml");
			return ChartStyleConfig.getInstance().ChartStyles.Find(name);
		}

		/// <summary>
		/// The preset values (Bmp, Bar, Square, Solid, secondary X axis) differ from what the
		/// styles set, so a test can see which fields are overwritten and which are kept. The
		/// lower-case legend name "main" checks that legend styles match by name in any case.
		/// </summary>
		private static Chart makeChart()
		{
			Chart chart = new Chart();
			chart.ImageType = ChartImageType.Bmp;
			chart.ChartAreas.Add(new ChartArea());
			chart.ChartAreas.Add(new ChartArea());
			foreach (string label in new string[] { "North (est)", "East (est)" })
			{
				Series series = new Series();
				series.Type = SeriesChartType.Bar;
				series.MarkerStyle = MarkerStyle.Square;
				series.BorderStyle = ChartDashStyle.Solid;
				series.XAxisType = AxisType.Secondary;
				DataPoint point = new DataPoint();
				point.AxisLabel = label;
				series.Points.Add(point);
				chart.Series.Add(series);
			}
			Legend legend = new Legend();
			legend.Name = "main";
			chart.Legends.Add(legend);
			return chart;
		}

		[Fact]
		public void InitConfigThenFindIgnoresCase()
		{
			Assert.Equal("Sales", loadStyle("SALES").Name);
			ChartStyleCollection<ChartStyle> styles = ChartStyleConfig.getInstance().ChartStyles;
			Assert.Equal(2, styles.Count);
			// ParentStyle keeps the text as written, lower case included.
			Assert.Equal("sales", styles.Find("chartstyle_1").ParentStyle);
			Assert.Null(styles.Find("Missing"));
		}

		[Fact]
		public void GetInstanceBeforeInitConfigThrows()
		{
			// Reflection clears the private static instance, so getInstance sees no initConfig.
			// The field name must match ChartStyleConfig's field, or GetField gives null and this
			// line throws.
			typeof(ChartStyleConfig).GetField("m_instance", BindingFlags.NonPublic | BindingFlags.Static)
				.SetValue(null, null);
			Assert.Throws<InvalidOperationException>(() => ChartStyleConfig.getInstance());
		}

		[Fact]
		public void MissingStyleFileThrows()
		{
			// ThrowsAny also accepts subclasses such as FileNotFoundException, which is what
			// opening a missing file gives.
			Assert.ThrowsAny<IOException>(() =>
				ChartStyleConfig.initConfig(Path.GetTempPath(), "no-such-styles.xml"));
		}

		[Fact]
		public void ToXmlThenFromXmlGivesTheSameStyle()
		{
			ChartStyle style = loadStyle("Sales");
			// a map made in code, with neither list set, is written as an empty map
			style.SeriesStyles.SeriesStyles[0].AxisValueMaps.Add(new AxisValueMap());
			// The round trip compares the two XML strings whole. The empty map added above must
			// therefore come back out exactly as it went in.
			string xml = style.ToXml();
			ChartStyle copy = ChartStyle.FromXml(xml, typeof(ChartStyle));
			Assert.Equal("N. Region",
				copy.SeriesStyles.SeriesStyles[0].AxisValueMaps.AxisValueMaps[0].ReplaceValues[0].NewValue);
			Assert.Equal(xml, copy.ToXml());
		}

		[Fact]
		public void ApplyChartStyleCopiesTheStyle()
		{
			Chart chart = makeChart();
			DundasChartStyleHelper.ApplyChartStyle(chart, loadStyle("Sales"));
			// ".jpeg" with its leading dot still maps to Jpeg.
			Assert.Equal(ChartImageType.Jpeg, chart.ImageType);
			// "255, 105, 20" is read as the red, green and blue parts.
			Assert.Equal(Color.FromArgb(255, 105, 20), chart.BackColor);
			// The comparison uses ToArgb because Color equality also compares the colour's name
			// and kind. "#0000FF" gives the same ARGB as Color.Blue but not an equal Color.
			Assert.Equal(Color.Blue.ToArgb(), chart.BackGradientEndColor.ToArgb());
			// "Centre" gives GradientType.Center. The second style's "Center" gives None.
			Assert.Equal(GradientType.Center, chart.BackGradientType);
			// the one area style goes to both areas
			foreach (ChartArea area in chart.ChartAreas)
			{
				Assert.Equal(Color.White, area.BackColor);
				Assert.Equal(GradientType.LeftRight, area.BackGradientType);
				Assert.True(area.AxisY.StartFromZero);
				// The one axis style is named "yAxis", so it reaches AxisY in any case, and AxisX
				// keeps its default.
				Assert.False(area.AxisX.StartFromZero);
			}
			Series first = chart.Series[0];
			Assert.Equal(Color.Red, first.Color);
			Assert.Equal(SeriesChartType.Column, first.Type);
			Assert.Equal(MarkerStyle.Circle, first.MarkerStyle);
			Assert.Equal(7, first.MarkerSize);
			Assert.Equal(3, first.BorderWidth);
			Assert.Equal(AxisType.Secondary, first.YAxisType);
			Assert.Equal(ChartDashStyle.Dash, first.BorderStyle);
			Assert.Equal(Color.FromArgb(0, 0, 255), chart.Series[1].Color);
			// The second series style sets only the colour, so the preset Bar type is kept.
			Assert.Equal(SeriesChartType.Bar, chart.Series[1].Type);
			// The style "Main" reaches the legend "main", and "#00FF00" has Lime's ARGB.
			Assert.Equal(Color.Lime.ToArgb(), chart.Legends[0].BackColor.ToArgb());
			Assert.False(chart.Legends[0].Enabled);
		}

		[Fact]
		public void UnknownWordsFallBackToEachDefault()
		{
			Chart chart = makeChart();
			DundasChartStyleHelper.ApplyChartStyle(chart, loadStyle("ChartStyle_1"));
			// "gif" has no member in ChartImageType, so the preset Bmp is replaced by Png.
			Assert.Equal(ChartImageType.Png, chart.ImageType);
			// two parts instead of three give black
			Assert.Equal(Color.FromArgb(0, 0, 0), chart.BackColor);
			Assert.Equal(GradientType.None, chart.BackGradientType);
			Series series = chart.Series[0];
			// Unknown words do not keep the preset Bar, Solid, Square and secondary X. Each
			// becomes the first member of its enum here.
			Assert.Equal(SeriesChartType.Line, series.Type);
			Assert.Equal(ChartDashStyle.NotSet, series.BorderStyle);
			Assert.Equal(MarkerStyle.None, series.MarkerStyle);
			Assert.Equal(AxisType.Primary, series.XAxisType);
		}

		[Fact]
		public void ApplyChartValueMappingsRewritesLabels()
		{
			Chart chart = makeChart();
			DundasChartStyleHelper.ApplyChartValueMappings(chart, loadStyle("Sales"));
			// The Remove pattern strips " (est)" and the Replace turns "North" into "N. Region".
			Assert.Equal("N. Region", chart.Series[0].Points[0].AxisLabel);
			// the second series style has no maps, so its labels stay
			Assert.Equal("East (est)", chart.Series[1].Points[0].AxisLabel);
			// more series styles than series: the pass stops after the last series
			chart = makeChart();
			// With one series left and two series styles, the second style has no series to apply
			// to.
			chart.Series.RemoveAt(1);
			DundasChartStyleHelper.ApplyChartValueMappings(chart, loadStyle("Sales"));
			Assert.Equal("N. Region", chart.Series[0].Points[0].AxisLabel);
		}
	}
}
