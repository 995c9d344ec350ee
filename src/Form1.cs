/*
 * Sets up the main form and the shared state the DMX timer works on. The constructor reads options
 * from live.ini through a cached ini reader, builds one, two or four boards of tab pages with one
 * button per [pageN_buttonM] section, allocates every scene buffer, loads the 16-bit channels and
 * then starts the timers. Pressing a button reads scenes/name.ini into the next free slot of
 * scene[], and releasing it removes that slot, while names ending in .tml are passed to a window
 * titled timeline. Beats come from timer_manual_bpm and the beat detector callback, and options
 * and button colours are written back to live.ini.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Multimedia.Midi;

namespace Live {
	public partial class Form1 : Form {
		// Fade codes of a channel in a step: 0 is no fade, FADE a fade, FADE + 1 a 16-bit fade.
		// CLOCKWISE and CLOCKWISEX are pan/tilt curves and differ from all three.
		const int FADE = 2;
		const int CLOCKWISE = 4;
		const int CLOCKWISEX = 5;
		// The curves scale counter/length to thousandths; also the room for 16-bit fixtures.
		const int NB_FIXTURES = 1000;
		// The sender-name field in front of the 1024 channels of a DMX frame.
		const int PROGRAM_NAME_LENGTH = 20;
		const int NB_CHANNELS_PER_UNIVERSE = 512;
		const int WM_COPYDATA = 0x004A;
		// Paths are relative to original_path, the folder LIVE works in.
		const string SETTINGS_FILE = "live.ini";
		const string SCENE_FOLDER = "scenes/";
		const string FIXTURE_INI_FILE = "../fixture/fixtures.ini";
		const string PRIVATE_FIXTURE_FOLDER = "../fixture/private/";
		const string HELP_FILE = "help.html";
		const int TIMELINE_PAGE = 29;
		const int MAX_SCENES = 64;
		const int MAX_STEPS = 64;
		// Commands of the messages sent to the Timeline program.
		const int TIMELINE_PLAY = 50;
		const int TIMELINE_STOP = 51;

		/// <summary>
		/// The frame rebuilt on each DMX tick: 1024 channels, twice NB_CHANNELS_PER_UNIVERSE.
		/// </summary>
		byte[] dmx = new byte[1024];
		/// <summary>
		/// Running scenes occupy scene[0] to scene[nb_scenes - 1] with no gaps; each slot keeps the
		/// arrays allocated in the constructor.
		/// </summary>
		STRUCT_SCENE[] scene = new STRUCT_SCENE[MAX_SCENES];
		int nb_scenes;
		/// <summary>
		/// Pages read from the settings file use indexes below TIMELINE_PAGE; index TIMELINE_PAGE
		/// holds the timeline page, with one button per timeline_scene entry.
		/// </summary>
		STRUCT_TABPAGE[] struct_tabpage = new STRUCT_TABPAGE[TIMELINE_PAGE + 1];
		int nb_pages;
		STRUCT_16BITS[] struct_16bits = new STRUCT_16BITS[NB_FIXTURES];
		int nb_struct_16bits;
		string[] timeline_scene = { "", "", "", "", "", "", "", "", "", "" };
		bool frozen;
		/// <summary>
		/// Beat counters only grow; timer_dmx_Tick compares each one with its previous value to see
		/// whether a beat came since the last tick.
		/// </summary>
		int auto_bpm_beat, previous_auto_bpm_beat, manual_bpm_beat, previous_manual_bpm_beat;
		bool live_dmx_is_on, live_3d_is_on;
		byte[] dmx_input = new byte[NB_CHANNELS_PER_UNIVERSE];
		byte[] dmx_input_previous = new byte[NB_CHANNELS_PER_UNIVERSE];
		internal int lang;
		int manual_bpm = 120;
		int nb_press_manual_bpm;
		DateTime manual_time1, manual_time2;
		int midi_on_velocity;
		bool[] midi_channel_is_used = new bool[16];
		bool maximize, disable_resizing, allow_shutdown, lock_screen, dmx_on_at_launch;
		string screen_password = "";
		internal bool color_button_screen_is_on;
		STRUCT_COORD right_clicked_button;
		string original_path;
		int nb_boards = 1;
		form_trigger_button form_trigger_button;
		form_color_button form_color_button;
		InputDevice midi_input = new InputDevice();

		/// <summary>
		/// Cache of one parsed ini file, keyed "section]key" ignoring case. It is rebuilt when
		/// another file is read or the file's write time changes.
		/// </summary>
		string ini_cache_path;
		DateTime ini_cache_time;
		Dictionary<string, string> ini_cache;

		[DllImport("user32.dll")]
		static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

		[DllImport("user32.dll")]
		static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, ref COPYDATASTRUCT lParam);

		public Form1() {
			InitializeComponent();
			original_path = Directory.GetCurrentDirectory() + "/";
			// An unknown or missing language makes IndexOf return -1, which is clamped to 0.
			lang = Math.Max(0, Array.IndexOf(Translations.language, get_string_from_ini("options", "language", SETTINGS_FILE).ToUpperInvariant()));
			nb_boards = get_int_from_ini("options", "boards", SETTINGS_FILE);
			// Only 2 or 4 boards are accepted; any other value, including 0 when unset, gives one
			// board.
			if (nb_boards != 2 && nb_boards != 4) {
				nb_boards = 1;
			}
			maximize = get_bool_from_ini("options", "maximize");
			disable_resizing = get_bool_from_ini("options", "disable_resizing");
			allow_shutdown = get_bool_from_ini("options", "allow_shutdown");
			lock_screen = get_bool_from_ini("options", "lock_screen");
			screen_password = get_string_from_ini("options", "password", SETTINGS_FILE);
			dmx_on_at_launch = get_bool_from_ini("options", "dmx_on_at_launch");
			midi_on_velocity = get_int_from_ini("options", "midi_on_velocity", SETTINGS_FILE);
			manual_bpm = get_int_from_ini("options", "manual_bpm", SETTINGS_FILE, manual_bpm);
			if (manual_bpm <= 0) {
				manual_bpm = 120;
			}
			set_captions();

			// One board is 1x1, two sit side by side, and four form a 2x2 grid. Board b goes to
			// column b % 2 and row b / 2, so board 3 is bottom right.
			panel_boards.ColumnCount = nb_boards == 1 ? 1 : 2;
			panel_boards.RowCount = nb_boards == 4 ? 2 : 1;
			panel_boards.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
			panel_boards.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
			panel_boards.RowStyles.Add(new RowStyle(SizeType.Percent, 50));
			panel_boards.RowStyles.Add(new RowStyle(SizeType.Percent, 50));
			// The boards must exist before refresh_board and lock_board run below.
			tabControl_board = new TabControl[nb_boards];
			for (int board = 0; board < nb_boards; board++) {
				tabControl_board[board] = new TabControl();
				tabControl_board[board].Dock = DockStyle.Fill;
				tabControl_board[board].ContextMenuStrip = contextMenuStrip_page;
				tabControl_board[board].MouseDown += board_MouseDown;
				panel_boards.Controls.Add(tabControl_board[board], board % 2, board / 2);
			}
			struct_tabpage[TIMELINE_PAGE].struct_button = new STRUCT_BUTTON[timeline_scene.Length];
			// Every slot gets its arrays here, so add_button and copy_scene only copy into
			// existing arrays.
			for (int i = 0; i < MAX_SCENES; i++) {
				scene[i].step = new STRUCT_STEP[MAX_STEPS];
				for (int k = 0; k < MAX_STEPS; k++) {
					scene[i].step[k].level = new byte[1024];
					scene[i].step[k].fade = new byte[1024];
				}
				scene[i].dmx_next = new byte[1024];
				scene[i].dmx_previous = new byte[1024];
			}
			refresh_board();
			read_16bits_channels();
			pictureBox_timeline.BackgroundImage = Live.Properties.Resources.red_light;
			live_dmx_is_on = dmx_on_at_launch;
			lock_board();
			if (maximize) {
				WindowState = FormWindowState.Maximized;
			}
			if (disable_resizing) {
				FormBorderStyle = FormBorderStyle.FixedSingle;
				MaximizeBox = false;
			}
			textBox_manual_bpm.Text = manual_bpm.ToString();
			// One beat per tick, so 120 BPM gives 500 ms; manual_bpm was kept above 0 for this
			// division.
			timer_manual_bpm.Interval = 60000 / manual_bpm;
			timer_manual_bpm.Start();
			timer_dmx.Start();
			timer_calendar.Start();
		}

		private void Form1_Load(object sender, EventArgs e) {
			// BeginInvoke hands each MIDI message to the form's thread, so ProcessMidiMessage runs
			// alongside the timers and the board controls.
			midi_input.ChannelMessageReceived += message => BeginInvoke((Action)(() => ProcessMidiMessage(message)));
			midi_input.StartRecording();
			BeatDetector.Start(beat_detected, this);
		}

		/// <summary>The beat detector calls back here, in the shape of BPM_tCallBackBPM, on each beat it hears.</summary>
		static void beat_detected(char beat, short bpm, Form1 form) {
			// Any nonzero beat counts, and Interlocked keeps the increment atomic whatever thread
			// calls back.
			if (beat != 0) {
				System.Threading.Interlocked.Increment(ref form.auto_bpm_beat);
			}
		}

		void set_captions() {
			options_ToolStripMenuItem.Text = Translations.menu_options[lang];
			shutdown_computer_ToolStripMenuItem.Text = Translations.menu_shutdown_computer[lang];
			exit_ToolStripMenuItem.Text = Translations.menu_exit[lang];
			help_ToolStripMenuItem.Text = Translations.menu_help[lang];
			random_ToolStripMenuItemPage.Text = Translations.menu_random_play[lang];
			sequential_ToolStripMenuItemPage.Text = Translations.menu_sequential_play[lang];
			preset_ToolStripMenuItemButton.Text = Translations.menu_preset_button[lang];
			color_ToolStripMenuItemButton.Text = Translations.menu_color_button[lang];
			toolTip.SetToolTip(button_3d, Translations.TT_3d[lang]);
			toolTip.SetToolTip(button_dmx, Translations.TT_dmx[lang]);
			toolTip.SetToolTip(button_manual_bpm, Translations.TT_manual_bpm[lang]);
			toolTip.SetToolTip(textBox_manual_bpm, Translations.TT_edit_manual_bpm[lang]);
			toolTip.SetToolTip(pictureBox_timeline, Translations.PB_timeline[lang]);
		}

		/// <summary>Takes the options of the options dialog, writes them to the settings and applies the lock.</summary>
		internal void set_options(bool maximize, bool disable_resizing, bool allow_shutdown, bool lock_screen, string screen_password, bool dmx_on_at_launch, int midi_on_velocity) {
			this.maximize = maximize;
			this.disable_resizing = disable_resizing;
			this.allow_shutdown = allow_shutdown;
			this.lock_screen = lock_screen;
			this.screen_password = screen_password;
			this.dmx_on_at_launch = dmx_on_at_launch;
			this.midi_on_velocity = midi_on_velocity;
			// Saved as yes/no because get_bool_from_ini treats only "yes" as true. maximize and
			// disable_resizing are stored, but this method does not apply them to the window.
			string[] keys = { "maximize", "disable_resizing", "allow_shutdown", "lock_screen", "dmx_on_at_launch" };
			bool[] values = { maximize, disable_resizing, allow_shutdown, lock_screen, dmx_on_at_launch };
			for (int i = 0; i < keys.Length; i++) {
				set_string_from_ini("options", keys[i], values[i] ? "yes" : "no");
			}
			set_string_from_ini("options", "password", screen_password);
			set_string_from_ini("options", "midi_on_velocity", midi_on_velocity.ToString());
			lock_board();
		}

		/// <summary>While the screen is locked, the boards and every menu but options are disabled.</summary>
		void lock_board() {
			// The options menu stays enabled, so a locked screen can still be unlocked from it.
			foreach (TabControl board in tabControl_board) {
				board.Enabled = !lock_screen;
			}
			shutdown_computer_ToolStripMenuItem.Enabled = exit_ToolStripMenuItem.Enabled = help_ToolStripMenuItem.Enabled = !lock_screen;
		}

		#region COLOR
		// The colour dialog sets the colour of the focused page's buttons, starting on the right-clicked one.
		internal int color_page {
			get { return get_focused_page(); }
		}

		internal int color_first_button {
			// Clamped into the page's buttons: with 5 buttons, -1 (a click off any button) gives
			// 0, and 7 gives 4.
			get { return Math.Max(0, Math.Min(right_clicked_button.button, struct_tabpage[color_page].nb_buttons - 1)); }
		}

		internal int nb_buttons_of_page(int page) {
			return struct_tabpage[page].nb_buttons;
		}

		internal string button_name(int page, int button) {
			return struct_tabpage[page].struct_button[button].name;
		}

		/// <summary>Gives a button its colour, saves it (key color) and redraws it on all boards.</summary>
		internal void set_button_color(int page, int button, Color color) {
			struct_tabpage[page].struct_button[button].color = color;
			// Saved as HTML colour text under the 1-based section pageN_buttonM, which
			// refresh_board reads back with FromHtml.
			set_string_from_ini("page" + (page + 1) + "_button" + (button + 1), "color", ColorTranslator.ToHtml(color));
			refresh_button_for_all_boards(page, button);
		}
		#endregion

		private void timer_manual_bpm_Tick(object sender, EventArgs e) {
			manual_bpm_beat++;
		}

		#region INI
		/// <summary>
		/// Reads key in [section] of an ini file (a path relative to original_path); names are
		/// case-insensitive, and a missing file, section or key reads "".
		/// </summary>
		string get_string_from_ini(string section, string key, string file) {
			string path = Path.Combine(original_path, file);
			if (!File.Exists(path)) {
				return "";
			}
			// The file is reparsed only when its path differs from the cached one or it was
			// written since. Alternating between two files therefore reparses on every read.
			if (path != ini_cache_path || File.GetLastWriteTimeUtc(path) != ini_cache_time) {
				ini_cache = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
				ini_cache_time = File.GetLastWriteTimeUtc(path);
				ini_cache_path = path;
				string current = "";
				foreach (string line in File.ReadAllLines(path)) {
					string text = line.Trim();
					int equal = text.IndexOf('=');
					// Lines before any section fall under section "", and a line starting with =
					// has no key and is skipped. With [options] and language = fr, key
					// options]language holds fr; for a repeated key, the last value is kept.
					if (text.StartsWith("[") && text.EndsWith("]")) {
						current = text.Substring(1, text.Length - 2).Trim();
					}
					else if (equal > 0) {
						ini_cache[current + "]" + text.Substring(0, equal).Trim()] = text.Substring(equal + 1).Trim();
					}
				}
			}
			string value;
			return ini_cache.TryGetValue(section + "]" + key, out value) ? value : "";
		}

		int get_int_from_ini(string section, string key, string file) {
			return get_int_from_ini(section, key, file, 0);
		}

		/// <summary>
		/// Empty or non-numeric text gives unset; the three-argument form passes 0.
		/// </summary>
		int get_int_from_ini(string section, string key, string file, int unset) {
			int value;
			return int.TryParse(get_string_from_ini(section, key, file), out value) ? value : unset;
		}

		bool get_bool_from_ini(string section, string key) {
			return get_string_from_ini(section, key, SETTINGS_FILE) == "yes";
		}

		void set_string_from_ini(string section, string key, string value) {
			write_ini(section, key, value);
		}

		void remove_key_from_ini(string section, string key) {
			write_ini(section, key, null);
		}

		/// <summary>Writes key=value in [section] of the settings file, or removes the key when value is null.</summary>
		void write_ini(string section, string key, string value) {
			// Writes always go to live.ini, whatever file the reads used.
			string path = Path.Combine(original_path, SETTINGS_FILE);
			List<string> lines = new List<string>(File.Exists(path) ? File.ReadAllLines(path) : new string[0]);
			int end = -1, found = -1;
			bool in_section = false;
			// One pass finds the key's line inside the section and end, the index just after the
			// section's last non-empty line (its header counts). A new key therefore lands after
			// the section's entries and before any blank lines that follow: with [options],
			// maximize=no, a blank line and [page1], end is 2.
			for (int i = 0; i < lines.Count; i++) {
				string text = lines[i].Trim();
				int equal = text.IndexOf('=');
				if (text.StartsWith("[") && text.EndsWith("]")) {
					in_section = string.Equals(text.Substring(1, text.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
				}
				else if (in_section && equal > 0 && string.Equals(text.Substring(0, equal).Trim(), key, StringComparison.OrdinalIgnoreCase)) {
					found = i;
				}
				if (in_section && text.Length > 0) {
					end = i + 1;
				}
			}
			if (found >= 0 && value == null) {
				lines.RemoveAt(found);
			}
			else if (found >= 0) {
				lines[found] = key + "=" + value;
			}
			else if (value != null) {
				// If the section does not exist, its header is appended at the end of the file,
				// followed by the key.
				if (end < 0) {
					lines.Add("[" + section + "]");
					end = lines.Count;
				}
				lines.Insert(end, key + "=" + value);
			}
			File.WriteAllLines(path, lines.ToArray());
			// Clearing the cached path forces the next read to reparse, even if the file's write
			// time looks unchanged.
			ini_cache_path = null;
		}
		#endregion

		#region BOARD
		/// <summary>
		/// Reloads the pages ([pageN]) and their buttons ([pageN_buttonM]) from the settings file,
		/// then redraws every board. A button that is on stays on.
		/// </summary>
		void refresh_board() {
			// Clone copies the page structs. Their button arrays are replaced below rather than
			// edited, so previous keeps the old on states.
			STRUCT_TABPAGE[] previous = (STRUCT_TABPAGE[])struct_tabpage.Clone();
			int previous_nb_pages = nb_pages;
			Array.Clear(midi_channel_is_used, 0, midi_channel_is_used.Length);
			nb_pages = 0;
			// Pages are numbered from 1 and end at the first one without a name, with at most
			// TIMELINE_PAGE of them, so the timeline slot is never overwritten. Buttons also end
			// at the first gap.
			while (nb_pages < TIMELINE_PAGE && get_string_from_ini("page" + (nb_pages + 1), "name", SETTINGS_FILE) != "") {
				int page = nb_pages;
				string section = "page" + (page + 1);
				struct_tabpage[page].name = get_string_from_ini(section, "name", SETTINGS_FILE);
				struct_tabpage[page].swap = get_bool_from_ini(section, "swap");
				struct_tabpage[page].random = get_bool_from_ini(section, "random");
				struct_tabpage[page].sequential = get_bool_from_ini(section, "sequential");
				int nb_buttons = 0;
				while (get_string_from_ini(section + "_button" + (nb_buttons + 1), "name", SETTINGS_FILE) != "") {
					nb_buttons++;
				}
				struct_tabpage[page].nb_buttons = nb_buttons;
				struct_tabpage[page].struct_button = new STRUCT_BUTTON[nb_buttons];
				for (int button = 0; button < nb_buttons; button++) {
					string key = section + "_button" + (button + 1);
					STRUCT_BUTTON b = new STRUCT_BUTTON();
					b.name = get_string_from_ini(key, "name", SETTINGS_FILE);
					b.line = get_int_from_ini(key, "line", SETTINGS_FILE);
					b.column = get_int_from_ini(key, "column", SETTINGS_FILE);
					b.dmx = get_int_from_ini(key, "dmx", SETTINGS_FILE);
					b.midi_channel = get_int_from_ini(key, "midi_channel", SETTINGS_FILE);
					// Unset, the note and the calendar hours match nothing.
					b.midi_note = get_int_from_ini(key, "midi_note", SETTINGS_FILE, -1);
					b.struct_calendar.year = get_int_from_ini(key, "year", SETTINGS_FILE);
					b.struct_calendar.month = get_int_from_ini(key, "month", SETTINGS_FILE);
					b.struct_calendar.day = get_int_from_ini(key, "day", SETTINGS_FILE);
					b.struct_calendar.hour = get_int_from_ini(key, "hour", SETTINGS_FILE, -1);
					b.struct_calendar.minute = get_int_from_ini(key, "minute", SETTINGS_FILE);
					b.struct_calendar.second = get_int_from_ini(key, "second", SETTINGS_FILE);
					b.struct_calendar.hour_off = get_int_from_ini(key, "hour_off", SETTINGS_FILE, -1);
					b.struct_calendar.minute_off = get_int_from_ini(key, "minute_off", SETTINGS_FILE);
					b.struct_calendar.second_off = get_int_from_ini(key, "second_off", SETTINGS_FILE);
					b.flash = get_bool_from_ini(key, "flash");
					b.no_loop = get_bool_from_ini(key, "no_loop");
					b.speed = get_int_from_ini(key, "speed", SETTINGS_FILE, 100);
					b.preset = get_bool_from_ini(key, "preset");
					string color = get_string_from_ini(key, "color", SETTINGS_FILE);
					b.color = color == "" ? Color.Empty : ColorTranslator.FromHtml(color);
					// A button keeps its on state by its page and button index, not by its name.
					if (page < previous_nb_pages && button < previous[page].nb_buttons) {
						b.on = previous[page].struct_button[button].on;
					}
					// midi_channel 0 marks all 16 MIDI channels as used; a value from 1 to 16
					// marks only that channel.
					for (int channel = 0; channel < 16; channel++) {
						midi_channel_is_used[channel] |= b.midi_channel == 0 || b.midi_channel == channel + 1;
					}
					struct_tabpage[page].struct_button[button] = b;
				}
				nb_pages++;
			}

			for (int board = 0; board < nb_boards; board++) {
				TabControl tabs = tabControl_board[board];
				int selected = tabs.SelectedIndex;
				// Disposing a tab page removes it from the tab control, so this loop empties the
				// collection.
				while (tabs.TabPages.Count > 0) {
					tabs.TabPages[0].Dispose();
				}
				for (int page = 0; page < nb_pages; page++) {
					TabPage tab = new TabPage(struct_tabpage[page].name);
					tab.ContextMenuStrip = contextMenuStrip_button;
					tab.MouseDown += board_MouseDown;
					for (int button = 0; button < struct_tabpage[page].nb_buttons; button++) {
						Button control = new Button();
						STRUCT_COORD coord;
						coord.board = board;
						coord.page = page;
						coord.button = button;
						control.Tag = coord;
						control.Text = struct_tabpage[page].struct_button[button].name;
						control.Bounds = new Rectangle(8 + 108 * struct_tabpage[page].struct_button[button].column, 8 + 68 * struct_tabpage[page].struct_button[button].line, 100, 60);
						control.ContextMenuStrip = contextMenuStrip_button;
						control.MouseDown += board_MouseDown;
						// Buttons are added in index order and are the tab's only controls, which
						// lets refresh_button find one with Controls[coord.button].
						tab.Controls.Add(control);
						refresh_button(tab, coord);
					}
					tabs.TabPages.Add(tab);
				}
				if (nb_pages > 0) {
					// The previously selected tab is restored, clamped to the new page count.
					tabs.SelectedIndex = Math.Max(0, Math.Min(selected, nb_pages - 1));
				}
			}
		}

		/// <summary>Redraws one button of one board: lime while on, else its colour.</summary>
		void refresh_button(STRUCT_COORD coord) {
			refresh_button(tabControl_board[coord.board].TabPages[coord.page], coord);
		}

		void refresh_button(TabPage tab, STRUCT_COORD coord) {
			STRUCT_BUTTON button = struct_tabpage[coord.page].struct_button[coord.button];
			// Lime while on; otherwise the button's colour, or the system control colour when none
			// is set.
			tab.Controls[coord.button].BackColor = button.on ? Color.Lime : button.color.IsEmpty ? SystemColors.Control : button.color;
		}

		/// <summary>The page shown on the board in use (the one last right-clicked); -1 when none.</summary>
		int get_focused_page() {
			// right_clicked_button starts zeroed, so before any right-click this returns board 0's
			// selected page.
			return right_clicked_button.board >= 0 && right_clicked_button.board < nb_boards ? tabControl_board[right_clicked_button.board].SelectedIndex : -1;
		}

		/// <summary>
		/// A right-click on a board notes its board, page and button (button -1 off a button)
		/// before its menu opens.
		/// </summary>
		private void board_MouseDown(object sender, MouseEventArgs e) {
			Control control = (Control)sender;
			if (e.Button != MouseButtons.Right) {
				return;
			}
			// A button's Tag holds its full coordinate. A tab page is mapped to its parent tab
			// control, a tab control to its own index, and both get button -1.
			if (control.Tag is STRUCT_COORD) {
				right_clicked_button = (STRUCT_COORD)control.Tag;
			}
			else {
				right_clicked_button.board = Array.IndexOf(tabControl_board, control is TabPage ? control.Parent : control);
				right_clicked_button.button = -1;
			}
		}

		private void contextMenuStrip_page_Opening(object sender, CancelEventArgs e) {
			int page = get_focused_page();
			random_ToolStripMenuItemPage.Checked = page >= 0 && struct_tabpage[page].random;
			sequential_ToolStripMenuItemPage.Checked = page >= 0 && struct_tabpage[page].sequential;
		}
		#endregion

		#region SCENES
		/// <summary>
		/// Starts scene name for a button: reads scenes/name.ini into the next slot of scene[]. The
		/// file holds [scene] steps=N and, for each step K, [stepK] name=, length= (ticks at speed
		/// 100), level=ch:value,... and fade=ch:code,... with 1-based channels; an unlisted channel
		/// has level 1 (not driven) and fade 0. A name ending in .tml goes to the Timeline program.
		/// </summary>
		void add_button(string name, int page, int button) {
			if (name.EndsWith(".tml")) {
				send_to_timeline(TIMELINE_PLAY, name);
				return;
			}
			string file = SCENE_FOLDER + name + ".ini";
			int steps = get_int_from_ini("scene", "steps", file);
			try {
				// A bad step count or a full scene[] goes to the catch. nb_scenes is not increased
				// there, so a half-written slot is reused next time.
				if (steps < 1 || steps > MAX_STEPS || nb_scenes == MAX_SCENES) {
					throw new InvalidDataException();
				}
				// A ref local fills the slot in place instead of filling a struct copy.
				ref STRUCT_SCENE s = ref scene[nb_scenes];
				for (int k = 0; k < steps; k++) {
					string section = "step" + (k + 1);
					s.step[k].name = get_string_from_ini(section, "name", file);
					s.step[k].length = get_int_from_ini(section, "length", file);
					s.step[k].length_modified = s.step[k].length;
					// Every channel is reset first, because the slot still holds the data of the
					// scene that last used it.
					for (int i = 0; i < 1024; i++) {
						s.step[k].level[i] = 1;
						s.step[k].fade[i] = 0;
					}
					read_channels(get_string_from_ini(section, "level", file), s.step[k].level);
					read_channels(get_string_from_ini(section, "fade", file), s.step[k].fade);
				}
				s.type = 0;
				s.number_of_steps = steps;
				s.name = name;
				s.page = page;
				s.button = button;
				// counter and counter_step start at 0, and dmx_previous is cleared, so the first
				// fade starts from 0.
				s.speed = struct_tabpage[page].struct_button[button].speed;
				s.counter = 0;
				s.counter_step = 0;
				s.is_already_on = false;
				Array.Clear(s.dmx_next, 0, 1024);
				Array.Clear(s.dmx_previous, 0, 1024);
				nb_scenes++;
			}
			catch {
				MessageBox.Show(Translations.can_not_read_scene[lang] + " " + name, Translations.problem[lang], MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>Reads "ch:value,ch:value" (1-based channels) into values.</summary>
		static void read_channels(string list, byte[] values) {
			// Empty entries are skipped, so an empty list changes nothing. "1:255,3:128" sets
			// values[0] to 255 and values[2] to 128. A channel outside 1 to the array length, a
			// value above 255 or malformed text throws, and add_button reports it.
			foreach (string pair in list.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries)) {
				string[] field = pair.Split(':');
				values[int.Parse(field[0]) - 1] = byte.Parse(field[1]);
			}
		}

		/// <summary>Stops the scene(s) of that name and closes the gap; a .tml name asks the Timeline program to stop.</summary>
		void remove_button(string name) {
			if (name.EndsWith(".tml")) {
				send_to_timeline(TIMELINE_STOP, name);
				return;
			}
			int j = 0;
			// Every scene with that name is removed. j is not advanced after a removal, so the
			// scene shifted into slot j is checked too: removing A from A, B, A leaves B in slot
			// 0.
			while (j < nb_scenes) {
				if (scene[j].name == name) {
					for (int k = j; k < nb_scenes - 1; k++) {
						copy_scene(ref scene[k + 1], ref scene[k]);
					}
					nb_scenes--;
				}
				else {
					j++;
				}
			}
		}

		/// <summary>Sends the path of a timeline file to the window titled timeline, when it is open.</summary>
		void send_to_timeline(int command, string name) {
			IntPtr window = FindWindow(null, "timeline");
			if (window == IntPtr.Zero) {
				return;
			}
			// The payload is the full path, null-terminated in the default code page, and dwData
			// carries TIMELINE_PLAY or TIMELINE_STOP.
			byte[] payload = Encoding.Default.GetBytes(original_path + name + '\0');
			// The buffer stays pinned across SendMessage, which returns only after the timeline
			// window has handled it, and is freed afterwards.
			GCHandle pinned = GCHandle.Alloc(payload, GCHandleType.Pinned);
			COPYDATASTRUCT cds;
			cds.dwData = command;
			cds.cbData = payload.Length;
			cds.lpData = pinned.AddrOfPinnedObject();
			SendMessage(window, WM_COPYDATA, 0, ref cds);
			pinned.Free();
		}
		#endregion
	}
}
