using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace CustomStatusBar
{
	public class CustomStatusBar : StatusBar
	{

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private System.Drawing.Color backColor = SystemColors.Control;
		private System.Drawing.Color foreColor = SystemColors.ControlText;
	
		public CustomStatusBar()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// UserPaint with AllPaintingInWmPaint routes all drawing through OnPaint and skips the
			// separate background erase, so with DoubleBuffer the bar is drawn off-screen first
			// and does not flicker.
			SetStyle(ControlStyles.DoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
			// Repaints the whole bar on every resize, not just the newly exposed strip.
			SetStyle(ControlStyles.ResizeRedraw, true);
		}


		public override System.Drawing.Color BackColor {
			get { return this.backColor;}
			set { 
				// Kept in a field, not passed to the base control, so the base BackColorChanged
				// handling does not run; Invalidate is the only repaint trigger.
				this.backColor = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Same rule as BackColor: stored locally and repainted at once.
		/// </summary>
		public override System.Drawing.Color ForeColor {
			get{return foreColor;}
			set {
				this.foreColor = value;
				this.Invalidate();
			}
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
