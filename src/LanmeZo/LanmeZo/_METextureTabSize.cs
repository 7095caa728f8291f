/*
 * Builds a size panel that groups the tiling fields with a lock button and an apply-to-all button,
 * and adds bump and proportion spin boxes paired with sliders, three more spin boxes and a
 * three-item map-type list. Layout and captions come from resources. The Load handler localizes
 * the panel, and Dispose frees the container before the base control.
 */
namespace LanmeZo
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.ExceptionServices;
    using System.Security.Permissions;
    using System.Windows.Forms;

    public class _METextureTabSize : UserControl
    { 
        private Label label2;
        private NumericUpDown TileY;
        private NumericUpDown TileX;
        private Button lockButton;
        private Label label1;
        private Button ApplyToAll;
        private NumericUpDown Bump;
        private TrackBar bumpSlider;
        private Label label24;
        private NumericUpDown proportion;
        private TrackBar proportionSlider;
        private Label label5;
        private Label label3;
        private NumericUpDown numericUpDown1;
        private Label label4;
        private NumericUpDown numericUpDown2;
        private Label label6;
        private NumericUpDown numericUpDown3;
        private GroupBox groupBox1;
        private ComboBox mapType;
        private Label label29;
        private Container components;

        /// <summary>
        /// A failed InitializeComponent leaves flag false, so the partly built panel is disposed
        /// before the exception escapes.
        /// </summary>
        public _METextureTabSize()
        {
            bool flag = false;
            try
            {
                this.InitializeComponent();
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    base.Dispose(true);
                }
            }
        }

        private void DisposeComponents()
        {
            if (this.components != null)
            {
                IDisposable components = this.components;
                if (components != null)
                {
                    components.Dispose();
                }
            }
        }

        /// <summary>
        /// TileX and TileY range from 0.0001 (scale 4) to 10,000,000 with a starting value of 1.
        /// Bump steps by 0.01 up to 1, while bumpSlider runs from 0 to 200 with a tick every 20,
        /// and proportionSlider runs from 0 to 100. mapType is a DropDownList, so it accepts only
        /// its listed items. groupBox1's layout is suspended and resumed together with the panel's.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager info = null;
            int[] numArray15;
            int[] numArray14;
            int[] numArray13;
            int[] numArray12;
            int[] numArray11;
            int[] numArray10;
            int[] numArray9;
            int[] numArray8;
            int[] numArray7;
            int[] numArray6;
            int[] numArray5;
            int[] numArray4;
            int[] numArray3;
            int[] numArray2;
            int[] numArray = null;
            numArray2 = null;
            numArray3 = null;
            numArray4 = null;
            numArray5 = null;
            numArray6 = null;
            numArray7 = null;
            numArray8 = null;
            numArray9 = null;
            numArray10 = null;
            numArray11 = null;
            numArray12 = null;
            numArray13 = null;
            numArray14 = null;
            numArray15 = null;
            object[] objArray = null;
            info = new ComponentResourceManager(typeof(_METextureTabSize));
            this.label2 = new Label();
            this.TileY = new NumericUpDown();
            this.TileX = new NumericUpDown();
            this.lockButton = new Button();
            this.label1 = new Label();
            this.ApplyToAll = new Button();
            this.Bump = new NumericUpDown();
            this.bumpSlider = new TrackBar();
            this.label24 = new Label();
            this.proportion = new NumericUpDown();
            this.proportionSlider = new TrackBar();
            this.label5 = new Label();
            this.label3 = new Label();
            this.numericUpDown1 = new NumericUpDown();
            this.label4 = new Label();
            this.numericUpDown2 = new NumericUpDown();
            this.label6 = new Label();
            this.numericUpDown3 = new NumericUpDown();
            this.groupBox1 = new GroupBox();
            this.mapType = new ComboBox();
            this.label29 = new Label();
            this.TileY.BeginInit();
            this.TileX.BeginInit();
            this.Bump.BeginInit();
            this.bumpSlider.BeginInit();
            this.proportion.BeginInit();
            this.proportionSlider.BeginInit();
            this.numericUpDown1.BeginInit();
            this.numericUpDown2.BeginInit();
            this.numericUpDown3.BeginInit();
            this.groupBox1.SuspendLayout();
            base.SuspendLayout();
            info.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.TileY.DecimalPlaces = 4;
            info.ApplyResources(this.TileY, "TileY");
            numArray2 = new int[] { 0x989680, 0, 0, 0 };
            this.TileY.Maximum = new decimal(numArray2);
            numArray3 = new int[] { 1, 0, 0, 0x40000 };
            this.TileY.Minimum = new decimal(numArray3);
            this.TileY.Name = "TileY";
            numArray4 = new int[] { 1, 0, 0, 0 };
            this.TileY.Value = new decimal(numArray4);
            this.TileX.DecimalPlaces = 4;
            info.ApplyResources(this.TileX, "TileX");
            numArray5 = new int[] { 0x989680, 0, 0, 0 };
            this.TileX.Maximum = new decimal(numArray5);
            numArray6 = new int[] { 1, 0, 0, 0x40000 };
            this.TileX.Minimum = new decimal(numArray6);
            this.TileX.Name = "TileX";
            numArray7 = new int[] { 1, 0, 0, 0 };
            this.TileX.Value = new decimal(numArray7);
            info.ApplyResources(this.lockButton, "lockButton");
            this.lockButton.ForeColor = Color.Transparent;
            this.lockButton.Name = "lockButton";
            this.lockButton.UseVisualStyleBackColor = true;
            info.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            info.ApplyResources(this.ApplyToAll, "ApplyToAll");
            this.ApplyToAll.Name = "ApplyToAll";
            this.ApplyToAll.UseVisualStyleBackColor = true;
            this.Bump.DecimalPlaces = 3;
            numArray8 = new int[] { 1, 0, 0, 0x20000 };
            this.Bump.Increment = new decimal(numArray8);
            info.ApplyResources(this.Bump, "Bump");
            numArray9 = new int[] { 1, 0, 0, 0 };
            this.Bump.Maximum = new decimal(numArray9);
            this.Bump.Name = "Bump";
            info.ApplyResources(this.bumpSlider, "bumpSlider");
            this.bumpSlider.LargeChange = 10;
            this.bumpSlider.Maximum = 200;
            this.bumpSlider.Name = "bumpSlider";
            this.bumpSlider.TickFrequency = 20;
            info.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            this.proportion.DecimalPlaces = 3;
            numArray10 = new int[] { 1, 0, 0, 0x20000 };
            this.proportion.Increment = new decimal(numArray10);
            info.ApplyResources(this.proportion, "proportion");
            this.proportion.Name = "proportion";
            info.ApplyResources(this.proportionSlider, "proportionSlider");
            this.proportionSlider.LargeChange = 10;
            this.proportionSlider.Maximum = 100;
            this.proportionSlider.Name = "proportionSlider";
            this.proportionSlider.TickFrequency = 10;
            info.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            info.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this.numericUpDown1.DecimalPlaces = 3;
            numArray11 = new int[] { 1, 0, 0, 0x20000 };
            this.numericUpDown1.Increment = new decimal(numArray11);
            info.ApplyResources(this.numericUpDown1, "numericUpDown1");
            numArray12 = new int[] { 1, 0, 0, 0 };
            this.numericUpDown1.Maximum = new decimal(numArray12);
            this.numericUpDown1.Name = "numericUpDown1";
            info.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            this.numericUpDown2.DecimalPlaces = 3;
            numArray13 = new int[] { 1, 0, 0, 0x20000 };
            this.numericUpDown2.Increment = new decimal(numArray13);
            info.ApplyResources(this.numericUpDown2, "numericUpDown2");
            numArray14 = new int[] { 1, 0, 0, 0 };
            this.numericUpDown2.Maximum = new decimal(numArray14);
            this.numericUpDown2.Name = "numericUpDown2";
            info.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            this.numericUpDown3.DecimalPlaces = 3;
            numArray15 = new int[] { 1, 0, 0, 0x20000 };
            this.numericUpDown3.Increment = new decimal(numArray15);
            info.ApplyResources(this.numericUpDown3, "numericUpDown3");
            numArray = new int[] { 1, 0, 0, 0 };
            this.numericUpDown3.Maximum = new decimal(numArray);
            this.numericUpDown3.Name = "numericUpDown3";
            this.groupBox1.Controls.Add(this.TileX);
            this.groupBox1.Controls.Add(this.lockButton);
            this.groupBox1.Controls.Add(this.TileY);
            this.groupBox1.Controls.Add(this.ApplyToAll);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            info.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            this.mapType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.mapType.FormattingEnabled = true;
            objArray = new object[] { info.GetString("mapType.Items"), info.GetString("mapType.Items1"), info.GetString("mapType.Items2") };
            this.mapType.Items.AddRange(objArray);
            info.ApplyResources(this.mapType, "mapType");
            this.mapType.Name = "mapType";
            info.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            info.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.mapType);
            base.Controls.Add(this.label29);
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.proportion);
            base.Controls.Add(this.proportionSlider);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.numericUpDown3);
            base.Controls.Add(this.numericUpDown2);
            base.Controls.Add(this.label6);
            base.Controls.Add(this.numericUpDown1);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.Bump);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.bumpSlider);
            base.Controls.Add(this.label24);
            base.Name = "_METextureTabSize";
            base.Load += new EventHandler(this._METextureTabSize_Load);
            this.TileY.EndInit();
            this.TileX.EndInit();
            this.Bump.EndInit();
            this.bumpSlider.EndInit();
            this.proportion.EndInit();
            this.proportionSlider.EndInit();
            this.numericUpDown1.EndInit();
            this.numericUpDown2.EndInit();
            this.numericUpDown3.EndInit();
            this.groupBox1.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        private void _METextureTabSize_Load(object sender, EventArgs e)
        {
            WinFormsLocalizer.m_pLocalizer.LocalizeForm(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.DisposeComponents();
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
