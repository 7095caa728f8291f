/*
 * A Windows Forms panel that shows an object's X and Y scale, in model units, in two spin boxes
 * and reports edits to its host through ScaleChanged. The host calls SetToMeters to set the unit
 * factor and display precision, SetScale to load values given in meters, and GetScale to read them
 * back in meters. With the lock on, editing one box sets the other by the ratio of the cached
 * values. The m_bIgnore flag keeps programmatic writes from re-entering the handlers or raising
 * the event.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace LanmeZo
{
	public class _MEScaleControl2d : UserControl
	{
		public delegate void ScaleChangedHandler(object pObject);
		private Button lockButton;
		private NumericUpDown scaleX;
		private Label label21;
		private NumericUpDown scaleY;
		private GroupBox groupBox1;
		private Label label22;
		private ImageList imageList1;

		/// <summary>
		/// Container that owns imageList1 and is disposed with the control.
		/// </summary>
		private IContainer components;
		/// <summary>
		/// Model-unit-to-meter factor; it must be set through SetToMeters before SetScale or
		/// GetScale use it.
		/// </summary>
		private float m_ToMeters;	
		private int m_bIgnore;		
		private bool m_bLocked;		
		/// <summary>
		/// Cached box values used as the lock baseline. They start at 0, so a locked edit made
		/// before any SetScale or earlier edit uses a ratio of 1.
		/// </summary>
		private decimal _X;	
		private decimal _Y;		
		public ScaleChangedHandler m_ScaleChanged;		

		public _MEScaleControl2d()
		{
			try
			{
				this.InitializeComponent();
			}
			catch
			{
				// Release partly built controls, then rethrow.
				base.Dispose(true);
				throw;
			}
		}

		private void DisposeComponents()
		{
			if (this.components != null)
			{
				IDisposable disposable = this.components;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
		}

		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = null;
			int[] bits = null;
			int[] bits2 = null;
			this.components = new System.ComponentModel.Container();
			componentResourceManager = new ComponentResourceManager(typeof(_MEScaleControl2d));
			this.lockButton = new Button();
			this.imageList1 = new ImageList(this.components);
			this.scaleX = new NumericUpDown();
			this.label21 = new Label();
			this.scaleY = new NumericUpDown();
			this.groupBox1 = new GroupBox();
			this.label22 = new Label();
			this.scaleX.BeginInit();
			this.scaleY.BeginInit();
			this.groupBox1.SuspendLayout();
			base.SuspendLayout();
			this.lockButton.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom) |
				AnchorStyles.Left) | AnchorStyles.Right);
			this.lockButton.FlatAppearance.BorderSize = 0;
			this.lockButton.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.lockButton.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.lockButton.FlatStyle = FlatStyle.Flat;
			this.lockButton.ImageIndex = 0;
			this.lockButton.ImageList = this.imageList1;
			this.lockButton.Location = new Point(133, 39);
			this.lockButton.Name = "lockButton";
			this.lockButton.Size = new Size(28, 28);
			this.lockButton.TabIndex = 59;
			this.lockButton.UseVisualStyleBackColor = true;
			this.lockButton.Click += new EventHandler(this.lockButton_Click);
			this.imageList1.ImageStream = (ImageListStreamer) componentResourceManager.GetObject("imageList1.ImageStream");
			this.imageList1.TransparentColor = Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "unlocked2.png");
			this.imageList1.Images.SetKeyName(1, "locked2.png");
			this.scaleX.Location = new Point(56, 32);
			bits = new int[4];
			bits[0] = 1000000000;
			this.scaleX.Maximum = new decimal(bits);
			this.scaleX.Name = "scaleX";
			this.scaleX.Size = new Size(71, 20);
			this.scaleX.TabIndex = 56;
			this.scaleX.ValueChanged += new EventHandler(this.scaleX_ValueChanged);
			this.label21.Location = new Point(10, 29);
			this.label21.Name = "label21";
			this.label21.Size = new Size(40, 23);
			this.label21.TabIndex = 55;
			this.label21.Text = "X:";
			this.label21.TextAlign = ContentAlignment.MiddleRight;
			this.scaleY.Location = new Point(56, 58);
			bits2 = new int[4];
			bits2[0] = 1000000000;
			this.scaleY.Maximum = new decimal(bits2);
			this.scaleY.Name = "scaleY";
			this.scaleY.Size = new Size(71, 20);
			this.scaleY.TabIndex = 58;
			this.scaleY.ValueChanged += new EventHandler(this.scaleY_ValueChanged);
			this.groupBox1.Controls.Add(this.lockButton);
			this.groupBox1.Controls.Add(this.scaleX);
			this.groupBox1.Controls.Add(this.label21);
			this.groupBox1.Controls.Add(this.label22);
			this.groupBox1.Controls.Add(this.scaleY);
			this.groupBox1.Location = new Point(4, 5);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(172, 91);
			this.groupBox1.TabIndex = 61;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Scale";
			this.label22.Location = new Point(10, 55);
			this.label22.Name = "label22";
			this.label22.Size = new Size(40, 23);
			this.label22.TabIndex = 54;
			this.label22.Text = "Y:";
			this.label22.TextAlign = ContentAlignment.MiddleRight;
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.groupBox1);
			base.Name = "_MEScaleControl2d";
			base.Size = new Size(180, 100);
			this.scaleX.EndInit();
			this.scaleY.EndInit();
			this.groupBox1.ResumeLayout(false);
			base.ResumeLayout(false);
		}

		/// <summary>
		/// Picks precision and step from the factor. Below 0.01 gives one decimal and step 1, below
		/// 1 gives three decimals and step 0.1, and anything else gives four decimals and step
		/// 0.01; a factor of 0.5 gives three decimals.
		/// </summary>
		public void SetToMeters(float ToMeters)
		{
			float num = 1f;
			float num2 = 0.1f;
			float num3 = 0.01f;
			this.m_ToMeters = ToMeters;
			decimal num4;
			decimal num5;
			decimal num6;
			decimal num7;
			if (this.m_ToMeters < 0.009999999776482582)
			{
				this.scaleX.DecimalPlaces = 1;
				this.scaleX.Increment = (decimal) num;
				this.scaleY.DecimalPlaces = 1;
				this.scaleY.Increment = (decimal) num;
				return;
			}
			if (this.m_ToMeters < 1.0)
			{
				this.scaleX.DecimalPlaces = 3;
				num6 = (decimal) num2;
				this.scaleX.Increment = num6;
				this.scaleY.DecimalPlaces = 3;
				num5 = (decimal) num2;
				this.scaleY.Increment = num5;
				return;
			}
			this.scaleX.DecimalPlaces = 4;
			num4 = (decimal) num3;
			this.scaleX.Increment = num4;
			this.scaleY.DecimalPlaces = 4;
			num7 = (decimal) num3;
			this.scaleY.Increment = num7;
		}

		/// <summary>
		/// Loads two meters-based floats from pScale. Each is clamped to at least 1E-07 and divided
		/// by m_ToMeters, so 0.2 with a factor of 0.1 shows 2. m_bIgnore stays raised across both
		/// writes so neither handler runs, and the caches are refreshed afterwards without raising
		/// ScaleChanged.
		/// </summary>
		public unsafe void SetScale(float* pScale)
		{
			this.m_bIgnore = 1;
			double num;
			if (1E-07 > (double) (*pScale))
			{
				num = 1E-07;
			}
			else
			{
				num = (double) (*pScale);
			}
			this.scaleX.Value = new decimal(num / this.m_ToMeters);
			double num2;
			if (1E-07 > (double) (*(pScale + 1)))
			{
				num2 = 1E-07;
			}
			else
			{
				num2 = (double) (*(pScale + 1));
			}
			this.scaleY.Value = new decimal(num2 / this.m_ToMeters);
			this.m_bIgnore = 0;
			this._X = this.scaleX.Value;
			this._Y = this.scaleY.Value;
		}

		/// <summary>
		/// Writes both boxes back into pScale in meters as value times m_ToMeters, so 2 with a
		/// factor of 0.1 gives 0.2; pScale needs room for two floats.
		/// </summary>
		public unsafe void GetScale(float* pScale)
		{
			*pScale = (float) ((double) ((float) this.scaleX.Value) * this.m_ToMeters);
			*(pScale + 1) = (float) ((double) ((float) this.scaleY.Value) * this.m_ToMeters);
		}

		/// <summary>
		/// Setting the lock also switches the button image between index 0 for unlocked and index 1
		/// for locked.
		/// </summary>
		public bool Locked
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return this.m_bLocked;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				this.m_bLocked = value;
				this.lockButton.ImageIndex = (value ? 1 : 0);
			}
		}

		public string Title
		{
			get
			{
				return this.groupBox1.Text;
			}
			set
			{
				this.groupBox1.Text = value;
			}
		}

		public event ScaleChangedHandler ScaleChanged
		{
			add
			{
				this.m_ScaleChanged = (ScaleChangedHandler)Delegate.Combine(this.m_ScaleChanged, value);
			}
			remove
			{
				this.m_ScaleChanged = (ScaleChangedHandler)Delegate.Remove(this.m_ScaleChanged, value);
			}
		}

		/// <summary>
		/// Passes the control itself to subscribers, and runs only after the caches are updated.
		/// </summary>
		[SpecialName]
		public void raise_ScaleChanged(object pObject)
		{
			if (this.m_ScaleChanged != null)
			{
				this.m_ScaleChanged(pObject);
			}
		}

		/// <summary>
		/// When locked, Y follows X by the cached ratio: with cached values 2 and 5 and X set to 4,
		/// Y becomes 10. A cached X of 0 gives ratio 1, so Y copies X.
		/// </summary>
		private void scaleX_ValueChanged(object sender, EventArgs e)
		{
			if (this.m_bIgnore != 0)
			{
				return;
			}
			if (this.m_bLocked)
			{
				decimal num;
				if (this._X != 0m)
				{
					num = this._Y / this._X;
				}
				else
				{
					num = new decimal(1.0);
				}
				// Keeps scaleY_ValueChanged from running while Y is written here.
				this.m_bIgnore = 1;
				try
				{
					this.scaleY.Value = num * this.scaleX.Value;
				}
				finally
				{
					this.m_bIgnore = 0;
				}
			}
			this._X = this.scaleX.Value;
			this._Y = this.scaleY.Value;
			this.raise_ScaleChanged(this);
		}

		/// <summary>
		/// Mirror of the X handler, with Y driving X and a cached Y of 0 giving ratio 1.
		/// </summary>
		private void scaleY_ValueChanged(object sender, EventArgs e)
		{
			if (this.m_bIgnore != 0)
			{
				return;
			}
			if (this.m_bLocked)
			{
				decimal num;
				if (this._Y != 0m)
				{
					num = this._X / this._Y;
				}
				else
				{
					num = new decimal(1.0);
				}
				this.m_bIgnore = 1;
				try
				{
					this.scaleX.Value = num * this.scaleY.Value;
				}
				finally
				{
					this.m_bIgnore = 0;
				}
			}
			this._X = this.scaleX.Value;
			this._Y = this.scaleY.Value;
			this.raise_ScaleChanged(this);
		}

		private void lockButton_Click(object sender, EventArgs e)
		{
			this.Locked = (this.Locked ^ true);
		}

		/// <summary>
		/// Disposes the components container before base.Dispose, which the finally still reaches
		/// if that throws.
		/// </summary>
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
		{
			if (bDisposing)
			{
				try
				{
					this.DisposeComponents();
				}
				finally
				{
					base.Dispose(true);
				}
				return;
			}
			base.Dispose(false);
		}
	}
}
