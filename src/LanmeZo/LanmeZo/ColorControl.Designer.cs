namespace LanmeZo
{
    partial class ColorControl
    {
        unsafe private MitaLia.CColorPickerNative* m_pNative;

        private MitaLia.ColorBar m_pRedBar;

        private MitaLia.ColorBar m_pGreenBar;

        private MitaLia.ColorBar m_pBlueBar;

        private MitaLia.ColorSwatch m_pNewColor;

        private int m_bIgnore;

        public ColorChangedHandler m_ColorChanged;

        private bool bLocalized = false;
        
        public event ColorChangedHandler ColorChanged
        {
            add
            {
                m_ColorChanged = (ColorChangedHandler)System.Delegate.Combine(m_ColorChanged, value);
            }
            remove
            {
                m_ColorChanged = (ColorChangedHandler)System.Delegate.Remove(m_ColorChanged, value);
            }
        }

        protected override void Dispose(bool e)
        {
            if (e)
            {
                try
                {
                    if (components != null)
                    {
                        System.IDisposable disposable = components;
                        if (disposable != null)
                        {
                            disposable.Dispose();
                        }
                    }
                }
                finally
                {
                    unsafe { Module1.delete(m_pNative); m_pNative = null; }
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        public void raise_ColorChanged(object pObject)
        {
            if (m_ColorChanged != null)
            {
                m_ColorChanged(pObject);
            }
        }

        public virtual unsafe void SetColor(float* pCol)
        {
            SetColor(pCol, true);
        }

        public virtual unsafe void GetColor(float* pCol)
        {
            Module1.ColorPickerNativeColor(this.m_pNative, pCol);
        }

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
        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColorControl));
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
            resources.ApplyResources(this.blueHolder, "blueHolder");
            this.blueHolder.Name = "blueHolder";
            this.blueHolder.UseVisualStyleBackColor = true;
            // 
            // greenHolder
            // 
            resources.ApplyResources(this.greenHolder, "greenHolder");
            this.greenHolder.Name = "greenHolder";
            this.greenHolder.UseVisualStyleBackColor = true;
            // 
            // redHolder
            // 
            resources.ApplyResources(this.redHolder, "redHolder");
            this.redHolder.Name = "redHolder";
            this.redHolder.UseVisualStyleBackColor = true;
            // 
            // newColorHolder
            // 
            resources.ApplyResources(this.newColorHolder, "newColorHolder");
            this.newColorHolder.Name = "newColorHolder";
            this.newColorHolder.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // G
            // 
            resources.ApplyResources(this.G, "G");
            this.G.Name = "G";
            // 
            // blueEdit
            // 
            resources.ApplyResources(this.blueEdit, "blueEdit");
            this.blueEdit.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.blueEdit.Name = "blueEdit";
            this.blueEdit.ValueChanged += new System.EventHandler(this.blueEdit_ValueChanged);
            // 
            // greenEdit
            // 
            resources.ApplyResources(this.greenEdit, "greenEdit");
            this.greenEdit.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.greenEdit.Name = "greenEdit";
            this.greenEdit.ValueChanged += new System.EventHandler(this.greenEdit_ValueChanged);
            // 
            // redEdit
            // 
            resources.ApplyResources(this.redEdit, "redEdit");
            this.redEdit.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.redEdit.Name = "redEdit";
            this.redEdit.ValueChanged += new System.EventHandler(this.redEdit_ValueChanged);
            // 
            // ColorControl
            // 
            resources.ApplyResources(this, "$this");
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
            this.Load += new System.EventHandler(this.ColorControl_Load);
            this.Enter += new System.EventHandler(this.ColorControl_Enter);
            ((System.ComponentModel.ISupportInitialize)(this.blueEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.greenEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.redEdit)).EndInit();
            this.ResumeLayout(
        false);

        }

        #endregion
    }
}
