/*
 * The ambient light settings that CAmbientDlg hosts: the ambient level and its multiplier. Reset
 * reads them from the host document; each change is written back and reported to the host.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LanmeZo
{
	public class AmbientForm : System.Windows.Forms.UserControl
	{
		public unsafe CCPServices* m_pHost;
		/// <summary>
		/// Nonzero while Reset copies the document's values into the controls; both change handlers
		/// return early then, so filling the controls neither writes the same values back nor sends
		/// a Presets notification.
		/// </summary>
		public int m_bIgnore;
		public System.Windows.Forms.ComboBox Level;
		public System.Windows.Forms.NumericUpDown Multiplier;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;

		public AmbientForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The multiplier steps by 0.1 (a decimal with scale 1) from 0 up to 100 and shows three
		/// decimals.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.Level = new System.Windows.Forms.ComboBox();
			this.Multiplier = new System.Windows.Forms.NumericUpDown();
			((System.ComponentModel.ISupportInitialize)(this.Multiplier)).BeginInit();
			this.SuspendLayout();
			this.label1.Location = new System.Drawing.Point(8, 11);
			this.label1.Size = new System.Drawing.Size(80, 16);
			this.label1.Text = "Ambient:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.Level.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Level.Items.AddRange(new object[] { "High", "Medium", "Low" });
			this.Level.Location = new System.Drawing.Point(94, 8);
			this.Level.Name = "Level";
			this.Level.Size = new System.Drawing.Size(120, 21);
			this.Level.SelectedIndexChanged += new System.EventHandler(this.Level_SelectedIndexChanged);
			this.label2.Location = new System.Drawing.Point(8, 39);
			this.label2.Size = new System.Drawing.Size(80, 16);
			this.label2.Text = "Multiplier:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.Multiplier.DecimalPlaces = 3;
			this.Multiplier.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
			this.Multiplier.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
			this.Multiplier.Location = new System.Drawing.Point(94, 36);
			this.Multiplier.Name = "Multiplier";
			this.Multiplier.Size = new System.Drawing.Size(120, 20);
			this.Multiplier.ValueChanged += new System.EventHandler(this.Multiplier_ValueChanged);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.Level);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.Multiplier);
			this.Name = "AmbientForm";
			this.Size = new System.Drawing.Size(230, 66);
			((System.ComponentModel.ISupportInitialize)(this.Multiplier)).EndInit();
			this.ResumeLayout(false);
		}

		public unsafe void Reset()
		{
			HostDocument doc = HostDocument.FromServices(this.m_pHost);
			this.m_bIgnore = 1;
			// Throws if the stored level is outside -1 to 2, the range of the three list entries;
			// the multiplier likewise must lie between 0 and 100.
			this.Level.SelectedIndex = doc.Ambient.Level;
			this.Multiplier.Value = (decimal)doc.Ambient.Multiplier;
			this.m_bIgnore = 0;
		}

		private unsafe void Level_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.m_bIgnore != 0)
				return;
			HostDocument doc = HostDocument.FromServices(this.m_pHost);
			doc.Ambient.Level = this.Level.SelectedIndex;
			doc.Notify(HostChange.Presets, doc.Ambient);
		}

		private unsafe void Multiplier_ValueChanged(object sender, EventArgs e)
		{
			if (this.m_bIgnore != 0)
				return;
			HostDocument doc = HostDocument.FromServices(this.m_pHost);
			doc.Ambient.Multiplier = (float)this.Multiplier.Value;
			doc.Notify(HostChange.Presets, doc.Ambient);
		}
	}
}
