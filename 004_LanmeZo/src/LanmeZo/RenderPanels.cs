/*
 * Two panels make up a stack of collapsible sections. WindowShadesControl is a grey scrolling
 * container that restacks its children top to bottom whenever it is resized. Each WindowShadePanel
 * treats its top 24 pixels as a title strip. A left button press that starts in that strip, once
 * released, toggles the panel between its remembered height and 24 pixels. After the toggle it
 * asks a WindowShadesControl parent to restack the siblings.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using System.Resources;

namespace LanmeZo
{
	/// <summary>
	/// Summary description for WindowShadesControl.
	/// </summary>
	public class WindowShadesControl : System.Windows.Forms.Panel
	{
		private System.ComponentModel.Container components = null;

		public WindowShadesControl()
		{
			InitializeComponent();

			this.AutoScroll = true;
			this.SizeChanged += new EventHandler (this.WindowShadesControl_SizeChanged);
		}

		private void InitializeComponent()
		{
			this.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
		}

		/// <summary>
		/// This hides the inherited Control.Update rather than overriding it, so a call made
		/// through a plain Control reference runs the base method and does no layout.
		/// </summary>
		public void Update()
		{
			Control  pControl;
			int fullHeight = 0;

			// With no children the method returns here, before the Controls[0] lookup further down
			// could fail.
			if (Controls.Count == 0)
				return;

			fullHeight = 4;

			// Children are stacked from the highest index down, with a 4 px gap. For example,
			// index 1 with height 24 lands at y=4, and index 0 with height 100 lands at y=32,
			// giving fullHeight = 136.
			for (int i = Controls.Count - 1; i >= 0; i--)
			{
				pControl = Controls[i];
				if (pControl == null)
					return;

				// AutoScrollPosition.Y is zero or negative once scrolled, so adding it places
				// children relative to the scrolled content.
				pControl.Location = new Point (4, fullHeight + AutoScrollPosition.Y);
				pControl.Width = pControl.Parent.Width - 8;

				fullHeight += pControl.Size.Height + 4;
			}

			int scrollBarWidth;

			// When the stack is taller than the container, the second pass narrows every child by
			// the scroll bar width so the bar does not cover them. For example, 136 against a 120
			// px container.
			if (fullHeight > Controls[0].Parent.Height)
				scrollBarWidth = SystemInformation.VerticalScrollBarWidth;
			else
				scrollBarWidth = 0;

			for (int i = Controls.Count - 1; i >= 0; i--)
			{
				pControl = Controls[i];
				pControl.Width = pControl.Parent.Width - 8 - scrollBarWidth;
			}
		}

		private void WindowShadesControl_SizeChanged (Object sender, EventArgs e)
		{
			Update ();
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				try
				{
					if (components != null) 
					{
						components.Dispose();
					}
				}
				finally
				{
					base.Dispose( disposing );
				}
			}
			else
			{
				base.Dispose( false );
			}
		}
	}

	public class WindowShadePanel : System.Windows.Forms.Panel
	{
		private System.ComponentModel.Container components = null;

		private System.ValueType	startColor;
		private System.ValueType	endColor;

		private bool			overButton;

		/// <summary>
		/// 1 means expanded and 0 means collapsed; UpMouse flips it with 1 - bExpanded.
		/// </summary>
		public int	bExpanded;

		/// <summary>
		/// The height restored on expand, captured from Height each time the panel leaves the
		/// expanded state.
		/// </summary>
		public int				expandedSize;

		public System.Windows.Forms.ImageList ImageList;

		void	SetCWD()
		{
			string		path;
			string		currentDir;

			path = Assembly.GetExecutingAssembly().Location;
			currentDir = Path.GetDirectoryName(path);
		}

		public WindowShadePanel()
		{
			InitializeComponent();

			bExpanded = 1;

			this.BackColor = Color.FromArgb(240, 240, 240);

			startColor = (System.ValueType)Color.White;
			endColor = (System.ValueType)Color.FromArgb(199, 199, 199);

			this.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);

			this.Size = new System.Drawing.Size(200, 200);

			this.MouseUp += new MouseEventHandler (this.UpMouse);
			this.MouseMove += new MouseEventHandler (this.MoveMouse);
			this.MouseDown += new MouseEventHandler (this.DownMouse);
			this.MouseLeave += new EventHandler (this.LeaveMouse);

			SetCWD();
		}

		public void		InitializeComponent()
		{
			// 
			// WindowShadePanel
			// 
			this.SuspendLayout();
			this.SizeChanged += new EventHandler (this.WindowShadePanel_SizeChanged);
			this.ResumeLayout(false);
		}

		private void MoveMouse(Object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.None && e.Location.Y < 24)
				Cursor = System.Windows.Forms.Cursors.Hand;
			else
				Cursor = System.Windows.Forms.Cursors.Default;
		}

		public bool Expanded
		{
			set
			{
				// Saves the height only while expanded, so a collapsed panel's 24 px never
				// overwrites the remembered size. Unlike a click, this setter does not ask the
				// parent to restack.
				if (bExpanded != 0)
					expandedSize = this.Height;

				bExpanded = (value == true) ? 1 : 0;
				if (bExpanded != 0)
					this.Height = expandedSize;
				else
					this.Height = 24;
			}

			get
			{
				return (bExpanded != 0);
			}
		}

		void	DownMouse(Object sender, MouseEventArgs e)
		{
			// Records whether the press began in the title strip; UpMouse toggles only when it
			// did, wherever the button is released.
			overButton = (e.Location.Y < 24);
		}

		void	LeaveMouse(Object sender, EventArgs e)
		{
			Cursor = System.Windows.Forms.Cursors.Default;
		}

		private void UpMouse(Object sender, MouseEventArgs e)
		{
			int			newY;

			newY = e.Location.Y;
			if (sender == (Object)this)
			{
			}
			else
			{
				if (sender == (Object)this.Parent)
					newY += 3;
			}

			if (e.Button == MouseButtons.Left)
			{
				if (overButton)
				{
					if (bExpanded != 0)
						expandedSize = this.Height;
					
					bExpanded = 1 - bExpanded;
					if (bExpanded != 0)
					{
						this.Refresh();
						this.Height = expandedSize;
					}
					else
					{
						this.Height = 24;
						this.Refresh();
					}

					// Siblings move only when the parent is a WindowShadesControl; under any other
					// parent the height change alone takes effect.
					WindowShadesControl wndShade = this.Parent as WindowShadesControl;

					if (wndShade != null)
						wndShade.Update();
				}
			}
		}

		private void WindowShadePanel_SizeChanged(Object sender, EventArgs e)
		{
		}

		private void titleButton_OnPaint (Object Sender, System.Windows.Forms.PaintEventArgs e)
		{
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				try
				{
					if (components != null) 
					{
						components.Dispose();
					}
				}
				finally
				{
					base.Dispose( disposing );
				}
			}
			else
			{
				base.Dispose( false );
			}
		}
	}
}
