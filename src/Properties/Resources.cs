// The images of the first commit's resources. Their art is not in the first commit: each is a blank
// placeholder of one plain colour.
using System.Drawing;

namespace Live.Properties {
	internal static class Resources {
		internal static Bitmap green_light { get { return blank(Color.Lime); } }
		internal static Bitmap red_light { get { return blank(Color.Red); } }
		internal static Bitmap _3D_off { get { return blank(Color.Gray); } }
		internal static Bitmap dmx_out_off { get { return blank(Color.Gray); } }

		static Bitmap blank(Color color) {
			Bitmap image = new Bitmap(16, 16);
			using (Graphics graphics = Graphics.FromImage(image)) {
				graphics.Clear(color);
			}
			return image;
		}
	}
}
