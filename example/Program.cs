/*
 * Starts a Windows Forms app whose form holds a CustomStatusBar showing "Ready" in white on navy.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CustomStatusBar
{
	public class Program
	{
		[STAThread]
		public static void Main()
		{
			Form form = new Form();
			CustomStatusBar bar = new CustomStatusBar();
			bar.Text = "Ready";
			bar.BackColor = Color.Navy;
			bar.ForeColor = Color.White;
			form.Controls.Add(bar);
			Application.Run(form);
		}
	}
}
