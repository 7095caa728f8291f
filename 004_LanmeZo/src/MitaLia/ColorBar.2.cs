/*
 * Holds the fields and default state of ColorBar: a 1 by 256 bitmap, no native object or colour
 * buffer yet, RGB bar type with the red index, an arrow cursor and zero y offset.
 */
using System.Windows.Forms;
using System.Diagnostics;

namespace MitaLia
{
	unsafe partial class ColorBar
	{
		float* rgb;
		CColorPickerNative* pNative;
		type_colorpick_bar bar;
		type_colorpick_rgb_factor rgb_factor;
		type_colorpick_rgb_index rgb_index;
		type_colorpick_cursor cursor;
		int Bitmap_Width, Bitmap_Height;
		int m_y_offset;

		public ColorBar() : base()
		{
			Bitmap_Width = 1;
			Bitmap_Height = 256;
			rgb = null;
			pNative = null;
			bar = type_colorpick_bar.color_bar_RGB;
			rgb_factor = type_colorpick_rgb_factor.nofactor;
			rgb_index = type_colorpick_rgb_index.r;
			cursor = type_colorpick_cursor.icon_arrow;
			m_y_offset = 0;
		}

		/// <summary>
		/// 0, 1 and 2 pick r, g and b. Any other value asserts in debug builds and otherwise leaves
		/// rgb_index as it was.
		/// </summary>
		void SetRGBindex(int i)
		{
			switch (i)
			{
				case 0:
					rgb_index = type_colorpick_rgb_index.r;
					break;
				case 1:
					rgb_index = type_colorpick_rgb_index.g;
					break;
				case 2:
					rgb_index = type_colorpick_rgb_index.b;
					break;
				default:
					Debug.Assert(false, "Unexpected value");
					break;
			}
		}
	}
}
