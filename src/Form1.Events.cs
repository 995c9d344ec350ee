/*
 * Switches scene buttons on and off from several inputs: WM_COPYDATA messages (timeline slots, DMX
 * input frames, status changes), MIDI note messages, a calendar timer, and menu actions. Each
 * input path walks struct_tabpage by page and button, flips the button's on flag, calls add_button
 * or remove_button with the button's name, and then calls refresh_button_for_all_boards so that
 * boards showing that page redraw it. On pages marked swap, starting a button first stops the
 * page's other active buttons. Flash buttons follow the input level or note, while the others
 * toggle. The file also holds tap-tempo BPM handling and page and button options saved to the ini
 * file.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Diagnostics;
using System.Collections.Generic;
using Microsoft.Win32;
using Multimedia;

namespace Live {
	public partial class Form1 : Form {

		public delegate void BPM_tCallBAckSPECTR(IntPtr SpectralDatas, IntPtr st, Form1 form);
		/// <summary>
		/// Sequential layout with an explicit width on every field fixes this struct's byte layout,
		/// so fields must not be reordered or retyped unless the native side changes to match.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public struct BPM_sStat {
			[MarshalAs(UnmanagedType.U4)]
			public uint maxsample;
			[MarshalAs(UnmanagedType.U2)]
			public ushort beat;
			[MarshalAs(UnmanagedType.U2)]
			public ushort bpm;
			[MarshalAs(UnmanagedType.U4)]
			public uint lastbeattime;
			[MarshalAs(UnmanagedType.U4)]
			public uint samplesum;
			[MarshalAs(UnmanagedType.U4)]
			public uint samplecount;
			[MarshalAs(UnmanagedType.U2)]
			public ushort intervalledeclenchement;
			[MarshalAs(UnmanagedType.U4)]
			public uint bpmsum;
			[MarshalAs(UnmanagedType.U4)]
			public uint bpmcount;
			[MarshalAs(UnmanagedType.U4)]
			public uint sample;
			[MarshalAs(UnmanagedType.U4)]
			public uint nbsamplesincelastbeat;
		}

		public delegate void BPM_tCallBackBPM(char beat, short bpm, Form1 form);

		public delegate void callback_dmx(int uID, int uMsg, Form1 form, int dw1, int dw2);

		/// <summary>
		/// Read from the lParam of WM_COPYDATA in WndProc, where dwData selects the handler, cbData
		/// gives the payload size in bytes and lpData points at the payload.
		/// </summary>
		public struct COPYDATASTRUCT {
			public int dwData;
			public int cbData;
			public IntPtr lpData;
		}

		private struct STRUCT_SCENE {
			public int type;
			public int number_of_steps;
			public STRUCT_STEP[] step;
			public string name;
			public int speed;
			public int counter;
			public int counter_step;
			public byte[] dmx_next;
			public byte[] dmx_previous;
			public int page;
			public int button;
			public bool is_already_on;
		}

		private struct STRUCT_STEP {
			public byte[] level;
			public byte[] fade;
			public int length;
			public string name;
			public int length_modified;
		}

		private struct STRUCT_16BITS {
			public string name; 
			public int pan;
			public int tilt;
			public int pan_fine;
			public int tilt_fine;
		}

		private struct STRUCT_COORD {
			public int board;
			public int page;
			public int button;
		}

		/// <summary>
		/// timer_calendar_Tick compares these fields with the current time. Year, month or day 0
		/// matches any value, hour or hour_off 25 matches any hour, and minute, second, minute_off
		/// or second_off 60 matches any value.
		/// </summary>
		public struct STRUCT_CALENDAR {
			public int year;
			public int month;
			public int day;
			public int hour;
			public int minute;
			public int second;
			public int hour_off;
			public int minute_off;
			public int second_off;
		}

		public struct STRUCT_TRIGGER {
			public string keyboard;
			public int	dmx;
			public int midi_channel;
			public int midi_note;
			public int midi_device;
			public STRUCT_CALENDAR struct_calendar;
		}

		/// <summary>
		/// dmx is a 1-based input channel where 0 means unassigned, and midi_channel is 1-based
		/// where 0 matches every channel. For DMX and MIDI, flash buttons stay on only while the
		/// input is held, and the other buttons toggle. On the timeline page, speed holds -1 or -2
		/// for modes 0 and 1 of message 52, or else a positive value.
		/// </summary>
		private struct STRUCT_BUTTON {
			// position
			public int line;
			public int column;
			public string name;
			// trigger
			public string keyboard;
			public int dmx;
			public int midi_channel;
			public int midi_note;
			public STRUCT_CALENDAR struct_calendar;
			// options multiple buttons
			public bool flash;
			public bool no_loop;
			// states
			public bool on;
			public bool paused;
			public int speed;
			// preset
			public bool preset;
			public int number_of_steps;
			public string[] name_of_steps;
			public int selected_preset;
			public bool preset_paused;
			public int selected_preset_paused;
			public Color color;
		}

		private struct STRUCT_TABPAGE {
			public string name;
			public int nb_buttons;
			public STRUCT_BUTTON[] struct_button;
			public bool swap;
			public bool random;
			public bool sequential;
		}

		public struct HARDWARE_STRUCT {
			public byte[] name;
			public byte[] dmx;
		}

		private struct START_SCENE {
			public bool exists;
			public string name;
			public int page;
			public int button;
		}

		/// <summary>
		/// Message 0x01 and WM_COPYDATA are handled here and are not passed on, while every other
		/// message goes to base.WndProc. Within WM_COPYDATA, dwData picks the action, and unlisted
		/// ids do nothing.
		/// </summary>
		protected override void WndProc(ref System.Windows.Forms.Message message) { 
			 
			string payload;
			int i;

			switch (message.Msg) {
				case 0x01:
					break;

				case WM_COPYDATA:
					COPYDATASTRUCT cds = (COPYDATASTRUCT)message.GetLParam(typeof(COPYDATASTRUCT));

					switch (cds.dwData) {
						case 54:
							break;

						case 52:
							// The payload is an ANSI string of at least five '|' fields: position,
							// scene file path, mode, speed and loop flag. For example,
							// "4|a\show.ext|2|0|0" gives slot 2 and scene "show". It also gives
							// speed 100, because 0 is not positive, and no_loop true.
							payload = Marshal.PtrToStringAnsi(cds.lpData);
							if (payload.Length > 0 && payload.Contains("|")) {
								string[] fields = payload.Split('|');
								int position, mode, loop;
								// A missing field, or a position, mode or loop that does not
								// parse, drops the message without any change. Speed is parsed
								// later and falls back to 100.
								if (fields.Length < 5 || !int.TryParse(fields[0], out position) || !int.TryParse(fields[2], out mode) || !int.TryParse(fields[4], out loop)) {
									break;
								}
								// Positions arrive offset by two, so position 2 maps to slot 0 of
								// timeline_scene and button 0 of TIMELINE_PAGE (page 29).
								position -= 2;
								// Both bounds are checked because the slot indexes timeline_scene
								// and also the button array of the timeline page.
								if (position < 0 || position >= timeline_scene.Length || position >= struct_tabpage[TIMELINE_PAGE].struct_button.Length) {
									break;
								}
								string scene_name = Path.GetFileNameWithoutExtension(fields[1]);

								// Stops the scene that held this slot before. The catch also
								// covers a slot whose entry is still null, where the Length access
								// throws.
								try {
									if (timeline_scene[position].Length > 0) {
										remove_button(timeline_scene[position]);
									}
								}
								catch { }

								timeline_scene[position] = scene_name;

								// Modes 0 and 1 store the markers -1 and -2 in speed. Any other
								// mode uses the numeric speed field.
								switch (mode) {
									case 0:
										struct_tabpage[TIMELINE_PAGE].struct_button[position].speed = -1;
										break;
									case 1:
										struct_tabpage[TIMELINE_PAGE].struct_button[position].speed = -2;
										break;
									default:
										if (!int.TryParse(fields[3], out i) || i <= 0) {
											i = 100;
										}
										struct_tabpage[TIMELINE_PAGE].struct_button[position].speed = i;
										break;
								}

								// Any loop value other than 0 leaves the scene looping.
								struct_tabpage[TIMELINE_PAGE].struct_button[position].no_loop = (loop == 0);

								struct_tabpage[TIMELINE_PAGE].struct_button[position].name = timeline_scene[position];
								add_button(timeline_scene[position], TIMELINE_PAGE, position);
								// The green light marks a loaded timeline slot, and messages 53
								// and 55 set it back to red.
								pictureBox_timeline.BackgroundImage = Live.Properties.Resources.green_light;
							}
							break;

						case 53:
							// Stops the scenes of timeline slots 0 to 9. The catch skips slots
							// that are null or out of range.
							for (i = 0; i < 10; i++) {
								try {
									if (timeline_scene[i].Length > 0) {
										remove_button(timeline_scene[i]);
									}
								}
								catch { }
							}
							pictureBox_timeline.BackgroundImage = Live.Properties.Resources.red_light;

							// Then every active button whose name ends in .tml is handled by its
							// loop flag. no_loop buttons are switched off and redrawn, and the
							// rest are restarted through add_button with on left true.
							for (int page = 0; page < nb_pages; page++) {
								for (int button = 0; button < struct_tabpage[page].nb_buttons; button++) {
									string extension = Path.GetExtension(struct_tabpage[page].struct_button[button].name);
									if (extension == ".tml" && struct_tabpage[page].struct_button[button].on) {
										if (struct_tabpage[page].struct_button[button].no_loop) {
											remove_button(struct_tabpage[page].struct_button[button].name);
											struct_tabpage[page].struct_button[button].on = false;
											refresh_button_for_all_boards(page, button);
										}
										else {
											add_button(struct_tabpage[page].struct_button[button].name, page, button);
										}
									}
								}
							}
							break;

						case 55:
							payload = Marshal.PtrToStringAnsi(cds.lpData);
							// The payload is a slot number with the same offset of two as message
							// 52, so "3" targets slot 1. The scene is stopped, but its name stays
							// in timeline_scene. An index outside the array ends in the catch.
							i = Convert.ToInt32(payload);
							i -= 2;

							try {
								if (timeline_scene[i].Length > 0) {
									remove_button(timeline_scene[i]);
									pictureBox_timeline.BackgroundImage = Live.Properties.Resources.red_light;
								}
							}
							catch { }
							break;

						case 19:
							// Only the indicator and its flag are reset here.
							button_3d.BackgroundImage = Live.Properties.Resources._3D_off;
							live_3d_is_on = false;
							break;

						case 1:
							button_dmx.BackgroundImage = Live.Properties.Resources.dmx_out_off;
							live_dmx_is_on = false;
							break;

						case 23:
							read_16bits_channels();
							break;
						 
						case 32:
							// DMX message
							int nb_received = Math.Min(cds.cbData, NB_CHANNELS_PER_UNIVERSE);
							for (i = 0; i < nb_received; i++) {
								dmx_input[i] = Marshal.ReadByte(cds.lpData);
								// The pointer steps through the buffer at its full width.
								cds.lpData = IntPtr.Add(cds.lpData, 1);
							}
							
							for (int page = 0; page < nb_pages; page++) {
								for (int button = 0; button < struct_tabpage[page].nb_buttons; button++) {
									// Button channels are 1-based and 0 disables DMX, so a button
									// set to channel 5 reads dmx_input[4].
									int channel = struct_tabpage[page].struct_button[button].dmx;
									if (channel > 0) {
										channel--;
										// Flash buttons follow the level: rising to 127 or more
										// switches the button on, and falling below 127 switches
										// it off. Comparing with dmx_input_previous makes each
										// reaction fire once per crossing rather than on every
										// frame.
										if (struct_tabpage[page].struct_button[button].flash) {
											if (dmx_input[channel] >= 127 && dmx_input_previous[channel] < 127 && !struct_tabpage[page].struct_button[button].on) {
												if (struct_tabpage[page].swap) {
													for (i = 0; i < struct_tabpage[page].nb_buttons; i++) {
														if (struct_tabpage[page].struct_button[i].on && i != button) {
															struct_tabpage[page].struct_button[i].on = false;
															remove_button(struct_tabpage[page].struct_button[i].name);
															refresh_button_for_all_boards(page, i);
														}
													}
												}
												struct_tabpage[page].struct_button[button].on = true;
												add_button(struct_tabpage[page].struct_button[button].name, page, button);
												refresh_button_for_all_boards(page, button);
											}

											if (dmx_input[channel] < 127 && dmx_input_previous[channel] >= 127 && struct_tabpage[page].struct_button[button].on) {
												struct_tabpage[page].struct_button[button].on = false;
												remove_button(struct_tabpage[page].struct_button[button].name);
												refresh_button_for_all_boards(page, button);
											}
										}
										else if (dmx_input[channel] >= 127 && dmx_input_previous[channel] < 127) {
											if (!struct_tabpage[page].struct_button[button].on) {
												if (struct_tabpage[page].swap) {
													for (i = 0; i < struct_tabpage[page].nb_buttons; i++) {
														if (struct_tabpage[page].struct_button[i].on && i != button) {
															struct_tabpage[page].struct_button[i].on = false;
															remove_button(struct_tabpage[page].struct_button[i].name);
															refresh_button_for_all_boards(page, i);
														}
													}
												}

												struct_tabpage[page].struct_button[button].on = true;
												add_button(struct_tabpage[page].struct_button[button].name, page, button);
												refresh_button_for_all_boards(page, button);
											}
											else {
												struct_tabpage[page].struct_button[button].on = false;
												remove_button(struct_tabpage[page].struct_button[button].name);
												refresh_button_for_all_boards(page, button);
											}
										}
									}
								}
							}

							// The snapshot is taken only after every button has been checked,
							// because the edge tests above need the previous frame.
							dmx_input.CopyTo(dmx_input_previous, 0);
							break;
					}
					break;
				default:
					base.WndProc(ref message);
					break;
			}
		}

		/// <summary>
		/// Only boards whose selected tab is this page are redrawn, and a board showing another
		/// page is left alone.
		/// </summary>
		void refresh_button_for_all_boards(int page, int button) {
			for (int board = 0; board < nb_boards; board++) {
				if (tabControl_board[board].SelectedIndex == page) {
					STRUCT_COORD refresh;
					refresh.board = board;
					refresh.page = page;
					refresh.button = button;

					refresh_button(refresh);
				}
			}
		}

		#region MANUAL BPM
		/// <summary>
		/// The timer interval is 60000 divided by the BPM, in milliseconds, so 120 gives 500. Some
		/// entries throw: text that does not parse, 0 (division by zero), or a value that makes the
		/// interval below 1. The catch then restores the text from manual_bpm, which stays
		/// unchanged.
		/// </summary>
		private void textBox_manual_bpm_Leave(object sender, EventArgs e) {
			try {
				int bpm = Convert.ToInt32(textBox_manual_bpm.Text);
				timer_manual_bpm.Interval = (60000 / bpm);
				manual_bpm = bpm;
				timer_manual_bpm.Start();
			}
			catch {
				textBox_manual_bpm.Text = manual_bpm.ToString();
			}
		}

		/// <summary>
		/// Tap tempo: nb_press_manual_bpm counts the taps in the current run. Two taps less than
		/// 2000 ms apart set the BPM from their gap, so 500 ms gives 60000 / 500 = 120, and the BPM
		/// is therefore at least 30. The second tap becomes the first of the next pair, so steady
		/// tapping keeps updating the BPM. A gap of 2000 ms or more resets the count, and the next
		/// tap starts over.
		/// </summary>
		private void button_manual_bpm_Click(object sender, EventArgs e) {
			if (nb_press_manual_bpm == 0) {
				manual_time1 = DateTime.Now;
				nb_press_manual_bpm = 1;
				return;
			}
			
			if (nb_press_manual_bpm == 1) {
				manual_time2 = DateTime.Now;
				nb_press_manual_bpm = 2;

				TimeSpan span = manual_time2 - manual_time1;
				int td = (int)span.TotalMilliseconds;
				if (td < 2000) {
					try {
						manual_bpm = 60000 / td;
					}
					catch {
						MessageBox.Show("manual bpm time = 0", Translations.problem[lang], MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					textBox_manual_bpm.Text = manual_bpm.ToString();

					nb_press_manual_bpm = 1;
					manual_time1 = manual_time2;

					timer_manual_bpm.Interval = (60000 / manual_bpm);
					timer_manual_bpm.Start();
				}
				else {
					nb_press_manual_bpm = 0;
				}
			}
		}
		#endregion

		#region BUTTON

		/// <summary>
		/// Toggles the preset key in the ini section named with 1-based numbers, so page index 0
		/// and button index 2 give section page1_button3. The preset field in memory is not changed
		/// here; refresh_board is called afterwards.
		/// </summary>
		private void preset_ToolStripMenuItemButton_Click(object sender, EventArgs e) {
			int page = right_clicked_button.page;
			int button = right_clicked_button.button;

			if (right_clicked_button.button < 0) {
				return;
			}

			if (!struct_tabpage[page].struct_button[button].preset) {
				set_string_from_ini("page" + (page + 1) + "_button" + (button + 1), "preset", "yes");
			}
			else {
				remove_key_from_ini("page" + (page + 1) + "_button" + (button + 1), "preset");
			}

			refresh_board();
		}
		#endregion

		#region PAGE

		/// <summary>
		/// Random and sequential exclude each other. Enabling one clears the other in memory and
		/// writes it to the ini as "false", while disabling one removes only its own key.
		/// </summary>
		private void random_ToolStripMenuItemPage_Click(object sender, EventArgs e) {
			int page = get_focused_page();
			if (page < 0) {
				return;
			}

			if (random_ToolStripMenuItemPage.Checked) {
				random_ToolStripMenuItemPage.Checked = false;
				struct_tabpage[page].random = false;
				remove_key_from_ini("page" + (page + 1), "random");
			}
			else {
				random_ToolStripMenuItemPage.Checked = true;
				struct_tabpage[page].random = true;
				set_string_from_ini("page" + (page + 1), "random", "yes");

				struct_tabpage[page].sequential = false;
				set_string_from_ini("page" + (page + 1), "sequential", "false");
			}
		}

		/// <summary>
		/// Mirrors the random handler with the two roles swapped.
		/// </summary>
		private void sequential_ToolStripMenuItemPage_Click(object sender, EventArgs e) {
			int page = get_focused_page();
			if (page < 0) {
				return;
			}

			if (sequential_ToolStripMenuItemPage.Checked) {
				sequential_ToolStripMenuItemPage.Checked = false;
				struct_tabpage[page].sequential = false;
				remove_key_from_ini("page" + (page + 1), "sequential");
			}
			else {
				sequential_ToolStripMenuItemPage.Checked = true;
				struct_tabpage[page].sequential = true;
				set_string_from_ini("page" + (page + 1), "sequential", "yes");

				struct_tabpage[page].random = false;
				set_string_from_ini("page" + (page + 1), "random", "false");
			}
		}


		#endregion

		#region TIMER
		/// <summary>
		/// Each tick compares every button's calendar with the current time, using the wildcards 0,
		/// 25 and 60. The on test needs date, hour, minute and second to match. The off test needs
		/// the same date with hour_off, minute_off and second_off. Flash buttons are never switched
		/// by the calendar. For example, hour 25, minute 60 and second 0 start a button at the top
		/// of every minute on a matching day.
		/// </summary>
		private void timer_calendar_Tick(object sender, EventArgs e) {
			DateTime date = DateTime.Now;
			for (int p = 0; p < nb_pages; p++) {
				for (int b = 0; b < struct_tabpage[p].nb_buttons; b++) {
					
					if (struct_tabpage[p].struct_button[b].struct_calendar.year == date.Year || struct_tabpage[p].struct_button[b].struct_calendar.year == 0) {
						if (struct_tabpage[p].struct_button[b].struct_calendar.month == date.Month || struct_tabpage[p].struct_button[b].struct_calendar.month == 0) {
							if (struct_tabpage[p].struct_button[b].struct_calendar.day == date.Day || struct_tabpage[p].struct_button[b].struct_calendar.day == 0) {
								if (struct_tabpage[p].struct_button[b].struct_calendar.hour == date.Hour || struct_tabpage[p].struct_button[b].struct_calendar.hour == 25) {
									if (struct_tabpage[p].struct_button[b].struct_calendar.minute == date.Minute || struct_tabpage[p].struct_button[b].struct_calendar.minute == 60) {
										if (struct_tabpage[p].struct_button[b].struct_calendar.second == date.Second || struct_tabpage[p].struct_button[b].struct_calendar.second == 60) {
											// GO, switch on where needed
											if (!struct_tabpage[p].struct_button[b].on && !struct_tabpage[p].struct_button[b].flash) {
												if (struct_tabpage[p].swap) {
													for (int i = 0; i < struct_tabpage[p].nb_buttons; i++) {
														if (struct_tabpage[p].struct_button[i].on && i != b) {
															struct_tabpage[p].struct_button[i].on = false;
															remove_button(struct_tabpage[p].struct_button[i].name);
															refresh_button_for_all_boards(p, i);
														}
													}
												}

												struct_tabpage[p].struct_button[b].on = true;
												add_button(struct_tabpage[p].struct_button[b].name, p, b);
												refresh_button_for_all_boards(p, b);
											}
										}
									}
								}

								// The off check sits inside the date match but outside the on time
								// checks. Both can therefore fire on one button in the same tick,
								// on first and off second.
								if (struct_tabpage[p].struct_button[b].struct_calendar.hour_off == date.Hour || struct_tabpage[p].struct_button[b].struct_calendar.hour_off == 25) {
									if (struct_tabpage[p].struct_button[b].struct_calendar.minute_off == date.Minute || struct_tabpage[p].struct_button[b].struct_calendar.minute_off == 60) {
										if (struct_tabpage[p].struct_button[b].struct_calendar.second_off == date.Second || struct_tabpage[p].struct_button[b].struct_calendar.second_off == 60) {
											// STOP, switch off
											if (struct_tabpage[p].struct_button[b].on && !struct_tabpage[p].struct_button[b].flash) {
												struct_tabpage[p].struct_button[b].on = false;
												remove_button(struct_tabpage[p].struct_button[b].name);
												refresh_button_for_all_boards(p, b);
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
		#endregion

		#region MIDI IN
		/// <summary>
		/// Notes on channels not marked in midi_channel_is_used are dropped first. A button matches
		/// when its note equals Data1 and its channel equals the message's 0-based channel plus
		/// one, so channel index 2 matches a button set to 3. Command is compared by its enum name
		/// as text.
		/// </summary>
		private void ProcessMidiMessage(Multimedia.Midi.ChannelMessage message) {
			int i, j, k;

			int midi_channel = message.MidiChannel;
			if (!midi_channel_is_used[midi_channel]) {
				return;
			}

			bool note_on = false, note_off = false;
			if (message.Command.ToString() == "NoteOn") {
				note_on = true;
			}

			if (message.Command.ToString() == "NoteOff") {
				note_off = true;
			}

			if (note_on || note_off) {
				// note
				int data1 = message.Data1;
				// vélocity
				int data2 = message.Data2;

				for (j = 0; j < nb_pages; j++) {
					for (k = 0; k < struct_tabpage[j].nb_buttons; k++) {
						// si channel nul, répond à tous les canaux
						if (struct_tabpage[j].struct_button[k].midi_channel == 0 || struct_tabpage[j].struct_button[k].midi_channel == midi_channel + 1) {
							if (struct_tabpage[j].struct_button[k].midi_note == data1) {
									// In swap mode, starting this button first stops every
									// other active button on the same page.
									if (struct_tabpage[j].swap && note_on && !struct_tabpage[j].struct_button[k].on && data2 > (struct_tabpage[j].struct_button[k].flash ? midi_on_velocity : 64)) {
										for (i = 0; i < struct_tabpage[j].nb_buttons; i++) {
											if (struct_tabpage[j].struct_button[i].on && i != k) {
												struct_tabpage[j].struct_button[i].on = false;
												remove_button(struct_tabpage[j].struct_button[i].name);
												refresh_button_for_all_boards(j, i);
											}
										}
									}

									// Flash buttons come on above midi_on_velocity. They go off on
									// NoteOff or on a NoteOn with velocity 0, which MIDI treats as
									// a note release.
									if (struct_tabpage[j].struct_button[k].flash) {
										if (note_on && data2 > midi_on_velocity) {
											if (!struct_tabpage[j].struct_button[k].on) {
												struct_tabpage[j].struct_button[k].on = true;
												add_button(struct_tabpage[j].struct_button[k].name, j, k);
												refresh_button_for_all_boards(j, k);
											}
										}
										if ((note_off | (note_on && data2 == 0))) {
											if (struct_tabpage[j].struct_button[k].on) {
												struct_tabpage[j].struct_button[k].on = false;
												remove_button(struct_tabpage[j].struct_button[k].name);
												refresh_button_for_all_boards(j, k);
											}
										}
									}
									else {
										// Other buttons toggle on each NoteOn above velocity 64
										// and ignore NoteOff and softer notes.
										if (note_on && data2 > 64) {
											if (!struct_tabpage[j].struct_button[k].on) {
												struct_tabpage[j].struct_button[k].on = true;
												add_button(struct_tabpage[j].struct_button[k].name, j, k);
												refresh_button_for_all_boards(j, k);
											}
											else {
												struct_tabpage[j].struct_button[k].on = false;
												remove_button(struct_tabpage[j].struct_button[k].name);
												refresh_button_for_all_boards(j, k);
											}
										}
									}
							}
						}
					}
				}

				// Echoes each note to form_trigger_button. Any exception from that call is
				// ignored, so MIDI handling goes on.
				try {
					form_trigger_button.show_midi_message(message.Command.ToString() + "  " + message.MidiChannel + " " + message.Data1 + " " + message.Data2);
				}
				catch { }
			}
		}
		#endregion

		#region MENU
		/// <summary>
		/// Places the dialog from the screen point of the first board's tab control. The offset is
		/// half that control's size minus half the dialog's size. The dialog then gets the current
		/// option values and is shown without blocking.
		/// </summary>
		private void options_ToolStripMenuItem_Click(object sender, EventArgs e) {
			form_options form_options = new form_options(this);
			form_options.Owner = this;
			form_options.StartPosition = FormStartPosition.Manual;
			Point p = this.Location;
			form_options.Location = p;
			p = tabControl_board[0].Location;
			p = tabControl_board[0].PointToScreen(p);
			p.X += tabControl_board[0].Left + tabControl_board[0].Width / 2 - form_options.Width / 2;
			p.Y += tabControl_board[0].Top + tabControl_board[0].Height / 2 - form_options.Height / 2;
			form_options.Location = new Point(p.X, p.Y);
			form_options.current_options(maximize, disable_resizing, allow_shutdown, lock_screen, screen_password, dmx_on_at_launch, midi_on_velocity);
			form_options.Show();
		}
		
		private void shutdown_computer_ToolStripMenuItem_Click(object sender, EventArgs e) {
			// Does nothing unless allow_shutdown is set, and shuts the machine down only after a
			// Yes answer.
			if (allow_shutdown) {
				DialogResult result = MessageBox.Show(Translations.MB_shutdown[lang], Translations.warning[lang], MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
				if (result == DialogResult.Yes) {
					LoweSoftware.Tools.ExitWindows.Shutdown(LoweSoftware.Tools.ExitWindows.ShutdownMethod.ShutDown);
				}
			}
		}
		
		private void exit_ToolStripMenuItem_Click(object sender, EventArgs e) {
			Close();
		}

		#endregion

		private void help_ToolStripMenuItem_Click(object sender, EventArgs e) {
			// A failure to open HELP_FILE is ignored.
			try {
				Process.Start(HELP_FILE);
			}
			catch { }
		}

		/// <summary>
		/// While color_button_screen_is_on is true, further clicks return at once; the flag is set
		/// only after the window is shown. Nothing opens when the focused page is negative or has
		/// no buttons.
		/// </summary>
		private void color_ToolStripMenuItemButton_Click(object sender, EventArgs e) {
			if (color_button_screen_is_on) {
				return;
			}

			int page = get_focused_page();
			int nb_buttons = page >= 0 ? struct_tabpage[page].nb_buttons : 0;

			if (page >= 0 && nb_buttons > 0) {
				this.form_color_button = new form_color_button(this);

				this.form_color_button.Owner = this;
				this.form_color_button.StartPosition = FormStartPosition.Manual;
				Point p = this.Location;
				this.form_color_button.Location = p;
				p = tabControl_board[0].Location;
				p = tabControl_board[0].PointToScreen(p);
				p.X += tabControl_board[0].Left + tabControl_board[0].Width / 2 - this.form_color_button.Width / 2;
				p.Y += tabControl_board[0].Top + tabControl_board[0].Height / 2 - this.form_color_button.Height / 2;
				this.form_color_button.Location = new Point(p.X, p.Y);
				this.form_color_button.Show();

				color_button_screen_is_on = true;
			}
		}
	}
}
