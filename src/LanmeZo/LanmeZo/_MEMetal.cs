/*
 * Edits a solid colour material through a name box, a colour area, a sharpness value and a live
 * preview. The constructor builds the designer controls, then lays a preview control over the
 * hidden placeholder and subscribes to its geometry-changed event. The slider's 0 to 100 range
 * maps onto the 0 to 1 sharpness box. Pressing OK makes a preview thumbnail before the dialog
 * closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace LanmeZo
{
	public partial class _MEMetal : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox4;
		private PictureBox colorControlHolder;
		private PictureBox PreviewPlaceHolder;
		private Label label3;
		private TextBox nameEdit;
		private Button Advanced;
		private Button cancelButton;
		private Button okButton;
		// Required designer variable.
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Read by the Shown handler and by each change handler, so the caller assigns it, along
		/// with m_ToMeters, before the form is shown.
		/// </summary>
		public unsafe CArMaterial* m_pMaterial;
		public _MEPreview m_pPreview;
		private ColorControl colorControl;
		public float m_ToMeters;
		private NumericUpDown Sharpness;
		private Label label9;
		private TrackBar sharpnessSlider;
		/// <summary>
		/// While nonzero, slider scrolls leave the sharpness box unchanged.
		/// </summary>
		private int m_bIgnore;

		public _MEMetal() : base()
		{
			// If any step below throws, the finally block disposes the half-built form.
			bool constructed = false;
			try
			{
				// This must run first, because the preview's bounds below are read from the
				// placeholder that it creates.
				InitializeComponent();
				this.m_pPreview = new _MEPreview();
				Size size;
				// The preview copies the placeholder's bounds, 192 by 192 at 336,48, so moving the
				// placeholder in the designer moves the preview.
				this.m_pPreview.Location = PreviewPlaceHolder.Location;
				size = PreviewPlaceHolder.Size;
				this.m_pPreview.Size = size;
				// Delegate.Combine keeps any handlers already on the preview's delegate and
				// appends this form's PreviewGeometryChanged, so the preview's geometry changes
				// reach the material editor.
				this.m_pPreview.m_PreviewGeometryChanged = ((_MEPreview.PreviewGeometryChangedHandler)System.Delegate.Combine(this.m_pPreview.m_PreviewGeometryChanged, new _MEPreview.PreviewGeometryChangedHandler(this.PreviewGeometryChanged)));
				this.Controls.Add(this.m_pPreview);
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		private void DestroyComponents()
		{
			if (this.components != null)
			{
				this.components.Dispose();
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.colorControlHolder = new System.Windows.Forms.PictureBox();
			this.PreviewPlaceHolder = new System.Windows.Forms.PictureBox();
			this.label3 = new System.Windows.Forms.Label();
			this.nameEdit = new System.Windows.Forms.TextBox();
			this.Advanced = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.okButton = new System.Windows.Forms.Button();
			this.Sharpness = new System.Windows.Forms.NumericUpDown();
			this.label9 = new System.Windows.Forms.Label();
			this.sharpnessSlider = new System.Windows.Forms.TrackBar();
			this.groupBox4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.colorControlHolder).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.PreviewPlaceHolder).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.Sharpness).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.sharpnessSlider).BeginInit();
			base.SuspendLayout();
			this.groupBox4.Controls.Add(this.colorControlHolder);
			this.groupBox4.Location = new System.Drawing.Point(12, 41);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(318, 119);
			this.groupBox4.TabIndex = 39;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Color";
			this.colorControlHolder.Location = new System.Drawing.Point(9, 21);
			this.colorControlHolder.Name = "colorControlHolder";
			this.colorControlHolder.Size = new System.Drawing.Size(300, 84);
			this.colorControlHolder.TabIndex = 0;
			this.colorControlHolder.TabStop = false;
			this.colorControlHolder.Visible = false;
			this.PreviewPlaceHolder.Location = new System.Drawing.Point(336, 48);
			this.PreviewPlaceHolder.Name = "PreviewPlaceHolder";
			this.PreviewPlaceHolder.Size = new System.Drawing.Size(192, 192);
			this.PreviewPlaceHolder.TabIndex = 6;
			this.PreviewPlaceHolder.TabStop = false;
			this.PreviewPlaceHolder.Visible = false;
			this.label3.Location = new System.Drawing.Point(99, 12);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(88, 23);
			this.label3.TabIndex = 28;
			this.label3.Text = "Name:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.nameEdit.Location = new System.Drawing.Point(193, 12);
			this.nameEdit.Name = "nameEdit";
			this.nameEdit.Size = new System.Drawing.Size(335, 20);
			this.nameEdit.TabIndex = 29;
			this.nameEdit.TextChanged += new System.EventHandler(this.nameEdit_TextChanged);
			this.Advanced.DialogResult = System.Windows.Forms.DialogResult.Ignore;
			this.Advanced.Location = new System.Drawing.Point(217, 208);
			this.Advanced.Name = "Advanced";
			this.Advanced.Size = new System.Drawing.Size(113, 23);
			this.Advanced.TabIndex = 25;
			this.Advanced.Text = "Advanced...";
			this.Advanced.UseVisualStyleBackColor = true;
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(217, 259);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(113, 23);
			this.cancelButton.TabIndex = 25;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.UseVisualStyleBackColor = true;
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Location = new System.Drawing.Point(102, 259);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(109, 23);
			this.okButton.TabIndex = 25;
			this.okButton.Text = "OK";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			this.Sharpness.DecimalPlaces = 3;
			this.Sharpness.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
			this.Sharpness.Location = new System.Drawing.Point(158, 172);
			this.Sharpness.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
			this.Sharpness.Name = "Sharpness";
			this.Sharpness.Size = new System.Drawing.Size(70, 20);
			this.Sharpness.TabIndex = 43;
			this.Sharpness.ValueChanged += new System.EventHandler(this.Sharpness_ValueChanged);
			this.label9.Location = new System.Drawing.Point(44, 169);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(114, 23);
			this.label9.TabIndex = 42;
			this.label9.Text = "Sharpness:";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.sharpnessSlider.AutoSize = false;
			this.sharpnessSlider.LargeChange = 10;
			this.sharpnessSlider.Location = new System.Drawing.Point(234, 172);
			this.sharpnessSlider.Maximum = 100;
			this.sharpnessSlider.Name = "sharpnessSlider";
			this.sharpnessSlider.Size = new System.Drawing.Size(93, 21);
			this.sharpnessSlider.TabIndex = 41;
			this.sharpnessSlider.TickFrequency = 10;
			this.sharpnessSlider.Scroll += new System.EventHandler(this.sharpnessSlider_Scroll);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(536, 287);
			base.Controls.Add(this.Sharpness);
			base.Controls.Add(this.label9);
			base.Controls.Add(this.sharpnessSlider);
			base.Controls.Add(this.groupBox4);
			base.Controls.Add(this.PreviewPlaceHolder);
			base.Controls.Add(this.nameEdit);
			base.Controls.Add(this.label3);
			base.Controls.Add(this.okButton);
			base.Controls.Add(this.Advanced);
			base.Controls.Add(this.cancelButton);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "_MEMetal";
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Solid Color Material";
			base.Shown += new System.EventHandler(this._MEMetal_Shown);
			this.groupBox4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.colorControlHolder).EndInit();
			((System.ComponentModel.ISupportInitialize)this.PreviewPlaceHolder).EndInit();
			((System.ComponentModel.ISupportInitialize)this.Sharpness).EndInit();
			((System.ComponentModel.ISupportInitialize)this.sharpnessSlider).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
		#endregion

		private void okButton_Click(object sender, System.EventArgs e)
		{
			// The OK button's DialogResult closes the form only after this Click handler returns.
			this.m_pPreview.GetThumbnail();
		}

		/// <summary>
		/// A scroll only sets the box's value, and the box's ValueChanged handler then writes it to
		/// the material and the preview.
		/// </summary>
		private void sharpnessSlider_Scroll(object sender, System.EventArgs e)
		{
			if (this.m_bIgnore != 0)
			{
			}
			else
			{
				// A slider value of 37 becomes 0.37, which fits the box's 0 to 1 range and three
				// decimals.
				this.Sharpness.Value = (decimal)(this.sharpnessSlider.Value / 100.0);
			}
		}

		/// <summary>
		/// The components container is disposed only on explicit disposal, and base disposal still
		/// runs if that throws.
		/// </summary>
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Only explicit disposal releases the components container; the finalizer path passes
			// false straight to the base.
			if (disposing)
			{
				try
				{
					this.DestroyComponents();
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

		private unsafe void _MEMetal_Shown(object sender, System.EventArgs e)
		{
			// The flag is raised while the controls are filled from the material, so the name,
			// colour and sharpness change handlers fired by that loading do not write the same
			// values back.
			this.m_bIgnore = 1;
			// Start returns the colour control that colorControl_ColorChanged later passes on, so
			// it is stored before any colour change is handled.
			this.colorControl = MaterialEditor.Start(this.m_pMaterial, this.m_pPreview, this.m_ToMeters, this.nameEdit, this.colorControlHolder, this.colorControl_ColorChanged);
			// Loads the material's "Sharpness" value into both the box and the slider.
			MaterialEditor.Show(this.m_pMaterial, "Sharpness", 0.6f, this.Sharpness, this.sharpnessSlider);
			this.m_bIgnore = 0;
		}

		private unsafe void nameEdit_TextChanged(object sender, System.EventArgs e)
		{
			// Each keystroke renames the material at once, but not while the Shown handler is
			// loading the controls.
			if (this.m_bIgnore == 0) Module1.MaterialSetName(this.m_pMaterial, this.nameEdit.Text);
		}

		private unsafe void colorControl_ColorChanged(object sender)
		{
			if (this.m_bIgnore == 0) MaterialEditor.ColorChanged(this.m_pMaterial, this.colorControl, this.m_pPreview);
		}

		private unsafe void Sharpness_ValueChanged(object sender, System.EventArgs e)
		{
			// The material, the slider and the preview all get the box's value here, whether it
			// came from typing, the spin buttons or a slider scroll.
			if (this.m_bIgnore == 0) MaterialEditor.Value(this.m_pMaterial, "Sharpness", this.Sharpness, this.sharpnessSlider, this.m_pPreview);
		}

		private unsafe void PreviewGeometryChanged(object sender)
		{
			// Unlike the other handlers, this one ignores m_bIgnore and passes every geometry
			// change on.
			MaterialEditor.GeometryChanged(this.m_pMaterial, this.m_pPreview);
		}
	}
}
