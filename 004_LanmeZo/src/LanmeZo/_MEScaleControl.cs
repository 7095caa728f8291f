/*
 * Panel that edits three scale factors in spin boxes inside a group box and can keep them in
 * proportion. When locked, each spin box's change handler scales the other two axes by their
 * ratios to the edited axis, using the values last stored in _X, _Y and _Z. It then stores all
 * three values again and notifies ScaleChanged listeners. m_bIgnore is set around those
 * programmatic updates, so the other handlers return at once instead of rescaling a second time.
 * SetToMeters picks the display precision and step size, and the lock button toggles Locked.
 */
namespace LanmeZo
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	public class _MEScaleControl : System.Windows.Forms.UserControl
	{
		private float m_ToMeters;
		private int m_bIgnore;

		/// <summary>
		/// Read by every change handler and toggled by the lock button through Locked.
		/// </summary>
		private bool m_bLocked;

		// real scale factors
		private decimal _X;

		private decimal _Y;
		private decimal _Z;

		private System.Windows.Forms.NumericUpDown scaleZ;
		private System.Windows.Forms.NumericUpDown scaleY;
		private System.Windows.Forms.NumericUpDown scaleX;
		private System.Windows.Forms.Label zLabel;
		private System.Windows.Forms.Label label22;
		public System.Windows.Forms.Label label21;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button lockButton;
		private System.Windows.Forms.ImageList imageList1;
		private System.ComponentModel.IContainer components;

		public delegate void ScaleChangedHandler(Object pObject);
		public ScaleChangedHandler m_ScaleChanged;

		bool bLocalized;


		public _MEScaleControl()
		{
			decimal save = 1;
			bool ok = false;
			try
			{
				InitializeComponent();
				// All three factors start at 1, so the stored ratios are defined before the first
				// locked edit.
				_X = _Y = _Z = save;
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_MEScaleControl));
			this.scaleZ = new System.Windows.Forms.NumericUpDown();
			this.scaleY = new System.Windows.Forms.NumericUpDown();
			this.scaleX = new System.Windows.Forms.NumericUpDown();
			this.zLabel = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lockButton = new System.Windows.Forms.Button();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			((System.ComponentModel.ISupportInitialize)(this.scaleZ)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.scaleY)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.scaleX)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// scaleZ
			// 
			resources.ApplyResources(this.scaleZ, "scaleZ");
			this.scaleZ.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
			this.scaleZ.Name = "scaleZ";
			this.scaleZ.ValueChanged += new System.EventHandler(this.scaleZ_ValueChanged);
			// 
			// scaleY
			// 
			resources.ApplyResources(this.scaleY, "scaleY");
			this.scaleY.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
			this.scaleY.Name = "scaleY";
			this.scaleY.ValueChanged += new System.EventHandler(this.scaleY_ValueChanged);
			// 
			// scaleX
			// 
			resources.ApplyResources(this.scaleX, "scaleX");
			this.scaleX.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
			this.scaleX.Name = "scaleX";
			this.scaleX.ValueChanged += new System.EventHandler(this.scaleX_ValueChanged);
			// 
			// zLabel
			// 
			resources.ApplyResources(this.zLabel, "zLabel");
			this.zLabel.Name = "zLabel";
			// 
			// label22
			// 
			resources.ApplyResources(this.label22, "label22");
			this.label22.Name = "label22";
			// 
			// label21
			// 
			resources.ApplyResources(this.label21, "label21");
			this.label21.Name = "label21";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.lockButton);
			this.groupBox1.Controls.Add(this.scaleX);
			this.groupBox1.Controls.Add(this.label21);
			this.groupBox1.Controls.Add(this.scaleZ);
			this.groupBox1.Controls.Add(this.label22);
			this.groupBox1.Controls.Add(this.scaleY);
			this.groupBox1.Controls.Add(this.zLabel);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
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
			// _MEScaleControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBox1);
			this.Name = "_MEScaleControl";
			this.Load += new System.EventHandler(this._MEScaleControl_Load);
			this.Enter += new System.EventHandler(this._MEScaleControl_Enter);
			((System.ComponentModel.ISupportInitialize)(this.scaleZ)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.scaleY)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.scaleX)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		public void SetToMeters(float ToMeters)
		{
			float	tIntScaleUp = 1f;
			float	tIntScale1 = 0.1f;
			float	tIntScale2 = 0.01f;
			
			m_ToMeters = ToMeters;

			// Thresholds on the unit size: below 0.01 gives one decimal and step 1, below 1 gives
			// three decimals and step 0.1, and anything else gives four decimals and step 0.01.
			// For example, 0.5 gives step 0.1, shown as 0.100.
			if (m_ToMeters < (float)0.01)
			{
				// Ziemlich klein
				scaleX.DecimalPlaces = 1;
				scaleX.Increment = (decimal)tIntScaleUp;
				scaleY.DecimalPlaces = 1;
				scaleY.Increment = (decimal)tIntScaleUp;
				scaleZ.DecimalPlaces = 1;
				scaleZ.Increment = (decimal)tIntScaleUp;

			}
			else if (m_ToMeters < (float)1)
			{
				scaleX.DecimalPlaces = 3;
				scaleX.Increment = (decimal)tIntScale1;
				scaleY.DecimalPlaces = 3;
				scaleY.Increment = (decimal)tIntScale1;
				scaleZ.DecimalPlaces = 3;
				scaleZ.Increment = (decimal)tIntScale1;
			}
			else
			{
				
				scaleX.DecimalPlaces = 4;
				scaleX.Increment = (decimal)tIntScale2;
				scaleY.DecimalPlaces = 4;
				scaleY.Increment = (decimal)tIntScale2;
				scaleZ.DecimalPlaces = 4;
				scaleZ.Increment = (decimal)tIntScale2;
			}
		}

		public bool Locked
		{
			get { return m_bLocked; }
			set
			{
				m_bLocked = value;
					// Index 1 is the locked image and 0 the unlocked one, matching the image list
					// keys.
					lockButton.ImageIndex = (value?1:0);
			}
		}
			
		/** <summary>
		 * Hide / show z label and z value
		 * </summary>
		 */
		public bool VisibleZ
		{
			get { return zLabel.Visible; }
			set 
			{
				zLabel.Visible=value;
				scaleZ.Visible=value;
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
			// The delegate is null while no listener is attached.
			if (m_ScaleChanged != null)
				m_ScaleChanged(pObject);
		}



		#region scaleX_ValueChanged()


		private void _MEScaleControl_Load(object sender, System.EventArgs e)
		{	
		}

		private void scaleX_ValueChanged(object sender, System.EventArgs e)
		{
			if (m_bIgnore != 0)
			{
				return;
			}

			if (m_bLocked)
			{
				decimal ytox, ztox;

				// Ratios come from the values stored before this edit. If the stored X is zero,
				// the ratio falls back to 1, so the other axes copy X. For example, stored 2, 4, 1
				// with X set to 3 gives Y 6 and Z 1.5.
				ytox = _X == 0 ? 1 : _Y / _X;
				ztox = _X == 0 ? 1 : _Z / _X;

				// Stops the Y and Z handlers, which these assignments fire, from rescaling the
				// axes again.
				m_bIgnore = 1;
				try
				{
					scaleY.Value = ytox * scaleX.Value;
					scaleZ.Value = ztox * scaleX.Value;
				}
				finally
				{
					m_bIgnore = 0;
				}
			}

			// Stored in both locked and unlocked mode, so the next locked edit works from the
			// values now shown.
			_X = scaleX.Value;

			_Y = scaleY.Value;
			_Z = scaleZ.Value;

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
				decimal xtoy, ztoy;

				xtoy = _Y == 0 ? 1 : _X / _Y;
				ztoy = _Y == 0 ? 1 : _Z / _Y;

				m_bIgnore = 1;
				{
					scaleX.Value = xtoy * scaleY.Value;
					scaleZ.Value = ztoy * scaleY.Value;
				}
				m_bIgnore = 0;
			}

			_X = scaleX.Value;

			_Y = scaleY.Value;
			_Z = scaleZ.Value;

			raise_ScaleChanged(this);
		}
		#endregion

		#region scaleZ_ValueChanged()

		private void scaleZ_ValueChanged(object sender, System.EventArgs e)
		{
			if (m_bIgnore != 0)
			{
				return;
			}

			if (m_bLocked)
			{
				decimal ytoz, xtoz;

				// If the stored Z is zero, both ratios are 1, so X and Y copy the new Z.
				ytoz = _Z == 0 ? 1 : _Y / _Z;
				xtoz = _Z == 0 ? 1 : _X / _Z;

				m_bIgnore = 1;
				{
					scaleY.Value = ytoz * scaleZ.Value;
					scaleX.Value = xtoz * scaleZ.Value;
				}
				m_bIgnore = 0;
			}

			_X = scaleX.Value;

			_Y = scaleY.Value;
			_Z = scaleZ.Value;

			raise_ScaleChanged(this);
		}
		
		#endregion

		private void lockButton_Click(object sender, System.EventArgs e)
		{
			// Only flips the flag and the icon; the ratios are read from the stored values at the
			// next edit.
			Locked = !Locked;
		}

		private void _MEScaleControl_Enter(object sender, System.EventArgs e)
		{
		}
	}
}
