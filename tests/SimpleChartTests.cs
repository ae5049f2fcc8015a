/*
 * Checks SimpleChart by drawing it into bitmaps and scanning the plotting area for bar colours,
 * and also checks resize redrawing and the label-keyed float dictionary. The helpers build a
 * fixed-size chart, render it off screen, and then find a colour's topmost row or fail on any
 * non-grey pixel.
 */
using System;
using System.Drawing;
using Xunit;

namespace IxriNia
{
	public class SimpleChartTests
	{
		#region Helpers

		// a 300 x 225 chart has its plotting area at (60, 40), 230 wide and 160 high
		static SimpleChart NewChart(params float[] afValues)
		{
			SimpleChart oChart = new SimpleChart();
			oChart.Size = new Size(300, 225);
			// Clear runs only when values are given, so NewChart() with no arguments keeps the
			// four sample values.
			if (afValues.Length > 0)
				oChart.Clear();
			for (int i = 0; i < afValues.Length; i++)
				oChart.Values.Add("V" + i, afValues[i]);
			return oChart;
		}

		static Bitmap Draw(SimpleChart oChart)
		{
			// The image matches the chart's size, so the chart can be drawn without showing a
			// window.
			Bitmap oBitmap = new Bitmap(oChart.Width, oChart.Height);
			using (Graphics g = Graphics.FromImage(oBitmap))
				oChart.DrawColumnChart(g);
			return oBitmap;
		}

		// the topmost row of the plotting area that holds the colour, or -1
		static int Top(Bitmap oBitmap, Color oColor)
		{
			for (int y = 40; y < 200; y++)
				for (int x = 60; x < 290; x++)
					if (oBitmap.GetPixel(x, y).ToArgb() == oColor.ToArgb())
						return y;
			return -1;
		}

		static void AssertNoBar(Bitmap oBitmap)
		{
			for (int y = 40; y < 200; y++)
				for (int x = 60; x < 290; x++)
				{
					Color oPixel = oBitmap.GetPixel(x, y);
					// Any pixel whose channels differ counts as bar colour, so only grey shades
					// may appear.
					Assert.True(oPixel.R == oPixel.G && oPixel.G == oPixel.B, "bar colour at " + x + "," + y);
				}
		}

		#endregion

		#region Painting

		[Fact]
		public void DrawsOneBarPerValueScaledToTheLargest()
		{
			Bitmap oBitmap = Draw(NewChart(10f, 20f));

			// The larger value, 20, fills all 160 rows, so its top row is 40; the value 10 fills
			// half, 80 rows, so its top is 200 - 80 = 120. With only two values, the third colour
			// is absent.
			Assert.Equal(120, Top(oBitmap, Color.FromArgb(153, 0, 153)));
			Assert.Equal(40, Top(oBitmap, Color.FromArgb(255, 51, 153)));
			Assert.Equal(-1, Top(oBitmap, Color.FromArgb(0, 0, 153)));
		}

		[Fact]
		public void NewChartDrawsItsFourSampleBars()
		{
			Bitmap oBitmap = Draw(NewChart());

			Assert.Equal(160, Top(oBitmap, Color.FromArgb(153, 0, 153)));
			Assert.Equal(40, Top(oBitmap, Color.FromArgb(0, 153, 0)));
		}

		[Fact]
		public void ClearEmptiesValuesAndPlot()
		{
			SimpleChart oChart = NewChart();
			oChart.Clear();

			Assert.Empty(oChart.Values);
			AssertNoBar(Draw(oChart));
		}

		[Fact]
		public void AllZeroValuesDrawNoBar()
		{
			AssertNoBar(Draw(NewChart(0f, 0f)));
		}

		[Fact]
		public void MoreThanFiveValuesThrow()
		{
			SimpleChart oChart = NewChart(1f, 2f, 3f, 4f, 5f);
			Draw(oChart);

			oChart.Values.Add("V5", 6f);
			// Five values draw without error; after a sixth is added, the next draw throws.
			Assert.Throws<ArgumentOutOfRangeException>(() => Draw(oChart));
		}

		[Fact]
		public void ResizeRedraws()
		{
			SimpleChart oChart = NewChart();
			// Reading Handle creates the window, because WinForms raises Invalidated only for a
			// control whose handle exists.
			IntPtr hHandle = oChart.Handle;
			bool bRedrawn = false;
			oChart.Invalidated += delegate { bRedrawn = true; };

			oChart.Size = new Size(400, 300);
			Assert.True(bRedrawn);
		}

		#endregion

		#region DataPointDictionary

		[Fact]
		public void ValuesHoldFloatsUnderUniqueLabels()
		{
			DataPointDictionary oValues = NewChart(2.5f).Values;

			Assert.Equal(2.5f, oValues["V0"]);
			// An int value is refused at run time, and a repeated label is rejected.
			Assert.Throws<InvalidCastException>(() => oValues.Add("Int", 3));
			Assert.Throws<ArgumentException>(() => oValues.Add("V0", 1f));
		}

		#endregion
	}
}
