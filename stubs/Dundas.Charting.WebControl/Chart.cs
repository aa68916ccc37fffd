/*
 * Stand-in for the commercial Dundas chart control, which no package registry serves. It holds
 * the settings that DundasChartStyleHelper writes and renders nothing. The collections are plain
 * lists, which give Count, an int indexer and foreach.
 */
using System.Collections.Generic;
using System.Drawing;

namespace Dundas.Charting.WebControl
{
	public enum ChartImageType { Png, Jpeg, Bmp, Emf }

	/// <summary>
	/// Dundas's SeriesChartType and MarkerStyle have more members than these, such as Doughnut and
	/// Triangle. A name the real control knows can therefore have no member here.
	/// </summary>
	public enum SeriesChartType { Line, Area, Bar, Bubble, Column, Pie, Point, Spline, Stock, StepLine }

	public enum MarkerStyle { None, Square, Circle, Diamond, Cross }

	public enum AxisType { Primary, Secondary }

	public enum ChartDashStyle { NotSet, Solid, Dash, Dot, DashDot, DashDotDot }

	public enum GradientType { None, TopBottom, Center, DiagonalLeft, DiagonalRight, LeftRight, HorizontalCenter, VerticalCenter }

	public class Chart
	{
		public ChartImageType ImageType { get; set; }
		public Color BackColor { get; set; }
		public Color BackGradientEndColor { get; set; }
		public GradientType BackGradientType { get; set; }
		public List<ChartArea> ChartAreas { get; } = new List<ChartArea>();
		public List<Series> Series { get; } = new List<Series>();
		public List<Legend> Legends { get; } = new List<Legend>();
	}

	public class ChartArea
	{
		public Color BackColor { get; set; }
		public Color BackGradientEndColor { get; set; }
		public GradientType BackGradientType { get; set; }
		public Axis AxisX { get; } = new Axis();
		public Axis AxisY { get; } = new Axis();
		public Axis AxisX2 { get; } = new Axis();
		public Axis AxisY2 { get; } = new Axis();
	}

	public class Axis
	{
		public bool StartFromZero { get; set; }
	}

	public class Series
	{
		public Color Color { get; set; }
		public SeriesChartType Type { get; set; }
		public MarkerStyle MarkerStyle { get; set; }
		public int MarkerSize { get; set; }
		public int BorderWidth { get; set; }
		public AxisType XAxisType { get; set; }
		public AxisType YAxisType { get; set; }
		public ChartDashStyle BorderStyle { get; set; }
		public List<DataPoint> Points { get; } = new List<DataPoint>();
	}

	public class DataPoint
	{
		public string AxisLabel { get; set; }
	}

	public class Legend
	{
		public string Name { get; set; }
		public Color BackColor { get; set; }
		public Color BackGradientEndColor { get; set; }
		public GradientType BackGradientType { get; set; }
		public bool Enabled { get; set; } = true;
	}
}
