/*
 * Starts LIVE in a Stage folder and checks what it shows at start: board pages, buttons and menus
 * in the chosen language, and that Exit disposes the form. It also checks that a second copy, run
 * as a real process, shows an Error window and leaves the first running. Windows are found by
 * their quoted title in the output of xwininfo, so that test needs an X display.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Live.Tests {
	public class StartTests {
		/// <summary>
		/// Four boards with French texts; page 1 holds chase with wash below it, and page 2 has no
		/// buttons.
		/// </summary>
		const string BOARD = "[options]\nlanguage=FRENCH\nboards=4\n[page1]\nname=Stage\n[page1_button1]\nname=chase\n[page1_button2]\nname=wash\nline=1\n[page2]\nname=Effects\n";

		[Fact]
		public void A_second_copy_says_already_on_and_leaves_the_first_running() {
			using (Stage stage = new Stage(BOARD)) {
				// LIVE windows already open are counted so that only the new one is expected.
				int others = LiveWindows();
				Process first = Start(), second = null;
				try {
					Assert.True(WaitForWindow("\"LIVE\"", others + 1), first.HasExited ? first.StandardError.ReadToEnd() : "running");
					second = Start();
					Assert.True(WaitForWindow("\"Error\"", 1), Windows() + (second.HasExited ? second.StandardError.ReadToEnd() : ""));
					Assert.False(first.HasExited, first.HasExited ? first.StandardError.ReadToEnd() : "");
					// The second copy added no LIVE window of its own.
					Assert.Equal(others + 1, LiveWindows());
				}
				finally {
					foreach (Process copy in new[] { first, second }) {
						if (copy != null && !copy.HasExited) {
							copy.Kill();
						}
					}
				}
			}
		}

		[Fact]
		public void The_board_shows_the_pages_and_buttons_of_its_settings_in_their_language() {
			using (Stage stage = new Stage(BOARD).Start()) {
				TabControl[] boards = stage.Get<TabControl[]>("tabControl_board");
				Assert.Equal(4, boards.Length);
				foreach (TabControl board in boards) {
					Assert.Equal(new[] { "Stage", "Effects" }, new[] { board.TabPages[0].Text, board.TabPages[1].Text });
					Assert.Equal("wash", board.TabPages[0].Controls[1].Text);
				}
				// The asserts expect the French texts at index 1 of the Translations arrays.
				Assert.Equal(Translations.menu_options[1], stage.Get<ToolStripMenuItem>("options_ToolStripMenuItem").Text);
				Assert.Equal(Translations.menu_random_play[1], stage.Get<ToolStripMenuItem>("random_ToolStripMenuItemPage").Text);
			}
		}

		[Fact]
		public void Exit_closes_LIVE() {
			using (Stage stage = new Stage(BOARD).Start()) {
				stage.Form.Show();
				stage.Get<ToolStripMenuItem>("exit_ToolStripMenuItem").PerformClick();
				Assert.True(stage.Form.IsDisposed);
			}
		}

		/// <summary>
		/// Starts a copy of LIVE and gives it two seconds to look for another before any other
		/// process is started: under Mono, a process that ends while LIVE reads the names of the
		/// processes makes its start fail.
		/// </summary>
		static Process Start() {
			string folder = Path.GetDirectoryName(typeof(Form1).Assembly.Location);
			// Runs the Live launcher beside the test assembly with the path of Live.exe; standard
			// error is kept for the assert messages.
			ProcessStartInfo start = new ProcessStartInfo(Path.Combine(folder, "Live"), Path.Combine(folder, "Live.exe"));
			start.UseShellExecute = false;
			start.RedirectStandardError = true;
			Process copy = Process.Start(start);
			Thread.Sleep(2000);
			return copy;
		}

		static string Windows() {
			Process xwininfo = Process.Start(new ProcessStartInfo("xwininfo", "-root -tree") { UseShellExecute = false, RedirectStandardOutput = true });
			string text = xwininfo.StandardOutput.ReadToEnd();
			xwininfo.WaitForExit();
			return text;
		}

		static int Count(string title) {
			// Two occurrences of the title split the text into three pieces, giving 2.
			return Windows().Split(new[] { title }, StringSplitOptions.None).Length - 1;
		}

		static int LiveWindows() {
			return Count("\"LIVE\"");
		}

		static bool WaitForWindow(string title, int count) {
			// Polls every 100 ms for up to 300 tries, about 30 s; ending with more windows than
			// count also fails.
			for (int i = 0; i < 300 && Count(title) < count; i++) {
				Thread.Sleep(100);
			}
			return Count(title) == count;
		}
	}
}
