/*
 * The animation dialog's dispose path, its text localized as it loads, and its handlers.
 */
using System;
using System.Collections.Generic;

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

		/// <summary>
		/// Both paths hold view names, not views; FrameViews looks each name up again, so a name no
		/// longer found in the document falls back to the current view.
		/// </summary>
		private List<string> m_CameraPath = new List<string>();
		private List<string> m_TargetPath = new List<string>();

		private unsafe HostDocument Doc
		{
			get { return HostDocument.FromServices(m_pHost); }
		}

		/// <summary>
		/// The saved animations are listed with m_bIgnore set, after ShowInfo has filled the
		/// controls from the navigation record, so no selection handler replaces that record while
		/// the form opens.
		/// </summary>
		private void Animation_Shown(object sender, EventArgs e)
		{
			ShowInfo();
			m_bIgnore = 1;
			foreach (string name in Doc.Animations.Keys)
				AnimationList.Items.Add(name);
			m_bIgnore = 0;
		}

		// Shows the frames, output, quality and exposure settings of the navigation record.
		private unsafe void ShowInfo()
		{
			// While m_bIgnore is set, Ready is false in every value handler, so filling the
			// controls neither writes the shown values back into the record nor clears the list
			// selection through Changed.
			m_bIgnore = 1;
			Frames.Value = RenderTabForm.Clamp(Frames, m_pInfo->m_Frames);
			ResX.Value = RenderTabForm.Clamp(ResX, m_pInfo->m_Res[0]);
			ResY.Value = RenderTabForm.Clamp(ResY, m_pInfo->m_Res[1]);
			Alpha.Checked = m_pInfo->m_Alpha != 0;
			StartFrame.Value = RenderTabForm.Clamp(StartFrame, m_pInfo->m_Frame[0]);
			MaxFrame.Value = RenderTabForm.Clamp(MaxFrame, m_pInfo->m_Frame[1]);
			FOV.Value = RenderTabForm.Clamp(FOV, (decimal)m_pInfo->m_FOV);
			Passes.Value = RenderTabForm.Clamp(Passes, m_pInfo->m_PassesPerFrame);
			Burn.Value = RenderTabForm.Clamp(Burn, (decimal)m_pInfo->m_Burn);
			Saturation.Value = RenderTabForm.Clamp(Saturation, (decimal)m_pInfo->m_Saturation);
			Brightness.Value = RenderTabForm.Clamp(Brightness, (decimal)m_pInfo->m_Brightness);
			// Only the value 2 counts as manual exposure here; AutoExposure_CheckedChanged writes
			// 1 or 2, so any other stored value also shows as automatic.
			AutoExposure.Checked = m_pInfo->m_AdjustExposure != 2;
			allFrames.Checked = m_pInfo->m_AllFrames != 0;
			someFrames.Checked = m_pInfo->m_AllFrames == 0;
			m_bIgnore = 0;
			// Runs after the flag is cleared, so the enabled states and path labels follow the
			// values just shown.
			SetControls();
		}

		private void SetControls()
		{
			cameraLabel.Text = string.Join(", ", m_CameraPath.ToArray());
			targetLabel.Text = string.Join(", ", m_TargetPath.ToArray());
			Target.Enabled = targetLabel.Enabled = hasTarget.Checked;
			StartFrame.Enabled = MaxFrame.Enabled = someFrames.Checked;
			Burn.Enabled = Saturation.Enabled = Brightness.Enabled = !AutoExposure.Checked;
			// Bit 1 means a camera path is set and bit 2 a target path that is in use; three
			// camera views with the target box checked but no target views give 1, and valid is
			// false, so Raytrace, Preview and Farm stay disabled.
			m_ValidPaths = (m_CameraPath.Count > 0 ? 1 : 0) | (hasTarget.Checked && m_TargetPath.Count > 0 ? 2 : 0);
			bool valid = m_CameraPath.Count > 0 && (!hasTarget.Checked || m_TargetPath.Count > 0);
			Raytrace.Enabled = Preview.Enabled = Farm.Enabled = valid;
		}

		private void Changed()
		{
			// Any edit the user makes deselects the saved animation, as the settings no longer
			// match it; fills done under m_bIgnore keep the selection.
			if (m_bIgnore == 0)
				AnimationList.SelectedIndex = -1;
		}

		// The camera of each frame: along the camera path, looking along it or at the target path.
		public List<HostView> FrameViews()
		{
			HostDocument doc = Doc;
			List<HostView> cams = m_CameraPath.ConvertAll(n => doc.FindView(n) ?? doc.GetCurrentView());
			List<HostView> targets = m_TargetPath.ConvertAll(n => doc.FindView(n) ?? doc.GetCurrentView());
			List<HostView> frames = new List<HostView>();
			// At least one frame; t spreads evenly from 0 to 1, so five frames give 0, 0.25, 0.5,
			// 0.75 and 1, and a single frame uses only the path's start.
			int count = Math.Max(1, (int)Frames.Value);
			for (int i = 0; i < count; i++)
			{
				float t = count > 1 ? i / (float)(count - 1) : 0f;
				HostView v = Module1.AlongPath(cams, t);
				// When a target path is used, the frame looks at the point reached on it at the
				// same t, taking a cloned copy of that view's eye array.
				if (hasTarget.Checked && targets.Count > 0)
					v.Target = (float[])Module1.AlongPath(targets, t).Eye.Clone();
				frames.Add(v);
			}
			return frames;
		}

		private void Camera_Click(object sender, EventArgs e)
		{
			List<string> views = Module1.SelectViews(this, Doc);
			// An empty selection leaves the current path unchanged.
			if (views.Count == 0)
				return;
			m_CameraPath = views;
			SetControls();
			Changed();
		}

		private void Target_Click(object sender, EventArgs e)
		{
			List<string> views = Module1.SelectViews(this, Doc);
			if (views.Count == 0)
				return;
			m_TargetPath = views;
			SetControls();
			Changed();
		}

		private void hasTarget_CheckedChanged(object sender, EventArgs e)
		{
			SetControls();
			Changed();
		}

		private unsafe bool Ready
		{
			// False while controls are being filled or when there is no record, so the handlers
			// write only user edits, and only into an existing record.
			get { return m_bIgnore == 0 && m_pInfo != null; }
		}

		private unsafe void Frames_ValueChanged(object sender, EventArgs e)
		{
			if (!Ready) return;
			m_pInfo->m_Frames = (int)Frames.Value;
			Changed();
		}

		private unsafe void ResX_ValueChanged(object sender, EventArgs e)
		{
			if (!Ready) return;
			m_pInfo->m_Res[0] = (int)ResX.Value;
			Changed();
		}

		private unsafe void ResY_ValueChanged(object sender, EventArgs e)
		{
			if (!Ready) return;
			m_pInfo->m_Res[1] = (int)ResY.Value;
			Changed();
		}

		private unsafe void Alpha_CheckedChanged(object sender, EventArgs e)
		{
			if (!Ready) return;
			m_pInfo->m_Alpha = Alpha.Checked ? 1 : 0;
			Changed();
		}

		private unsafe void StartFrame_ValueChanged(object sender, EventArgs e)
		{
			if (!Ready) return;
			m_pInfo->m_Frame[0] = (int)StartFrame.Value;
			Changed();
		}

		private unsafe void MaxFrame_ValueChanged(object sender, EventArgs e)
		{
			if (!Ready) return;
			m_pInfo->m_Frame[1] = (int)MaxFrame.Value;
			Changed();
		}

		private unsafe void FOV_ValueChanged(object sender, EventArgs e)
		{
			if (!Ready) return;
			m_pInfo->m_FOV = (float)FOV.Value;
			Changed();
		}

		private unsafe void Passes_ValueChanged(object sender, EventArgs e)
		{
			if (!Ready) return;
			m_pInfo->m_PassesPerFrame = (int)Passes.Value;
			Changed();
		}

		private unsafe void Burn_ValueChanged(object sender, EventArgs e)
		{
			if (!Ready) return;
			m_pInfo->m_Burn = (float)Burn.Value;
			Changed();
		}

		private unsafe void Saturation_ValueChanged(object sender, EventArgs e)
		{
			if (!Ready) return;
			m_pInfo->m_Saturation = (float)Saturation.Value;
			Changed();
		}

		private unsafe void Brightness_ValueChanged(object sender, EventArgs e)
		{
			if (!Ready) return;
			m_pInfo->m_Brightness = (float)Brightness.Value;
			Changed();
		}

		private unsafe void AutoExposure_CheckedChanged(object sender, EventArgs e)
		{
			// SetControls runs before the Ready check so the exposure controls are enabled or
			// disabled even while values are being filled.
			SetControls();
			if (!Ready) return;
			m_pInfo->m_AdjustExposure = AutoExposure.Checked ? 1 : 2;
			Changed();
		}

		private unsafe void allFrames_CheckedChanged(object sender, EventArgs e)
		{
			SetControls();
			// Switching between the two radio buttons raises CheckedChanged on both; only the one
			// becoming checked writes, so m_AllFrames is set once per switch.
			if (!Ready || !allFrames.Checked) return;
			m_pInfo->m_AllFrames = 1;
			Changed();
		}

		private unsafe void someFrames_CheckedChanged(object sender, EventArgs e)
		{
			SetControls();
			if (!Ready || !someFrames.Checked) return;
			m_pInfo->m_AllFrames = 0;
			Changed();
		}

		// Keeps the animation (its paths and the record's settings) in the document under a name.
		private unsafe void saveAnimation_Click(object sender, EventArgs e)
		{
			using (NameForm dlg = new NameForm())
			{
				foreach (string name in Doc.Animations.Keys)
					dlg.comboBox1.Items.Add(name);
				// A cancelled dialog or a blank name saves nothing; a name already in the document
				// replaces that animation.
				if (dlg.ShowDialog(this) != DialogResult.OK || dlg.comboBox1.Text.Trim().Length == 0)
					return;
				string key = dlg.comboBox1.Text.Trim();
				HostSlideShow anim = new HostSlideShow();
				anim.Slides.AddRange(m_CameraPath);
				// Targets are stored only when the target box is checked, so reloading sets the
				// box from whether any targets were saved.
				if (hasTarget.Checked)
					anim.Targets.AddRange(m_TargetPath);
				anim.NavInfo = Module1.SaveNavInfo(m_pInfo);
				Doc.Animations[key] = anim;
				// Selecting the saved name under m_bIgnore keeps the selection handler from
				// reloading what was just saved.
				m_bIgnore = 1;
				if (!AnimationList.Items.Contains(key))
					AnimationList.Items.Add(key);
				AnimationList.SelectedItem = key;
				m_bIgnore = 0;
			}
		}

		private unsafe void AnimationList_SelectedIndexChanged(object sender, EventArgs e)
		{
			HostSlideShow anim;
			if (m_bIgnore != 0 || AnimationList.SelectedItem == null || !Doc.Animations.TryGetValue(AnimationList.SelectedItem.ToString(), out anim))
				return;
			// The paths are copied, so later edits in the form do not change the saved animation's
			// lists.
			m_CameraPath = new List<string>(anim.Slides);
			m_TargetPath = new List<string>(anim.Targets);
			Module1.LoadNavInfo(m_pInfo, anim.NavInfo);
			// Checking the box under m_bIgnore stops its handler's Changed call from clearing the
			// selection being loaded.
			m_bIgnore = 1;
			hasTarget.Checked = anim.Targets.Count > 0;
			m_bIgnore = 0;
			ShowInfo();
		}

		// Renders the frames (all, or the chosen range) into a folder.
		private unsafe void Raytrace_Click(object sender, EventArgs e)
		{
			string folder = Module1.OutputFolder(this, m_pInfo, folderBrowserDialog1);
			if (folder == null)
				return;
			List<HostView> frames = FrameViews();
			int first = m_pInfo->m_Frame[0], last = m_pInfo->m_Frame[1];
			// With all frames chosen, the range becomes 1 to the frame count only for WriteFrames:
			// a stored range of 5 to 10 with 24 frames is written as 1 to 24, then restored by the
			// finally block even if writing throws.
			if (m_pInfo->m_AllFrames != 0)
			{
				m_pInfo->m_Frame[0] = 1;
				m_pInfo->m_Frame[1] = frames.Count;
			}
			Cursor = Cursors.WaitCursor;
			try
			{
				Module1.WriteFrames(Doc, m_pInfo, folder, "frame", frames.Count, i => frames[i]);
			}
			finally
			{
				m_pInfo->m_Frame[0] = first;
				m_pInfo->m_Frame[1] = last;
				Cursor = Cursors.Default;
			}
		}

		// Preview leaves with Retry: the navigation window plays the camera path.
		private void Preview_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Retry;
			Close();
		}

		private void OK_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.OK;
			Close();
		}

		// Packages one farm task for each frame's camera (all, or the chosen range, as Render does).
		private unsafe void Farm_Click(object sender, EventArgs e)
		{
			HostDocument doc = Doc;
			List<string> names = new List<string>();
			List<HostView> frames = FrameViews();
			for (int i = 0; i < frames.Count; i++)
			{
				// Frames count from 1: with the range 5 to 10 only indexes 4 to 9 are packaged,
				// each as a view named like *Frame0005*.
				if (m_pInfo->m_AllFrames == 0 && (i + 1 < m_pInfo->m_Frame[0] || i + 1 > m_pInfo->m_Frame[1]))
					continue;
				HostView v = frames[i].Copy(string.Format("*Frame{0:D4}*", i + 1));
				// An earlier view of the same name is removed first, so repeated farming does not
				// add duplicates.
				HostView old = doc.FindView(v.Name);
				if (old != null)
					doc.Views.Remove(old);
				doc.Views.Add(v);
				names.Add(v.Name);
			}
			Module1.FarmViews(this, doc, names, m_pInfo);
		}

		private void Animation_Load(object sender, System.EventArgs e)
		{
			// Runs on Load, after the constructor, so it overrides the resource-applied texts.
			WinFormsLocalizer.m_pLocalizer.LocalizeForm(this);
		}


	}
}
