/*
 * Form handlers: clicking OK has the preview make its thumbnail, and loading passes the form to
 * the shared localizer.
 */
using System;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;
using System.Windows.Forms;
using MitaLia;

namespace LanmeZo
{
	public partial class _MESolidColor : System.Windows.Forms.Form
	{
		private void okButton_Click(object sender, System.EventArgs e)
		{
			this.m_pPreview.GetThumbnail();
		}

		private void _MESolidColor_Load(object sender, System.EventArgs e)
		{
			WinFormsLocalizer.m_pLocalizer.LocalizeForm(this);
		}
	}
}
