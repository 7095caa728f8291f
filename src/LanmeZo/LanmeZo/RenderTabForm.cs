/*
 * A WinForms panel that edits a host document's render settings: the output size mode (viewport
 * total pixels, explicit pixel size, or a printed page size with density and units) and the
 * depth-of-field strength and focal distance. Reset loads the settings into the controls. ShowSize
 * refreshes the pixel and page fields and enables the fields of the active mode. Most change
 * handlers write the changed value back to Document.RenderSettings and then call ShowSize. The
 * shared m_bIgnore flag stops handlers from writing while code is assigning control values itself.
 */
namespace LanmeZo
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;

	public partial class RenderTabForm : UserControl
	{
		/// <summary>
		/// Document is resolved through this pointer on every access, so it must be set before
		/// Reset or any handler that reads the settings runs.
		/// </summary>
		public unsafe CCPServices* m_pHost;

		/// <summary>
		/// When nonzero, the change handlers do not write to the settings.
		/// </summary>
		public int m_bIgnore;

		private Label label1;

		public NumericUpDown totalPixels;

		private Label pixelWidthLabel;

		private RadioButton radioPrint;

		private Label pixelHeightLabel;

		private Label pageUnitsLabel;

		private RadioButton radioViewport;

		private Label totalPixelsLabel;

		public NumericUpDown pageDensity;

		public NumericUpDown pixelHeight;

		private ComboBox pageUnits;

		private RadioButton radioPixels;

		public NumericUpDown pixelWidth;

		private Label pageDensityLabel;

		public NumericUpDown pageWidth;

		public NumericUpDown pageHeight;

		private Label pageHeightLabel;

		private Label pageWidthLabel;

		private Button PickDistance;

		public NumericUpDown FocalDistance;

		public NumericUpDown DepthOfField;

		private Label FocalDistanceLabel;

		private Label label6;

		private Label label4;

		private System.ComponentModel.Container components;

		/// <summary>
		/// The flag stays set while the designer and Init assign values, so the raised change
		/// events do not store anything. If either call throws, the finally block disposes the
		/// control before the exception leaves the constructor.
		/// </summary>
		public RenderTabForm()
		{
			bool flag = false;
			try
			{
				this.m_bIgnore = 1;
				this.InitializeComponent();
				this.Init();
				this.m_bIgnore = 0;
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

		private void DisposeComponents()
		{
			if (this.components != null)
			{
				System.IDisposable disposable = this.components;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
		}

		private void InitializeComponent()
		{
			this.label1 = new Label();
			this.totalPixels = new NumericUpDown();
			this.pixelWidthLabel = new Label();
			this.radioPrint = new RadioButton();
			this.pixelHeightLabel = new Label();
			this.pageUnitsLabel = new Label();
			this.radioViewport = new RadioButton();
			this.totalPixelsLabel = new Label();
			this.pageDensity = new NumericUpDown();
			this.pixelHeight = new NumericUpDown();
			this.pageUnits = new ComboBox();
			this.radioPixels = new RadioButton();
			this.pixelWidth = new NumericUpDown();
			this.pageDensityLabel = new Label();
			this.pageWidth = new NumericUpDown();
			this.pageHeight = new NumericUpDown();
			this.pageHeightLabel = new Label();
			this.pageWidthLabel = new Label();
			this.PickDistance = new Button();
			this.FocalDistance = new NumericUpDown();
			this.DepthOfField = new NumericUpDown();
			this.FocalDistanceLabel = new Label();
			this.label6 = new Label();
			this.label4 = new Label();
			this.totalPixels.BeginInit();
			this.pageDensity.BeginInit();
			this.pixelHeight.BeginInit();
			this.pixelWidth.BeginInit();
			this.pageWidth.BeginInit();
			this.pageHeight.BeginInit();
			this.FocalDistance.BeginInit();
			this.DepthOfField.BeginInit();
			base.SuspendLayout();
			this.label1.AutoSize = true;
			this.label1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.label1.ForeColor = Color.DarkBlue;
			this.label1.Location = new Point(3, 0);
			this.label1.Name = "label1";
			this.label1.Size = new Size(67, 13);
			this.label1.TabIndex = 47;
			this.label1.Text = "Resolution";
			int[] bits = new int[]
			{
				10000,
				0,
				0,
				0
			};
			this.totalPixels.Increment = new decimal(bits);
			this.totalPixels.Location = new Point(165, 53);
			int[] bits2 = new int[]
			{
				30000000,
				0,
				0,
				0
			};
			this.totalPixels.Maximum = new decimal(bits2);
			int[] bits3 = new int[]
			{
				10000,
				0,
				0,
				0
			};
			this.totalPixels.Minimum = new decimal(bits3);
			this.totalPixels.Name = "totalPixels";
			this.totalPixels.Size = new Size(83, 20);
			this.totalPixels.TabIndex = 3;
			int[] bits4 = new int[]
			{
				10000,
				0,
				0,
				0
			};
			this.totalPixels.Value = new decimal(bits4);
			this.totalPixels.ValueChanged += new System.EventHandler(this.totalPixels_ValueChanged);
			this.pixelWidthLabel.Enabled = false;
			this.pixelWidthLabel.Location = new Point(62, 98);
			this.pixelWidthLabel.Name = "pixelWidthLabel";
			this.pixelWidthLabel.Size = new Size(24, 23);
			this.pixelWidthLabel.TabIndex = 38;
			this.pixelWidthLabel.Text = "X:";
			this.pixelWidthLabel.TextAlign = ContentAlignment.MiddleRight;
			this.radioPrint.AutoSize = true;
			this.radioPrint.Location = new Point(13, 135);
			this.radioPrint.Name = "radioPrint";
			this.radioPrint.Size = new Size(46, 17);
			this.radioPrint.TabIndex = 2;
			this.radioPrint.TabStop = true;
			this.radioPrint.Text = "Print";
			this.radioPrint.UseVisualStyleBackColor = true;
			this.radioPrint.CheckedChanged += new System.EventHandler(this.radioPrint_CheckedChanged);
			this.pixelHeightLabel.Enabled = false;
			this.pixelHeightLabel.Location = new Point(161, 98);
			this.pixelHeightLabel.Name = "pixelHeightLabel";
			this.pixelHeightLabel.Size = new Size(18, 23);
			this.pixelHeightLabel.TabIndex = 39;
			this.pixelHeightLabel.Text = "Y:";
			this.pixelHeightLabel.TextAlign = ContentAlignment.MiddleRight;
			this.pageUnitsLabel.Location = new Point(62, 155);
			this.pageUnitsLabel.Name = "pageUnitsLabel";
			this.pageUnitsLabel.Size = new Size(80, 23);
			this.pageUnitsLabel.TabIndex = 40;
			this.pageUnitsLabel.Text = "Units:";
			this.pageUnitsLabel.TextAlign = ContentAlignment.MiddleRight;
			this.radioViewport.AutoSize = true;
			this.radioViewport.Location = new Point(13, 30);
			this.radioViewport.Name = "radioViewport";
			this.radioViewport.Size = new Size(66, 17);
			this.radioViewport.TabIndex = 0;
			this.radioViewport.TabStop = true;
			this.radioViewport.Text = "Viewport";
			this.radioViewport.UseVisualStyleBackColor = true;
			this.radioViewport.CheckedChanged += new System.EventHandler(this.radioViewport_CheckedChanged);
			this.totalPixelsLabel.Location = new Point(44, 50);
			this.totalPixelsLabel.Name = "totalPixelsLabel";
			this.totalPixelsLabel.Size = new Size(115, 23);
			this.totalPixelsLabel.TabIndex = 35;
			this.totalPixelsLabel.Text = "Total Pixels:";
			this.totalPixelsLabel.TextAlign = ContentAlignment.MiddleRight;
			this.pageDensity.Location = new Point(185, 208);
			int[] bits5 = new int[]
			{
				2000,
				0,
				0,
				0
			};
			this.pageDensity.Maximum = new decimal(bits5);
			this.pageDensity.Name = "pageDensity";
			this.pageDensity.Size = new Size(63, 20);
			this.pageDensity.TabIndex = 9;
			this.pageDensity.ValueChanged += new System.EventHandler(this.pageDensity_ValueChanged);
			this.pixelHeight.Enabled = false;
			int[] bits6 = new int[]
			{
				2,
				0,
				0,
				0
			};
			this.pixelHeight.Increment = new decimal(bits6);
			this.pixelHeight.Location = new Point(185, 101);
			int[] bits7 = new int[]
			{
				16000,
				0,
				0,
				0
			};
			this.pixelHeight.Maximum = new decimal(bits7);
			int[] bits8 = new int[]
			{
				16,
				0,
				0,
				0
			};
			this.pixelHeight.Minimum = new decimal(bits8);
			this.pixelHeight.Name = "pixelHeight";
			this.pixelHeight.Size = new Size(63, 20);
			this.pixelHeight.TabIndex = 5;
			int[] bits9 = new int[]
			{
				16,
				0,
				0,
				0
			};
			this.pixelHeight.Value = new decimal(bits9);
			this.pixelHeight.ValueChanged += new System.EventHandler(this.pixelHeight_ValueChanged);
			this.pixelHeight.Leave += new System.EventHandler(this.pixelHeight_Leave);
			this.pageUnits.FormattingEnabled = true;
			this.pageUnits.Location = new Point(149, 155);
			this.pageUnits.Name = "pageUnits";
			this.pageUnits.Size = new Size(99, 21);
			this.pageUnits.TabIndex = 6;
			this.pageUnits.SelectedIndexChanged += new System.EventHandler(this.pageUnits_SelectedIndexChanged);
			this.pageUnits.DropDownClosed += new System.EventHandler(this.pageUnits_DropDownClosed);
			this.pageUnits.DropDown += new System.EventHandler(this.pageUnits_DropDown);
			this.radioPixels.AutoSize = true;
			this.radioPixels.Location = new Point(13, 77);
			this.radioPixels.Name = "radioPixels";
			this.radioPixels.Size = new Size(52, 17);
			this.radioPixels.TabIndex = 1;
			this.radioPixels.TabStop = true;
			this.radioPixels.Text = "Pixels";
			this.radioPixels.UseVisualStyleBackColor = true;
			this.radioPixels.CheckedChanged += new System.EventHandler(this.radioPixels_CheckedChanged);
			this.pixelWidth.Enabled = false;
			int[] bits10 = new int[]
			{
				2,
				0,
				0,
				0
			};
			this.pixelWidth.Increment = new decimal(bits10);
			this.pixelWidth.Location = new Point(92, 101);
			int[] bits11 = new int[]
			{
				16000,
				0,
				0,
				0
			};
			this.pixelWidth.Maximum = new decimal(bits11);
			int[] bits12 = new int[]
			{
				16,
				0,
				0,
				0
			};
			this.pixelWidth.Minimum = new decimal(bits12);
			this.pixelWidth.Name = "pixelWidth";
			this.pixelWidth.Size = new Size(63, 20);
			this.pixelWidth.TabIndex = 4;
			int[] bits13 = new int[]
			{
				16,
				0,
				0,
				0
			};
			this.pixelWidth.Value = new decimal(bits13);
			this.pixelWidth.ValueChanged += new System.EventHandler(this.pixelWidth_ValueChanged);
			this.pageDensityLabel.Location = new Point(113, 208);
			this.pageDensityLabel.Name = "pageDensityLabel";
			this.pageDensityLabel.Size = new Size(66, 23);
			this.pageDensityLabel.TabIndex = 34;
			this.pageDensityLabel.Text = "Density:";
			this.pageDensityLabel.TextAlign = ContentAlignment.MiddleRight;
			this.pageWidth.Enabled = false;
			int[] bits14 = new int[]
			{
				2,
				0,
				0,
				0
			};
			this.pageWidth.Increment = new decimal(bits14);
			this.pageWidth.Location = new Point(92, 182);
			int[] bits15 = new int[]
			{
				16000,
				0,
				0,
				0
			};
			this.pageWidth.Maximum = new decimal(bits15);
			int[] bits16 = new int[]
			{
				16,
				0,
				0,
				0
			};
			this.pageWidth.Minimum = new decimal(bits16);
			this.pageWidth.Name = "pageWidth";
			this.pageWidth.Size = new Size(63, 20);
			this.pageWidth.TabIndex = 7;
			int[] bits17 = new int[]
			{
				16,
				0,
				0,
				0
			};
			this.pageWidth.Value = new decimal(bits17);
			this.pageWidth.ValueChanged += new System.EventHandler(this.pageWidth_ValueChanged);
			this.pageHeight.Enabled = false;
			int[] bits18 = new int[]
			{
				2,
				0,
				0,
				0
			};
			this.pageHeight.Increment = new decimal(bits18);
			this.pageHeight.Location = new Point(185, 182);
			int[] bits19 = new int[]
			{
				16000,
				0,
				0,
				0
			};
			this.pageHeight.Maximum = new decimal(bits19);
			int[] bits20 = new int[]
			{
				16,
				0,
				0,
				0
			};
			this.pageHeight.Minimum = new decimal(bits20);
			this.pageHeight.Name = "pageHeight";
			this.pageHeight.Size = new Size(63, 20);
			this.pageHeight.TabIndex = 8;
			int[] bits21 = new int[]
			{
				16,
				0,
				0,
				0
			};
			this.pageHeight.Value = new decimal(bits21);
			this.pageHeight.ValueChanged += new System.EventHandler(this.pageHeight_ValueChanged);
			this.pageHeightLabel.Enabled = false;
			this.pageHeightLabel.Location = new Point(161, 179);
			this.pageHeightLabel.Name = "pageHeightLabel";
			this.pageHeightLabel.Size = new Size(18, 23);
			this.pageHeightLabel.TabIndex = 39;
			this.pageHeightLabel.Text = "Y:";
			this.pageHeightLabel.TextAlign = ContentAlignment.MiddleRight;
			this.pageWidthLabel.Enabled = false;
			this.pageWidthLabel.Location = new Point(62, 179);
			this.pageWidthLabel.Name = "pageWidthLabel";
			this.pageWidthLabel.Size = new Size(24, 23);
			this.pageWidthLabel.TabIndex = 38;
			this.pageWidthLabel.Text = "X:";
			this.pageWidthLabel.TextAlign = ContentAlignment.MiddleRight;
			this.PickDistance.Enabled = false;
			this.PickDistance.Location = new Point(217, 300);
			this.PickDistance.Name = "PickDistance";
			this.PickDistance.Size = new Size(30, 23);
			this.PickDistance.TabIndex = 52;
			this.PickDistance.Text = ">";
			this.PickDistance.UseVisualStyleBackColor = true;
			this.PickDistance.Click += new System.EventHandler(this.PickDistance_Click);
			this.FocalDistance.DecimalPlaces = 2;
			this.FocalDistance.Enabled = false;
			this.FocalDistance.Location = new Point(138, 303);
			this.FocalDistance.Name = "FocalDistance";
			this.FocalDistance.Size = new Size(75, 20);
			this.FocalDistance.TabIndex = 11;
			this.FocalDistance.ValueChanged += new System.EventHandler(this.FocalDistance_ValueChanged);
			this.DepthOfField.DecimalPlaces = 2;
			this.DepthOfField.Location = new Point(149, 279);
			this.DepthOfField.Name = "DepthOfField";
			this.DepthOfField.Size = new Size(64, 20);
			this.DepthOfField.TabIndex = 10;
			this.DepthOfField.ValueChanged += new System.EventHandler(this.DepthOfField_ValueChanged);
			this.FocalDistanceLabel.Enabled = false;
			this.FocalDistanceLabel.Location = new Point(10, 300);
			this.FocalDistanceLabel.Name = "FocalDistanceLabel";
			this.FocalDistanceLabel.Size = new Size(122, 23);
			this.FocalDistanceLabel.TabIndex = 48;
			this.FocalDistanceLabel.Text = "Focal Distance:";
			this.FocalDistanceLabel.TextAlign = ContentAlignment.MiddleRight;
			this.label6.Location = new Point(22, 276);
			this.label6.Name = "label6";
			this.label6.Size = new Size(121, 23);
			this.label6.TabIndex = 49;
			this.label6.Text = "Strength:";
			this.label6.TextAlign = ContentAlignment.MiddleRight;
			this.label4.AutoSize = true;
			this.label4.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.label4.ForeColor = Color.DarkBlue;
			this.label4.Location = new Point(3, 246);
			this.label4.Name = "label4";
			this.label4.Size = new Size(87, 13);
			this.label4.TabIndex = 47;
			this.label4.Text = "Depth of Field";
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.PickDistance);
			base.Controls.Add(this.FocalDistance);
			base.Controls.Add(this.DepthOfField);
			base.Controls.Add(this.FocalDistanceLabel);
			base.Controls.Add(this.label6);
			base.Controls.Add(this.label4);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.totalPixels);
			base.Controls.Add(this.pageWidthLabel);
			base.Controls.Add(this.pixelWidthLabel);
			base.Controls.Add(this.radioPrint);
			base.Controls.Add(this.pageHeightLabel);
			base.Controls.Add(this.pixelHeightLabel);
			base.Controls.Add(this.pageUnitsLabel);
			base.Controls.Add(this.radioViewport);
			base.Controls.Add(this.totalPixelsLabel);
			base.Controls.Add(this.pageDensity);
			base.Controls.Add(this.pageHeight);
			base.Controls.Add(this.pixelHeight);
			base.Controls.Add(this.pageUnits);
			base.Controls.Add(this.pageWidth);
			base.Controls.Add(this.radioPixels);
			base.Controls.Add(this.pixelWidth);
			base.Controls.Add(this.pageDensityLabel);
			this.Name = "RenderTabForm";
			base.Size = new Size(259, 335);
			this.totalPixels.EndInit();
			this.pageDensity.EndInit();
			this.pixelHeight.EndInit();
			this.pixelWidth.EndInit();
			this.pageWidth.EndInit();
			this.pageHeight.EndInit();
			this.FocalDistance.EndInit();
			this.DepthOfField.EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		/// <summary>
		/// Replaces designer ranges: the page fields become 0 to 1000 with two decimals, and
		/// density becomes 0 to 10000. Units index 0 is inches and 1 is centimeters, the same index
		/// stored in PageUnits.
		/// </summary>
		public void Init()
		{
			int num = 0;
			int num2 = 10000;
			this.pageWidth.Minimum = new decimal(0f);
			this.pageWidth.Maximum = new decimal(1000f);
			this.pageWidth.DecimalPlaces = 2;
			this.pageHeight.Minimum = new decimal(0f);
			this.pageHeight.Maximum = new decimal(1000f);
			this.pageHeight.DecimalPlaces = 2;
			this.pageDensity.Minimum = num;
			this.pageDensity.Maximum = num2;
			this.pageUnits.Items.Add("Inches");
			this.pageUnits.Items.Add("Centimeters");
			this.DepthOfField.DecimalPlaces = 3;
			this.DepthOfField.Increment = new decimal(0.01f);
			this.DepthOfField.Maximum = new decimal(10f);
			this.FocalDistance.Maximum = new decimal(1.00000002E+08f);
		}

		/// <summary>
		/// True while the units list is open, so browsing the list does not convert the density at
		/// each step.
		/// </summary>
		private bool m_bDropped;

		private unsafe HostDocument Document
		{
			get { return HostDocument.FromServices(this.m_pHost); }
		}

		// Shows the document's output size and focus settings.
		public void Reset()
		{
			HostRenderSettings rs = this.Document.RenderSettings;
			this.m_bIgnore = 1;
			// Setting Checked raises CheckedChanged, but the flag makes SetMode return. A SizeMode
			// outside 0 to 2 leaves no button checked.
			this.radioViewport.Checked = rs.SizeMode == 0;
			this.radioPixels.Checked = rs.SizeMode == 1;
			this.radioPrint.Checked = rs.SizeMode == 2;
			this.totalPixels.Value = Clamp(this.totalPixels, rs.TotalPixels);
			// ComboBox throws for an index other than -1, 0 or 1.
			this.pageUnits.SelectedIndex = rs.PageUnits;
			this.DepthOfField.Value = Clamp(this.DepthOfField, (decimal)rs.DepthOfField);
			this.FocalDistance.Value = Clamp(this.FocalDistance, (decimal)rs.FocalDistance);
			this.m_bIgnore = 0;
			this.ShowSize();
		}

		/// <summary>
		/// NumericUpDown.Value throws outside Minimum to Maximum, so stored values are limited
		/// first. For example, 50,000,000 total pixels shows as 30,000,000, and the setting itself
		/// is not rewritten.
		/// </summary>
		internal static decimal Clamp(NumericUpDown c, decimal v)
		{
			return Math.Max(c.Minimum, Math.Min(c.Maximum, v));
		}

		// Fills the pixel and page fields from the settings and enables the fields of the chosen mode.
		private void ShowSize()
		{
			HostRenderSettings rs = this.Document.RenderSettings;
			// Saves the caller's flag so a guard the caller set is not cleared on return.
			int ignore = this.m_bIgnore;
			this.m_bIgnore = 1;
			this.pixelWidth.Value = Clamp(this.pixelWidth, rs.PixelWidth);
			this.pixelHeight.Value = Clamp(this.pixelHeight, rs.PixelHeight);
			this.pageDensity.Value = Clamp(this.pageDensity, rs.PageDensity);
			if (rs.PageDensity > 0)
			{
				// Page size is pixels divided by density. For example, 3000 pixels at 300 per unit
				// shows 10.00. A density of 0 leaves the page fields unchanged.
				this.pageWidth.Value = Clamp(this.pageWidth, (decimal)rs.PixelWidth / rs.PageDensity);
				this.pageHeight.Value = Clamp(this.pageHeight, (decimal)rs.PixelHeight / rs.PageDensity);
			}
			this.m_bIgnore = ignore;
			bool pixels = rs.SizeMode == 1, print = rs.SizeMode == 2;
			this.totalPixels.Enabled = this.totalPixelsLabel.Enabled = rs.SizeMode == 0;
			this.pixelWidth.Enabled = this.pixelHeight.Enabled = this.pixelWidthLabel.Enabled = this.pixelHeightLabel.Enabled = pixels;
			this.pageWidth.Enabled = this.pageHeight.Enabled = this.pageWidthLabel.Enabled = this.pageHeightLabel.Enabled = print;
			this.pageUnits.Enabled = this.pageUnitsLabel.Enabled = this.pageDensity.Enabled = this.pageDensityLabel.Enabled = print;
			// The focal controls are enabled only when the strength is above zero.
			bool dof = this.DepthOfField.Value > 0m;
			this.FocalDistanceLabel.Enabled = this.FocalDistance.Enabled = this.PickDistance.Enabled = dof;
		}

		private void SetMode(RadioButton radio, int mode)
		{
			// CheckedChanged fires for the button losing the check as well. Only the newly checked
			// one stores its mode.
			if (this.m_bIgnore != 0 || !radio.Checked)
				return;
			this.Document.RenderSettings.SizeMode = mode;
			this.ShowSize();
		}

		private void radioViewport_CheckedChanged(object sender, EventArgs e)
		{
			this.SetMode(this.radioViewport, 0);
		}

		private void radioPixels_CheckedChanged(object sender, EventArgs e)
		{
			this.SetMode(this.radioPixels, 1);
		}

		private void radioPrint_CheckedChanged(object sender, EventArgs e)
		{
			this.SetMode(this.radioPrint, 2);
		}

		private void totalPixels_ValueChanged(object sender, EventArgs e)
		{
			// No other shown field depends on this value, so ShowSize is not needed.
			if (this.m_bIgnore == 0)
				this.Document.RenderSettings.TotalPixels = (int)this.totalPixels.Value;
		}

		private void pixelWidth_ValueChanged(object sender, EventArgs e)
		{
			if (this.m_bIgnore != 0)
				return;
			this.Document.RenderSettings.PixelWidth = (int)this.pixelWidth.Value;
			this.ShowSize();
		}

		private void pixelHeight_ValueChanged(object sender, EventArgs e)
		{
			if (this.m_bIgnore != 0)
				return;
			this.Document.RenderSettings.PixelHeight = (int)this.pixelHeight.Value;
			this.ShowSize();
		}

		// A typed height is taken when the field loses the focus.
		private void pixelHeight_Leave(object sender, EventArgs e)
		{
			this.pixelHeight.Validate();
			this.pixelHeight_ValueChanged(sender, e);
		}

		private void pageWidth_ValueChanged(object sender, EventArgs e)
		{
			if (this.m_bIgnore != 0)
				return;
			HostRenderSettings rs = this.Document.RenderSettings;
			// For example, 8.5 × 300 rounds to 2550 pixels. ShowSize then recomputes the page
			// width from the rounded pixel count.
			rs.PixelWidth = (int)Math.Round(this.pageWidth.Value * rs.PageDensity);
			this.ShowSize();
		}

		private void pageHeight_ValueChanged(object sender, EventArgs e)
		{
			if (this.m_bIgnore != 0)
				return;
			HostRenderSettings rs = this.Document.RenderSettings;
			rs.PixelHeight = (int)Math.Round(this.pageHeight.Value * rs.PageDensity);
			this.ShowSize();
		}

		private void pageDensity_ValueChanged(object sender, EventArgs e)
		{
			if (this.m_bIgnore != 0)
				return;
			HostRenderSettings rs = this.Document.RenderSettings;
			// The page size is kept and the pixel counts are rescaled. For example, page width 10
			// at a new density of 150 gives 1500 pixels.
			rs.PageDensity = (int)this.pageDensity.Value;
			rs.PixelWidth = (int)Math.Round(this.pageWidth.Value * rs.PageDensity);
			rs.PixelHeight = (int)Math.Round(this.pageHeight.Value * rs.PageDensity);
			this.ShowSize();
		}

		// Another unit keeps the printed size: the density is converted (2.54 cm to the inch).
		private void pageUnits_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.m_bIgnore != 0 || this.m_bDropped || this.pageUnits.SelectedIndex < 0)
				return;
			HostRenderSettings rs = this.Document.RenderSettings;
			if (rs.PageUnits != this.pageUnits.SelectedIndex)
			{
				// At index 1 (centimeters) the per-inch density is divided: 300 per inch becomes
				// round(118.11) = 118 per cm. Converting back gives round(299.72) = 300. Rounding
				// can still shift a density on a round trip. Pixel counts are left as they are.
				rs.PageDensity = (int)Math.Round(this.pageUnits.SelectedIndex == 1 ? rs.PageDensity / 2.54 : rs.PageDensity * 2.54);
				rs.PageUnits = this.pageUnits.SelectedIndex;
			}
			this.ShowSize();
		}

		private void pageUnits_DropDown(object sender, EventArgs e)
		{
			this.m_bDropped = true;
		}

		private void pageUnits_DropDownClosed(object sender, EventArgs e)
		{
			// The flag is cleared first so the handler's check lets the final choice through once.
			this.m_bDropped = false;
			this.pageUnits_SelectedIndexChanged(sender, e);
		}

		private void DepthOfField_ValueChanged(object sender, EventArgs e)
		{
			if (this.m_bIgnore == 0)
				this.Document.RenderSettings.DepthOfField = (float)this.DepthOfField.Value;
			// ShowSize runs even while the flag is set, so the focal controls follow the strength.
			this.ShowSize();
		}

		private void FocalDistance_ValueChanged(object sender, EventArgs e)
		{
			if (this.m_bIgnore == 0)
				this.Document.RenderSettings.FocalDistance = (float)this.FocalDistance.Value;
		}

		// The host picks the distance from the eye of the current view to the surface it looks at.
		private void PickDistance_Click(object sender, EventArgs e)
		{
			HostDocument doc = this.Document;
			// The picked distance is limited to the control's range. Setting Value raises
			// FocalDistance_ValueChanged, which stores it when the flag is 0.
			this.FocalDistance.Value = Clamp(this.FocalDistance, (decimal)Module1.PickDistance(doc, doc.GetCurrentView()));
		}

		/// <summary>
		/// When disposing, the designer components are freed, and base disposal runs in the finally
		/// block even if that throws.
		/// </summary>
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					this.DisposeComponents();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
}
