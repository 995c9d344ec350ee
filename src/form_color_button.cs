using System;
using System.Drawing;
using System.Windows.Forms;

namespace Live {
	/// <summary>
	/// Sets the colour of the focused page's buttons, one at a time, starting on the right-clicked
	/// one: a click on a colour gives it to the button shown, and the arrows move to the others.
	/// </summary>
	public class form_color_button : Form {
		static readonly Color[] COLORS = { Color.Red, Color.Orange, Color.Yellow, Color.Green, Color.Cyan, Color.Blue, Color.Magenta, Color.White };
		Form1 form1;
		int page;
		int button;
		Label label_button = new Label();

		public form_color_button(Form1 form1) {
			this.form1 = form1;
			page = form1.color_page;
			button = form1.color_first_button;
			Text = Translations.menu_color_button[form1.lang];
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			ClientSize = new Size(8 + 34 * COLORS.Length, 80);
			label_button.Bounds = new Rectangle(42, 8, 34 * COLORS.Length - 76, 26);
			label_button.TextAlign = ContentAlignment.MiddleCenter;
			Controls.Add(label_button);
			Controls.Add(arrow("<", 8, -1));
			Controls.Add(arrow(">", ClientSize.Width - 34, 1));
			for (int i = 0; i < COLORS.Length; i++) {
				Button swatch = new Button();
				swatch.Bounds = new Rectangle(8 + 34 * i, 44, 28, 28);
				swatch.BackColor = COLORS[i];
				swatch.Click += delegate (object sender, EventArgs e) { form1.set_button_color(page, button, ((Button)sender).BackColor); };
				Controls.Add(swatch);
			}
			FormClosed += delegate { form1.color_button_screen_is_on = false; };
			show_button();
		}

		Button arrow(string text, int x, int step) {
			Button arrow = new Button();
			arrow.Text = text;
			arrow.Bounds = new Rectangle(x, 8, 26, 26);
			arrow.Click += delegate {
				int nb_buttons = form1.nb_buttons_of_page(page);
				button = (button + step + nb_buttons) % nb_buttons;
				show_button();
			};
			return arrow;
		}

		void show_button() {
			label_button.Text = form1.button_name(page, button);
		}
	}
}
