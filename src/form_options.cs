/*
 * Runs the options dialog. Form1 fills it through current_options, and pressing OK hands the
 * result back through set_options. The lock check box has two meanings. While the screen is
 * unlocked it locks it with a new password typed twice; while locked it unlocks it with the stored
 * password, and current_options relabels the box and hides the confirmation field to match.
 * check_password decides whether OK may go ahead. button_ok_Click then works out the new lock
 * state and password from the old state and the box.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Live {
	/// <summary>
	/// The options of LIVE. OK writes them to the settings and into Form1. The screen is locked
	/// with a 4-digit password, entered and confirmed, and unlocked with the same password.
	/// </summary>
	public class form_options : Form {
		Form1 form1;
		int lang;
		bool locked;
		string password;
		CheckBox checkBox_maximize = new CheckBox();
		CheckBox checkBox_resizing = new CheckBox();
		CheckBox checkBox_shutdown = new CheckBox();
		CheckBox checkBox_dmx_on = new CheckBox();
		NumericUpDown numericUpDown_midi_on_velocity = new NumericUpDown();
		CheckBox checkBox_lock = new CheckBox();
		TextBox textBox_password = new TextBox();
		TextBox textBox_confirm = new TextBox();
		Label label_confirm = new Label();
		Button button_ok = new Button();
		Button button_cancel = new Button();

		public form_options(Form1 form1) {
			this.form1 = form1;
			lang = form1.lang;
			Text = Translations.menu_options[lang];
			FormBorderStyle = FormBorderStyle.FixedDialog;
			ClientSize = new Size(350, 420);
			// Minimum stays at its default of 0, so the box holds the MIDI data range 0-127.
			numericUpDown_midi_on_velocity.Maximum = 127;
			textBox_password.UseSystemPasswordChar = true;
			textBox_confirm.UseSystemPasswordChar = true;
			checkBox_maximize.Text = Translations.options_maximize[lang];
			checkBox_resizing.Text = Translations.options_resizing[lang];
			checkBox_shutdown.Text = Translations.options_shutdown[lang];
			checkBox_dmx_on.Text = Translations.options_dmx_on[lang];
			label_confirm.Text = Translations.options_confirm[lang];
			button_ok.Text = "OK";
			button_cancel.Text = "Cancel";
			FlowLayoutPanel panel = new FlowLayoutPanel();
			panel.Dock = DockStyle.Fill;
			panel.FlowDirection = FlowDirection.TopDown;
			panel.Controls.AddRange(new Control[] { checkBox_maximize, checkBox_resizing, checkBox_shutdown, checkBox_dmx_on, new Label { Text = Translations.options_midi_on_velocity[lang] },
				numericUpDown_midi_on_velocity, checkBox_lock, new Label { Text = Translations.options_enter[lang] }, textBox_password, label_confirm, textBox_confirm, button_ok, button_cancel });
			foreach (Control control in panel.Controls) {
				control.Width = 330;
			}
			Controls.Add(panel);
			button_ok.Click += new EventHandler(button_ok_Click);
			button_cancel.Click += delegate { Close(); };
		}

		public void current_options(bool maximize, bool disable_resizing, bool allow_shutdown, bool lock_screen, string screen_password, bool dmx_on_at_launch, int midi_on_velocity) {
			checkBox_maximize.Checked = maximize;
			checkBox_resizing.Checked = disable_resizing;
			checkBox_shutdown.Checked = allow_shutdown;
			checkBox_dmx_on.Checked = dmx_on_at_launch;
			// The value is clamped first because NumericUpDown throws when Value is set outside
			// Minimum..Maximum. A stored 200 shows as 127.
			numericUpDown_midi_on_velocity.Value = Math.Max(0, Math.Min(127, midi_on_velocity));
			// locked and password come only from here; until this runs, locked is false and
			// password is null.
			locked = lock_screen;
			password = screen_password;
			// Locked, the box unlocks with the password alone; unlocked, it locks with a new one.
			checkBox_lock.Text = locked ? Translations.options_unlock[lang] : Translations.options_lock[lang];
			label_confirm.Visible = textBox_confirm.Visible = !locked;
		}

		/// <summary>The message that refuses the lock or the unlock asked for, or null.</summary>
		string check_password() {
			// An unticked box asks for no change to the lock, so no password is checked.
			if (!checkBox_lock.Checked) {
				return null;
			}
			if (textBox_password.Text == "") {
				return Translations.MB_enter_password[lang];
			}
			// When locked, the confirmation box is hidden and its text is ignored.
			if (locked) {
				return textBox_password.Text == password ? null : Translations.MB_password_locked[lang];
			}
			// Only a new password must be four digits; the locked branch above compares with the
			// stored one as it is.
			if (textBox_password.Text.Length != 4 || !textBox_password.Text.All(char.IsDigit)) {
				return Translations.MB_size_password[lang];
			}
			return textBox_confirm.Text == textBox_password.Text ? null : Translations.MB_confirm_password[lang];
		}

		void button_ok_Click(object sender, EventArgs e) {
			string problem = check_password();
			if (problem != null) {
				MessageBox.Show(problem, Translations.problem[lang], MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			// Ticking the box flips the lock: unlocked and ticked gives true (locks), locked and
			// ticked gives false (unlocks). Unticked keeps the old state, and a screen that stays
			// locked keeps its stored password.
			bool lock_screen = locked != checkBox_lock.Checked;
			string screen_password = !lock_screen ? "" : locked ? password : textBox_password.Text;
			form1.set_options(checkBox_maximize.Checked, checkBox_resizing.Checked, checkBox_shutdown.Checked, lock_screen, screen_password, checkBox_dmx_on.Checked, (int)numericUpDown_midi_on_velocity.Value);
			if (checkBox_lock.Checked) {
				MessageBox.Show(lock_screen ? Translations.MB_password_locked[lang] : Translations.MB_password_unlocked[lang], Translations.message[lang], MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			Close();
		}
	}
}
