using System;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;
using System.Windows.Forms;
using MitaLia;

namespace LanmeZo
{
	public partial class ColorControl : UserControl
	{
		public delegate void ColorChangedHandler(object pObject);

		private void ColorControl_Load(object sender, System.EventArgs e)
		{
		}

		private void ColorControl_Enter(object sender, System.EventArgs e)
		{
			if(!(this.bLocalized))
			{
				WinFormsLocalizer.m_pLocalizer.LocalizeForm(this);
				this.bLocalized = true;
			}
		}
	}
}
