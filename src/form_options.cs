using System.Windows.Forms;

namespace Live {
	public class form_options : Form {
		Form1 form1;

		public form_options(Form1 form1) {
			this.form1 = form1;
		}

		public void current_options(bool maximize, bool disable_resizing, bool allow_shutdown, bool lock_screen, string screen_password, bool dmx_on_at_launch, int midi_on_velocity) {
		}
	}
}
