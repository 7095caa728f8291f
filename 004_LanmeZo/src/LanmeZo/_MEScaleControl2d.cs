/*
 * Two-axis form of the scale panel: X and Y spin boxes in a group box, a lock button that keeps
 * them in proportion, and a ScaleChanged notification after every handled edit. Each change
 * handler reads the ratio from the last stored _X and _Y. It then updates the other spin box with
 * m_bIgnore set, so that spin box's handler returns early. Finally it stores both values and
 * raises the event.
 */
namespace LanmeZo
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	public class _MEScaleControl2d : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Button lockButton;
		private System.Windows.Forms.NumericUpDown scaleX;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.NumericUpDown scaleY;
		public System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.ImageList imageList1;
		private System.ComponentModel.IContainer components;


		public delegate void ScaleChangedHandler(Object pObject);
		public ScaleChangedHandler m_ScaleChanged;


		private float m_ToMeters;
		private int m_bIgnore;
		private bool m_bLocked;
		private decimal _X;
		/// <summary>
		/// These start at 0 rather than 1, so the first locked edit falls back to a ratio of 1.
		/// </summary>
		private decimal _Y;

		public _MEScaleControl2d()
		{
			bool ok = false;
			try
			{
				InitializeComponent();
				ok = true;
			}
			finally
			{
				// Disposes the base control when InitializeComponent throws, and the exception
				// then propagates.
				if (!ok)
					base.Dispose(true);
			}	
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					if (components != null)
						components.Dispose();
				}
				finally
				{
					// Runs in finally, so base disposal still happens if disposing the components
					// throws.
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_MEScaleControl2d));
			this.lockButton = new System.Windows.Forms.Button();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.scaleX = new System.Windows.Forms.NumericUpDown();
			this.label21 = new System.Windows.Forms.Label();
			this.scaleY = new System.Windows.Forms.NumericUpDown();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label22 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.scaleX)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.scaleY)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// lockButton
			// 
			resources.ApplyResources(this.lockButton, "lockButton");
			this.lockButton.FlatAppearance.BorderSize = 0;
			this.lockButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.lockButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.lockButton.ImageList = this.imageList1;
			this.lockButton.Name = "lockButton";
			this.lockButton.UseVisualStyleBackColor = true;
			this.lockButton.Click += new System.EventHandler(this.lockButton_Click);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "unlocked2.png");
			this.imageList1.Images.SetKeyName(1, "locked2.png");
			// 
			// scaleX
			// 
			resources.ApplyResources(this.scaleX, "scaleX");
			this.scaleX.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
			this.scaleX.Name = "scaleX";
			this.scaleX.ValueChanged += new System.EventHandler(this.scaleX_ValueChanged);
			// 
			// label21
			// 
			resources.ApplyResources(this.label21, "label21");
			this.label21.Name = "label21";
			// 
			// scaleY
			// 
			resources.ApplyResources(this.scaleY, "scaleY");
			this.scaleY.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
			this.scaleY.Name = "scaleY";
			this.scaleY.ValueChanged += new System.EventHandler(this.scaleY_ValueChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.lockButton);
			this.groupBox1.Controls.Add(this.scaleX);
			this.groupBox1.Controls.Add(this.label21);
			this.groupBox1.Controls.Add(this.label22);
			this.groupBox1.Controls.Add(this.scaleY);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// label22
			// 
			resources.ApplyResources(this.label22, "label22");
			this.label22.Name = "label22";
			// 
			// _MEScaleControl2d
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBox1);
			this.Name = "_MEScaleControl2d";
			this.Load += new System.EventHandler(this._MEScaleControl2d_Load);
			((System.ComponentModel.ISupportInitialize)(this.scaleX)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.scaleY)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		public void SetToMeters(float ToMeters)
		{
			float	tIntScaleUp = 1f;
			float	tIntScale1 = 0.1f;
			float	tIntScale2 = 0.01f;
			
			m_ToMeters = ToMeters;

			// Below 0.01 gives one decimal and step 1, below 1 gives three decimals and step 0.1,
			// and anything else gives four decimals and step 0.01. For example, a unit size of 2
			// gives step 0.01, shown as 0.0100.
			if (m_ToMeters < (float)0.01)
			{
				// Ziemlich klein
				scaleX.DecimalPlaces = 1;
				scaleX.Increment = (decimal)tIntScaleUp;
				scaleY.DecimalPlaces = 1;
				scaleY.Increment = (decimal)tIntScaleUp;

			}
			else if (m_ToMeters < (float)1)
			{
				scaleX.DecimalPlaces = 3;
				scaleX.Increment = (decimal)tIntScale1;
				scaleY.DecimalPlaces = 3;
				scaleY.Increment = (decimal)tIntScale1;
			}
			else
			{
				
				scaleX.DecimalPlaces = 4;
				scaleX.Increment = (decimal)tIntScale2;
				scaleY.DecimalPlaces = 4;
				scaleY.Increment = (decimal)tIntScale2;
			}
		}

		public bool Locked
		{
			get { return m_bLocked; }
			set
			{
				m_bLocked = value;
					lockButton.ImageIndex = (value?1:0);
			}
		}
			
		public string Title
		{
			get { return groupBox1.Text; }
			set { groupBox1.Text = value; }
		}

		/** <summary>
		 * Ereignis; wird bei jeder Änderung eines Skalierungswerts ausgelöst
		 * </summary>
		 */
		public event ScaleChangedHandler ScaleChanged
		{
			add {	m_ScaleChanged += value; }
			remove {	m_ScaleChanged -= value; }
		}

		/** <summary>
		 * raises event ScaleChanged
		 * </summary>
		 */
		public void raise_ScaleChanged(Object pObject)
		{
			if (m_ScaleChanged != null)
				m_ScaleChanged(pObject);
		}



		#region scaleX_ValueChanged()

		private void scaleX_ValueChanged(object sender, System.EventArgs e)
		{
			if (m_bIgnore != 0)
			{
				return;
			}

			if (m_bLocked)
			{
				decimal ytox;

				// Ratio of the stored Y to the stored X. For example, stored 2 and 3 with X set to
				// 4 gives Y 6. If the stored X is zero, Y simply follows X.
				ytox = _X == 0 ? 1 : _Y / _X;

				// Keeps scaleY_ValueChanged from reacting to this assignment and rescaling X in
				// turn.
				m_bIgnore = 1;
				try
				{
					scaleY.Value = ytox * scaleX.Value;
				}
				finally
				{
					m_bIgnore = 0;
				}
			}

			_X = scaleX.Value;

			_Y = scaleY.Value;

			raise_ScaleChanged(this);
		}	
		#endregion

		#region scaleY_ValueChanged()

		private void scaleY_ValueChanged(object sender, System.EventArgs e)
		{
			if (m_bIgnore != 0)
			{
				return;
			}

			if (m_bLocked)
			{
				decimal xtoy;

				// If the stored Y is zero, the ratio is 1, so X copies Y.
				xtoy = _Y == 0 ? 1 : _X / _Y;

				m_bIgnore = 1;
				try
				{
					scaleX.Value = xtoy * scaleY.Value;
				}
				finally
				{
					m_bIgnore = 0;
				}
			}

			// Stored after every handled change, locked or not, to supply the ratio for the next
			// locked edit.
			_X = scaleX.Value;
			_Y = scaleY.Value;

			raise_ScaleChanged(this);
		}
		#endregion





		private void lockButton_Click(object sender, System.EventArgs e)
		{
			// Only flips the flag and the icon; the ratio is taken from the stored values at the
			// next edit.
			Locked = !Locked;
		}

		private void _MEScaleControl2d_Load(object sender, System.EventArgs e)
		{			
		}
	}
}
