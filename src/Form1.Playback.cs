/*
 * Renders the scenes into the 1024-channel dmx frame on each tick of timer_dmx and sends the frame
 * to a window titled control_board. For each scene, once per tick, the step timing is updated from
 * the button's speed or from a beat counter, steps advance, and page modes (no loop, random,
 * sequential) can swap the running button through add_button and remove_button. Every channel is
 * then set from the current step's level, either directly or faded from dmx_previous. 16-bit
 * pan/tilt pairs, which read_16bits_channels loads from fixture files, are faded or curved as
 * single 16-bit values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Text;
using System.IO;
using Multimedia.Midi;

namespace Live
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// Rebuilds dmx from scratch with the channel loop outside and the scene loop inside, so
		/// for a channel driven by several scenes the highest scene index wins. A channel that no
		/// scene drives stays 0. While frozen, the frame is neither rebuilt nor sent.
		/// </summary>
		private void timer_dmx_Tick(object sender, EventArgs e)
		{
			if (frozen) return;
			int i;
			int j;
			int k;
			int l;
			bool multi_steps;
			byte[] dmx_tmp;
			Random random;
			int current_button;
			int new_button;
			int current_line;
			int current_column;
			int current_page;
			int temp;
			int angle;
			HARDWARE_STRUCT hardware;
			COPYDATASTRUCT cds;
			byte tempX;
			byte[] arrDMXValues;
			string program_name = "user screen";
			IntPtr winhandle;
			System.Text.Encoding enc;

			for (i = 0; i < 1024; i++)
			{
				dmx[i] = 0;
				for (j = 0; j < nb_scenes; j++)
				{
					if (i == 0) //avoid recomputing at each loop
					{
						// Speed is reread every tick, so a speed change on the button applies to a
						// running scene. Speeds -1 and -2 follow beat counters; any other value
						// scales the step length, where 100 means the written length.
						scene[j].speed = struct_tabpage[scene[j].page].struct_button[scene[j].button].speed;
						switch (scene[j].speed)
						{
								// -1 is the auto_bpm
								// -2 is the manual_bpm
							case -1:
								// A beat since the last tick forces counter to the step length, so
								// the step advances below on this tick. Without a beat the counter
								// is held one short, and the step waits. length_modified is not
								// recomputed here and keeps its last value.
								if (previous_auto_bpm_beat != auto_bpm_beat)
								{
									scene[j].counter = scene[j].step[scene[j].counter_step].length_modified;
								}
								else
									if (scene[j].counter >= scene[j].step[scene[j].counter_step].length_modified)
									{
										scene[j].counter = scene[j].step[scene[j].counter_step].length_modified - 1;
									}
								break;
							case -2:
								if (previous_manual_bpm_beat != manual_bpm_beat)
								{
									scene[j].counter = scene[j].step[scene[j].counter_step].length_modified;
								}
								else
									if (scene[j].counter >= scene[j].step[scene[j].counter_step].length_modified)
									{
										scene[j].counter = scene[j].step[scene[j].counter_step].length_modified - 1;
									}
								break;

							default:
								// Ticks per step scale inversely with speed: length 50 gives 25
								// ticks at speed 200 and 100 ticks at speed 50. Integer division
								// can reach 0 (length 1 at speed 200), hence the floor of 1.
								scene[j].step[scene[j].counter_step].length_modified = 100 * scene[j].step[scene[j].counter_step].length / scene[j].speed;
								if (scene[j].step[scene[j].counter_step].length_modified < 1)
								{
									scene[j].step[scene[j].counter_step].length_modified = 1;
								}
								break;
						}
						l = scene[j].number_of_steps;
						// A preset button does not run through its steps; it stays on the step
						// given by selected_preset.
						if (struct_tabpage[scene[j].page].struct_button[scene[j].button].preset)
						{
							l = struct_tabpage[scene[j].page].struct_button[scene[j].button].selected_preset + 1;
							multi_steps = false;
							// does not click already on the button
							if (scene[j].is_already_on && scene[j].counter_step != struct_tabpage[scene[j].page].struct_button[scene[j].button].selected_preset)
							{
								// When a running preset switches step, the old step's levels
								// become the fade start.
								scene[j].step[scene[j].counter_step].level.CopyTo(scene[j].dmx_previous, 0);
								multi_steps = true;
							}
							scene[j].is_already_on = true;
							scene[j].counter_step = struct_tabpage[scene[j].page].struct_button[scene[j].button].selected_preset;
							// Once the step's time is used up, a switch restarts the fade at 0.
							// Without a switch, counter is held at the step length, so the
							// channels stay at the step's end values.
							if (scene[j].counter >= scene[j].step[scene[j].counter_step].length_modified)
							{
								if (multi_steps)
									scene[j].counter = 0;
								else
									scene[j].counter = scene[j].step[scene[j].counter_step].length_modified;
							}
						}
						else if (scene[j].counter >= scene[j].step[scene[j].counter_step].length_modified)
						{
							dmx_tmp = new byte[1024];
							scene[j].step[scene[j].counter_step].level.CopyTo(dmx_tmp, 0); //to avoid a weird effect
							// dmx_tmp has taken the finished step's levels before counter_step
							// moves; at the end of this block it becomes dmx_previous.
							scene[j].counter_step++;
							if (scene[j].counter_step >= l)
							{
								scene[j].counter_step = 0;
								// no_loop: after the last step, the button is marked off before
								// its redraw and its scene is removed.
								if (struct_tabpage[scene[j].page].struct_button[scene[j].button].no_loop)
								{
									struct_tabpage[scene[j].page].struct_button[scene[j].button].on = false;
									current_page = scene[j].page;
									current_button = scene[j].button;
									remove_button(struct_tabpage[scene[j].page].struct_button[scene[j].button].name);
									refresh_button_for_all_boards(current_page, current_button);
								}
								// Random page: any button index in [0, nb_buttons) is drawn. If
								// the running button is drawn, nothing changes and its scene loops
								// again.
								if (struct_tabpage[scene[j].page].random)
								{
									random = new Random();
									new_button = random.Next(struct_tabpage[scene[j].page].nb_buttons);
									if (new_button != scene[j].button)
									{
										current_button = scene[j].button;
										struct_tabpage[scene[j].page].struct_button[new_button].on = true;
										add_button(struct_tabpage[scene[j].page].struct_button[new_button].name, scene[j].page, new_button);
										refresh_button_for_all_boards(scene[j].page, new_button);
										struct_tabpage[scene[j].page].struct_button[current_button].on = false;
										current_page = scene[j].page;
										remove_button(struct_tabpage[scene[j].page].struct_button[current_button].name);
										refresh_button_for_all_boards(current_page, current_button);
									}
								}
								if (struct_tabpage[scene[j].page].sequential)
								{
									current_button = scene[j].button;
									new_button = -1;
									current_line = struct_tabpage[scene[j].page].struct_button[current_button].line;
									current_column = struct_tabpage[scene[j].page].struct_button[current_button].column;
									for (k = 0; k < struct_tabpage[scene[j].page].nb_buttons; k++)
									{
										if (struct_tabpage[scene[j].page].struct_button[k].column == current_column && struct_tabpage[scene[j].page].struct_button[k].line == current_line + 1)
										{
											new_button = k;
										}
									}
									if (new_button < 0)
									{
										current_column = current_column + 1;
										current_line = 0;
										for (k = 0; k < struct_tabpage[scene[j].page].nb_buttons; k++)
										{
											if (struct_tabpage[scene[j].page].struct_button[k].column == current_column && struct_tabpage[scene[j].page].struct_button[k].line == current_line)
											{
												new_button = k;
											}
										}
									}
									if (new_button < 0)
									{
										current_column = 0;
										current_line = 0;
										for (k = 0; k < struct_tabpage[scene[j].page].nb_buttons; k++)
										{
											if (struct_tabpage[scene[j].page].struct_button[k].column == current_column && struct_tabpage[scene[j].page].struct_button[k].line == current_line)
											{
												new_button = k;
											}
										}
									}
									// Nothing changes when no button is found or the search lands
									// on the running button; the new button is started before the
									// old one is stopped.
									if (new_button >= 0 && new_button != current_button)
									{
										struct_tabpage[scene[j].page].struct_button[new_button].on = true;
										add_button(struct_tabpage[scene[j].page].struct_button[new_button].name, scene[j].page, new_button);
										refresh_button_for_all_boards(scene[j].page, new_button);
										struct_tabpage[scene[j].page].struct_button[current_button].on = false;
										current_page = scene[j].page;
										remove_button(struct_tabpage[scene[j].page].struct_button[current_button].name);
										refresh_button_for_all_boards(current_page, current_button);
									}
								}// end if (struct_tabpage[scene[j].page].sequential)
							}
							dmx_tmp.CopyTo(scene[j].dmx_previous, 0); //next step
							scene[j].counter = 0;
						}
						// Counts ticks within the step; it is the numerator of the fade fraction
						// counter / length_modified.
						scene[j].counter++;
					}
					scene[j].dmx_next[i] = 0;
					// A level of 1 marks a channel the step does not drive, so the channel keeps
					// what an earlier scene wrote, or 0.
					if (scene[j].step[scene[j].counter_step].level[i] != 1)
					{
						scene[j].dmx_next[i] = scene[j].step[scene[j].counter_step].level[i];
						// The channel's fade code picks how the value is made; any code not listed
						// leaves dmx[i] as it was.
						switch (scene[j].step[scene[j].counter_step].fade[i])
						{
							case 0:
								dmx[i] = scene[j].dmx_next[i];
								break;
							case FADE:
							case FADE + 1:  // FADE + 1 is a fade with 16 bits channels
								try
								{
									// Linear fade: with previous 100, next 200, length 50 and
									// counter 25, k is 50 and the channel is 150. Going down from
									// 200 to 100, k is -50; the byte cast gives 206, and the byte
									// sum wraps back to 150.
									k = scene[j].counter * (scene[j].dmx_next[i] - scene[j].dmx_previous[i]) / scene[j].step[scene[j].counter_step].length_modified;
									dmx[i] = scene[j].dmx_previous[i];
									dmx[i] += (byte)k;
									// When this channel is the fine byte of a 16-bit pan or tilt,
									// both bytes are faded as one value coarse*256+fine.
									// struct_16bits holds 1-based channel numbers, hence the - 1.
									// From 10/0 (2560) to 11/0 (2816), half way gives k = 2688,
									// which is coarse 10 and fine 128.
									for (l = 0; l < nb_struct_16bits; l++)
									{
										if (struct_16bits[l].pan_fine - 1 == i)
										{
											k = scene[j].counter *
												(scene[j].dmx_next[struct_16bits[l].pan - 1] * 256 + scene[j].dmx_next[i] - scene[j].dmx_previous[struct_16bits[l].pan - 1] * 256 - scene[j].dmx_previous[i])
												/ scene[j].step[scene[j].counter_step].length_modified;
											k += scene[j].dmx_previous[struct_16bits[l].pan - 1] * 256 + scene[j].dmx_previous[i];
											// Splits the 16-bit result back into bytes. The coarse
											// channel is overwritten even if its own pass already
											// set it.
											temp = k / 256;
											dmx[i] = (byte)(k - temp * 256);
											dmx[struct_16bits[l].pan - 1] = (byte)temp;
										}
										if (struct_16bits[l].tilt_fine - 1 == i)
										{
											k = scene[j].counter *
												(scene[j].dmx_next[struct_16bits[l].tilt - 1] * 256 + scene[j].dmx_next[i] - scene[j].dmx_previous[struct_16bits[l].tilt - 1] * 256 - scene[j].dmx_previous[i])
												/ scene[j].step[scene[j].counter_step].length_modified;
											k += scene[j].dmx_previous[struct_16bits[l].tilt - 1] * 256 + scene[j].dmx_previous[i];
											temp = k / 256;
											dmx[i] = (byte)(k - temp * 256);
											dmx[struct_16bits[l].tilt - 1] = (byte)temp;
										}
									}
								}
								catch (Exception e1)
									{
										// A length_modified of 0 raises here. Only the default
										// speed case floors it at 1, so a step of length 0 played
										// at a beat speed reaches this. The channel then keeps its
										// earlier value.
										MessageBox.Show(e1 + " Problem: step length = 0 (FADE) length=" + scene[j].step[scene[j].counter_step].length_modified + " step=" + scene[j].counter_step);
									}								
								break;
							case CLOCKWISE: // is not equal to FADE + 1
								// actually this is not a fade but a pan tilt curve
								try
								{
									// The plain linear fade is set first; the curve below replaces
									// it only on a fixture's tilt or tilt fine channel.
									k = scene[j].counter * (scene[j].dmx_next[i] - scene[j].dmx_previous[i]) / scene[j].step[scene[j].counter_step].length_modified;
									dmx[i] = scene[j].dmx_previous[i];
									dmx[i] += (byte)k;
									for (l = 0; l < nb_struct_16bits; l++)
									{
										if (struct_16bits[l].tilt - 1 == i)
										{
											// angle runs from 0 to 1000 over the step, and cos and
											// sin are scaled to 0..1000, so both are about 707
											// half way. Pan and tilt still start at dmx_previous
											// and end at dmx_next, but one follows a sine and the
											// other a cosine, which traces a quarter curve instead
											// of a line.
											angle = NB_FIXTURES * scene[j].counter / scene[j].step[scene[j].counter_step].length_modified;
											// If pan and tilt move the same way (both up or both
											// down), tilt is eased by the cosine from next and pan
											// by the sine from previous; otherwise the two swap
											// roles. Pan is written from the tilt channel's pass.
											// If the pan channel is driven too, whichever of the
											// two passes comes later in the channel loop wins.
											if (scene[j].dmx_previous[struct_16bits[l].pan - 1] < (scene[j].dmx_next[struct_16bits[l].pan - 1]) && (scene[j].dmx_previous[i] < scene[j].dmx_next[i]) ||
												 (scene[j].dmx_previous[struct_16bits[l].pan - 1] > (scene[j].dmx_next[struct_16bits[l].pan - 1]) && (scene[j].dmx_previous[i] > scene[j].dmx_next[i])))
											{
												k =(int)(1000 * Math.Cos(Math.PI/2*(angle)/1000));
												k = k * (scene[j].dmx_next[i] - scene[j].dmx_previous[i]) / NB_FIXTURES;
												dmx[i] = (byte)(scene[j].dmx_next[i] - k);
												k = (int)(1000 * Math.Sin(Math.PI / 2 * (angle) / 1000));
												k = k * (scene[j].dmx_next[struct_16bits[l].pan - 1] - scene[j].dmx_previous[struct_16bits[l].pan - 1]) / NB_FIXTURES;
												dmx[struct_16bits[l].pan - 1] = (byte)(scene[j].dmx_previous[struct_16bits[l].pan - 1] + k);
											}
											else
											{
												k = (int)(1000 * Math.Sin(Math.PI / 2 * (angle) / 1000));
												k = k * (scene[j].dmx_next[i] - scene[j].dmx_previous[i]) / NB_FIXTURES;
												dmx[i] = (byte)(scene[j].dmx_previous[i] + k);
												k = (int)(1000 * Math.Cos(Math.PI / 2 * (angle) / 1000));
												k = k * (scene[j].dmx_next[struct_16bits[l].pan - 1] - scene[j].dmx_previous[struct_16bits[l].pan - 1]) / NB_FIXTURES;
												dmx[struct_16bits[l].pan - 1] = (byte)(scene[j].dmx_next[struct_16bits[l].pan - 1] - k);
											}
										}
										// The same curve on 16-bit values, taken on the tilt fine
										// channel: tilt and pan coarse*256+fine are curved, then
										// split back into both byte pairs.
										if (struct_16bits[l].tilt_fine - 1 == i)
										{
											angle = NB_FIXTURES * scene[j].counter / scene[j].step[scene[j].counter_step].length_modified;
											if (scene[j].dmx_previous[struct_16bits[l].pan - 1] < scene[j].dmx_next[struct_16bits[l].pan - 1] && scene[j].dmx_previous[struct_16bits[l].tilt - 1] < scene[j].dmx_next[struct_16bits[l].tilt - 1]
												|| (scene[j].dmx_previous[struct_16bits[l].pan - 1] > scene[j].dmx_next[struct_16bits[l].pan - 1] && scene[j].dmx_previous[struct_16bits[l].tilt - 1] > scene[j].dmx_next[struct_16bits[l].tilt - 1]))
											{
												k = (int)(1000 * Math.Cos(Math.PI / 2 *(angle) / 1000));
												k = k * (scene[j].dmx_next[struct_16bits[l].tilt - 1] * 256 + scene[j].dmx_next[i] - scene[j].dmx_previous[struct_16bits[l].tilt - 1] * 256 - scene[j].dmx_previous[i]) / NB_FIXTURES;
												k = scene[j].dmx_next[struct_16bits[l].tilt - 1] * 256 + scene[j].dmx_next[i] - k;
												temp = k / 256;
												dmx[i] = (byte)(k - temp * 256);
												dmx[struct_16bits[l].tilt - 1] = (byte)temp;
												k = (int)(1000 * Math.Sin(Math.PI / 2 * (angle) / 1000));
												k = k * (scene[j].dmx_next[struct_16bits[l].pan - 1] * 256 + scene[j].dmx_next[struct_16bits[l].pan_fine - 1] - scene[j].dmx_previous[struct_16bits[l].pan - 1] * 256 - scene[j].dmx_previous[struct_16bits[l].pan_fine - 1]) / NB_FIXTURES;
												k = scene[j].dmx_previous[struct_16bits[l].pan - 1] * 256 + scene[j].dmx_previous[struct_16bits[l].pan_fine - 1] + k;
												temp = k / 256;
												dmx[struct_16bits[l].pan_fine - 1] = (byte)(k - temp * 256);
												dmx[struct_16bits[l].pan - 1] = (byte)temp;
											}
											else
											{
												k = (int)(1000 * Math.Sin(Math.PI / 2 *(angle) / 1000));
												k = k * (scene[j].dmx_next[struct_16bits[l].tilt - 1] * 256 + scene[j].dmx_next[i] - scene[j].dmx_previous[struct_16bits[l].tilt - 1] * 256 - scene[j].dmx_previous[i]) / NB_FIXTURES;
												k = scene[j].dmx_previous[struct_16bits[l].tilt - 1] * 256 + scene[j].dmx_previous[i] + k;
												temp = k / 256;
												dmx[i] = (byte)(k - temp * 256);
												dmx[struct_16bits[l].tilt - 1] = (byte)temp;
												k = (int)(1000 * Math.Cos(Math.PI / 2 * (angle) / 1000));
												k = k * (scene[j].dmx_next[struct_16bits[l].pan - 1] * 256 + scene[j].dmx_next[struct_16bits[l].pan_fine - 1] - scene[j].dmx_previous[struct_16bits[l].pan - 1] * 256 - scene[j].dmx_previous[struct_16bits[l].pan_fine - 1]) / NB_FIXTURES;
												k = scene[j].dmx_next[struct_16bits[l].pan - 1] * 256 + scene[j].dmx_next[struct_16bits[l].pan_fine - 1] - k;
												temp = k / 256;
												dmx[struct_16bits[l].pan_fine - 1] = (byte)(k - temp * 256);
												dmx[struct_16bits[l].pan - 1] = (byte)temp;
											}
										}										
									}
								}
								catch
								{									
									// The same cause as in the FADE case, reported without the
									// exception's details.
									MessageBox.Show("Problem: step length = 0 (CLOCKWISE)");
								}							
								break;

							case CLOCKWISEX:// is also different from FADE + 1
								// actually this is not a pure fade but a pan tilt curve with a bump
								try
								{
									// CLOCKWISEX repeats CLOCKWISE with sine and cosine swapped in
									// both branches, so the same end points are joined by a curve
									// bowing the other way.
									k = scene[j].counter * (scene[j].dmx_next[i] - scene[j].dmx_previous[i]) / scene[j].step[scene[j].counter_step].length_modified;
									dmx[i] = scene[j].dmx_previous[i];
									dmx[i] += (byte)k;
									for (l = 0; l < nb_struct_16bits; l++)
									{
										if (struct_16bits[l].tilt - 1 == i)
										{
											angle = NB_FIXTURES * scene[j].counter / scene[j].step[scene[j].counter_step].length_modified;
											if (scene[j].dmx_previous[struct_16bits[l].pan - 1] < (scene[j].dmx_next[struct_16bits[l].pan - 1]) && (scene[j].dmx_previous[i] < scene[j].dmx_next[i]) ||
												 (scene[j].dmx_previous[struct_16bits[l].pan - 1] > (scene[j].dmx_next[struct_16bits[l].pan - 1]) && (scene[j].dmx_previous[i] > scene[j].dmx_next[i])))
											{
												k = (int)(1000 * Math.Sin(Math.PI / 2 * (angle) / 1000));
												k = k * (scene[j].dmx_next[i] - scene[j].dmx_previous[i]) / NB_FIXTURES;
												dmx[i] = (byte)(scene[j].dmx_previous[i] + k);
												k = (int)(1000 * Math.Cos(Math.PI / 2 * (angle) / 1000));
												k = k * (scene[j].dmx_next[struct_16bits[l].pan - 1] - scene[j].dmx_previous[struct_16bits[l].pan - 1]) / NB_FIXTURES;
												dmx[struct_16bits[l].pan - 1] = (byte)(scene[j].dmx_next[struct_16bits[l].pan - 1] - k);
											}
											else
											{
												k = (int)(1000 * Math.Cos(Math.PI / 2 * (angle) / 1000));
												k = k * (scene[j].dmx_next[i] - scene[j].dmx_previous[i]) / NB_FIXTURES;
												dmx[i] = (byte)(scene[j].dmx_next[i] - k);
												k = (int)(1000 * Math.Sin(Math.PI / 2 * (angle) / 1000));
												k = k * (scene[j].dmx_next[struct_16bits[l].pan - 1] - scene[j].dmx_previous[struct_16bits[l].pan - 1]) / NB_FIXTURES;
												dmx[struct_16bits[l].pan - 1] = (byte)(scene[j].dmx_previous[struct_16bits[l].pan - 1] + k);
											}
										}
										if (struct_16bits[l].tilt_fine - 1 == i)
										{
											angle = NB_FIXTURES * scene[j].counter / scene[j].step[scene[j].counter_step].length_modified;
											if (scene[j].dmx_previous[struct_16bits[l].pan - 1] < scene[j].dmx_next[struct_16bits[l].pan - 1] && scene[j].dmx_previous[struct_16bits[l].tilt - 1] < scene[j].dmx_next[struct_16bits[l].tilt - 1]
												|| (scene[j].dmx_previous[struct_16bits[l].pan - 1] > scene[j].dmx_next[struct_16bits[l].pan - 1] && scene[j].dmx_previous[struct_16bits[l].tilt - 1] > scene[j].dmx_next[struct_16bits[l].tilt - 1]))
											{
												k = (int)(1000 * Math.Sin(Math.PI / 2 * (angle) / 1000));
												k = k * (scene[j].dmx_next[struct_16bits[l].tilt - 1] * 256 + scene[j].dmx_next[i] - scene[j].dmx_previous[struct_16bits[l].tilt - 1] * 256 - scene[j].dmx_previous[i]) / NB_FIXTURES;
												k = scene[j].dmx_previous[struct_16bits[l].tilt - 1] * 256 + scene[j].dmx_previous[i] + k;
												temp = k / 256;
												dmx[i] = (byte)(k - temp * 256);
												dmx[struct_16bits[l].tilt - 1] = (byte)temp;

												k = (int)(1000 * Math.Cos(Math.PI / 2 * ( angle) / 1000));
												k = k * (scene[j].dmx_next[struct_16bits[l].pan - 1] * 256 + scene[j].dmx_next[struct_16bits[l].pan_fine - 1] - scene[j].dmx_previous[struct_16bits[l].pan - 1] * 256 - scene[j].dmx_previous[struct_16bits[l].pan_fine - 1]) / NB_FIXTURES;
												k = scene[j].dmx_next[struct_16bits[l].pan - 1] * 256 + scene[j].dmx_next[struct_16bits[l].pan_fine - 1] - k;
												temp = k / 256;
												dmx[struct_16bits[l].pan_fine - 1] = (byte)(k - temp * 256);
												dmx[struct_16bits[l].pan - 1] = (byte)temp;
											}
											else
											{
												k = (int)(1000 * Math.Cos(Math.PI / 2 * (angle) / 1000));
												k = k * (scene[j].dmx_next[struct_16bits[l].tilt - 1] * 256 + scene[j].dmx_next[i] - scene[j].dmx_previous[struct_16bits[l].tilt - 1] * 256 - scene[j].dmx_previous[i]) / NB_FIXTURES;
												k = scene[j].dmx_next[struct_16bits[l].tilt - 1] * 256 + scene[j].dmx_next[i] - k;
												temp = k / 256;
												dmx[i] = (byte)(k - temp * 256);
												dmx[struct_16bits[l].tilt - 1] = (byte)temp;
												k = (int)(1000 * Math.Sin(Math.PI / 2 * (angle) / 1000));
												k = k * (scene[j].dmx_next[struct_16bits[l].pan - 1] * 256 + scene[j].dmx_next[struct_16bits[l].pan_fine - 1] - scene[j].dmx_previous[struct_16bits[l].pan - 1] * 256 - scene[j].dmx_previous[struct_16bits[l].pan_fine - 1]) / NB_FIXTURES;
												k = scene[j].dmx_previous[struct_16bits[l].pan - 1] * 256 + scene[j].dmx_previous[struct_16bits[l].pan_fine - 1] + k;
												temp = k / 256;
												dmx[struct_16bits[l].pan_fine - 1] = (byte)(k - temp * 256);
												dmx[struct_16bits[l].pan - 1] = (byte)temp;
											}
										}
									}
								}
								catch
								{
									MessageBox.Show("Problem: step length = 0 (CLOCKWISEX)");
								}
								break;
						}
					}
				}
			}
			// These are saved after all scenes, so every scene sees the same beat change within
			// one tick.
			previous_auto_bpm_beat = auto_bpm_beat;
			previous_manual_bpm_beat = manual_bpm_beat;
			// The frame is sent only when DMX or 3D output is on and a window titled control_board
			// exists. Only the copy in hardware.dmx is altered; dmx is not.
			if (live_dmx_is_on || live_3d_is_on)
			{
				hardware.dmx = new byte[1024];

				winhandle = FindWindow(null, "control_board");
				if (winhandle != IntPtr.Zero)
				{
					dmx.CopyTo(hardware.dmx, 0);
					// In the copy, channel i is swapped with channel i + 40 when channel i +
					// PROGRAM_NAME_LENGTH is above a threshold. For example, with i = 0, channels
					// 0 and 40 swap when channel 20 exceeds 20. The second loop does the same for
					// channels 100 to 119 with the threshold i*2+5.
					for (i = 0; i < PROGRAM_NAME_LENGTH; i++)
					{
						if (hardware.dmx[i + PROGRAM_NAME_LENGTH] > i * 4 + PROGRAM_NAME_LENGTH)
						{
							tempX = hardware.dmx[i];
							hardware.dmx[i] = hardware.dmx[i + 40];
							hardware.dmx[i + 40] = tempX;
						}
					}
					for (i = 100; i < 120; i++)
					{
						if (hardware.dmx[i + PROGRAM_NAME_LENGTH] > i * 2 + 5)
						{
							tempX = hardware.dmx[i];
							hardware.dmx[i] = hardware.dmx[i + 40];
							hardware.dmx[i + 40] = tempX;
						}
					}

					// The message holds PROGRAM_NAME_LENGTH bytes of sender name (code page 1252,
					// null-terminated, zero-padded), then the 1024 channels, with dwData set to 1.
					enc = System.Text.Encoding.GetEncoding(1252);
					hardware.name = enc.GetBytes(program_name + '\0');
					cds.dwData = 1;
					arrDMXValues = new byte[1024 + PROGRAM_NAME_LENGTH];
					hardware.name.CopyTo(arrDMXValues, 0);
					hardware.dmx.CopyTo(arrDMXValues, PROGRAM_NAME_LENGTH);

					// fixed keeps the buffer's address valid, and SendMessage returns only after
					// the receiving window has handled the message.
					unsafe
					{
						fixed (byte* scr = arrDMXValues)
						{
							cds.lpData = (IntPtr)scr;
							cds.cbData = 1024 + PROGRAM_NAME_LENGTH;
							SendMessage(winhandle, WM_COPYDATA, 0, ref cds);
						}
					}
				}
			} 
		}

		/// <summary>
		/// Copies into the destination step's own arrays, so the two steps share no level or fade
		/// array afterwards.
		/// </summary>
		void copy_step(ref STRUCT_SCENE scene_source, int step_source, ref STRUCT_SCENE scene_destination, int step_destination)
		{
			scene_source.step[step_source].level.CopyTo(scene_destination.step[step_destination].level, 0);
			scene_source.step[step_source].fade.CopyTo(scene_destination.step[step_destination].fade, 0);
			scene_destination.step[step_destination].length = scene_source.step[step_source].length;
			scene_destination.step[step_destination].length_modified = scene_source.step[step_source].length_modified;
			scene_destination.step[step_destination].name = scene_source.step[step_source].name;
		}
		/// <summary>
		/// Copies field by field because STRUCT_SCENE is a struct holding arrays; assigning it
		/// would leave two slots sharing the same step and buffer arrays. Only the first
		/// number_of_steps steps are copied, and later steps keep the destination's old data.
		/// </summary>
		void copy_scene(ref STRUCT_SCENE source, ref STRUCT_SCENE destination)
		{
			destination.type = source.type;
			destination.number_of_steps = source.number_of_steps;
			for (int i = 0; i < source.number_of_steps; i++)
			{
				copy_step(ref source, i, ref destination, i);
			}
			destination.name = source.name;
			destination.speed = source.speed;
			destination.counter = source.counter;
			destination.counter_step = source.counter_step;
			source.dmx_next.CopyTo(destination.dmx_next, 0);
			source.dmx_previous.CopyTo(destination.dmx_previous, 0);
			destination.page = source.page;
			destination.button = source.button;
		}


		/// <summary>
		/// Reads sections Fixture1, Fixture2 and so on from fixtures.ini until one has no name, and
		/// scans each fixture's model file for pan, tilt and their fine channels. Only a fixture
		/// with at least one of these takes a slot, counted by both k and nb_struct_16bits.
		/// Unreadable model files are reported together at the end.
		/// </summary>
		void read_16bits_channels()
		{
			int j = 0;
			int channel = 0;
			int k = 0;
			int address;
			bool is_16bits;
			string name;
			string model;
			bool is_missing = false;
			string missing_text = "\"";
			nb_struct_16bits = 0;
			name = get_string_from_ini("Fixture" + (j + 1), "name", FIXTURE_INI_FILE);
			// Without this folder nothing is loaded, and nb_struct_16bits stays 0.
			if (!Directory.Exists(original_path + PRIVATE_FIXTURE_FOLDER))
			{
				MessageBox.Show(Translations.no_path[lang] + " '..\\fixture\\private'", Translations.problem[lang], MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			while (name != "")
			{
				is_16bits = false;
				address = get_int_from_ini("Fixture" + (j + 1), "address", FIXTURE_INI_FILE);
				model = get_string_from_ini("Fixture" + (j + 1), "model", FIXTURE_INI_FILE);
				StreamReader sr = null;
				try
				{
					sr = new StreamReader(original_path + PRIVATE_FIXTURE_FOLDER + model + ".txt");
					string line;
					while ((line = sr.ReadLine()) != null)
					{
						// Every line containing "Channel" counts as one channel. The address is
						// the fixture base address plus the zero-based channel offset, so a
						// fixture at 10 whose third channel is pan gives pan = 12.
						if (line.Contains("Channel"))
						{
							// upan and utilt are tested before pan and tilt, because a line ending
							// in upan also ends in pan.
							if (line.EndsWith("upan"))
							{
								struct_16bits[k].pan_fine = address + channel;
								is_16bits = true;
							}
							else if (line.EndsWith("utilt"))
							{
								struct_16bits[k].tilt_fine = address + channel;
								is_16bits = true;
							}
							else if (line.EndsWith("pan"))
							{
								struct_16bits[k].pan = address + channel;
								is_16bits = true;
							}
							else if (line.EndsWith("tilt"))
							{
								struct_16bits[k].tilt = address + channel;
								is_16bits = true;
							}
							channel++;
						}
					}
					if (is_16bits)
					{
						struct_16bits[k].name = name;
						k++;
						nb_struct_16bits++;
					}
				}
				catch
				{
					// A missing or unreadable model file leaves k unchanged, so the next fixture
					// reuses the slot; its model name is added to the message.
					is_missing = true;
					missing_text = missing_text + " + " + model;
				}
				finally
				{
					if (sr != null)
						sr.Close();
				}
				j++;
				name = get_string_from_ini("Fixture" + (j + 1), "name", FIXTURE_INI_FILE);
				// channel restarts for each fixture, including one whose file failed part way through.
				channel = 0;
			}
			if (is_missing)
			{
				missing_text = missing_text + " \"";
				MessageBox.Show("The fixtures " + missing_text + " are missing", Translations.problem[lang], MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}
}
