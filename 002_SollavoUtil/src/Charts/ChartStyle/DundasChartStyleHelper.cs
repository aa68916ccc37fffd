/*
 * Copies a ChartStyle onto a Dundas Chart by turning its configuration strings into chart enums,
 * colours and sizes. ApplyChartStyle sets the image type and background, then hands chart areas,
 * series and legends to the private helpers. ApplyChartValueMappings is a separate pass that
 * rewrites data point axis labels, so the series and points must already be on the chart. Keyword
 * settings are matched ignoring case, null or empty strings leave the chart's existing value, and
 * unknown words fall back to a fixed default per setting.
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using Dundas.Charting.WebControl;

namespace Sollavo.Util.Charts.ChartStyle
{
	public static class DundasChartStyleHelper
	{
		/// <summary>
		/// Does nothing when either argument is null.
		/// </summary>
		public static void ApplyChartStyle(Chart chart, ChartStyle style)
		{
			if (chart != null && style != null)
			{
				if (style.FileType != null
					&& style.FileType != "")
				{
					// Example: ".jpeg" becomes "JPEG" and selects Jpeg; "gif" or any other word
					// falls to the default and gives Png.
					string fileType = style.FileType.TrimStart(new char[] { '.' }).ToUpper();
					switch (fileType)
					{
						case "JPG":
							chart.ImageType = ChartImageType.Jpeg;
							break;

						case "JPEG":
							chart.ImageType = ChartImageType.Jpeg;
							break;

						case "BMP":
							chart.ImageType = ChartImageType.Bmp;
							break;

						case "EMF":
							chart.ImageType = ChartImageType.Emf;
							break;

						default:
							chart.ImageType = ChartImageType.Png;
							break;
					}
				}

				if (style.BackgroundColour != null
					&& style.BackgroundColour != "")
				{
					chart.BackColor = getColourFromString(style.BackgroundColour);
				}

				if (style.BackgroundGradientEndColour != null
					&& style.BackgroundGradientEndColour != "")
				{
					chart.BackGradientEndColor = getColourFromString(style.BackgroundGradientEndColour);
				}

				if (style.BackgroundGradientType != null
					&& style.BackgroundGradientType != "")
				{
					chart.BackGradientType = getGradientType(style.BackgroundGradientType);
				}

				// Area styles are paired with chart areas by position. Example: one style and
				// three areas styles all three; two styles and three areas style areas 0 and 1
				// only; three styles and one area use only the first style.
				if (style.ChartAreaStyles != null
					&& style.ChartAreaStyles.Count > 0)
				{
					// Hack: apply the first chart areas style to all chart areas
					if (style.ChartAreaStyles.Count == 1
						&& chart.ChartAreas.Count > 1)
					{
						foreach (Dundas.Charting.WebControl.ChartArea chartArea
							in chart.ChartAreas)
						{
							applyChartAreaStyle(chartArea,
								style.ChartAreaStyles.ChartAreaStyles[0]);
						}
					}
					else
					{
						for (int i = 0; i < style.ChartAreaStyles.Count; i++)
						{
							if (i < chart.ChartAreas.Count)
							{
								applyChartAreaStyle(chart.ChartAreas[i],
									style.ChartAreaStyles.ChartAreaStyles[i]);
							}
						}
					}
				}

				if (style.SeriesStyles != null
					&& style.SeriesStyles.Count > 0)
				{
					// Series styles are paired with chart series by position in the SeriesStyles
					// array, not by name; styles beyond the number of series are skipped.
					for (int i = 0; i < style.SeriesStyles.Count; i++)
					{
						if (i < chart.Series.Count)
						{
							applySeriesStyle(chart.Series[i],
								style.SeriesStyles.SeriesStyles[i]);
						}
					}
				}

				if (style.ChartLegendStyles != null
					&& style.ChartLegendStyles.Count > 0)
				{
					// Legends are matched by their Name through Find on the legend style
					// collection, so a legend with no matching style keeps its settings.
					foreach (Dundas.Charting.WebControl.Legend legend
						in chart.Legends)
					{
						ChartLegendStyle legendStyle = style.ChartLegendStyles.Find(legend.Name);
						if (legendStyle != null)
						{
							if (legendStyle.BackgroundColour != null
								&& legendStyle.BackgroundColour.Length > 0)
							{
								legend.BackColor = getColourFromString(legendStyle.BackgroundColour);
							}

							if (legendStyle.BackgroundGradientEndColour != null
								&& legendStyle.BackgroundGradientEndColour.Length > 0)
							{
								legend.BackGradientEndColor = getColourFromString(legendStyle.BackgroundGradientEndColour);
							}

							if (legendStyle.BackgroundGradientType != null
								&& legendStyle.BackgroundGradientType.Length > 0)
							{
								legend.BackGradientType = getGradientType(legendStyle.BackgroundGradientType);
							}

							// Enabled is copied even when the other legend settings are empty, so
							// a matched style can hide a legend.
							legend.Enabled = legendStyle.Enabled;
						}
					}
				}
			}
		}

		/// <summary>
		/// Rewrites each data point's AxisLabel using the AxisValueMaps of the series style at the
		/// same index as the series.
		/// </summary>
		public static void ApplyChartValueMappings(Chart chart, ChartStyle style)
		{
			if (chart != null && style != null)
			{
				// loop through any series styles
				if (style.SeriesStyles != null
					&& style.SeriesStyles.Count > 0)
				{
					for (int styleIndex = 0; styleIndex < style.SeriesStyles.Count; styleIndex++)
					{
						SeriesStyle seriesStyle = style.SeriesStyles.SeriesStyles[styleIndex];
						Series series = styleIndex < chart.Series.Count ? chart.Series[styleIndex] : null;

						if (null == seriesStyle
							|| null == series)
						{
							// A null style or series ends the whole pass, so later styles are not
							// processed.
							break;
						}

						// loop through any data points
						if (null != series.Points
							&& series.Points.Count > 0)
						{
							foreach (DataPoint dataPoint
								in series.Points)
							{
								// Example: label "North (est)" with Remove "\s*\(est\)" becomes
								// "North", then Replace OldValue "North" NewValue "N. Region"
								// gives "N. Region".
								string newLabel = dataPoint.AxisLabel;

								// loop through any Value Maps defined for this series style
								if (seriesStyle.AxisValueMaps != null
									&& seriesStyle.AxisValueMaps.Count > 0)
								{
									foreach (AxisValueMap vm in seriesStyle.AxisValueMaps.AxisValueMaps)
									{
										foreach (AxisMapRemoveValue rv in vm.RemoveValues)
										{
											newLabel = Regex.Replace(newLabel, rv.Value, string.Empty);
										}
										foreach (AxisMapReplaceValue rv in vm.ReplaceValues)
										{
											newLabel = Regex.Replace(newLabel, rv.OldValue, rv.NewValue);
										}
									}

									// The label is written back only when the style has maps, so
									// points of styles without maps are left untouched.
									dataPoint.AxisLabel = newLabel;
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Background fields follow the same skip-if-empty rule as the chart itself; each axis
		/// style then goes to applyChartAreaAxisStyle.
		/// </summary>
		private static void applyChartAreaStyle(Dundas.Charting.WebControl.ChartArea chartArea,
			ChartAreaStyle chartAreaStyle)
		{
			if (chartAreaStyle.BackgroundColour != null
				&& chartAreaStyle.BackgroundColour != "")
			{
				chartArea.BackColor = getColourFromString(chartAreaStyle.BackgroundColour);
			}

			if (chartAreaStyle.BackgroundGradientEndColour != null
				&& chartAreaStyle.BackgroundGradientEndColour != "")
			{
				chartArea.BackGradientEndColor = getColourFromString(chartAreaStyle.BackgroundGradientEndColour);
			}

			if (chartAreaStyle.BackgroundGradientType != null
				&& chartAreaStyle.BackgroundGradientType != "")
			{
				chartArea.BackGradientType = getGradientType(chartAreaStyle.BackgroundGradientType);
			}

			if (chartAreaStyle.AxisStyles != null
				&& chartAreaStyle.AxisStyles.Count > 0)
			{
				foreach (AxisStyle axisStyle
					in chartAreaStyle.AxisStyles.AxisStyles)
				{
					applyChartAreaAxisStyle(chartArea, axisStyle);
				}
			}
		}

		// new for some styles of axis ...
		private static void applyChartAreaAxisStyle(Dundas.Charting.WebControl.ChartArea chartArea,
			AxisStyle axisStyle)
		{
			Dundas.Charting.WebControl.Axis axis = null;

			// Names are compared in upper case, so "xAxis" selects AxisX; any other name matches
			// no case and the axis style is ignored.
			switch (axisStyle.Name.ToUpper())
			{
				case "XAXIS":
					axis = chartArea.AxisX;
					break;

				case "YAXIS":
					axis = chartArea.AxisY;
					break;

				case "X2AXIS":
					axis = chartArea.AxisX2;
					break;

				case "Y2AXIS":
					axis = chartArea.AxisY2;
					break;
			}

			if (axis != null)
			{
				// StartFromZero is the only axis setting copied, and it is copied whether true or
				// false.
				axis.StartFromZero = axisStyle.StartFromZero;
			}
		}

		private static void applySeriesStyle(Series series,
			SeriesStyle seriesStyle)
		{
			if (series != null
				&& seriesStyle != null)
			{
				if (seriesStyle.Colour != null
					&& seriesStyle.Colour.Length > 0)
				{
					series.Color = getColourFromString(seriesStyle.Colour);
				}

				if (seriesStyle.Type != null
					&& seriesStyle.Type.Length > 0)
				{
					// Example: "Column" selects Column; an unlisted word such as "Doughnut" falls
					// to the default and makes the series a Line.
					switch (seriesStyle.Type.ToUpper())
					{
						case "AREA":
							series.Type = SeriesChartType.Area;
							break;

						case "BAR":
							series.Type = SeriesChartType.Bar;
							break;

						case "BUBBLE":
							series.Type = SeriesChartType.Bubble;
							break;

						case "COLUMN":
							series.Type = SeriesChartType.Column;
							break;

						case "PIE":
							series.Type = SeriesChartType.Pie;
							break;

						case "POINT":
							series.Type = SeriesChartType.Point;
							break;

						case "SPLINE":
							series.Type = SeriesChartType.Spline;
							break;

						case "STOCK":
							series.Type = SeriesChartType.Stock;
							break;

						case "STEPLINE":
							series.Type = SeriesChartType.StepLine;
							break;

						default:
							series.Type = SeriesChartType.Line;
							break;
					}
				}

				if (seriesStyle.MarkerShape != null
					&& seriesStyle.MarkerShape != "")
				{
					// Unlisted shapes such as "Triangle" set MarkerStyle None, which removes
					// markers.
					switch (seriesStyle.MarkerShape.ToUpper())
					{
						case "SQUARE":
							series.MarkerStyle = MarkerStyle.Square;
							break;

						case "CIRCLE":
							series.MarkerStyle = MarkerStyle.Circle;
							break;

						case "DIAMOND":
							series.MarkerStyle = MarkerStyle.Diamond;
							break;

						case "CROSS":
							series.MarkerStyle = MarkerStyle.Cross;
							break;

						default:
							series.MarkerStyle = MarkerStyle.None;
							break;
					}
				}

				// Width and MarkerSize default to -1 in SeriesStyle, so only values above zero
				// from the XML are applied.
				if (seriesStyle.MarkerSize > 0)
				{
					series.MarkerSize = seriesStyle.MarkerSize;
				}

				if (seriesStyle.Width > 0)
				{
					series.BorderWidth = seriesStyle.Width;
				}

				if (seriesStyle.XAxis != null
					&& seriesStyle.XAxis != "")
				{
					// Only "secondary" in any case selects the secondary axis; any other non-empty
					// word selects primary.
					if (seriesStyle.XAxis.ToUpper() == "SECONDARY")
					{
						series.XAxisType = AxisType.Secondary;
					}
					else
					{
						series.XAxisType = AxisType.Primary;
					}
				}

				if (seriesStyle.YAxis != null
					&& seriesStyle.YAxis != "")
				{
					if (seriesStyle.YAxis.ToUpper() == "SECONDARY")
					{
						series.YAxisType = AxisType.Secondary;
					}
					else
					{
						series.YAxisType = AxisType.Primary;
					}
				}

				if (seriesStyle.LineStyle != null
					&& seriesStyle.LineStyle != "")
				{
					// Unlisted words give NotSet.
					switch (seriesStyle.LineStyle.ToUpper())
					{
						case "SOLID":
							series.BorderStyle = ChartDashStyle.Solid;
							break;

						case "DASH":
							series.BorderStyle = ChartDashStyle.Dash;
							break;

						case "DOT":
							series.BorderStyle = ChartDashStyle.Dot;
							break;

						case "DASHDOT":
							series.BorderStyle = ChartDashStyle.DashDot;
							break;

						case "DASHDOTDOT":
							series.BorderStyle = ChartDashStyle.DashDotDot;
							break;

						default:
							series.BorderStyle = ChartDashStyle.NotSet;
							break;
					}
				}
			}
		}

		/// <summary>
		/// Accepts either "R, G, B" decimal triples or anything ColorTranslator.FromHtml
		/// understands, such as "#FF6600" or a colour name.
		/// </summary>
		private static Color getColourFromString(string colourString)
		{
			// default colour
			Color colour = Color.Black;

			// added ability to indicate RGB colour based.
			//		e.g. 255, 105, 20
			//		In an effor to avoid html conversion issues in .NET 2.0 upwards (diff version of .NET conversion - some support #FF6600 and others whinge you need in the format of R:255 G:102 B:0
			if (colourString.Contains(","))
				{
				// Example: "255, 105, 20" splits into "255", " 105" and " 20"; int.Parse accepts
				// the surrounding spaces, giving Color.FromArgb(255, 105, 20).
				string[] colourBits = colourString.Split(',');

					// A string with two or four parts, such as "10,20", leaves all three at 0 and
					// yields black; parts outside 0 to 255 make Color.FromArgb throw
					// ArgumentException.
					int red = 0;
					int green = 0;
					int blue = 0;

					// got to split out the different parts
					if (colourBits != null
						&& colourBits.Length == 3)
					{
						// A non-numeric part makes int.Parse throw FormatException.
						red = int.Parse(colourBits[0]);
						green = int.Parse(colourBits[1]);
						blue = int.Parse(colourBits[2]);
					}

					// build up a colour from the parts
					colour = Color.FromArgb(red, green, blue);
			}
			else
			{
				// try colour name from HTML
				colour = ColorTranslator.FromHtml(colourString);
			}

			return colour;
		}

		/// <summary>
		/// Unknown names give GradientType.None; the spelling "Centre" maps to Center, while
		/// "Center" itself is not listed and gives None.
		/// </summary>
		private static GradientType getGradientType(string gradientStyle)
		{
			GradientType gradientType = GradientType.None;

			switch (gradientStyle.ToUpper())
			{
				case "TOPBOTTOM":
					gradientType = GradientType.TopBottom;
					break;

				case "CENTRE":
					gradientType = GradientType.Center;
					break;

				case "DIAGONALLEFT":
					gradientType = GradientType.DiagonalLeft;
					break;

				case "DIAGONALRIGHT":
					gradientType = GradientType.DiagonalRight;
					break;

				case "LEFTRIGHT":
					gradientType = GradientType.LeftRight;
					break;

				case "HORIZONTALCENTER":
					gradientType = GradientType.HorizontalCenter;
					break;

				case "VERTICALCENTER":
					gradientType = GradientType.VerticalCenter;
					break;

				default:
					gradientType = GradientType.None;
					break;
			}

			return gradientType;
		}
	}
}
