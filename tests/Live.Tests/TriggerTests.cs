/*
 * Checks what switches buttons on and off besides a click: timer_calendar_Tick against the times
 * in live.ini, MIDI bytes written to a named pipe given by LIVE_MIDI_IN, and channel messages
 * passed straight to ProcessMidiMessage. Board names the buttons a, b and c, each playing the same
 * ten-tick scene with channel 1 at 50. On reads their on flags from page 0.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Multimedia.Midi;
using Xunit;

namespace Live.Tests {
	public class TriggerTests {
		const string SCENE = "[scene]\nsteps=1\n[step1]\nlength=10\nlevel=1:50\n";
		const string ALWAYS = "hour=25\nminute=60\nsecond=60\n";

		static Stage Board(string page, params string[] buttons) {
			string settings = "[page1]\nname=Stage\n" + page;
			for (int i = 0; i < buttons.Length; i++) {
				settings += "[page1_button" + (i + 1) + "]\nname=" + (char)('a' + i) + "\n" + buttons[i];
			}
			return new Stage(settings, "a", SCENE, "b", SCENE, "c", SCENE).Start();
		}

		static bool[] On(Stage stage, int count) {
			bool[] on = new bool[count];
			for (int i = 0; i < count; i++) {
				on[i] = (bool)stage.Button(0, i, "on");
			}
			return on;
		}

		static void Calendar(Stage stage) {
			stage.Call("timer_calendar_Tick", null, EventArgs.Empty);
		}

		[Fact]
		public void The_calendar_switches_buttons_on_at_their_time_and_off_at_their_off_time() {
			// Button 2 is set on first and its off time matches, so the calendar switches it off
			// while starting button 1.
			using (Stage stage = Board("", ALWAYS, "hour_off=25\nminute_off=60\nsecond_off=60\n")) {
				stage.SetButton(0, 1, "on", true);
				Calendar(stage);
				Assert.Equal(new[] { true, false }, On(stage, 2));
				// One tick of button 1's scene puts channel 1 at 50.
				stage.Tick(1);
				Assert.Equal(50, stage.Get<byte[]>("dmx")[0]);
			}
		}

		[Fact]
		public void The_calendar_needs_the_date_leaves_flash_buttons_and_keeps_a_solo_page_solo() {
			string next_year = "year=" + (DateTime.Now.Year + 1) + "\n";
			// On this swap page a waits for next year, b is a flash button and c matches with day
			// and month 0; c starting switches a off, though a was set on.
			using (Stage stage = Board("swap=yes\n", ALWAYS + next_year, ALWAYS + "flash=yes\n", ALWAYS + "day=0\nmonth=0\n")) {
				stage.SetButton(0, 0, "on", true);
				Calendar(stage);
				Assert.Equal(new[] { false, false, true }, On(stage, 3));
			}
		}

		[Fact]
		public void MIDI_notes_from_the_input_device_toggle_their_button() {
			string fifo = Path.Combine(Path.GetTempPath(), "live-midi-" + Guid.NewGuid().ToString("N"));
			// The pipe and LIVE_MIDI_IN must exist before Board starts Form1.
			Process.Start("mkfifo", fifo).WaitForExit();
			Environment.SetEnvironmentVariable("LIVE_MIDI_IN", fifo);
			try {
				using (Stage stage = Board("", "midi_note=60\n")) {
					stage.Form.Show();
					foreach (bool on in new[] { true, false }) {
						// Each pass writes note on, note 60, velocity 127 on MIDI channel 1; the
						// same message toggles the button on, then off.
						using (FileStream midi = new FileStream(fifo, FileMode.Open, FileAccess.Write, FileShare.ReadWrite)) {
							midi.Write(new byte[] { 0x90, 0x3C, 0x7F }, 0, 3);
						}
						// Up to 100 waits of 20 ms, pumping window messages so the input reaches
						// the button.
						for (int i = 0; i < 100 && (bool)stage.Button(0, 0, "on") != on; i++) {
							Application.DoEvents();
							Thread.Sleep(20);
						}
						Assert.Equal(on, (bool)stage.Button(0, 0, "on"));
					}
				}
			}
			finally {
				Environment.SetEnvironmentVariable("LIVE_MIDI_IN", null);
				File.Delete(fifo);
			}
		}

		static void Note(Stage stage, ChannelCommand command, int channel, int note, int velocity) {
			stage.Call("ProcessMidiMessage", new ChannelMessage(command, channel, note, velocity));
		}

		[Fact]
		public void A_toggle_button_needs_a_velocity_over_64_and_ignores_note_off() {
			using (Stage stage = Board("", "midi_note=60\n")) {
				// Velocity 64 is not over 64; 65 toggles it on, and the note off that follows
				// changes nothing.
				Note(stage, ChannelCommand.NoteOn, 0, 60, 64);
				Assert.False((bool)stage.Button(0, 0, "on"));
				Note(stage, ChannelCommand.NoteOn, 0, 60, 65);
				Note(stage, ChannelCommand.NoteOff, 0, 60, 0);
				Assert.True((bool)stage.Button(0, 0, "on"));
			}
		}

		[Fact]
		public void A_flash_button_goes_on_over_the_set_velocity_and_off_on_note_off_or_velocity_0() {
			using (Stage stage = new Stage("[options]\nmidi_on_velocity=100\n[page1]\nname=Stage\n[page1_button1]\nname=a\nflash=yes\nmidi_note=60\n", "a", SCENE).Start()) {
				// With midi_on_velocity 100 the note must be over 100; note off and note on at
				// velocity 0 both release the flash.
				Note(stage, ChannelCommand.NoteOn, 0, 60, 100);
				Assert.False((bool)stage.Button(0, 0, "on"));
				Note(stage, ChannelCommand.NoteOn, 0, 60, 101);
				Assert.True((bool)stage.Button(0, 0, "on"));
				Note(stage, ChannelCommand.NoteOff, 0, 60, 0);
				Assert.False((bool)stage.Button(0, 0, "on"));
				Note(stage, ChannelCommand.NoteOn, 0, 60, 127);
				Note(stage, ChannelCommand.NoteOn, 0, 60, 0);
				Assert.False((bool)stage.Button(0, 0, "on"));
			}
		}

		[Fact]
		public void MIDI_buttons_answer_their_own_channel_and_only_a_started_one_stops_the_rest_of_a_solo_page() {
			// ChannelMessage channel 0 is midi_channel 1, so a answers channel 1 and b channel 2;
			// b starting stops a, and a note off starts nothing and leaves b on.
			using (Stage stage = Board("swap=yes\n", "midi_channel=2\nmidi_note=60\n", "midi_channel=3\nmidi_note=61\n")) {
				Note(stage, ChannelCommand.NoteOn, 0, 60, 127);
				Assert.Equal(new[] { false, false }, On(stage, 2));
				Note(stage, ChannelCommand.NoteOn, 1, 60, 127);
				Note(stage, ChannelCommand.NoteOn, 2, 61, 127);
				Assert.Equal(new[] { false, true }, On(stage, 2));
				Note(stage, ChannelCommand.NoteOff, 1, 60, 0);
				Assert.Equal(new[] { false, true }, On(stage, 2));
			}
		}
	}
}
