namespace LanmeZo
{
	partial class _MESolidColor
	{
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.PictureBox colorControlHolder;
		private System.Windows.Forms.PictureBox PreviewPlaceHolder;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox nameEdit;
		private System.Windows.Forms.Button Advanced;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Button okButton;
		
		private System.ComponentModel.Container components = null;
		public unsafe CArMaterial* m_pMaterial;
        public _MEPreview m_pPreview;
        private LanmeZo.ColorControl colorControl;
        public float m_ToMeters;
        public int m_bIgnore;

		public _MESolidColor()
		{
			bool succeeded = false;
			try
			{
				this.InitializeComponent();
				this.m_pPreview = new _MEPreview();
				System.Drawing.Point location = this.PreviewPlaceHolder.Location;
				this.m_pPreview.Location = location;
				System.Drawing.Size size = this.PreviewPlaceHolder.Size;
				this.m_pPreview.Size = size;
				this.m_pPreview.m_PreviewGeometryChanged = (_MEPreview.PreviewGeometryChangedHandler)System.Delegate.Combine(this.m_pPreview.m_PreviewGeometryChanged, new _MEPreview.PreviewGeometryChangedHandler(this.PreviewGeometryChanged));
				base.Controls.Add(this.m_pPreview);
				succeeded = true;
			}
			finally
			{
				if(!(succeeded))
				{
					base.Dispose(true);
				}
			}
		}

		protected override void Dispose(bool e)
		{
			if(e)
			{
				try
				{
					if(this.components != null)
					{
						System.IDisposable disposable = this.components;
						if(disposable != null)
						{
							disposable.Dispose();
						}
					}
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

		public void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_MESolidColor));
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.colorControlHolder = new System.Windows.Forms.PictureBox();
			this.PreviewPlaceHolder = new System.Windows.Forms.PictureBox();
			this.label3 = new System.Windows.Forms.Label();
			this.nameEdit = new System.Windows.Forms.TextBox();
			this.Advanced = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.okButton = new System.Windows.Forms.Button();
			this.groupBox4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.colorControlHolder)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PreviewPlaceHolder)).BeginInit();
			this.SuspendLayout();

			this.groupBox4.Controls.Add(this.colorControlHolder);
			resources.ApplyResources(this.groupBox4, "groupBox4");
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.TabStop = false;

			resources.ApplyResources(this.colorControlHolder, "colorControlHolder");
			this.colorControlHolder.Name = "colorControlHolder";
			this.colorControlHolder.TabStop = false;

			resources.ApplyResources(this.PreviewPlaceHolder, "PreviewPlaceHolder");
			this.PreviewPlaceHolder.Name = "PreviewPlaceHolder";
			this.PreviewPlaceHolder.TabStop = false;

			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";

			resources.ApplyResources(this.nameEdit, "nameEdit");
			this.nameEdit.Name = "nameEdit";
			this.nameEdit.TextChanged += new System.EventHandler(this.nameEdit_TextChanged);

			this.Advanced.DialogResult = System.Windows.Forms.DialogResult.Ignore;
			resources.ApplyResources(this.Advanced, "Advanced");
			this.Advanced.Name = "Advanced";
			this.Advanced.UseVisualStyleBackColor = true;

			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.cancelButton, "cancelButton");
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.UseVisualStyleBackColor = true;
			
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.okButton, "okButton");
			this.okButton.Name = "okButton";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new System.EventHandler(this.okButton_Click);

			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.PreviewPlaceHolder);
			this.Controls.Add(this.nameEdit);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.Advanced);
			this.Controls.Add(this.cancelButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "_MESolidColor";
			this.Load += new System.EventHandler(this._MESolidColor_Load);
			this.Shown += new System.EventHandler(this._MESolidColor_Shown);
			this.groupBox4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.colorControlHolder)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PreviewPlaceHolder)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
