/*
 * A Windows Forms panel that shows an object's X, Y and Z scale, in model units, in three spin
 * boxes and reports edits back to its host. The host calls SetToMeters first to set the unit
 * factor and display precision. It then calls SetScale to load values given in meters, and
 * GetScale to read them back in meters. When locked, each box's ValueChanged handler rescales the
 * other two boxes by ratios of the cached values, refreshes the cache and raises ScaleChanged. The
 * m_bIgnore flag silences those handlers while code writes the boxes itself.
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
	public class _MEScaleControl : UserControl
	{
		/// <summary>
		/// Signature of ScaleChanged handlers; the control passes itself as pObject, so a handler
		/// can call GetScale on it.
		/// </summary>
		public delegate void ScaleChangedHandler(object pObject);
		/// <summary>
		/// Invocation list behind the ScaleChanged accessors; null while nobody has subscribed.
		/// </summary>
		public ScaleChangedHandler m_ScaleChanged;
		/// <summary>
		/// Factor from model units to meters. SetScale divides by it and GetScale multiplies by it,
		/// so SetToMeters must run first to give it a nonzero value.
		/// </summary>
		private float m_ToMeters;	
		/// <summary>
		/// Nonzero while the code itself writes the spin boxes. The ValueChanged handlers then
		/// return at once, which stops locked edits from recursing and keeps SetScale from raising
		/// ScaleChanged.
		/// </summary>
		private int m_bIgnore;		
		private bool m_bLocked;		
		/// <summary>
		/// Last committed box values, used as the baseline for the locked ratios; refreshed after
		/// every load and every handled edit.
		/// </summary>
		private decimal _X;
		private decimal _Y;		
		private decimal _Z;		
		private NumericUpDown scaleZ;
		private NumericUpDown scaleY;
		private NumericUpDown scaleX;
		private Label zLabel;
		private Label label22;
		private Label label21;
		private GroupBox groupBox1;
		private Button lockButton;
		private ImageList imageList1;
		private IContainer components;		

		public _MEScaleControl()
		{
			try
			{
				this.InitializeComponent();
				decimal num;
				// Starting the caches at 1 makes a locked edit before any SetScale use a ratio of
				// 1.
				this._X = (decimal) 1.0;
				num = (decimal) 1.0;
				this._Y = num;
				num = (decimal) 1.0;
				this._Z = num;
			}
			catch
			{
				// If building the controls fails, release what was created before rethrowing.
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
			int[] bits3 = null;
			this.components = new Container();
			componentResourceManager = new ComponentResourceManager(typeof(_MEScaleControl));
			this.scaleZ = new NumericUpDown();
			this.scaleY = new NumericUpDown();
			this.scaleX = new NumericUpDown();
			this.zLabel = new Label();
			this.label22 = new Label();
			this.label21 = new Label();
			this.groupBox1 = new GroupBox();
			this.lockButton = new Button();
			this.imageList1 = new ImageList(this.components);
			this.scaleZ.BeginInit();
			this.scaleY.BeginInit();
			this.scaleX.BeginInit();
			this.groupBox1.SuspendLayout();
			base.SuspendLayout();
			this.scaleZ.Location = new Point(56, 84);
			bits = new int[4];
			bits[0] = 1000000000;
			this.scaleZ.Maximum = new decimal(bits);
			this.scaleZ.Name = "scaleZ";
			this.scaleZ.Size = new Size(71, 20);
			this.scaleZ.TabIndex = 57;
			this.scaleZ.ValueChanged += new EventHandler(this.scaleZ_ValueChanged);
			this.scaleY.Location = new Point(56, 58);
			bits2 = new int[4];
			bits2[0] = 1000000000;
			this.scaleY.Maximum = new decimal(bits2);
			this.scaleY.Name = "scaleY";
			this.scaleY.Size = new Size(71, 20);
			this.scaleY.TabIndex = 58;
			this.scaleY.ValueChanged += new EventHandler(this.scaleY_ValueChanged);
			this.scaleX.Location = new Point(56, 32);
			bits3 = new int[4];
			bits3[0] = 1000000000;
			this.scaleX.Maximum = new decimal(bits3);
			this.scaleX.Name = "scaleX";
			this.scaleX.Size = new Size(71, 20);
			this.scaleX.TabIndex = 56;
			this.scaleX.ValueChanged += new EventHandler(this.scaleX_ValueChanged);
			this.zLabel.Location = new Point(13, 81);
			this.zLabel.Name = "zLabel";
			this.zLabel.Size = new Size(37, 23);
			this.zLabel.TabIndex = 53;
			this.zLabel.Text = "Z:";
			this.zLabel.TextAlign = ContentAlignment.MiddleRight;
			this.label22.Location = new Point(10, 55);
			this.label22.Name = "label22";
			this.label22.Size = new Size(40, 23);
			this.label22.TabIndex = 54;
			this.label22.Text = "Y:";
			this.label22.TextAlign = ContentAlignment.MiddleRight;
			this.label21.Location = new Point(10, 29);
			this.label21.Name = "label21";
			this.label21.Size = new Size(40, 23);
			this.label21.TabIndex = 55;
			this.label21.Text = "X:";
			this.label21.TextAlign = ContentAlignment.MiddleRight;
			this.groupBox1.Controls.Add(this.lockButton);
			this.groupBox1.Controls.Add(this.scaleX);
			this.groupBox1.Controls.Add(this.label21);
			this.groupBox1.Controls.Add(this.scaleZ);
			this.groupBox1.Controls.Add(this.label22);
			this.groupBox1.Controls.Add(this.scaleY);
			this.groupBox1.Controls.Add(this.zLabel);
			this.groupBox1.Location = new Point(3, 3);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(172, 110);
			this.groupBox1.TabIndex = 60;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Scale";
			this.lockButton.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom) |
				AnchorStyles.Left) | AnchorStyles.Right);
			this.lockButton.FlatAppearance.BorderSize = 0;
			this.lockButton.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.lockButton.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.lockButton.FlatStyle = FlatStyle.Flat;
			this.lockButton.ImageIndex = 0;
			this.lockButton.ImageList = this.imageList1;
			this.lockButton.Location = new Point(136, 51);
			this.lockButton.Name = "lockButton";
			this.lockButton.Size = new Size(28, 28);
			this.lockButton.TabIndex = 59;
			this.lockButton.UseVisualStyleBackColor = true;
			this.lockButton.Click += new EventHandler(this.lockButton_Click);
			this.imageList1.ImageStream = (ImageListStreamer) componentResourceManager.GetObject("imageList1.ImageStream");
			this.imageList1.TransparentColor = Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "unlocked2.png");
			this.imageList1.Images.SetKeyName(1, "locked2.png");
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.groupBox1);
			base.Name = "_MEScaleControl";
			base.Size = new Size(180, 120);
			base.Load += new EventHandler(this._MEScaleControl_Load);
			this.scaleZ.EndInit();
			this.scaleY.EndInit();
			this.scaleX.EndInit();
			this.groupBox1.ResumeLayout(false);
			base.ResumeLayout(false);
		}

		/// <summary>
		/// Stores the unit factor and picks precision and spin step in three tiers. Below 0.01
		/// gives one decimal and step 1, below 1 gives three decimals and step 0.1, and anything
		/// else gives four decimals and step 0.01. For example, a factor of 0.5 lands in the middle
		/// tier.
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
			decimal num8;
			decimal num9;
			// The bound is the float 0.01 widened to double, so a factor of exactly 0.01f is not
			// below it and falls into the middle tier.
			if (this.m_ToMeters < 0.009999999776482582)
			{
				this.scaleX.DecimalPlaces = 1;
				this.scaleX.Increment = (decimal) num;
				this.scaleY.DecimalPlaces = 1;
				this.scaleY.Increment = (decimal) num;
				this.scaleZ.DecimalPlaces = 1;
				this.scaleZ.Increment = (decimal) num;
				return;
			}
			if (this.m_ToMeters < 1.0)
			{
				this.scaleX.DecimalPlaces = 3;
				num9 = (decimal) num2;
				this.scaleX.Increment = num9;
				this.scaleY.DecimalPlaces = 3;
				num8 = (decimal) num2;
				this.scaleY.Increment = num8;
				this.scaleZ.DecimalPlaces = 3;
				num7 = (decimal) num2;
				this.scaleZ.Increment = num7;
				return;
			}
			this.scaleX.DecimalPlaces = 4;
			num6 = (decimal) num3;
			this.scaleX.Increment = num6;
			this.scaleY.DecimalPlaces = 4;
			num5 = (decimal) num3;
			this.scaleY.Increment = num5;
			this.scaleZ.DecimalPlaces = 4;
			num4 = (decimal) num3;
			this.scaleZ.Increment = num4;
		}

		/// <summary>
		/// pScale must point to at least three floats in meters. Each is clamped to at least 1E-07,
		/// divided by m_ToMeters and written into its box; for example, 0.5 with a factor of 0.01
		/// shows 50. The result must lie within the box's Minimum and Maximum, since
		/// NumericUpDown.Value rejects values outside that range.
		/// </summary>
		public unsafe void SetScale(float* pScale)
		{
			// Raised across all three writes so they trigger neither the locked logic nor
			// ScaleChanged.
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
			double num3;
			if (1E-07 > (double) (*(pScale + 2)))
			{
				num3 = 1E-07;
			}
			else
			{
				num3 = (double) (*(pScale + 2));
			}
			this.scaleZ.Value = new decimal(num3 / this.m_ToMeters);
			// Caching after the writes makes the loaded values the baseline for the next locked
			// edit; no ScaleChanged is raised here.
			this.m_bIgnore = 0;
			this._X = this.scaleX.Value;
			this._Y = this.scaleY.Value;
			this._Z = this.scaleZ.Value;
		}

		/// <summary>
		/// Writes the three box values into pScale in meters: each decimal is turned into a float
		/// and multiplied by m_ToMeters, so 50 with a factor of 0.01 yields 0.5. pScale needs room
		/// for three floats.
		/// </summary>
		public unsafe void GetScale(float* pScale)
		{
			*pScale = (float) ((double) ((float) this.scaleX.Value) * this.m_ToMeters);
			*(pScale + 1) = (float) ((double) ((float) this.scaleY.Value) * this.m_ToMeters);
			*(pScale + 2) = (float) ((double) ((float) this.scaleZ.Value) * this.m_ToMeters);
		}

		/// <summary>
		/// Whether an edit to one axis rescales the others. Setting it also swaps the button image,
		/// using index 1 for locked and 0 for unlocked to match the keys set in
		/// InitializeComponent.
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

		/// <summary>
		/// Shows or hides the Z label and box together, and the getter reports the label's
		/// visibility. A hidden Z box still feeds GetScale and is still rescaled by locked edits.
		/// </summary>
		public bool VisibleZ
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return this.zLabel.Visible;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				this.zLabel.Visible = value;
				this.scaleZ.Visible = value;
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
		/// Called only after the caches are refreshed, so a handler that reads GetScale sees the
		/// new scale.
		/// </summary>
		[SpecialName]
		public void raise_ScaleChanged(object pObject)
		{
			if (this.m_ScaleChanged != null)
			{
				this.m_ScaleChanged(pObject);
			}
		}

		private void _MEScaleControl_Load(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// When locked, Y and Z keep their ratios to X, taken from the cache. With cached values 2,
		/// 4 and 1 and X changed to 3, Y becomes 6 and Z becomes 1.5. A cached X of 0 falls back to
		/// ratio 1, so Y and Z copy X.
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
				decimal num3;
				if (this._X != 0m)
				{
					num3 = this._Z / this._X;
				}
				else
				{
					num3 = new decimal(1.0);
				}
				// Keeps the Y and Z handlers from running while this method writes them.
				this.m_bIgnore = 1;
				try
				{
					this.scaleY.Value = num * this.scaleX.Value;
					this.scaleZ.Value = num3 * this.scaleX.Value;
				}
				finally
				{
					this.m_bIgnore = 0;
				}
			}
			// All three caches are refreshed whether locked or not, then subscribers are notified.
			this._X = this.scaleX.Value;
			this._Y = this.scaleY.Value;
			this._Z = this.scaleZ.Value;
			this.raise_ScaleChanged(this);
		}

		/// <summary>
		/// Same scheme with Y as the driver: X and Z scale by their cached ratios to Y, and a
		/// cached Y of 0 gives ratio 1.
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
				decimal num3;
				if (this._Y != 0m)
				{
					num3 = this._Z / this._Y;
				}
				else
				{
					num3 = new decimal(1.0);
				}
				this.m_bIgnore = 1;
				try
				{
					this.scaleX.Value = num * this.scaleY.Value;
					this.scaleZ.Value = num3 * this.scaleY.Value;
				}
				finally
				{
					this.m_bIgnore = 0;
				}
			}
			this._X = this.scaleX.Value;
			this._Y = this.scaleY.Value;
			this._Z = this.scaleZ.Value;
			this.raise_ScaleChanged(this);
		}

		/// <summary>
		/// Same scheme with Z as the driver, writing Y first and then X.
		/// </summary>
		private void scaleZ_ValueChanged(object sender, EventArgs e)
		{
			if (this.m_bIgnore != 0)
			{
				return;
			}
			if (this.m_bLocked)
			{
				decimal num;
				if (this._Z != 0m)
				{
					num = this._Y / this._Z;
				}
				else
				{
					num = new decimal(1.0);
				}
				decimal num3;
				if (this._Z != 0m)
				{
					num3 = this._X / this._Z;
				}
				else
				{
					num3 = new decimal(1.0);
				}
				this.m_bIgnore = 1;
				try
				{
					this.scaleY.Value = num * this.scaleZ.Value;
					this.scaleX.Value = num3 * this.scaleZ.Value;
				}
				finally
				{
					this.m_bIgnore = 0;
				}
			}
			this._X = this.scaleX.Value;
			this._Y = this.scaleY.Value;
			this._Z = this.scaleZ.Value;
			this.raise_ScaleChanged(this);
		}

		/// <summary>
		/// The ratios are read from the cache at the next edit, so toggling needs no other
		/// bookkeeping.
		/// </summary>
		private void lockButton_Click(object sender, EventArgs e)
		{
			this.Locked = (this.Locked ^ true);
		}

		/// <summary>
		/// When disposing, frees the components container, which owns the image list; the finally
		/// makes sure base.Dispose still runs if that throws.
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
