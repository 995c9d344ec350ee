using System.Windows.Forms;

namespace Live {
	/// <summary>The trigger dialog of a button: shows the last MIDI message received.</summary>
	public class form_trigger_button : Form {
		Label label_midi = new Label();

		public form_trigger_button() {
			label_midi.Dock = DockStyle.Fill;
			Controls.Add(label_midi);
		}

		public void show_midi_message(string text) {
			label_midi.Text = text;
		}
	}
}
