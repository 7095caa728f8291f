namespace LanmeZo
{
	partial class PlantForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.Ok = new System.Windows.Forms.Button();
			this.Cancel = new System.Windows.Forms.Button();
			this.editDef = new System.Windows.Forms.Button();
			this.Age = new System.Windows.Forms.TrackBar();
			this.AgeText = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.Age)).BeginInit();
			this.SuspendLayout();
			// 
			// Ok
			// 
			this.Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.Ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Ok.Location = new System.Drawing.Point(36, 250);
			this.Ok.Name = "Ok";
			this.Ok.Size = new System.Drawing.Size(75, 23);
			this.Ok.TabIndex = 0;
			this.Ok.Text = "OK";
			this.Ok.UseVisualStyleBackColor = true;
			this.Ok.Click += new System.EventHandler(this.Ok_Click);
			// 
			// Cancel
			// 
			this.Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Cancel.Location = new System.Drawing.Point(117, 250);
			this.Cancel.Name = "Cancel";
			this.Cancel.Size = new System.Drawing.Size(75, 23);
			this.Cancel.TabIndex = 0;
			this.Cancel.Text = "Cancel";
			this.Cancel.UseVisualStyleBackColor = true;
			// 
			// editDef
			// 
			this.editDef.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.editDef.Location = new System.Drawing.Point(319, 250);
			this.editDef.Name = "editDef";
			this.editDef.Size = new System.Drawing.Size(156, 23);
			this.editDef.TabIndex = 0;
			this.editDef.Text = "Edit Definition...";
			this.editDef.UseVisualStyleBackColor = true;
			this.editDef.Click += new System.EventHandler(this.editDef_Click);
			// 
			// Age
			// 
			this.Age.Location = new System.Drawing.Point(149, 12);
			this.Age.Maximum = 100;
			this.Age.Minimum = 1;
			this.Age.Name = "Age";
			this.Age.Size = new System.Drawing.Size(201, 45);
			this.Age.TabIndex = 1;
			this.Age.TickFrequency = 10;
			this.Age.Value = 1;
			this.Age.Scroll += new System.EventHandler(this.Age_Scroll);
			// 
			// AgeText
			// 
			this.AgeText.Location = new System.Drawing.Point(357, 13);
			this.AgeText.Name = "AgeText";
			this.AgeText.ReadOnly = true;
			this.AgeText.Size = new System.Drawing.Size(119, 20);
			this.AgeText.TabIndex = 2;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 13);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(140, 23);
			this.label1.TabIndex = 3;
			this.label1.Text = "Age: ";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// PlantForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(487, 285);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.AgeText);
			this.Controls.Add(this.Age);
			this.Controls.Add(this.editDef);
			this.Controls.Add(this.Cancel);
			this.Controls.Add(this.Ok);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PlantForm";
			this.Text = "Edit Plants";
			this.Shown += new System.EventHandler(this.PlantForm_Shown);
			((System.ComponentModel.ISupportInitialize)(this.Age)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Button Ok;
		private System.Windows.Forms.Button Cancel;
		private System.Windows.Forms.Button editDef;
		private System.Windows.Forms.TrackBar Age;
		private System.Windows.Forms.TextBox AgeText;
		private System.Windows.Forms.Label label1;
	}
	//partial class
}
//namespace
