/*
 * Draws a column chart control with a centred heading and subheading, a grey plot area with eleven
 * value labels and inner grid lines, and one coloured bar per entry scaled against the largest
 * value. Entries live in a DataPointDictionary exposed through Values. The constructor seeds four
 * sample entries, and Clear swaps in an empty dictionary. Every paint, including each resize, runs
 * DrawColumnChart, which throws when more than five entries exist.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IxriNia
{
	public class SimpleChart : System.Windows.Forms.Control
	{
		#region Private Member Variables

		DataPointDictionary		m_dpdValues = new DataPointDictionary();

		string m_strHeading			= "Heading";
		string m_strSubHeading		= "SubHeading";
		
		Font m_fntHeading			= new Font("Verdana", 8, FontStyle.Bold);
		Font m_fntSubHeading		= new Font("Arial", 7, FontStyle.Bold);
		Font m_fntLabels			= new Font("Arial", 7, FontStyle.Regular);

		/// <summary>
		/// Indexed by bar position, so with at most five bars only the first five colours are ever
		/// used.
		/// </summary>
		static Color[] m_oItemColors= new Color[] {Color.FromArgb(153, 0, 153), 
							Color.FromArgb(255, 51, 153), 
							Color.FromArgb(0, 0, 153), 
							Color.FromArgb(0, 153, 0), 
							Color.FromArgb(0, 0, 255), 
							Color.FromArgb(255, 255, 102),
							Color.FromArgb(255, 153, 0),
							Color.FromArgb(153, 0, 0),
							Color.FromArgb(102, 102, 0),
							Color.FromArgb(255, 0, 0)
												  };

		#endregion

		#region Life and Death

		public SimpleChart()
		{
			// Layout is computed from Width and Height, so the whole control must repaint on
			// resize.
			SetStyle(ControlStyles.ResizeRedraw, true);

			m_dpdValues.Add("Cat1", 10f);
			m_dpdValues.Add("Cat2", 20f);
			m_dpdValues.Add("Cat3", 30f);
			m_dpdValues.Add("Cat4", 40f);
		}

		#endregion

		#region Public Methods and Properties

		public void Clear() 
		{
			// A reference obtained earlier from Values keeps the old dictionary and no longer
			// affects the chart.
			m_dpdValues = new DataPointDictionary();
			Invalidate();
		}

		/// <summary>
		/// Returns 0 when the dictionary is empty or holds no positive value, which gives all-zero
		/// labels and no bar height.
		/// </summary>
		private float CalculateMaxValue() 
		{
			float fMax		= 0.0f;
			float fCurrent	= 0.0f;

			foreach(string strKey in m_dpdValues.Keys)
			{ 
				fCurrent = (float)m_dpdValues[strKey];
				if (fCurrent > fMax)
					fMax = fCurrent;
			}

			return fMax;		
		}

		public DataPointDictionary Values 
		{
			get
			{
				return m_dpdValues;
			}
		}

		public string Heading
		{
			get
			{
				return m_strHeading;
			}
			set
			{
				m_strHeading = value;
			}
		}

		public string SubHeading
		{
			get
			{
				return m_strSubHeading;
			}
			set
			{
				m_strSubHeading = value;
			}
		}

		public Font HeadingFont
		{
			get
			{
				return m_fntHeading;
			}
			set
			{
				m_fntHeading = value;
				Invalidate();
			}
		}

		public Font SubHeadingFont
		{
			get
			{
				return m_fntSubHeading;
			}
			set
			{
				m_fntSubHeading = value;
				Invalidate();
			}
		}

		public Font LabelFont
		{
			get
			{
				return m_fntLabels;
			}
			set
			{
				m_fntLabels = value;
				Invalidate();
			}		
		}
		#endregion

		#region Private Methods

		public void DrawColumnChart(Graphics g) 
		{
			int iBarIndex			= 0;

			// Checked before anything is drawn, so nothing is painted when the limit is exceeded.
			if (m_dpdValues.Count > 5)
				throw new ArgumentOutOfRangeException(String.Format("Maximum number of values = {0}", 5));

			g.Clear(Color.White);
			
			SizeF oHeaderSize = g.MeasureString(m_strHeading, m_fntHeading);
			
			float fXCoord = (Width - oHeaderSize.Width) / 2;
			g.DrawString(m_strHeading, m_fntHeading, new SolidBrush(Color.Black), fXCoord, 8);

			fXCoord = (Width - g.MeasureString(m_strSubHeading, m_fntSubHeading).Width) / 2;
			g.DrawString(m_strSubHeading, m_fntSubHeading, new SolidBrush(Color.Black), fXCoord, 8 + oHeaderSize.Height);

			// Leaves a 60 px left margin for value labels, 40 px at the top for headings, 10 px on
			// the right and 25 px below for category names; a 300x200 control gives a 230x135
			// plot.
			Rectangle oChartRectangle = new Rectangle(60, 40, this.Width - 10 - 60, this.Height - 40 - 25);
			g.FillRectangle(new SolidBrush(Color.FromArgb(204, 204, 204)), oChartRectangle);

			// Integer division, so with height 135 the spacing is 13 and the top label sits 5 px
			// below the plot's top.
			int iGridSpacing = oChartRectangle.Height / 10;
			int y = 0;
			int iYCoord = 0;
	
			int iTextHeight = (int)(g.MeasureString("01234567890", m_fntLabels).Height);

			float fMax = CalculateMaxValue();
			// With a maximum of 40 the step is 4, giving labels $0 through $40.
			float fAmt = fMax / 10.0f;
			for (int j = 0; j <= 10; j++) 
			{
				string strText = String.Format("${0}", (j * fAmt));

				iYCoord = oChartRectangle.Bottom - iGridSpacing * j;
				y		= iYCoord - iTextHeight / 2;

				g.DrawString(strText, m_fntLabels, new SolidBrush(Color.Black), 8, y);

				// No line is drawn at the baseline or at the highest label.
				switch(j) 
				{
					case 0:
					case 10:
					break;
					default:
						g.DrawLine(new Pen(Color.Black), oChartRectangle.Left, iYCoord, oChartRectangle.Right - 1, iYCoord);
					break;
				}
			}

			// Returning here keeps the division by Count below from seeing zero.
			if (m_dpdValues.Count == 0)
				return;

			// Reserves a 10 px gap before each bar and after the last; a 230 px plot with four
			// bars gives (230 - 50) / 4 = 45.
			int iBarWidth = (oChartRectangle.Width - (m_dpdValues.Count + 1) * 10) / m_dpdValues.Count;

			Rectangle oBarRectangle         = new Rectangle(0, 0, iBarWidth, 0);

			foreach (string strKey in m_dpdValues.Keys) 
			{
				SolidBrush oBrush = new SolidBrush(m_oItemColors[iBarIndex]);

				// The largest value fills the full plot height; the fMax check avoids dividing by
				// zero.
				int iBarHeight = fMax > 0 ? (int)((float)(m_dpdValues[strKey]) * (oChartRectangle.Height/fMax)) : 0;

				oBarRectangle.Y = oChartRectangle.Bottom - iBarHeight;
				oBarRectangle.X = oChartRectangle.Left + ((iBarIndex + 1) * 10) + iBarIndex * iBarWidth;
				oBarRectangle.Height = iBarHeight;

				g.FillRectangle(oBrush, oBarRectangle);

				// Centres the category name under its bar, 5 px below the plot.
				fXCoord		= oBarRectangle.X + ((oBarRectangle.Width -  g.MeasureString(strKey, m_fntLabels).Width) / 2);
				g.DrawString(strKey, m_fntLabels, new SolidBrush(Color.Black), fXCoord, oChartRectangle.Bottom + 5);
		
				iBarIndex++;
			}
		}

		#endregion

		#region WinForms Overrides

		protected override void OnPaint(PaintEventArgs e)
		{
			DrawColumnChart(e.Graphics);
		}

		#endregion
	}
}
