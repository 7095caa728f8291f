/*
 * Provides a navigation view control that draws nothing itself: painting only raises the Paint
 * event, and background painting is skipped, so the Paint handlers must draw the whole surface.
 */
using System;
using System.Windows.Forms;

namespace LanmeZo
{
	public class NavDisplay : System.Windows.Forms.Control
	{
        public unsafe CNavInfo* m_pInfo;
		
		public unsafe NavDisplay()
		{
			m_pInfo = null;
			this.DoubleBuffered = false;
		}

        protected override void OnPaint(PaintEventArgs e)
        {
            RaisePaintEvent(this, e);
        }

        /// <summary>
        /// Tab still moves focus between controls, while every other key, arrows included, is
        /// delivered to this control's key events.
        /// </summary>
        protected override bool IsInputKey(Keys keyData)
        {
            if (keyData == Keys.Tab)
                return false;
            return true;
        }

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			return;
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			return;
		}

    }
}
