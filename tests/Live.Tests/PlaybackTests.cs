/*
 * Checks how Form1 plays scenes. Each test writes live.ini and scene files through Stage and
 * switches a button on by calling the calendar tick or add_button through reflection. It then
 * calls timer_dmx_Tick a set number of times and reads the dmx array, where channel n sits at
 * index n - 1. Expected levels follow from counting ticks against step lengths, and beat-driven
 * buttons are stepped by calling beat_detected or timer_manual_bpm_Tick instead.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Live.Tests {
	public class PlaybackTests {
		// A button switched on by the calendar every second.
		const string ALWAYS = "hour=25\nminute=60\nsecond=60\n";
		// Channel 1 fades from 0 to 200 in step 2; channel 2 is 255 throughout, with no fade.
		const string CHASE = "[scene]\nsteps=2\n[step1]\nlength=10\nlevel=1:0,2:255\nfade=1:2\n[step2]\nlength=10\nlevel=1:200,2:255\nfade=1:2\n";
		/// <summary>
		/// Channel 2 is 10 for two ticks, then 20 for two ticks, so a looping button reads 10 again
		/// on the fifth tick.
		/// </summary>
		const string TWO_STEPS = "[scene]\nsteps=2\n[step1]\nlength=2\nlevel=2:10\n[step2]\nlength=2\nlevel=2:20\n";
		/// <summary>
		/// A one-tick step, so a button playing it finishes its scene on every tick.
		/// </summary>
		const string ONE_STEP = "[scene]\nsteps=1\n[step1]\nlength=1\nlevel=3:1\n";

		/// <summary>
		/// Builds live.ini with one page whose first button takes the given text; scenes are name
		/// and text pairs.
		/// </summary>
		static Stage Playing(string button, params string[] scenes) {
			return new Stage("[page1]\nname=Stage\n[page1_button1]\n" + button, scenes);
		}

		static byte[] Output(Stage stage) {
			return stage.Get<byte[]>("dmx");
		}

		[Fact]
		public void A_button_switched_on_plays_its_scene_steps_and_fades() {
			using (Stage stage = Playing("name=chase\n" + ALWAYS, "chase", CHASE).Start()) {
				stage.Call("timer_calendar_Tick", null, EventArgs.Empty);
				// Ten ticks play step 1 through; channel 3 is in no step and stays 0.
				stage.Tick(10);
				Assert.Equal(new byte[] { 0, 255, 0 }, new[] { Output(stage)[0], Output(stage)[1], Output(stage)[2] });
				// Five ticks into the ten-tick step 2, channel 1 is half way from 0 to 200, which
				// is 100.
				stage.Tick(5);
				Assert.Equal(100, Output(stage)[0]);
				Assert.Equal(255, Output(stage)[1]);
			}
		}

		[Fact]
		public void The_output_goes_to_the_DMX_interface_program_while_DMX_is_on() {
			using (Stage stage = Playing("name=chase\n" + ALWAYS, "chase", CHASE)) {
				File.AppendAllText("live.ini", "[options]\ndmx_on_at_launch=yes\n");
				Process window = stage.Window("control_board");
				stage.Start();
				Assert.True(stage.Get<bool>("live_dmx_is_on"));
				stage.Call("add_button", "chase", 0, 0);
				stage.Tick(15);
				// The tick with DMX off writes no frame, yet the fade goes on: the 16th frame is
				// tick 17, seven ticks into step 2, 200 × 7 / 10 = 140.
				stage.Set("live_dmx_is_on", false);
				stage.Tick(1);
				stage.Set("live_dmx_is_on", true);
				stage.Tick(1);
				// Skips frames 1 to 14; frame 15 is tick 15, five ticks into step 2, so channel 1
				// is 100.
				for (int tick = 1; tick < 15; tick++) {
					window.StandardOutput.ReadLine();
				}
				Assert.Equal("frame from user screen: 1=100 2=255", window.StandardOutput.ReadLine());
				Assert.Equal("frame from user screen: 1=140 2=255", window.StandardOutput.ReadLine());
			}
		}

		[Fact]
		public void A_patched_fixture_read_at_start_fades_its_pan_as_one_16_bit_value() {
			const string PAN = "[scene]\nsteps=2\n[step1]\nlength=1\nlevel=10:1,11:0\n[step2]\nlength=10\nlevel=10:2,11:0\nfade=10:3,11:3\n";
			using (Stage stage = Playing("name=pan\n" + ALWAYS, "pan", PAN).Fixture("pan", "upan", "tilt", "utilt").Start()) {
				stage.Call("add_button", "pan", 0, 0);
				// One tick of step 1 at 256, then five of the ten ticks of step 2 toward 512.
				stage.Tick(6);
				// 256 to 512, half way: coarse 1, fine 128.
				Assert.Equal(new byte[] { 1, 128 }, new[] { Output(stage)[9], Output(stage)[10] });
			}
		}

		[Fact]
		public void The_manual_bpm_is_typed_or_tapped_and_a_bad_value_puts_back_the_last_good_one() {
			using (Stage stage = new Stage("[options]\nmanual_bpm=100\n").Start()) {
				TextBox box = stage.Get<TextBox>("textBox_manual_bpm");
				System.Windows.Forms.Timer timer = stage.Get<System.Windows.Forms.Timer>("timer_manual_bpm");
				// 120 beats a minute gives 60000 / 120 = 500 ms between beats.
				box.Text = "120";
				stage.Call("textBox_manual_bpm_Leave", null, EventArgs.Empty);
				Assert.Equal(500, timer.Interval);
				box.Text = "0";
				stage.Call("textBox_manual_bpm_Leave", null, EventArgs.Empty);
				Assert.Equal("120", box.Text);
				Assert.Equal(500, timer.Interval);

				// Taps 250 ms apart give 60000 / 250 = 240; the sleep can overrun, and a 300 ms
				// gap gives 200, hence the range.
				stage.Call("button_manual_bpm_Click", null, EventArgs.Empty);
				Thread.Sleep(250);
				stage.Call("button_manual_bpm_Click", null, EventArgs.Empty);
				Assert.InRange(stage.Get<int>("manual_bpm"), 200, 240);
				Assert.Equal(box.Text, stage.Get<int>("manual_bpm").ToString());
			}
		}

		[Fact]
		public void Speed_scales_the_step_length_and_the_last_step_wraps_to_the_first() {
			// With speed 200 a length-4 step lasts two ticks: ticks 1 and 2 play step 1, ticks 3
			// and 4 step 2, and tick 5 wraps to step 1.
			using (Stage stage = Playing("name=two\nspeed=200\n", "two", TWO_STEPS.Replace("length=2", "length=4")).Start()) {
				stage.Call("add_button", "two", 0, 0);
				stage.Tick(2);
				Assert.Equal(10, Output(stage)[1]);
				stage.Tick(1);
				Assert.Equal(20, Output(stage)[1]);
				stage.Tick(2);
				Assert.Equal(10, Output(stage)[1]);
			}
		}

		[Fact]
		public void A_no_loop_button_goes_off_after_its_last_step_and_its_board_button_with_it() {
			using (Stage stage = Playing("name=two\nno_loop=yes\n" + ALWAYS + "[page1_button2]\nname=one\nline=1\n" + ALWAYS, "two", TWO_STEPS, "one", ONE_STEP).Start()) {
				stage.Call("timer_calendar_Tick", null, EventArgs.Empty);
				stage.Tick(4);
				Assert.Equal(2, stage.Get<int>("nb_scenes"));
				stage.Tick(1);
				Assert.Equal(1, stage.Get<int>("nb_scenes"));
				Assert.False((bool)stage.Button(0, 0, "on"));
				Assert.NotEqual(System.Drawing.Color.Lime, stage.Get<TabControl[]>("tabControl_board")[0].TabPages[0].Controls[0].BackColor);
			}
		}

		[Fact]
		public void A_preset_button_holds_its_selected_step() {
			using (Stage stage = Playing("name=two\npreset=yes\n", "two", TWO_STEPS).Start()) {
				stage.Call("add_button", "two", 0, 0);
				// Without preset the third tick would play step 2 at 20.
				stage.Tick(3);
				Assert.Equal(10, Output(stage)[1]);
			}
		}

		[Fact]
		public void A_random_page_moves_on_to_another_of_its_buttons() {
			using (Stage stage = new Stage("[page1]\nname=Stage\nrandom=yes\n[page1_button1]\nname=a\n[page1_button2]\nname=b\n", "a", ONE_STEP, "b", ONE_STEP).Start()) {
				stage.Call("add_button", "a", 0, 0);
				// The pick is random, so up to 200 ticks are tried until button 2 is on.
				for (int i = 0; i < 200 && !(bool)stage.Button(0, 1, "on"); i++) {
					stage.Tick(1);
					Thread.Sleep(5);
				}
				Assert.True((bool)stage.Button(0, 1, "on"));
				Assert.False((bool)stage.Button(0, 0, "on"));
				Assert.Equal(1, stage.Get<int>("nb_scenes"));
			}
		}

		[Fact]
		public void A_chase_page_plays_down_the_column_then_the_next_column_then_back_to_the_start() {
			using (Stage stage = new Stage("[page1]\nname=Stage\nsequential=yes\n[page1_button1]\nname=a\n[page1_button2]\nname=b\nline=1\n[page1_button3]\nname=c\ncolumn=1\n",
				"a", ONE_STEP, "b", ONE_STEP, "c", ONE_STEP).Start()) {
				stage.Call("add_button", "a", 0, 0);
				stage.Tick(2);
				Assert.True((bool)stage.Button(0, 1, "on"));
				stage.Tick(1);
				Assert.True((bool)stage.Button(0, 2, "on"));
				stage.Tick(1);
				Assert.Equal(new[] { true, false, false }, new[] { (bool)stage.Button(0, 0, "on"), (bool)stage.Button(0, 1, "on"), (bool)stage.Button(0, 2, "on") });
				Assert.Equal(1, stage.Get<int>("nb_scenes"));
			}
		}

		[Fact]
		public void A_falling_8_bit_fade_comes_down_through_the_byte_wrap() {
			using (Stage stage = Playing("name=down\n", "down", "[scene]\nsteps=2\n[step1]\nlength=1\nlevel=1:200\n[step2]\nlength=10\nlevel=1:100\nfade=1:2\n").Start()) {
				stage.Call("add_button", "down", 0, 0);
				// One tick at 200, then five of ten ticks falling to 100: 200 - 100 × 5 / 10 =
				// 150.
				stage.Tick(6);
				Assert.Equal(150, Output(stage)[0]);
			}
		}

		[Fact]
		public void A_clockwise_curve_bows_pan_and_tilt_away_from_the_straight_line() {
			// Pan and tilt fade from 0 to 200 over ten ticks, so five ticks is half way; 141.4 and
			// 58.6 round to 141 and 59.
			using (Stage stage = Playing("name=arc\n", "arc", "[scene]\nsteps=1\n[step1]\nlength=10\nlevel=10:200,11:200\nfade=10:4,11:4\n").Fixture("pan", "tilt").Start()) {
				stage.Call("add_button", "arc", 0, 0);
				stage.Tick(5);
				// Half way round a quarter circle: pan 200 sin 45°, tilt 200 (1 - cos 45°).
				Assert.Equal(new byte[] { 141, 59 }, new[] { Output(stage)[9], Output(stage)[10] });
			}
		}

		[Fact]
		public void A_speed_minus_1_button_steps_once_on_each_beat_that_the_beat_detector_hears() {
			using (Stage stage = Playing("name=two\nspeed=-1\n", "two", TWO_STEPS).Start()) {
				// beat_detected is static and not public, so a delegate of Form1's callback type
				// is bound to it by reflection.
				Form1.BPM_tCallBackBPM beat = (Form1.BPM_tCallBackBPM)Delegate.CreateDelegate(typeof(Form1.BPM_tCallBackBPM), typeof(Form1).GetMethod("beat_detected", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic));
				stage.Call("add_button", "two", 0, 0);
				// Twenty ticks leave the step unchanged; one beat and one tick move it on, from 10
				// to 20, then wrapping back to 10.
				foreach (byte level in new byte[] { 20, 10 }) {
					stage.Tick(20);
					Assert.Equal(30 - level, Output(stage)[1]);
					beat((char)1, 120, stage.Form);
					stage.Tick(1);
					Assert.Equal(level, Output(stage)[1]);
				}
			}
		}

		[Fact]
		public void A_speed_minus_2_button_steps_on_the_manual_beat_only() {
			using (Stage stage = Playing("name=two\nspeed=-2\n", "two", TWO_STEPS).Start()) {
				stage.Call("add_button", "two", 0, 0);
				// Twenty ticks without a beat stay on step 1; one manual beat tick moves to step
				// 2.
				stage.Tick(20);
				Assert.Equal(10, Output(stage)[1]);
				stage.Call("timer_manual_bpm_Tick", null, EventArgs.Empty);
				stage.Tick(1);
				Assert.Equal(20, Output(stage)[1]);
			}
		}
	}
}
