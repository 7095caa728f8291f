/*
 * Adds the animation dialog's dispose path and localizes its text when it loads.
 */
using System;

using System.Windows.Forms;


using System.Diagnostics.CodeAnalysis;


using System.Runtime.ExceptionServices;



using LanmeZo;

namespace LanmeZo
{
	public partial class Animation : Form
	{
		/// <summary>
		/// When disposing is true, the components are released first, and the finally block still
		/// runs base.Dispose if that throws. A finalizer call only reaches the base.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
		
			if (disposing)
			{
				try
				{
					DisposeComponents();
				}
				finally
				{
					base.Dispose( disposing );
				}

			}
			else
			{
				base.Dispose( disposing );

			}

			return;
		}

		partial void DisposeComponents();

		private void AnimationList_Click(object sender,System.EventArgs e)
		{
		}

		private void Animation_Load(object sender, System.EventArgs e)
		{
			// Runs on Load, after the constructor, so it overrides the resource-applied texts.
			WinFormsLocalizer.m_pLocalizer.LocalizeForm(this);
		}


	}
}
