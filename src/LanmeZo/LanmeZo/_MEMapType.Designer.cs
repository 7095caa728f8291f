namespace LanmeZo
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System;
    
    public class _MEMapType : Form
    {
        public GroupBox groupBox1;
        
        public RadioButton Displacement;
        
        public RadioButton Opacity;
        
        public RadioButton Specular;
        
        public RadioButton Normal;
        
        public RadioButton Bump;
        
        public RadioButton Color;
        
        public TextBox textBox1;
        
        public Button button1;
        
        public Button button2;
        
        private Container components;
        
        public _MEMapType()
        {
            try
            {
                InitializeComponent();
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }
        
        private void DisposeComponents()
        {
            if (components != null)
            {
                components.Dispose();
            }
        }
        
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(_MEMapType));
            this.groupBox1 = new GroupBox();
            this.Displacement = new RadioButton();
            this.Opacity = new RadioButton();
            this.Specular = new RadioButton();
            this.Normal = new RadioButton();
            this.Bump = new RadioButton();
            this.Color = new RadioButton();
            this.textBox1 = new TextBox();
            this.button1 = new Button();
            this.button2 = new Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.Displacement);
            this.groupBox1.Controls.Add(this.Opacity);
            this.groupBox1.Controls.Add(this.Specular);
            this.groupBox1.Controls.Add(this.Normal);
            this.groupBox1.Controls.Add(this.Bump);
            this.groupBox1.Controls.Add(this.Color);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // Displacement
            // 
            resources.ApplyResources(this.Displacement, "Displacement");
            this.Displacement.Name = "Displacement";
            this.Displacement.TabStop = true;
            this.Displacement.UseVisualStyleBackColor = true;
            // 
            // Opacity
            // 
            resources.ApplyResources(this.Opacity, "Opacity");
            this.Opacity.Name = "Opacity";
            this.Opacity.TabStop = true;
            this.Opacity.UseVisualStyleBackColor = true;
            // 
            // Specular
            // 
            resources.ApplyResources(this.Specular, "Specular");
            this.Specular.Name = "Specular";
            this.Specular.TabStop = true;
            this.Specular.UseVisualStyleBackColor = true;
            // 
            // Normal
            // 
            resources.ApplyResources(this.Normal, "Normal");
            this.Normal.Name = "Normal";
            this.Normal.TabStop = true;
            this.Normal.UseVisualStyleBackColor = true;
            // 
            // Bump
            // 
            resources.ApplyResources(this.Bump, "Bump");
            this.Bump.Name = "Bump";
            this.Bump.TabStop = true;
            this.Bump.UseVisualStyleBackColor = true;
            // 
            // Color
            // 
            resources.ApplyResources(this.Color, "Color");
            this.Color.Name = "Color";
            this.Color.TabStop = true;
            this.Color.UseVisualStyleBackColor = true;
            // 
            // textBox1
            // 
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            // 
            // button1
            // 
            this.button1.DialogResult = DialogResult.OK;
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            this.button2.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // _MEMapType
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.groupBox1);
            this.Name = "_MEMapType";
            this.Load += new EventHandler(this._MEMapType_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        
        private void _MEMapType_Load(Object sender, EventArgs e)
        {
            WinFormsLocalizer.m_pLocalizer.LocalizeForm(this);
        }
        
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] Boolean disposing)
        {
            if (disposing)
            {
                try
                {
                    DisposeComponents();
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
