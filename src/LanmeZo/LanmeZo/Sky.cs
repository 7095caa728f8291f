/*
 * A user control for editing a sky or ground background. It holds a gradient-type list, top,
 * middle and bottom colour buttons with angle spinners capped at 90, an intensity spinner, a
 * channel spinner from 0 to 7 and an image checkbox, and InitializeComponent wires each of them to
 * its own handler. PickColor opens a ColorPicker1 dialog on a float colour buffer and writes back
 * to it only on OK. Listeners subscribe through BackgroundChanged and are called by
 * raise_BackgroundChanged. On load the shared localizer is run over the control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Text;


namespace LanmeZo
{
	/// <summary>
	/// Summary description for Sky or Ground box.
	/// </summary>

	public partial class ColorSkyForm : System.Windows.Forms.UserControl 
	{
public		int							m_Which;
public		int							m_HasIntensity;
public unsafe CCPServices*              m_pHost = null;
public unsafe float* 					m_pCol;
public		int						m_bIgnore;

		public System.Windows.Forms.ComboBox	typeDropdown;
		private System.Windows.Forms.Label		bottomLabel;
		public	System.Windows.Forms.Button		bottomColor;
		private System.Windows.Forms.Label		middleLabel;
		public	System.Windows.Forms.Button		middleColor;
		private System.Windows.Forms.Label		label1;
		public	System.Windows.Forms.Button		topColor;
		private System.Windows.Forms.Label		topLabel;
		public	System.Windows.Forms.NumericUpDown topAngle;
		public	System.Windows.Forms.NumericUpDown bottomAngle;
		public	System.Windows.Forms.NumericUpDown middleAngle;
		private System.Windows.Forms.CheckBox	useImage;
		private System.Windows.Forms.Panel		panel1;
		private System.Windows.Forms.NumericUpDown bgIntensity;
		private System.Windows.Forms.Label		bgIntensityLabel;
		public	System.Windows.Forms.NumericUpDown Channel;
		private System.Windows.Forms.Label		label2;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ColorSkyForm()
		{
			// All Windows forms must call this

			InitializeComponent();
			// The colour being edited, for the colour picker and the host's colour callbacks.
			unsafe { m_pCol = (float*)System.Runtime.InteropServices.Marshal.AllocHGlobal(3 * sizeof(float)); }
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			unsafe
			{
				if (m_pCol != null) System.Runtime.InteropServices.Marshal.FreeHGlobal((IntPtr)m_pCol);
				m_pCol = null;
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColorSkyForm));
            this.typeDropdown = new System.Windows.Forms.ComboBox();
            this.bottomLabel = new System.Windows.Forms.Label();
            this.bottomColor = new System.Windows.Forms.Button();
            this.middleLabel = new System.Windows.Forms.Label();
            this.middleColor = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.topColor = new System.Windows.Forms.Button();
            this.topLabel = new System.Windows.Forms.Label();
            this.topAngle = new System.Windows.Forms.NumericUpDown();
            this.bottomAngle = new System.Windows.Forms.NumericUpDown();
            this.middleAngle = new System.Windows.Forms.NumericUpDown();
            this.useImage = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.bgIntensity = new System.Windows.Forms.NumericUpDown();
            this.bgIntensityLabel = new System.Windows.Forms.Label();
            this.Channel = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.topAngle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bottomAngle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.middleAngle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bgIntensity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Channel)).BeginInit();
            this.SuspendLayout();
            // 
            // typeDropdown
            // 
            this.typeDropdown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.typeDropdown.FormattingEnabled = true;
            this.typeDropdown.Items.AddRange(new object[] {
            resources.GetString("typeDropdown.Items"),
            resources.GetString("typeDropdown.Items1"),
            resources.GetString("typeDropdown.Items2")});
            resources.ApplyResources(this.typeDropdown, "typeDropdown");
            this.typeDropdown.Name = "typeDropdown";
            this.typeDropdown.SelectedIndexChanged += new System.EventHandler(this.typeDropdown_SelectedIndexChanged);
            this.typeDropdown.DropDownClosed += new System.EventHandler(this.typeDropdown_DropDownClosed);
            this.typeDropdown.DropDown += new System.EventHandler(this.typeDropdown_DropDown);
            // 
            // bottomLabel
            // 
            resources.ApplyResources(this.bottomLabel, "bottomLabel");
            this.bottomLabel.Name = "bottomLabel";
            // 
            // bottomColor
            // 
            resources.ApplyResources(this.bottomColor, "bottomColor");
            this.bottomColor.Name = "bottomColor";
            this.bottomColor.UseVisualStyleBackColor = true;
            this.bottomColor.Click += new System.EventHandler(this.bottomColor_Click);
            // 
            // middleLabel
            // 
            resources.ApplyResources(this.middleLabel, "middleLabel");
            this.middleLabel.Name = "middleLabel";
            // 
            // middleColor
            // 
            resources.ApplyResources(this.middleColor, "middleColor");
            this.middleColor.Name = "middleColor";
            this.middleColor.UseVisualStyleBackColor = true;
            this.middleColor.Click += new System.EventHandler(this.middleColor_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // topColor
            // 
            resources.ApplyResources(this.topColor, "topColor");
            this.topColor.Name = "topColor";
            this.topColor.UseVisualStyleBackColor = true;
            this.topColor.Click += new System.EventHandler(this.topColor_Click);
            // 
            // topLabel
            // 
            resources.ApplyResources(this.topLabel, "topLabel");
            this.topLabel.Name = "topLabel";
            // 
            // topAngle
            // 
            this.topAngle.DecimalPlaces = 2;
            resources.ApplyResources(this.topAngle, "topAngle");
            this.topAngle.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.topAngle.Name = "topAngle";
            this.topAngle.ValueChanged += new System.EventHandler(this.topAngle_ValueChanged);
            // 
            // bottomAngle
            // 
            this.bottomAngle.DecimalPlaces = 2;
            resources.ApplyResources(this.bottomAngle, "bottomAngle");
            this.bottomAngle.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.bottomAngle.Name = "bottomAngle";
            this.bottomAngle.ValueChanged += new System.EventHandler(this.bottomAngle_ValueChanged);
            // 
            // middleAngle
            // 
            this.middleAngle.DecimalPlaces = 2;
            resources.ApplyResources(this.middleAngle, "middleAngle");
            this.middleAngle.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.middleAngle.Name = "middleAngle";
            this.middleAngle.ValueChanged += new System.EventHandler(this.middleAngle_ValueChanged);
            // 
            // useImage
            // 
            resources.ApplyResources(this.useImage, "useImage");
            this.useImage.Name = "useImage";
            this.useImage.UseVisualStyleBackColor = true;
            this.useImage.CheckedChanged += new System.EventHandler(this.useImage_CheckedChanged);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // bgIntensity
            // 
            this.bgIntensity.DecimalPlaces = 3;
            this.bgIntensity.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            resources.ApplyResources(this.bgIntensity, "bgIntensity");
            this.bgIntensity.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.bgIntensity.Name = "bgIntensity";
            this.bgIntensity.ValueChanged += new System.EventHandler(this.bgIntensity_ValueChanged);
            // 
            // bgIntensityLabel
            // 
            resources.ApplyResources(this.bgIntensityLabel, "bgIntensityLabel");
            this.bgIntensityLabel.Name = "bgIntensityLabel";
            // 
            // Channel
            // 
            resources.ApplyResources(this.Channel, "Channel");
            this.Channel.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.Channel.Name = "Channel";
            this.Channel.ValueChanged += new System.EventHandler(this.Channel_ValueChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // ColorSkyForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bgIntensity);
            this.Controls.Add(this.bgIntensityLabel);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.useImage);
            this.Controls.Add(this.typeDropdown);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.bottomLabel);
            this.Controls.Add(this.bottomColor);
            this.Controls.Add(this.middleLabel);
            this.Controls.Add(this.middleColor);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.topColor);
            this.Controls.Add(this.topLabel);
            this.Controls.Add(this.topAngle);
            this.Controls.Add(this.Channel);
            this.Controls.Add(this.bottomAngle);
            this.Controls.Add(this.middleAngle);
            this.Name = "ColorSkyForm";
            this.Load += new System.EventHandler(this.ColorSkyForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.topAngle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bottomAngle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.middleAngle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bgIntensity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Channel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
		#endregion

		//
		// Colors
		//

		public unsafe void PickColor(float *pCol)
		{
            using (ColorPicker1 picker = new ColorPicker1())
            {
                picker.SetColor(pCol);

                // On Cancel or close, GetColor is skipped and the buffer stays as it was; the
                // using block still disposes the picker.
                if (picker.ShowDialog(this) != DialogResult.OK) return;

                picker.GetColor(pCol);
            }
		}

		// Which colour of the gradient m_pCol holds: 0 top, 1 middle, 2 bottom.
		public int m_EditColor;
		private bool m_bDropped;

		private unsafe HostDocument Doc
		{
			get { return Module1.LightingDoc(m_pHost); }
		}

		/// <summary>
		/// The controls from the gradient of the sky (m_Which below 0) or of a background channel.
		/// </summary>
		public void Reset()
		{
			HostGradient g = Doc.GradientOf(m_Which);
			m_bIgnore = 1;
			Module1.GradientData(g, false, typeDropdown, topColor, middleColor, bottomColor, topAngle, middleAngle, bottomAngle, middleLabel, bottomLabel);
			Module1.SetValue(bgIntensity, g.Intensity);
			Module1.SetValue(Channel, g.Channel);
			useImage.Checked = g.UseImage;
			bgIntensity.Visible = bgIntensityLabel.Visible = m_HasIntensity != 0;
			m_bIgnore = 0;
		}

		// The controls into the document; the owner hears of it through BackgroundChanged.
		private void Changed()
		{
			if (m_bIgnore != 0 || m_bDropped)
				return;
			HostDocument doc = Doc;
			HostGradient g = doc.GradientOf(m_Which);
			Module1.GradientData(g, true, typeDropdown, topColor, middleColor, bottomColor, topAngle, middleAngle, bottomAngle, middleLabel, bottomLabel);
			g.Intensity = decimal.ToSingle(bgIntensity.Value);
			g.Channel = (int)Channel.Value;
			g.UseImage = useImage.Checked;
			if (m_Which >= 0)
				doc.GetBackground(m_Which).Color = g.Colors[0];
			Module1.LightingChanged(this, doc, HostChange.Background, g);
			raise_BackgroundChanged(this);
		}

		private void SetButtonColor(int which, Color c)
		{
			(which == 0 ? topColor : which == 1 ? middleColor : bottomColor).BackColor = c;
		}

		// A colour button: its colour into m_pCol, the picker on it, the result back.
		private unsafe void EditColor(int which)
		{
			m_EditColor = which;
			Color c = Doc.GradientOf(m_Which).Colors[which];
			m_pCol[0] = c.R / 255f;
			m_pCol[1] = c.G / 255f;
			m_pCol[2] = c.B / 255f;
			PickColor(m_pCol);
			if (Module1.ColorOf(m_pCol) != c)
				SetColor(m_pCol);
		}

		/// <summary>
		/// The colour being edited, for the host's colour picker.
		/// </summary>
		public unsafe void GetColor(float* pCol)
		{
			for (int i = 0; i < 3; i++)
				pCol[i] = m_pCol[i];
		}

		/// <summary>
		/// The picked colour: it becomes the edited colour of the gradient.
		/// </summary>
		public unsafe void SetColor(float* pCol)
		{
			for (int i = 0; i < 3; i++)
				m_pCol[i] = pCol[i];
			SetButtonColor(m_EditColor, Module1.ColorOf(m_pCol));
			Changed();
		}

		private void topColor_Click(object sender, System.EventArgs e) { EditColor(0); }
		private void middleColor_Click(object sender, System.EventArgs e) { EditColor(1); }
		private void bottomColor_Click(object sender, System.EventArgs e) { EditColor(2); }
		private void topAngle_ValueChanged(object sender, System.EventArgs e) { Changed(); }
		private void middleAngle_ValueChanged(object sender, System.EventArgs e) { Changed(); }
		private void bottomAngle_ValueChanged(object sender, System.EventArgs e) { Changed(); }
		private void bgIntensity_ValueChanged(object sender, System.EventArgs e) { Changed(); }
		private void Channel_ValueChanged(object sender, System.EventArgs e) { Changed(); }
		private void useImage_CheckedChanged(object sender, System.EventArgs e) { Changed(); }
		private void typeDropdown_SelectedIndexChanged(object sender, System.EventArgs e) { Changed(); }

		private void typeDropdown_DropDown(object sender, System.EventArgs e)
		{
			m_bDropped = true;
		}

		// The gradient type chosen in the dropped list counts once the list closes.
		private void typeDropdown_DropDownClosed(object sender, System.EventArgs e)
		{
			m_bDropped = false;
			Refresh();
			Changed();
		}

		//
		// Event handler
		//
public		delegate void		BackgroundChangedHandler(object pObject);
/// <summary>
/// Backing store for BackgroundChanged; it stays null while nobody is subscribed, which is why
/// raising checks it first.
/// </summary>
public		BackgroundChangedHandler m_BackgroundChanged;
public		event		 BackgroundChangedHandler BackgroundChanged
		{
			// Combine with a null field yields just the new handler, and Remove yields null once
			// the last one is gone.
			add { m_BackgroundChanged = (BackgroundChangedHandler)Delegate.Combine(m_BackgroundChanged, value); }
			remove { m_BackgroundChanged = (BackgroundChangedHandler)Delegate.Remove(m_BackgroundChanged, value); }
		}

		public void raise_BackgroundChanged(object pObject)  
		{
			// Handlers run at once on the calling thread, in the order they subscribed.
			if (m_BackgroundChanged != null) m_BackgroundChanged(pObject);
		}




		private void ColorSkyForm_Load(object sender, System.EventArgs e)
		{
            WinFormsLocalizer.m_pLocalizer.LocalizeForm(this);
		}
	}
}
