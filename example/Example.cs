/*
 * Opens a window filled by a headed SimpleChart plotting four labelled sales values, running until
 * the window closes.
 */
using System;
using System.Windows.Forms;

namespace IxriNia
{
	public class Example
	{
		#region Entry Point

		[STAThread]
		static void Main()
		{
			Form oForm = new Form();
			oForm.Text = "SimpleChart Example";

			SimpleChart oChart = new SimpleChart();
			oChart.Dock = DockStyle.Fill;
			oChart.Heading = "Fruit Sales";
			oChart.SubHeading = "First Quarter";

			// Clear drops the sample values a new chart starts with, so only these four are
			// plotted.
			oChart.Clear();
			oChart.Values.Add("Apples", 120f);
			oChart.Values.Add("Pears", 80f);
			oChart.Values.Add("Plums", 45f);
			oChart.Values.Add("Cherries", 150f);

			oForm.Controls.Add(oChart);
			Application.Run(oForm);
		}

		#endregion
	}
}
