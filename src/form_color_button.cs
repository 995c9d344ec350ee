using System.Windows.Forms;

namespace Live {
	public class form_color_button : Form {
		Form1 form1;

		public form_color_button(Form1 form1) {
			this.form1 = form1;
		}
	}
}
