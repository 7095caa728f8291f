/*
 * Implements an RGB color editor control with three 0–255 number boxes, a swatch and three color
 * bars, whose color is held by native picker state reached through m_pNative. SetColor stores a
 * float color in that native state, then refreshes the swatch, bars and boxes from it and
 * optionally raises ColorChanged. GetColor and SetRGBControls read the native color back.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;

namespace LanmeZo
{
	public partial class ColorControl : System.Windows.Forms.UserControl
	{
		#region Controls

		private System.Windows.Forms.Button blueHolder;
		private System.Windows.Forms.Button greenHolder;
		private System.Windows.Forms.Button redHolder;
		private System.Windows.Forms.Button newColorHolder;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label G;
		private System.Windows.Forms.NumericUpDown blueEdit;
		private System.Windows.Forms.NumericUpDown greenEdit;
		private System.Windows.Forms.NumericUpDown redEdit;
		#endregion

		private System.ComponentModel.Container components = null;

		#region Params

		/// <summary>
		/// Module1.bph stores a color here, and the one-argument Module1.bpg returns floats whose
		/// first three entries are read as R, G, B.
		/// </summary>
		private unsafe MitaLia.CColorPickerNative* m_pNative;
		#endregion

		#region Fields

		private MitaLia.ColorBar m_pRedBar;
		private MitaLia.ColorBar m_pGreenBar;
		private MitaLia.ColorBar m_pBlueBar;
		private MitaLia.ColorSwatch m_pNewColor;
		/// <summary>
		/// Holds 1 while code sets the number boxes and 0 otherwise.
		/// </summary>
		private int m_bIgnore;
		public delegate void ColorChangedHandler(object pObject);
		public ColorChangedHandler m_ColorChanged = null;

		#region InitializeComponent

		private void InitializeComponent()
		{
			this.blueHolder = new System.Windows.Forms.Button();
			this.greenHolder = new System.Windows.Forms.Button();
			this.redHolder = new System.Windows.Forms.Button();
			this.newColorHolder = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.G = new System.Windows.Forms.Label();
			this.blueEdit = new System.Windows.Forms.NumericUpDown();
			this.greenEdit = new System.Windows.Forms.NumericUpDown();
			this.redEdit = new System.Windows.Forms.NumericUpDown();
			((System.ComponentModel.ISupportInitialize)(this.blueEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.greenEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.redEdit)).BeginInit();
			this.SuspendLayout();
			// 
			// blueHolder
			// 
			this.blueHolder.Location = new System.Drawing.Point(90, 59);
			this.blueHolder.Name = "blueHolder";
			this.blueHolder.Size = new System.Drawing.Size(144, 23);
			this.blueHolder.TabIndex = 19;
			this.blueHolder.Text = "button5";
			this.blueHolder.UseVisualStyleBackColor = true;
			this.blueHolder.Visible = false;
			// 
			// greenHolder
			// 
			this.greenHolder.Location = new System.Drawing.Point(90, 31);
			this.greenHolder.Name = "greenHolder";
			this.greenHolder.Size = new System.Drawing.Size(144, 23);
			this.greenHolder.TabIndex = 18;
			this.greenHolder.Text = "button5";
			this.greenHolder.UseVisualStyleBackColor = true;
			this.greenHolder.Visible = false;
			// 
			// redHolder
			// 
			this.redHolder.Location = new System.Drawing.Point(90, 2);
			this.redHolder.Name = "redHolder";
			this.redHolder.Size = new System.Drawing.Size(144, 23);
			this.redHolder.TabIndex = 17;
			this.redHolder.Text = "button5";
			this.redHolder.UseVisualStyleBackColor = true;
			this.redHolder.Visible = false;
			// 
			// newColorHolder
			// 
			this.newColorHolder.Location = new System.Drawing.Point(240, 2);
			this.newColorHolder.Name = "newColorHolder";
			this.newColorHolder.Size = new System.Drawing.Size(57, 80);
			this.newColorHolder.TabIndex = 20;
			this.newColorHolder.Text = "button3";
			this.newColorHolder.UseVisualStyleBackColor = true;
			this.newColorHolder.Visible = false;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(4, 60);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(20, 16);
			this.label2.TabIndex = 34;
			this.label2.Text = "B";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(4, 32);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(20, 16);
			this.label1.TabIndex = 33;
			this.label1.Text = "G";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// G
			// 
			this.G.Location = new System.Drawing.Point(4, 5);
			this.G.Name = "G";
			this.G.Size = new System.Drawing.Size(20, 16);
			this.G.TabIndex = 32;
			this.G.Text = "R";
			this.G.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// blueEdit
			// 
			this.blueEdit.Location = new System.Drawing.Point(30, 60);
			this.blueEdit.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
			this.blueEdit.Name = "blueEdit";
			this.blueEdit.Size = new System.Drawing.Size(55, 20);
			this.blueEdit.TabIndex = 31;
			this.blueEdit.ValueChanged += new System.EventHandler(this.blueEdit_ValueChanged);
			// 
			// greenEdit
			// 
			this.greenEdit.Location = new System.Drawing.Point(30, 32);
			this.greenEdit.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
			this.greenEdit.Name = "greenEdit";
			this.greenEdit.Size = new System.Drawing.Size(55, 20);
			this.greenEdit.TabIndex = 29;
			this.greenEdit.ValueChanged += new System.EventHandler(this.greenEdit_ValueChanged);
			// 
			// redEdit
			// 
			this.redEdit.Location = new System.Drawing.Point(30, 3);
			this.redEdit.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
			this.redEdit.Name = "redEdit";
			this.redEdit.Size = new System.Drawing.Size(55, 20);
			this.redEdit.TabIndex = 30;
			this.redEdit.ValueChanged += new System.EventHandler(this.redEdit_ValueChanged);
			// 
			// ColorControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.G);
			this.Controls.Add(this.blueEdit);
			this.Controls.Add(this.greenEdit);
			this.Controls.Add(this.redEdit);
			this.Controls.Add(this.newColorHolder);
			this.Controls.Add(this.blueHolder);
			this.Controls.Add(this.greenHolder);
			this.Controls.Add(this.redHolder);
			this.Name = "ColorControl";
			this.Size = new System.Drawing.Size(300, 84);
			((System.ComponentModel.ISupportInitialize)(this.blueEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.greenEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.redEdit)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		#endregion

		#region Event Logic

		public event ColorChangedHandler ColorChanged
		{
			add
			{
				// The event stores subscribers in the public m_ColorChanged field, so handlers
				// added through the event or assigned to the field share one list.
				m_ColorChanged =
					(ColorChangedHandler)Delegate.Combine(m_ColorChanged, value);
			}
			remove
			{
				m_ColorChanged =
					(ColorChangedHandler)Delegate.Remove(m_ColorChanged, value);
			}
		}

		public void raise_ColorChanged(object pObject)
		{
			// With no subscribers, raising the event does nothing.
			if(m_ColorChanged == null)
				return;

			m_ColorChanged(pObject);

		}
		#endregion

		#region Non-Interface Public Methods

		private unsafe void SetRGBControls()
		{
			m_bIgnore = 1;

			float* fRGB = Module1.bpg(m_pNative);

			// Floats in 0..1 are scaled and rounded, e.g. 0.5 gives 127.5 + 0.5 = 128.
			this.redEdit.Value = (int)(*(fRGB  + 0)*255.0 + 0.5);
			this.greenEdit.Value = (int)(*(fRGB + 1)*255.0 + 0.5);
			this.blueEdit.Value = (int)(*(fRGB + 2)*255.0 + 0.5);
			
			m_bIgnore = 0;
		}

		#endregion

		#region Setters and Getters

		public virtual unsafe void SetColor(float* pCol,
			[MarshalAs(UnmanagedType.U1)] bool raiseEvent)
		{
			// The native state is updated first, so the swatch color is built from the stored
			// value.
			Module1.bph(m_pNative, pCol);

			Color c = Color.FromArgb(255,
										(int)(0.5+(*(Module1.bpg(m_pNative) + (0))*255.0)),
										(int)(0.5+(*(Module1.bpg(m_pNative) + (1))*255.0)),
										(int)(0.5+(*(Module1.bpg(m_pNative) + (2))*255.0)));
			m_pNewColor.m_Col = c;
			m_pNewColor.Invalidate();

			m_pRedBar.Invalidate();
			m_pGreenBar.Invalidate();
			m_pBlueBar.Invalidate();

			m_bIgnore = 1;
			// Components outside 0..1 give values past the 0..255 range, which NumericUpDown
			// rejects with an exception.
			redEdit.Value = (int)(*(pCol + 0)*255.0 + 0.5);
			greenEdit.Value = (int)(*(pCol + 1)*255.0 + 0.5);
			blueEdit.Value = (int)(*(pCol + 2)*255.0 + 0.5);
			m_bIgnore = 0;
			
			if(raiseEvent)
				raise_ColorChanged(this);
		}

		public virtual unsafe void SetColor(float* pCol)
		{
			SetColor(pCol, true);
		}

		public virtual unsafe void GetColor(float* pCol)
		{
			Module1.bpg(m_pNative, pCol);
		}

		#endregion

		#region Miscellaneous Public Methods

		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if(disposing)
				try
				{
					bvb();
				}
				finally
				{
					// Running in finally lets the base control dispose even if bvb throws.
					base.Dispose(true);
				}
			else
				base.Dispose(false);
		}
		#endregion
	}
}
