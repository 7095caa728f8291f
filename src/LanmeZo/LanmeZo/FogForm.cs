/*
 * A fixed dialog for fog settings: three public numeric fields for scattering, absorption and
 * scattering direction, each with three decimals and a 0.01 step, plus a colour button. OK and
 * Cancel close the dialog through their DialogResult, and the caller reads the public controls
 * afterwards.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LanmeZo
{
	public partial class FogForm : Form {
		private Button button1;
		private Button button2;
		public NumericUpDown fogScatter;
		private Label label16;
		private Label label1;
		public NumericUpDown FogAbsorption;
		private Label label2;
		public NumericUpDown FogDirection;
		public Button FogColor;
		private System.ComponentModel.Container components;
		
		public FogForm(){
			this.InitializeComponent();
			// This is set after InitializeComponent so scattering direction spans -1 to 1.
			// Scattering and absorption keep the default minimum of 0 and the maximum of 1.
			this.FogDirection.Minimum = -1;
		}

		private void ReleaseResources() {
			if (components != null) {
				components.Dispose();
			}
		}

		private void InitializeComponent() {
			this.button1 = new Button();
			this.button2 = new Button();
			this.fogScatter = new NumericUpDown();
			this.label16 = new Label();
			this.label1 = new Label();
			this.FogAbsorption = new NumericUpDown();
			this.label2 = new Label();
			this.FogDirection = new NumericUpDown();
			this.FogColor = new Button();
			this.fogScatter.BeginInit();
			this.FogAbsorption.BeginInit();
			this.FogDirection.BeginInit();
			this.SuspendLayout();
			this.button1.DialogResult = DialogResult.OK;
			this.button1.Location = new System.Drawing.Point(62, 227);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 23);
			this.button1.TabIndex = 0;
			this.button1.Text = "OK";
			this.button1.UseVisualStyleBackColor = true;
			this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button2.Location = new System.Drawing.Point(152, 227);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(75, 23);
			this.button2.TabIndex = 1;
			this.button2.Text = "Cancel";
			this.button2.UseVisualStyleBackColor = true;
			int[] decimalArray = new int[4];
			decimalArray[0] = 1;
			decimalArray[1] = 0;
			decimalArray[2] = 0;
			decimalArray[3] = 131072;
			this.fogScatter.DecimalPlaces = 3;
			this.fogScatter.Increment = new decimal(decimalArray);
			this.fogScatter.Location = new System.Drawing.Point(211, 28);
			int[] decimalArray2 = new int[4];
			decimalArray2[0] = 1;
			decimalArray2[1] = 0;
			decimalArray2[2] = 0;
			decimalArray2[3] = 0;
			this.fogScatter.Maximum = new decimal(decimalArray2);
			this.fogScatter.Name = "fogScatter";
			this.fogScatter.Size = new System.Drawing.Size(63, 20);
			this.fogScatter.TabIndex = 64;
			this.fogScatter.ValueChanged += new System.EventHandler(fogScatter_ValueChanged);
			this.label16.ImeMode = ImeMode.NoControl;
			this.label16.Location = new Point(50, 0x19);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(0x9c, 0x17);
			this.label16.TabIndex = 0x3f;
			this.label16.Text = "Scattering:";
			this.label16.TextAlign = ContentAlignment.MiddleRight;
			this.label1.ImeMode = ImeMode.NoControl;
			this.label1.Location = new Point(50, 77);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(0x9c, 0x17);
			this.label1.TabIndex = 0x3f;
			this.label1.Text = "Absorption:";
			this.label1.TextAlign = ContentAlignment.MiddleRight;
			int[] decimalArray3 = new int[4];
			decimalArray3[0] = 1;
			decimalArray3[1] = 0;
			decimalArray3[2] = 0;
			decimalArray3[3] = 131072;
			this.FogAbsorption.DecimalPlaces = 3;
			this.FogAbsorption.Increment = new decimal(decimalArray3);
			this.FogAbsorption.Location = new System.Drawing.Point(211, 80);
			int[] decimalArray4 = new int[4];
			decimalArray4[0] = 1;
			decimalArray4[1] = 0;
			decimalArray4[2] = 0;
			decimalArray4[3] = 0;
			this.FogAbsorption.Maximum = new decimal(decimalArray4);
			this.FogAbsorption.Name = "FogAbsorption";
			this.FogAbsorption.Size = new System.Drawing.Size(63, 20);
			this.FogAbsorption.TabIndex = 64;
			this.FogAbsorption.ValueChanged += new System.EventHandler(FogAbsorption_ValueChanged);
			this.label2.ImeMode = ImeMode.NoControl;
			this.label2.Location = new Point(0x19, 0x33);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(0xb5, 0x17);
			this.label2.TabIndex = 0x3f;
			this.label2.Text = "Scattering Direction:";
			this.label2.TextAlign = ContentAlignment.MiddleRight;
			int[] decimalArray5 = new int[4];
			decimalArray5[0] = 1;
			decimalArray5[1] = 0;
			decimalArray5[2] = 0;
			decimalArray5[3] = 131072;
			this.FogDirection.DecimalPlaces = 3;
			this.FogDirection.Increment = new decimal(decimalArray5);
			this.FogDirection.Location = new System.Drawing.Point(211, 0x36);
			int[] decimalArray6 = new int[4];
			decimalArray6[0] = 1;
			decimalArray6[1] = 0;
			decimalArray6[2] = 0;
			decimalArray6[3] = 0;
			this.FogDirection.Maximum = new decimal(decimalArray6);
			this.FogDirection.Name = "FogDirection";
			this.FogDirection.Size = new System.Drawing.Size(0x3f, 20);
			this.FogDirection.TabIndex = 0x40;
			this.FogDirection.ValueChanged += new EventHandler(FogDirection_ValueChanged);
			this.FogColor.BackColor = Color.White;
			this.FogColor.FlatStyle = FlatStyle.Flat;
			this.FogColor.Location = new System.Drawing.Point(211, 0x6a);
			this.FogColor.Name = "FogColor";
			this.FogColor.Size = new System.Drawing.Size(0x3f, 0x17);
			this.FogColor.TabIndex = 0x41;
			this.FogColor.UseVisualStyleBackColor = false;
			this.FogColor.Click += new EventHandler(FogColor_Click);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(0x11c, 0x106);
			base.Controls.Add(this.FogColor);
			base.Controls.Add(this.FogAbsorption);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.FogDirection);
			base.Controls.Add(this.label2);
			base.Controls.Add(this.fogScatter);
			base.Controls.Add(this.label16);
			base.Controls.Add(this.button2);
			base.Controls.Add(this.button1);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "FogForm";
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Fog";
			base.Load += new EventHandler(FogForm_Load);
			this.fogScatter.EndInit();
			this.FogAbsorption.EndInit();
			this.FogDirection.EndInit();
			base.ResumeLayout(false);
		}

		private void fogScatter_ValueChanged(object sender, EventArgs e) {
		}

		private void FogDirection_ValueChanged(object sender, EventArgs e) {
		}

		private void FogAbsorption_ValueChanged(object sender, EventArgs e) {
		}

		private void FogForm_Load(object sender, EventArgs e) {
		}

		// The fog colour from the colour picker; the button keeps it for the caller.
		private void FogColor_Click(object sender, EventArgs e) {
			// The current back colour is offered as the starting choice and is replaced only when
			// PickColor returns true, so cancelling keeps it.
			Color c = this.FogColor.BackColor;
			if (Module1.PickColor(ref c, this)) {
				this.FogColor.BackColor = c;
			}
		}

		protected override void Dispose(bool disposing) {
			// Only an explicit dispose releases the components; the finally block still disposes
			// the form if that throws.
			if (disposing) {
				try {
					ReleaseResources();
				} finally {
					base.Dispose(true);
				}
			} else {
				base.Dispose(false);
			}
		}
	}
}
