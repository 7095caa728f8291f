/*
 * A button whose default drawing is suppressed: painting goes straight to Paint subscribers,
 * background erase and base resize handling are skipped, and every key except plain Tab reaches
 * the control.
 */
using System;
using System.Windows.Forms;
using System.Security.Permissions;

namespace LanmeZo
{
    public class NavDisplay : Button
    {
        public unsafe CNavInfo* m_pInfo;
        public unsafe NavDisplay()
        {
            bool flag = false;
            try
            {
                this.m_pInfo = null;
                this.DoubleBuffered = false;
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Raises Paint without calling base painting, so nothing of the button appears unless a
        /// handler draws it.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            this.RaisePaintEvent(this, e);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            bool result;
            // Shift+Tab carries modifier bits, so it does not equal Keys.Tab and counts as an
            // input key.
            if (keyData == Keys.Tab)
            {
                result = false;
            }
            else
            {
                result = true;
            }
            return result;
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }

        protected override void OnSizeChanged(EventArgs e)
        {
        }
    }
}
