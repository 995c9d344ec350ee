/*
 * Drives Form1 through the WM_COPYDATA commands of its companion programs by handing hand-built
 * messages to WndProc through the Desk subclass. Each test starts a Stage from settings text and
 * scene files and sends numbered commands with a text or byte payload. It then checks Form1's
 * fields, its button images and its DMX output.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace Live.Tests {
	/// <summary>Form1 with a way in for the WM_COPYDATA messages of the companion programs.</summary>
	class Desk : Form1 {
		/// <summary>
		/// Text payloads go as ASCII with a terminating NUL byte.
		/// </summary>
		public void Send(int command, string text) {
			Send(command, Encoding.ASCII.GetBytes(text + '\0'));
		}

		public void Send(int command, byte[] payload) {
			COPYDATASTRUCT cds;
			cds.dwData = command;
			cds.cbData = payload.Length;
			// Both blocks are freed as soon as WndProc returns, so Form1 must read the payload
			// during the call.
			cds.lpData = Marshal.AllocHGlobal(payload.Length);
			Marshal.Copy(payload, 0, cds.lpData, payload.Length);
			IntPtr pointer = Marshal.AllocHGlobal(Marshal.SizeOf(cds));
			Marshal.StructureToPtr(cds, pointer, false);
			// 0x004A is WM_COPYDATA; the window handle and wParam are left zero.
			Message message = Message.Create(IntPtr.Zero, 0x004A, IntPtr.Zero, pointer);
			WndProc(ref message);
			Marshal.FreeHGlobal(cds.lpData);
			Marshal.FreeHGlobal(pointer);
		}
	}

	public class CompanionTests {
		const string SCENE = "[scene]\nsteps=1\n[step1]\nlength=10\nlevel=1:50\n";
		/// <summary>
		/// The page index under which stage.Button reads the timeline slots.
		/// </summary>
		const int TIMELINE = 29;

		static Stage Timeline() {
			return new Stage("[page1]\nname=Stage\n", "scene1", SCENE).Start(new Desk());
		}

		static Color Light(Stage stage, string control) {
			return ((Bitmap)stage.Get<Control>(control).BackgroundImage).GetPixel(0, 0);
		}

		[Fact]
		public void The_timeline_starts_a_scene_in_a_slot_and_stops_it() {
			using (Stage stage = Timeline()) {
				Desk desk = (Desk)stage.Form;
				// The fields are slot, scene file, mode, speed and loop. Slot 2 lands at index 0
				// of the slot arrays, and the scene is stored without its folder and extension.
				desk.Send(52, "2|show/scene1.ini|2|200|0");
				Assert.Equal("scene1", stage.Get<string[]>("timeline_scene")[0]);
				Assert.Equal(200, stage.Button(TIMELINE, 0, "speed"));
				Assert.Equal(Color.Lime.ToArgb(), Light(stage, "pictureBox_timeline").ToArgb());
				// One tick plays step 1, which puts 50 on channel 1 (index 0).
				stage.Tick(1);
				Assert.Equal(50, stage.Get<byte[]>("dmx")[0]);
				// Message 55 stops the scene in slot 2, and the indicator turns from the green
				// light to the red one.
				desk.Send(55, "2");
				Assert.Equal(0, stage.Get<int>("nb_scenes"));
				Assert.Equal(Color.Red.ToArgb(), Light(stage, "pictureBox_timeline").ToArgb());
			}
		}

		[Fact]
		public void The_timeline_ending_stops_play_once_timelines_and_plays_looping_ones_again() {
			using (Stage stage = new Stage("[page1]\nname=Stage\n[page1_button1]\nname=once.tml\nno_loop=yes\nhour=25\nminute=60\nsecond=60\n[page1_button2]\nname=loop.tml\nhour=25\nminute=60\nsecond=60\n")) {
				Process timeline = stage.Window("timeline");
				stage.Start(new Desk());
				stage.Call("timer_calendar_Tick", null, EventArgs.Empty);
				((Desk)stage.Form).Send(53, "");
				string path = Path.Combine(stage.Folder, "live") + "/";
				// The timeline process prints each message it receives, with its number and the
				// file's full path, in the order read here.
				Assert.Equal("message 50: " + path + "once.tml", timeline.StandardOutput.ReadLine());
				Assert.Equal("message 50: " + path + "loop.tml", timeline.StandardOutput.ReadLine());
				// On message 53, the no_loop file gets 51 and its button goes off, while the
				// looping file gets 50 again and stays on.
				Assert.Equal("message 51: " + path + "once.tml", timeline.StandardOutput.ReadLine());
				Assert.Equal("message 50: " + path + "loop.tml", timeline.StandardOutput.ReadLine());
				Assert.False((bool)stage.Button(0, 0, "on"));
				Assert.True((bool)stage.Button(0, 1, "on"));
			}
		}

		[Fact]
		public void Payloads_the_timeline_cannot_mean_are_ignored() {
			using (Stage stage = Timeline()) {
				// In turn: only four fields, a mode that is not a number, a slot that is not a
				// number, and slots 1 and 12, which fall outside the accepted range.
				foreach (string payload in new[] { "2|show/scene1.ini|2|100", "2|show/scene1.ini|x|100|1", "x|show/scene1.ini|2|100|1", "1|show/scene1.ini|2|100|1", "12|show/scene1.ini|2|100|1" }) {
					((Desk)stage.Form).Send(52, payload);
				}
				Assert.Equal(0, stage.Get<int>("nb_scenes"));
				Assert.All(stage.Get<string[]>("timeline_scene"), slot => Assert.Equal("", slot));
			}
		}

		[Fact]
		public void The_timeline_mode_sets_the_speed_and_loop_0_plays_once() {
			using (Stage stage = Timeline()) {
				Desk desk = (Desk)stage.Form;
				desk.Send(52, "2|scene1.ini|0|300|1");
				desk.Send(52, "3|scene1.ini|1|300|-1");
				desk.Send(52, "4|scene1.ini|2|x|0");
				// Mode 0 stores speed -1 and mode 1 stores -2, whatever speed is sent. Mode 2
				// takes the speed field, or 100 when it does not parse. A loop field of 0 sets
				// no_loop; 1 and -1 leave it off.
				Assert.Equal(new object[] { -1, -2, 100 }, new[] { stage.Button(TIMELINE, 0, "speed"), stage.Button(TIMELINE, 1, "speed"), stage.Button(TIMELINE, 2, "speed") });
				Assert.Equal(new object[] { false, false, true }, new[] { stage.Button(TIMELINE, 0, "no_loop"), stage.Button(TIMELINE, 1, "no_loop"), stage.Button(TIMELINE, 2, "no_loop") });
			}
		}

		[Fact]
		public void Closing_the_3D_view_and_the_DMX_output_turns_their_buttons_off_and_stops_the_output() {
			using (Stage stage = new Stage("[options]\ndmx_on_at_launch=yes\n").Start(new Desk())) {
				stage.Set("live_3d_is_on", true);
				((Desk)stage.Form).Send(19, "");
				((Desk)stage.Form).Send(1, "");
				Assert.False(stage.Get<bool>("live_3d_is_on"));
				Assert.False(stage.Get<bool>("live_dmx_is_on"));
				Assert.Equal(Color.Gray.ToArgb(), Light(stage, "button_3d").ToArgb());
				Assert.Equal(Color.Gray.ToArgb(), Light(stage, "button_dmx").ToArgb());
			}
		}

		[Fact]
		public void Message_23_reads_the_fixtures_again() {
			using (Stage stage = Timeline()) {
				Assert.Equal(0, stage.Get<int>("nb_struct_16bits"));
				// The fixture written here counts only once message 23 makes Form1 read the
				// fixtures again.
				stage.Fixture("pan", "tilt");
				((Desk)stage.Form).Send(23, "");
				Assert.Equal(1, stage.Get<int>("nb_struct_16bits"));
			}
		}

		static Stage Input(string buttons) {
			return new Stage("[page1]\nname=Stage\n" + buttons, "a", SCENE, "b", SCENE).Start(new Desk());
		}

		static void Frame(Stage stage, int channel, byte level) {
			byte[] frame = new byte[512];
			// Channels are 1-based, so channel 5 is byte 4 of the 512-byte frame; every other
			// channel is 0.
			frame[channel - 1] = level;
			((Desk)stage.Form).Send(32, frame);
		}

		[Fact]
		public void DMX_input_rising_over_127_toggles_the_button_of_that_channel() {
			using (Stage stage = Input("[page1_button1]\nname=a\ndmx=5\n")) {
				Frame(stage, 5, 200);
				Assert.True((bool)stage.Button(0, 0, "on"));
				Assert.Equal(1, stage.Get<int>("nb_scenes"));
				// Staying high (255) or falling (0) toggles nothing; only the next rise does, and
				// a level of 127 already counts as high.
				Frame(stage, 5, 255);
				Frame(stage, 5, 0);
				Assert.True((bool)stage.Button(0, 0, "on"));
				Frame(stage, 5, 127);
				Assert.False((bool)stage.Button(0, 0, "on"));
				Assert.Equal(0, stage.Get<int>("nb_scenes"));
			}
		}

		[Fact]
		public void DMX_input_holds_a_flash_button_on_while_over_127() {
			using (Stage stage = Input("[page1_button1]\nname=a\ndmx=5\nflash=yes\n")) {
				Frame(stage, 5, 200);
				Assert.True((bool)stage.Button(0, 0, "on"));
				// 126 counts as low, so the flash button goes off as soon as the level falls.
				Frame(stage, 5, 126);
				Assert.False((bool)stage.Button(0, 0, "on"));
			}
		}

		[Fact]
		public void DMX_input_on_a_solo_page_switches_the_other_buttons_off() {
			using (Stage stage = Input("swap=yes\n[page1_button1]\nname=a\ndmx=6\n[page1_button2]\nname=b\ndmx=5\n")) {
				Frame(stage, 6, 200);
				// This frame also puts channel 6 back to 0, which toggles nothing. Button 1 goes
				// off only because the page is solo.
				Frame(stage, 5, 200);
				Assert.False((bool)stage.Button(0, 0, "on"));
				Assert.True((bool)stage.Button(0, 1, "on"));
				Assert.Equal(1, stage.Get<int>("nb_scenes"));
			}
		}
	}
}
