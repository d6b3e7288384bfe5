/*
 * Checks CustomStatusBar inside a shown form: its placement, what it paints and that colour
 * changes request a repaint. xUnit builds a fresh instance, bar and form for each test, and Pixels
 * renders the bar to a bitmap to count pixels near a colour.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace CustomStatusBar
{
	public class CustomStatusBarTests
	{
		private CustomStatusBar bar = new CustomStatusBar();
		private Form form = new Form();
		private bool invalidated;

		public CustomStatusBarTests()
		{
			bar.Text = "Ready";
			form.Controls.Add(bar);
			form.Show();
			// Subscribed after Show, so only invalidations caused by the test bodies set the flag.
			bar.Invalidated += delegate { invalidated = true; };
		}

		// Pixels drawn in the colour or anti-aliased near it.
		private int Pixels(Color color)
		{
			Bitmap bitmap = new Bitmap(bar.Width, bar.Height);
			bar.DrawToBitmap(bitmap, bar.ClientRectangle);
			int count = 0;
			for (int x = 0; x < bitmap.Width; x++)
				for (int y = 0; y < bitmap.Height; y++)
				{
					Color pixel = bitmap.GetPixel(x, y);
					// The summed channel distance must be under 30; a pixel of (10,10,15) against
					// black sums to 35 and is skipped.
					if (Math.Abs(pixel.R - color.R) + Math.Abs(pixel.G - color.G) + Math.Abs(pixel.B - color.B) < 30)
						count++;
				}
			return count;
		}

		[Fact]
		public void BarDocksAtBottomDrawsTextOrPanelsAndGoesWithItsForm()
		{
			Assert.Equal(form.ClientSize.Height, bar.Bottom);
			Assert.True(Pixels(SystemColors.ControlText) > 0);
			bar.Text = "";
			bar.Panels.Add("Ready");
			bar.ShowPanels = true;
			Assert.True(Pixels(SystemColors.ControlText) > 0);
			form.Close();
			Assert.True(bar.IsDisposed);
		}

		[Fact]
		public void BackColorIsPaintedAtOnceWithoutBackColorChanged()
		{
			Assert.True(Pixels(SystemColors.Control) > bar.Width * bar.Height / 2);
			// Throws if raised, failing the test when the colour change goes through
			// BackColorChanged.
			bar.BackColorChanged += delegate { throw new Exception("BackColorChanged ran"); };
			bar.BackColor = Color.Red;
			Assert.True(invalidated);
			Assert.True(Pixels(Color.Red) > bar.Width * bar.Height / 2);
		}

		[Fact]
		public void ForeColorIsWhatTheTextIsDrawnIn()
		{
			bar.ForeColor = Color.Blue;
			Assert.True(invalidated);
			Assert.True(Pixels(Color.Blue) > 0);
		}
	}
}
