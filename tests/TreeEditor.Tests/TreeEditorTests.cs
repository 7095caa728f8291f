/*
 * Tests drive the editor form through reflection on its private fields: each test opens and shows
 * a fresh form, sets a slider and raises its scroll handler, or clicks a menu item. The results
 * are checked either by re-rendering the OpenGL view and counting non-sky pixels, or by reading
 * the file the save command wrote. In the naming test, a timer fills in and confirms any other
 * visible form that appears while save runs.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

// The tree editor as a user drives it: its form, the generator drawing into the OpenGL view, and its files.
public class TreeEditorTests
{
	[DllImport("opengl32.dll")]
	private static extern void glReadPixels(int x, int y, int width, int height, uint format, uint type, byte[] pixels);

	private static object Field(object form, string name)
	{
		// A name that is not a private instance field makes GetField return null, so the call
		// throws.
		return form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
	}

	private static Form Open()
	{
		Form form = new TreeEditor.Form1();
		form.Show();
		// Pumps pending window messages so the shown form has processed its startup messages
		// before a test touches it.
		Application.DoEvents();
		return form;
	}

	private static void Scroll(Form form, string slider, int value)
	{
		TrackBar bar = (TrackBar)Field(form, slider);
		bar.Value = value;
		// Setting Value alone does not raise Scroll, so OnScroll is invoked to raise the event a
		// user drag would.
		typeof(TrackBar).GetMethod("OnScroll", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(bar, new object[] { EventArgs.Empty });
	}

	// Pixels of a fresh frame that are not sky.
	private static int PlantPixels(Form form)
	{
		Control view = (Control)Field(form, "glView");
		((OpenGLForm.COpenGL)Field(form, "OpenGL")).Render();
		byte[] rgb = new byte[view.Width * view.Height * 3];
		glReadPixels(0, 0, view.Width, view.Height, 0x1907u /*GL_RGB*/, 0x1401u /*GL_UNSIGNED_BYTE*/, rgb);
		int count = 0;
		// Index 2 is the blue byte of each pixel; blue below 200 counts, so (40,120,30) counts and
		// (255,255,255) does not.
		for (int i = 2; i < rgb.Length; i += 3) if (rgb[i] < 200) count++;
		return count;
	}

	[Fact]
	public void MovingASliderRedrawsADifferentTree()
	{
		using (Form form = Open())
		{
			int before = PlantPixels(form);
			Scroll(form, "stdLength", 30);
			Assert.True(before > 1000);
			// With before = 3000, the redrawn tree must cover 1 to 2000 pixels.
			Assert.InRange(PlantPixels(form), 1, before * 2 / 3);
		}
	}

	[Fact]
	public void SaveWritesTheDefinitionToItsFile()
	{
		string path = Path.GetTempFileName();
		using (Form form = Open())
		{
			// A preset file name should let save write straight to it.
			form.GetType().GetField("m_pFileName", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, path);
			Scroll(form, "stdAge", 25);
			((ToolStripMenuItem)Field(form, "saveToolStripMenuItem")).PerformClick();
		}
		string[] lines = File.ReadAllLines(path);
		File.Delete(path);
		Assert.Equal("[CArStdPlantDef]", lines[0]);
		Assert.Contains("Age=25", lines);
	}

	[Fact]
	public void SaveAsksForANameOnceThenReusesIt()
	{
		string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".plant");
		int asked = 0;
		using (Form form = Open())
		using (Timer timer = new Timer { Interval = 300 })
		{
			timer.Tick += (sender, e) =>
			{
				foreach (Form dialog in Application.OpenForms)
				{
					// The first visible form other than the editor is treated as the save dialog.
					if (dialog == form || !dialog.Visible) continue;
					asked++;
					dialog.ActiveControl.Text = path;
					foreach (Control control in dialog.Controls) if (control is Button && control.Text == "Save") ((Button)control).PerformClick();
					return;
				}
			};
			timer.Start();
			ToolStripMenuItem save = (ToolStripMenuItem)Field(form, "saveToolStripMenuItem");
			save.PerformClick();
			Assert.True(File.Exists(path));
			File.Delete(path);
			save.PerformClick();
		}
		Assert.True(File.Exists(path));
		File.Delete(path);
		// One prompt across two saves shows the second save reused the chosen name.
		Assert.Equal(1, asked);
	}
}
