using System;

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LanmeZo 
{
	partial class Animation
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(Animation));
			OK = new System.Windows.Forms.Button();
			Farm = new System.Windows.Forms.Button();
			Raytrace = new System.Windows.Forms.Button();
			Preview = new System.Windows.Forms.Button();
			toolStrip1 = new System.Windows.Forms.ToolStrip();
			saveAnimation = new System.Windows.Forms.ToolStripButton();
			AnimationList = new System.Windows.Forms.ToolStripComboBox();
			Frames = new System.Windows.Forms.NumericUpDown();
			Camera = new System.Windows.Forms.Button();
			Target = new System.Windows.Forms.Button();
			hasTarget = new System.Windows.Forms.CheckBox();
			label3 = new System.Windows.Forms.Label();
			ResY = new System.Windows.Forms.NumericUpDown();
			ResX = new System.Windows.Forms.NumericUpDown();
			label10 = new System.Windows.Forms.Label();
			label11 = new System.Windows.Forms.Label();
			Alpha = new System.Windows.Forms.CheckBox();
			label4 = new System.Windows.Forms.Label();
			StartFrame = new System.Windows.Forms.NumericUpDown();
			MaxFrame = new System.Windows.Forms.NumericUpDown();
			FOV = new System.Windows.Forms.NumericUpDown();
			label1 = new System.Windows.Forms.Label();
			label6 = new System.Windows.Forms.Label();
			label8 = new System.Windows.Forms.Label();
			Burn = new System.Windows.Forms.NumericUpDown();
			Saturation = new System.Windows.Forms.NumericUpDown();
			Brightness = new System.Windows.Forms.NumericUpDown();
			label7 = new System.Windows.Forms.Label();
			AutoExposure = new System.Windows.Forms.CheckBox();
			groupBox1 = new System.Windows.Forms.GroupBox();
			someFrames = new System.Windows.Forms.RadioButton();
			allFrames = new System.Windows.Forms.RadioButton();
			cameraLabel = new System.Windows.Forms.Label();
			targetLabel = new System.Windows.Forms.Label();
			Passes = new System.Windows.Forms.NumericUpDown();
			label2 = new System.Windows.Forms.Label();
			folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			toolStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(Frames)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(ResY)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(ResX)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(StartFrame)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(MaxFrame)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(FOV)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(Burn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(Saturation)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(Brightness)).BeginInit();
			groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(Passes)).BeginInit();
			SuspendLayout();
			// 
			// OK
			// 
			resources.ApplyResources(OK, "OK");
			OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			OK.Name = "OK";
			OK.UseVisualStyleBackColor = true;
			OK.Click += new System.EventHandler(OK_Click);
			// 
			// Farm
			// 
			resources.ApplyResources(Farm, "Farm");
			Farm.Name = "Farm";
			Farm.UseVisualStyleBackColor = true;
			Farm.Click += new System.EventHandler(Farm_Click);
			// 
			// Raytrace
			// 
			resources.ApplyResources(Raytrace, "Raytrace");
			Raytrace.Name = "Raytrace";
			Raytrace.UseVisualStyleBackColor = true;
			Raytrace.Click += new System.EventHandler(Raytrace_Click);
			// 
			// Preview
			// 
			resources.ApplyResources(Preview, "Preview");
			Preview.Name = "Preview";
			Preview.UseVisualStyleBackColor = true;
			Preview.Click += new System.EventHandler(Preview_Click);
			// 
			// toolStrip1
			// 
			toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            saveAnimation,
            AnimationList});
			resources.ApplyResources(toolStrip1, "toolStrip1");
			toolStrip1.Name = "toolStrip1";
			// 
			// saveAnimation
			// 
			saveAnimation.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			saveAnimation.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(saveAnimation, "saveAnimation");
			saveAnimation.Name = "saveAnimation";
			saveAnimation.Click += new System.EventHandler(saveAnimation_Click);
			// 
			// AnimationList
			// 
			AnimationList.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			AnimationList.Items.AddRange(new object[] {
            resources.GetString("AnimationList.Items")});
			AnimationList.Name = "AnimationList";
			resources.ApplyResources(AnimationList, "AnimationList");
			AnimationList.SelectedIndexChanged += new System.EventHandler(this.AnimationList_SelectedIndexChanged);
			AnimationList.Click += new System.EventHandler(this.AnimationList_Click);
			// 
			// Frames
			// 
			resources.ApplyResources(Frames, "Frames");
			Frames.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
			Frames.Name = "Frames";
			Frames.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			Frames.ValueChanged += new System.EventHandler(Frames_ValueChanged);
			// 
			// Camera
			// 
			resources.ApplyResources(Camera, "Camera");
			Camera.Name = "Camera";
			Camera.UseVisualStyleBackColor = true;
			Camera.Click += new System.EventHandler(Camera_Click);
			// 
			// Target
			// 
			resources.ApplyResources(Target, "Target");
			Target.Name = "Target";
			Target.UseVisualStyleBackColor = true;
			Target.Click += new System.EventHandler(Target_Click);
			// 
			// hasTarget
			// 
			resources.ApplyResources(hasTarget, "hasTarget");
			hasTarget.Name = "hasTarget";
			hasTarget.UseVisualStyleBackColor = true;
			hasTarget.CheckedChanged += new System.EventHandler(hasTarget_CheckedChanged);
			// 
			// label3
			// 
			resources.ApplyResources(label3, "label3");
			label3.Name = "label3";
			// 
			// ResY
			// 
			resources.ApplyResources(ResY, "ResY");
			ResY.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
			ResY.Minimum = new decimal(new int[] {
            32,
            0,
            0,
            0});
			ResY.Name = "ResY";
			ResY.Value = new decimal(new int[] {
            240,
            0,
            0,
            0});
			ResY.ValueChanged += new System.EventHandler(ResY_ValueChanged);
			// 
			// ResX
			// 
			resources.ApplyResources(ResX, "ResX");
			ResX.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
			ResX.Minimum = new decimal(new int[] {
            32,
            0,
            0,
            0});
			ResX.Name = "ResX";
			ResX.Value = new decimal(new int[] {
            320,
            0,
            0,
            0});
			ResX.ValueChanged += new System.EventHandler(ResX_ValueChanged);
			// 
			// label10
			// 
			resources.ApplyResources(label10, "label10");
			label10.Name = "label10";
			// 
			// label11
			// 
			resources.ApplyResources(label11, "label11");
			label11.Name = "label11";
			// 
			// Alpha
			// 
			resources.ApplyResources(Alpha, "Alpha");
			Alpha.Name = "Alpha";
			Alpha.UseVisualStyleBackColor = true;
			Alpha.CheckedChanged += new System.EventHandler(Alpha_CheckedChanged);
			// 
			// label4
			// 
			resources.ApplyResources(label4, "label4");
			label4.Name = "label4";
			// 
			// StartFrame
			// 
			resources.ApplyResources(StartFrame, "StartFrame");
			StartFrame.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
			StartFrame.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			StartFrame.Name = "StartFrame";
			StartFrame.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			StartFrame.ValueChanged += new System.EventHandler(StartFrame_ValueChanged);
			// 
			// MaxFrame
			// 
			resources.ApplyResources(MaxFrame, "MaxFrame");
			MaxFrame.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
			MaxFrame.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			MaxFrame.Name = "MaxFrame";
			MaxFrame.Value = new decimal(new int[] {
            99999,
            0,
            0,
            0});
			MaxFrame.ValueChanged += new System.EventHandler(MaxFrame_ValueChanged);
			// 
			// FOV
			// 
			resources.ApplyResources(FOV, "FOV");
			FOV.Maximum = new decimal(new int[] {
            160,
            0,
            0,
            0});
			FOV.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
			FOV.Name = "FOV";
			FOV.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
			FOV.ValueChanged += new System.EventHandler(FOV_ValueChanged);
			// 
			// label1
			// 
			resources.ApplyResources(label1, "label1");
			label1.Name = "label1";
			// 
			// label6
			// 
			resources.ApplyResources(label6, "label6");
			label6.Name = "label6";
			// 
			// label8
			// 
			resources.ApplyResources(label8, "label8");
			label8.Name = "label8";
			// 
			// Burn
			// 
			Burn.DecimalPlaces = 2;
			resources.ApplyResources(Burn, "Burn");
			Burn.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			Burn.Name = "Burn";
			Burn.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
			Burn.ValueChanged += new System.EventHandler(Burn_ValueChanged);
			// 
			// Saturation
			// 
			Saturation.DecimalPlaces = 2;
			resources.ApplyResources(Saturation, "Saturation");
			Saturation.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			Saturation.Name = "Saturation";
			Saturation.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			Saturation.ValueChanged += new System.EventHandler(Saturation_ValueChanged);
			// 
			// Brightness
			// 
			Brightness.DecimalPlaces = 2;
			resources.ApplyResources(Brightness, "Brightness");
			Brightness.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			Brightness.Name = "Brightness";
			Brightness.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
			Brightness.ValueChanged += new System.EventHandler(Brightness_ValueChanged);
			// 
			// label7
			// 
			resources.ApplyResources(label7, "label7");
			label7.Name = "label7";
			// 
			// AutoExposure
			// 
			resources.ApplyResources(AutoExposure, "AutoExposure");
			AutoExposure.Name = "AutoExposure";
			AutoExposure.UseVisualStyleBackColor = true;
			AutoExposure.CheckedChanged += new System.EventHandler(AutoExposure_CheckedChanged);
			// 
			// groupBox1
			// 
			groupBox1.Controls.Add(someFrames);
			groupBox1.Controls.Add(allFrames);
			groupBox1.Controls.Add(StartFrame);
			groupBox1.Controls.Add(MaxFrame);
			groupBox1.Controls.Add(label4);
			resources.ApplyResources(groupBox1, "groupBox1");
			groupBox1.Name = "groupBox1";
			groupBox1.TabStop = false;
			// 
			// someFrames
			// 
			resources.ApplyResources(someFrames, "someFrames");
			someFrames.Name = "someFrames";
			someFrames.TabStop = true;
			someFrames.UseVisualStyleBackColor = true;
			someFrames.CheckedChanged += new System.EventHandler(someFrames_CheckedChanged);
			// 
			// allFrames
			// 
			resources.ApplyResources(allFrames, "allFrames");
			allFrames.Name = "allFrames";
			allFrames.TabStop = true;
			allFrames.UseVisualStyleBackColor = true;
			allFrames.CheckedChanged += new System.EventHandler(allFrames_CheckedChanged);
			// 
			// cameraLabel
			// 
			resources.ApplyResources(cameraLabel, "cameraLabel");
			cameraLabel.Name = "cameraLabel";
			// 
			// targetLabel
			// 
			resources.ApplyResources(targetLabel, "targetLabel");
			targetLabel.Name = "targetLabel";
			// 
			// Passes
			// 
			resources.ApplyResources(Passes, "Passes");
			Passes.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
			Passes.Name = "Passes";
			Passes.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			Passes.ValueChanged += new System.EventHandler(Passes_ValueChanged);
			// 
			// label2
			// 
			resources.ApplyResources(label2, "label2");
			label2.Name = "label2";
			// 
			// Animation
			// 
			resources.ApplyResources(this, "$this");
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(targetLabel);
			Controls.Add(cameraLabel);
			Controls.Add(groupBox1);
			Controls.Add(label6);
			Controls.Add(label8);
			Controls.Add(Burn);
			Controls.Add(Saturation);
			Controls.Add(Brightness);
			Controls.Add(label7);
			Controls.Add(ResY);
			Controls.Add(AutoExposure);
			Controls.Add(Alpha);
			Controls.Add(ResX);
			Controls.Add(label10);
			Controls.Add(label11);
			Controls.Add(hasTarget);
			Controls.Add(Target);
			Controls.Add(Camera);
			Controls.Add(label1);
			Controls.Add(label2);
			Controls.Add(label3);
			Controls.Add(FOV);
			Controls.Add(Passes);
			Controls.Add(Frames);
			Controls.Add(toolStrip1);
			Controls.Add(OK);
			Controls.Add(Farm);
			Controls.Add(Raytrace);
			Controls.Add(Preview);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "Animation";
			Load += new System.EventHandler(Animation_Load);
			Shown += new System.EventHandler(Animation_Shown);
			toolStrip1.ResumeLayout(false);
			toolStrip1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(Frames)).EndInit();
			((System.ComponentModel.ISupportInitialize)(ResY)).EndInit();
			((System.ComponentModel.ISupportInitialize)(ResX)).EndInit();
			((System.ComponentModel.ISupportInitialize)(StartFrame)).EndInit();
			((System.ComponentModel.ISupportInitialize)(MaxFrame)).EndInit();
			((System.ComponentModel.ISupportInitialize)(FOV)).EndInit();
			((System.ComponentModel.ISupportInitialize)(Burn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(Saturation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(Brightness)).EndInit();
			groupBox1.ResumeLayout(false);
			groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(Passes)).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
		#endregion
		private System.Windows.Forms.Button OK;		
		private System.Windows.Forms.Button Farm;
		private System.Windows.Forms.Button Raytrace;
		private System.Windows.Forms.Button Preview;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton saveAnimation;
		public System.Windows.Forms.ToolStripComboBox AnimationList;
		private System.Windows.Forms.NumericUpDown Frames;
		private System.Windows.Forms.Button Camera;
		private System.Windows.Forms.Button Target;
		private System.Windows.Forms.CheckBox hasTarget;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.NumericUpDown ResY;
		private System.Windows.Forms.NumericUpDown ResX;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.CheckBox Alpha;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.NumericUpDown StartFrame;
		private System.Windows.Forms.NumericUpDown MaxFrame;
		private System.Windows.Forms.NumericUpDown FOV;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.NumericUpDown Burn;
		private System.Windows.Forms.NumericUpDown Saturation;
		private System.Windows.Forms.NumericUpDown Brightness;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.CheckBox AutoExposure;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton someFrames;
		private System.Windows.Forms.RadioButton allFrames;
		private System.Windows.Forms.Label cameraLabel;
		private System.Windows.Forms.Label targetLabel;
		public unsafe CNavInfo *m_pInfo=null;
		public unsafe CCPServices *m_pHost=null;
		
		public int m_ValidPaths;
		public int m_bIgnore;
		private NumericUpDown Passes;
		private Label label2;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
		private System.ComponentModel.Container components;
	}
}
