/*
 * Drives Form1's menus and dialogs as a user would. It right-clicks board controls to open their
 * context menus and clicks menu items. It finds the options and colour dialogs among the form's
 * owned forms and works them through their private fields. Modal message boxes are answered by a
 * timer that Answer starts before the click that opens them. Each test checks the settings written
 * back and Form1's fields.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Live.Tests {
	public class MenuTests {
		/// <summary>
		/// Two steps of equal length put 10 and then 20 on channel 2, so the level shows which step
		/// is playing.
		/// </summary>
		const string SCENE = "[scene]\nsteps=2\n[step1]\nlength=2\nlevel=2:10\n[step2]\nlength=2\nlevel=2:20\n";
		const string BOARD = "[page1]\nname=Stage\n[page1_button1]\nname=a\n[page1_button2]\nname=b\nline=1\n";

		static Stage Shown(string settings) {
			Stage stage = new Stage(settings, "a", SCENE, "b", SCENE).Start();
			stage.Form.Show();
			return stage;
		}

		/// <summary>A right-click on a control of a board: the mouse goes down on it, then its menu opens.</summary>
		static void RightClick(Stage stage, string menu, Control control) {
			// OnMouseDown is protected, so it is called by reflection, and before Show, so any
			// MouseDown handling is done before the menu's Opening handler runs.
			typeof(Control).GetMethod("OnMouseDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0) });
			stage.Get<ContextMenuStrip>(menu).Show(control, Point.Empty);
		}

		static Control BoardButton(Stage stage, int button) {
			return stage.Get<TabControl[]>("tabControl_board")[0].TabPages[0].Controls[button];
		}

		static void Click(Stage stage, string item) {
			stage.Get<ToolStripMenuItem>(item).PerformClick();
		}

		/// <summary>Answers the next message box with answer, and gives its text.</summary>
		static Func<string> Answer(DialogResult answer) {
			string text = null;
			// A Windows Forms timer ticks on the UI thread and keeps ticking inside a message
			// box's modal loop, so it can close the box that the click is waiting on.
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
			timer.Tick += delegate {
				foreach (Form box in Application.OpenForms.Cast<Form>().Where(form => form.GetType().Name == "MessageBoxForm").ToArray()) {
					// The box is found by its form type's name and its text is read from a private
					// field; setting DialogResult closes it with that answer.
					text = (string)box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(box);
					box.DialogResult = answer;
					timer.Stop();
				}
			};
			timer.Start();
			// The function gives null when no box was seen. Answer must be called before the
			// click, which returns only once the box closes.
			return () => { timer.Stop(); return text; };
		}

		[Fact]
		public void The_preset_menu_flips_the_preset_of_a_button_and_its_scene_holds_its_step() {
			using (Stage stage = Shown(BOARD)) {
				stage.Call("add_button", "a", 0, 0);
				RightClick(stage, "contextMenuStrip_button", BoardButton(stage, 0));
				Click(stage, "preset_ToolStripMenuItemButton");
				Assert.Contains("[page1_button1]\nname=a\npreset=yes", stage.Settings.Replace("\r", ""));
				// After three ticks, channel 2 (index 1) still carries step 1's 10, not step 2's
				// 20.
				stage.Tick(3);
				Assert.Equal(10, stage.Get<byte[]>("dmx")[1]);
				RightClick(stage, "contextMenuStrip_button", BoardButton(stage, 0));
				Click(stage, "preset_ToolStripMenuItemButton");
				// A second click clears the preset and removes its key from the settings entirely.
				Assert.DoesNotContain("preset", stage.Settings);
				Assert.False((bool)stage.Button(0, 0, "preset"));
			}
		}

		[Fact]
		public void The_page_menu_sets_random_or_chase_play_one_excluding_the_other() {
			using (Stage stage = Shown(BOARD)) {
				TabControl board = stage.Get<TabControl[]>("tabControl_board")[0];
				RightClick(stage, "contextMenuStrip_page", board);
				Click(stage, "random_ToolStripMenuItemPage");
				Assert.Contains("random=yes", stage.Settings);
				// Choosing one mode writes the other as false.
				Assert.Contains("sequential=false", stage.Settings);
				RightClick(stage, "contextMenuStrip_page", board);
				// On reopening, the Opening handler ticks the mode that the page has.
				Assert.True(stage.Get<ToolStripMenuItem>("random_ToolStripMenuItemPage").Checked);
				Click(stage, "sequential_ToolStripMenuItemPage");
				Assert.Contains("random=false", stage.Settings);
				Assert.Contains("sequential=yes", stage.Settings);
				Assert.True((bool)stage.Page(0, "sequential"));
			}
		}

		static form_options Options(Stage stage) {
			Click(stage, "options_ToolStripMenuItem");
			// The newest dialog is the last owned form of its type.
			return stage.Form.OwnedForms.OfType<form_options>().Last();
		}

		static T Field<T>(object form, string name) {
			return (T)form.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(form);
		}

		[Fact]
		public void The_options_dialog_shows_the_options_and_OK_writes_and_applies_them() {
			using (Stage stage = Shown("[options]\nmidi_on_velocity=90\nmaximize=yes\n" + BOARD)) {
				form_options options = Options(stage);
				Assert.True(Field<CheckBox>(options, "checkBox_maximize").Checked);
				Assert.Equal(90, Field<NumericUpDown>(options, "numericUpDown_midi_on_velocity").Value);
				Field<CheckBox>(options, "checkBox_shutdown").Checked = true;
				Field<NumericUpDown>(options, "numericUpDown_midi_on_velocity").Value = 20;
				Field<Button>(options, "button_ok").PerformClick();
				Assert.Contains("allow_shutdown=yes", stage.Settings);
				Assert.Contains("midi_on_velocity=20", stage.Settings);
				Assert.True(stage.Get<bool>("allow_shutdown"));
				Assert.Equal(20, stage.Get<int>("midi_on_velocity"));
			}
		}

		static string Lock(form_options options, string password, string confirm) {
			Field<CheckBox>(options, "checkBox_lock").Checked = true;
			Field<TextBox>(options, "textBox_password").Text = password;
			Field<TextBox>(options, "textBox_confirm").Text = confirm;
			// Calling check_password directly returns refusals as text, with no message box; null
			// means OK may go ahead.
			return (string)options.GetType().GetMethod("check_password", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(options, null);
		}

		[Fact]
		public void A_4_digit_password_confirmed_locks_the_screen_and_only_that_password_unlocks_it() {
			using (Stage stage = Shown(BOARD)) {
				form_options options = Options(stage);
				Assert.Equal(Translations.MB_enter_password[0], Lock(options, "", ""));
				Assert.Equal(Translations.MB_size_password[0], Lock(options, "12a4", "12a4"));
				Assert.Equal(Translations.MB_size_password[0], Lock(options, "12345", "12345"));
				Assert.Equal(Translations.MB_confirm_password[0], Lock(options, "1234", "1235"));
				Lock(options, "1234", "1234");
				Func<string> shown = Answer(DialogResult.OK);
				Field<Button>(options, "button_ok").PerformClick();
				Assert.Equal(Translations.MB_password_locked[0], shown());
				Assert.False(stage.Get<TabControl[]>("tabControl_board")[0].Enabled);
				Assert.False(stage.Get<ToolStripMenuItem>("exit_ToolStripMenuItem").Enabled);
				// Options stays enabled while locked, so the screen can still be unlocked.
				Assert.True(stage.Get<ToolStripMenuItem>("options_ToolStripMenuItem").Enabled);

				options = Options(stage);
				// Once locked, the confirmation box is ignored, so only the stored password
				// counts.
				Assert.Equal(Translations.MB_password_locked[0], Lock(options, "9999", ""));
				Lock(options, "1234", "");
				shown = Answer(DialogResult.OK);
				Field<Button>(options, "button_ok").PerformClick();
				Assert.Equal(Translations.MB_password_unlocked[0], shown());
				Assert.True(stage.Get<TabControl[]>("tabControl_board")[0].Enabled);
				Assert.True(stage.Get<ToolStripMenuItem>("exit_ToolStripMenuItem").Enabled);
			}
		}

		[Fact]
		public void Shutdown_asks_and_calls_the_shutdown_only_when_allowed() {
			using (Stage stage = Shown(BOARD)) {
				TextWriter console = Console.Out;
				StringWriter printed = new StringWriter();
				Console.SetOut(printed);
				try {
					// This click comes before shutdown is allowed. No box may appear here, since
					// nothing is set to answer one and the click would not return.
					Click(stage, "shutdown_computer_ToolStripMenuItem");
					stage.Set("allow_shutdown", true);
					Func<string> shown = Answer(DialogResult.Yes);
					Click(stage, "shutdown_computer_ToolStripMenuItem");
					Assert.Equal(Translations.MB_shutdown[0], shown());
				}
				finally {
					// The console is restored in finally, so a failing assertion does not leave it
					// captured for later tests.
					Console.SetOut(console);
				}
				// Exactly one line is printed, so only the allowed click reached the shutdown.
				Assert.Equal("ExitWindows stand-in: ShutDown asked for; nothing shuts down.\n", printed.ToString().Replace("\r", ""));
			}
		}

		[Fact]
		public void The_colour_dialog_colours_buttons_from_the_right_clicked_one_and_they_keep_it() {
			using (Stage stage = Shown(BOARD)) {
				RightClick(stage, "contextMenuStrip_button", BoardButton(stage, 1));
				Click(stage, "color_ToolStripMenuItemButton");
				Assert.True(stage.Get<bool>("color_button_screen_is_on"));
				form_color_button colors = stage.Form.OwnedForms.OfType<form_color_button>().Single();
				colors.Controls.OfType<Button>().Single(swatch => swatch.BackColor == Color.Blue).PerformClick();
				Assert.Equal(Color.Blue, BoardButton(stage, 1).BackColor);
				colors.Close();
				Assert.False(stage.Get<bool>("color_button_screen_is_on"));
				stage.Form.Dispose();
				// Starting again from the saved settings shows the colour was written there;
				// button 0, never coloured, stays Empty.
				stage.Start();
				Assert.Equal(Color.Blue, stage.Button(0, 1, "color"));
				Assert.Equal(Color.Empty, stage.Button(0, 0, "color"));
			}
		}
	}
}
