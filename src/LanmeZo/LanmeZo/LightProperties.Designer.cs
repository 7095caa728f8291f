namespace LanmeZo
{
    partial class LightProperties
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.Color = new System.Windows.Forms.Button();
            this.VisCheck = new System.Windows.Forms.CheckBox();
            this.OnCheck = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.FromFileCheck = new System.Windows.Forms.CheckBox();
            this.BrightnessEdit = new System.Windows.Forms.NumericUpDown();
            this.BrightnessUnits = new System.Windows.Forms.ComboBox();
            this.DistributionGroup = new System.Windows.Forms.GroupBox();
            this.FileName = new System.Windows.Forms.Label();
            this.Aim = new System.Windows.Forms.Button();
            this.Browse = new System.Windows.Forms.Button();
            this.BeamAngle = new System.Windows.Forms.NumericUpDown();
            this.Distribution = new System.Windows.Forms.ComboBox();
            this.BeamAngleLabel = new System.Windows.Forms.Label();
            this.NameLabel = new System.Windows.Forms.Label();
            this.NameEdit = new System.Windows.Forms.TextBox();
            this.OK = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ObjectColor = new System.Windows.Forms.CheckBox();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BrightnessEdit)).BeginInit();
            this.DistributionGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BeamAngle)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Color
            // 
            this.Color.BackColor = System.Drawing.Color.White;
            this.Color.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Color.Location = new System.Drawing.Point(6, 19);
            this.Color.Name = "Color";
            this.Color.Size = new System.Drawing.Size(159, 23);
            this.Color.TabIndex = 12;
            this.Color.UseVisualStyleBackColor = false;
            this.Color.Click += new System.EventHandler(this.Color_Click);
            // 
            // VisCheck
            // 
            this.VisCheck.AutoSize = true;
            this.VisCheck.Checked = true;
            this.VisCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.VisCheck.Location = new System.Drawing.Point(84, 13);
            this.VisCheck.Name = "VisCheck";
            this.VisCheck.Size = new System.Drawing.Size(56, 17);
            this.VisCheck.TabIndex = 9;
            this.VisCheck.Text = "Visible";
            this.VisCheck.UseVisualStyleBackColor = true;
            this.VisCheck.CheckedChanged += new System.EventHandler(this.VisCheck_CheckedChanged);
            // 
            // OnCheck
            // 
            this.OnCheck.AutoSize = true;
            this.OnCheck.Checked = true;
            this.OnCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.OnCheck.Location = new System.Drawing.Point(17, 13);
            this.OnCheck.Name = "OnCheck";
            this.OnCheck.Size = new System.Drawing.Size(40, 17);
            this.OnCheck.TabIndex = 10;
            this.OnCheck.Text = "On";
            this.OnCheck.UseVisualStyleBackColor = true;
            this.OnCheck.CheckedChanged += new System.EventHandler(this.OnCheck_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.FromFileCheck);
            this.groupBox2.Controls.Add(this.BrightnessEdit);
            this.groupBox2.Controls.Add(this.BrightnessUnits);
            this.groupBox2.Location = new System.Drawing.Point(11, 154);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(310, 68);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Brightness";
            // 
            // FromFileCheck
            // 
            this.FromFileCheck.AutoSize = true;
            this.FromFileCheck.Location = new System.Drawing.Point(6, 46);
            this.FromFileCheck.Name = "FromFileCheck";
            this.FromFileCheck.Size = new System.Drawing.Size(68, 17);
            this.FromFileCheck.TabIndex = 2;
            this.FromFileCheck.Text = "From File";
            this.FromFileCheck.UseVisualStyleBackColor = true;
            // 
            // BrightnessEdit
            // 
            this.BrightnessEdit.DecimalPlaces = 2;
            this.BrightnessEdit.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.BrightnessEdit.Location = new System.Drawing.Point(6, 19);
            this.BrightnessEdit.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.BrightnessEdit.Name = "BrightnessEdit";
            this.BrightnessEdit.Size = new System.Drawing.Size(77, 20);
            this.BrightnessEdit.TabIndex = 1;
            this.BrightnessEdit.ValueChanged += new System.EventHandler(this.BrightnessEdit_ValueChanged);
            // 
            // BrightnessUnits
            // 
            this.BrightnessUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.BrightnessUnits.FormattingEnabled = true;
            this.BrightnessUnits.Items.AddRange(new object[] {
            "Incandescent Watts",
            "Lumens"});
            this.BrightnessUnits.Location = new System.Drawing.Point(89, 19);
            this.BrightnessUnits.Name = "BrightnessUnits";
            this.BrightnessUnits.Size = new System.Drawing.Size(203, 21);
            this.BrightnessUnits.TabIndex = 0;
            this.BrightnessUnits.SelectedIndexChanged += new System.EventHandler(this.BrightnessUnits_SelectedIndexChanged);
            // 
            // DistributionGroup
            // 
            this.DistributionGroup.Controls.Add(this.FileName);
            this.DistributionGroup.Controls.Add(this.Aim);
            this.DistributionGroup.Controls.Add(this.Browse);
            this.DistributionGroup.Controls.Add(this.BeamAngle);
            this.DistributionGroup.Controls.Add(this.Distribution);
            this.DistributionGroup.Controls.Add(this.BeamAngleLabel);
            this.DistributionGroup.Location = new System.Drawing.Point(11, 62);
            this.DistributionGroup.Name = "DistributionGroup";
            this.DistributionGroup.Size = new System.Drawing.Size(311, 86);
            this.DistributionGroup.TabIndex = 8;
            this.DistributionGroup.TabStop = false;
            this.DistributionGroup.Text = "Light Pattern";
            // 
            // FileName
            // 
            this.FileName.AutoSize = true;
            this.FileName.Enabled = false;
            this.FileName.Location = new System.Drawing.Point(106, 59);
            this.FileName.Name = "FileName";
            this.FileName.Size = new System.Drawing.Size(72, 13);
            this.FileName.TabIndex = 3;
            this.FileName.Text = "c:\\ies\\test.ies";
            // 
            // Aim
            // 
            this.Aim.Location = new System.Drawing.Point(6, 28);
            this.Aim.Name = "Aim";
            this.Aim.Size = new System.Drawing.Size(94, 23);
            this.Aim.TabIndex = 2;
            this.Aim.Text = "Aim <";
            this.Aim.UseVisualStyleBackColor = true;
            this.Aim.Visible = false;
            this.Aim.Click += new System.EventHandler(this.Aim_Click);
            // 
            // Browse
            // 
            this.Browse.Enabled = false;
            this.Browse.Location = new System.Drawing.Point(6, 54);
            this.Browse.Name = "Browse";
            this.Browse.Size = new System.Drawing.Size(94, 23);
            this.Browse.TabIndex = 2;
            this.Browse.Text = "Browse...";
            this.Browse.UseVisualStyleBackColor = true;
            // 
            // BeamAngle
            // 
            this.BeamAngle.DecimalPlaces = 1;
            this.BeamAngle.Enabled = false;
            this.BeamAngle.Location = new System.Drawing.Point(228, 28);
            this.BeamAngle.Maximum = new decimal(new int[] {
            170,
            0,
            0,
            0});
            this.BeamAngle.Name = "BeamAngle";
            this.BeamAngle.Size = new System.Drawing.Size(64, 20);
            this.BeamAngle.TabIndex = 1;
            this.BeamAngle.ValueChanged += new System.EventHandler(this.BeamAngle_ValueChanged);
            // 
            // Distribution
            // 
            this.Distribution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Distribution.FormattingEnabled = true;
            this.Distribution.Items.AddRange(new object[] {
            "All Directions",
            "Spot",
            "Single Sided",
            "From File"});
            this.Distribution.Location = new System.Drawing.Point(119, 0);
            this.Distribution.Name = "Distribution";
            this.Distribution.Size = new System.Drawing.Size(174, 21);
            this.Distribution.TabIndex = 0;
            this.Distribution.SelectedIndexChanged += new System.EventHandler(this.Distribution_SelectedIndexChanged);
            // 
            // BeamAngleLabel
            // 
            this.BeamAngleLabel.Enabled = false;
            this.BeamAngleLabel.Location = new System.Drawing.Point(116, 26);
            this.BeamAngleLabel.Name = "BeamAngleLabel";
            this.BeamAngleLabel.Size = new System.Drawing.Size(109, 20);
            this.BeamAngleLabel.TabIndex = 1;
            this.BeamAngleLabel.Text = "Beam Angle:";
            this.BeamAngleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // NameLabel
            // 
            this.NameLabel.Location = new System.Drawing.Point(11, 33);
            this.NameLabel.Name = "NameLabel";
            this.NameLabel.Size = new System.Drawing.Size(67, 23);
            this.NameLabel.TabIndex = 6;
            this.NameLabel.Text = "Name:";
            this.NameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // NameEdit
            // 
            this.NameEdit.Location = new System.Drawing.Point(84, 36);
            this.NameEdit.Name = "NameEdit";
            this.NameEdit.Size = new System.Drawing.Size(219, 20);
            this.NameEdit.TabIndex = 5;
            this.NameEdit.Leave += new System.EventHandler(this.NameEdit_Leave);
            // 
            // OK
            // 
            this.OK.Location = new System.Drawing.Point(80, 317);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(75, 23);
            this.OK.TabIndex = 13;
            this.OK.Text = "OK";
            this.OK.UseVisualStyleBackColor = true;
            this.OK.Click += new System.EventHandler(this.OK_Click);
            // 
            // Cancel
            // 
            this.Cancel.Location = new System.Drawing.Point(161, 317);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(75, 23);
            this.Cancel.TabIndex = 13;
            this.Cancel.Text = "Cancel";
            this.Cancel.UseVisualStyleBackColor = true;
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ObjectColor);
            this.groupBox1.Controls.Add(this.Color);
            this.groupBox1.Location = new System.Drawing.Point(11, 228);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(310, 73);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Color";
            // 
            // ObjectColor
            // 
            this.ObjectColor.AutoSize = true;
            this.ObjectColor.Location = new System.Drawing.Point(6, 48);
            this.ObjectColor.Name = "ObjectColor";
            this.ObjectColor.Size = new System.Drawing.Size(106, 17);
            this.ObjectColor.TabIndex = 13;
            this.ObjectColor.Text = "Use Object Color";
            this.ObjectColor.UseVisualStyleBackColor = true;
            this.ObjectColor.CheckedChanged += new System.EventHandler(this.ObjectColor_CheckedChanged);
            // 
            // LightProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(334, 352);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.OK);
            this.Controls.Add(this.VisCheck);
            this.Controls.Add(this.OnCheck);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.DistributionGroup);
            this.Controls.Add(this.NameLabel);
            this.Controls.Add(this.NameEdit);
            this.Name = "LightProperties";
            this.Text = "LightProperties";
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BrightnessEdit)).EndInit();
            this.DistributionGroup.ResumeLayout(false);
            this.DistributionGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BeamAngle)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        public System.Windows.Forms.Button Color;
        private System.Windows.Forms.CheckBox VisCheck;
        private System.Windows.Forms.CheckBox OnCheck;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox FromFileCheck;
        private System.Windows.Forms.NumericUpDown BrightnessEdit;
        private System.Windows.Forms.ComboBox BrightnessUnits;
        private System.Windows.Forms.GroupBox DistributionGroup;
        private System.Windows.Forms.Label FileName;
        private System.Windows.Forms.Button Aim;
        private System.Windows.Forms.Button Browse;
        private System.Windows.Forms.NumericUpDown BeamAngle;
        private System.Windows.Forms.ComboBox Distribution;
        private System.Windows.Forms.Label BeamAngleLabel;
        private System.Windows.Forms.Label NameLabel;
        private System.Windows.Forms.TextBox NameEdit;
        private System.Windows.Forms.Button OK;
        private System.Windows.Forms.Button Cancel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox ObjectColor;
    }
}
