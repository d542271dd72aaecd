using System;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;

namespace NAudio.Gui
{
	/// <summary>
	/// Vertical fader control.
	/// </summary>
	public class Fader : System.Windows.Forms.Control
	{
		int minValue;
		int maxValue;
		float value;
		private System.Windows.Forms.Orientation orientation;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
        private readonly int VERTICALWIDTH = 32;
        private readonly int VERTICALHEIGHT = 18;

        private Rectangle bounds;

        bool capture;
        int offset;

		public Fader()
		{ 
            // This call is required by the Windows.Forms Designer
			InitializeComponent();

            Orientation = Orientation.Vertical;

            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.UserPaint, true); 
            SetStyle(ControlStyles.DoubleBuffer, true); 
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);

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

        #region Drawing

        void DrawVerticalChannel(Graphics g)
        {
            ControlPaint.DrawBorder3D(g, 
                0, 0, VERTICALWIDTH, Height,
                Border3DStyle.Flat);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Debug.Assert(Orientation == Orientation.Vertical);
            DrawVerticalChannel(e.Graphics);
            int maxOffset = Height - VERTICALHEIGHT;
            int offset = (int)(maxOffset - ((float) maxOffset*(Value-Minimum)/(Maximum - Minimum)));
            bounds = new Rectangle(2, offset, VERTICALWIDTH - 4, VERTICALHEIGHT);
            ControlPaint.DrawButton(e.Graphics, bounds, ButtonState.Normal);
            e.Graphics.DrawLine(Pens.Black, 10, offset + (VERTICALHEIGHT / 2),
                VERTICALWIDTH - 4, offset + (VERTICALHEIGHT / 2));

            base.OnPaint(e);
        }
        #endregion

        #region Mouse Handling

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Debug.Assert(Orientation == Orientation.Vertical);

            if (bounds.Contains(e.X, e.Y)) 
            {
                offset = e.Y - bounds.Top;
                capture = true;
            }

            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            Debug.Assert(Orientation == Orientation.Vertical);

            if (capture && Height > VERTICALHEIGHT) 
            {
                int y = e.Y - offset;
                if (y < 0) 
                {
                    y = 0;
                } 
                else if (y > Height - VERTICALHEIGHT) 
                {
                    y = Height - VERTICALHEIGHT;
                }

                Value = Minimum + ((Height-VERTICALHEIGHT) - y) * (Maximum - Minimum) / (Height-VERTICALHEIGHT);
            }

            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left) 
            {
                capture = false;
            }

            base.OnMouseUp(e);
        }
        #endregion

        #region Properties

        public int Minimum
	    {
            get { return minValue; }
            set
            {
                if (value > maxValue) maxValue = value;
                if (minValue != value)
                {
                    minValue = value;
                    Invalidate();
                }
            }
        }
		public int Maximum
		{
			get { return maxValue; }
            set
            {
                if (value < minValue) minValue = value;
                if (maxValue != value)
                {
                    maxValue = value;
                    Invalidate();
                }
            }
		}

		public int Value
		{
			get { return (int)value; }
            set
            {
                if (value < minValue) value = minValue;
                if (value > maxValue) value = maxValue;
                if (this.value != value)
                {
                    this.value = value;
                    Invalidate();
                }
            }
		}

		public Orientation Orientation
		{
			get { return orientation; }
			set
			{
                if (orientation != value)
                {
                    orientation = value;
                    if (orientation == Orientation.Vertical)
                    {
                        this.Size = new Size(VERTICALWIDTH,VERTICALHEIGHT);
                    }
                    Invalidate();
                }
            }
		}
        #endregion
        #region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            // 
            // Fader
            // 
            this.Name = "Fader";

		}
		#endregion

    }
}
