// Stand-in for the MIDI toolkit (namespace Multimedia.Midi), which no package registry serves: the
// channel message that LIVE reads, and an input device that reads raw MIDI bytes from the file
// named by the environment variable LIVE_MIDI_IN (a FIFO, or a raw MIDI device of the OS) and
// raises each channel message it parses. Without LIVE_MIDI_IN it raises nothing.
using System;
using System.IO;
using System.Threading;

namespace Multimedia {
}

namespace Multimedia.Midi {
	public enum ChannelCommand {
		NoteOff = 0x80,
		NoteOn = 0x90,
		PolyPressure = 0xA0,
		Controller = 0xB0,
		ProgramChange = 0xC0,
		ChannelPressure = 0xD0,
		PitchWheel = 0xE0
	}

	public class ChannelMessage {
		public ChannelMessage(ChannelCommand command, int midiChannel, int data1, int data2) {
			Command = command;
			MidiChannel = midiChannel;
			Data1 = data1;
			Data2 = data2;
		}

		public ChannelCommand Command { get; private set; }
		public int MidiChannel { get; private set; }
		public int Data1 { get; private set; }
		public int Data2 { get; private set; }
	}

	public class InputDevice {
		public event Action<ChannelMessage> ChannelMessageReceived;

		/// <summary>Starts reading on a background thread; does nothing when LIVE_MIDI_IN is unset.</summary>
		public void StartRecording() {
			string path = Environment.GetEnvironmentVariable("LIVE_MIDI_IN");
			if (string.IsNullOrEmpty(path)) {
				return;
			}
			Thread reader = new Thread(() => Read(path));
			reader.IsBackground = true;
			reader.Start();
		}

		void Read(string path) {
			// A FIFO reaches end of file each time its writer closes it, so it is opened again.
			while (true) {
				using (Stream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)) {
					Parse(stream);
				}
			}
		}

		/// <summary>
		/// Parses channel messages with running status: a status byte 0x80-0xEF sets the command and
		/// channel, and is followed by one data byte (program change, channel pressure) or two.
		/// System bytes (0xF0 and up) end the running status; their data is skipped.
		/// </summary>
		void Parse(Stream stream) {
			int status = 0;
			int[] data = new int[2];
			int count = 0;
			int b;
			while ((b = stream.ReadByte()) >= 0) {
				if (b >= 0xF0) {
					status = 0;
				}
				else if (b >= 0x80) {
					status = b;
					count = 0;
				}
				else if (status != 0) {
					data[count++] = b;
					int command = status & 0xF0;
					int length = (command == 0xC0 || command == 0xD0) ? 1 : 2;
					if (count == length) {
						count = 0;
						Action<ChannelMessage> received = ChannelMessageReceived;
						if (received != null) {
							received(new ChannelMessage((ChannelCommand)command, status & 0x0F, data[0], length == 2 ? data[1] : 0));
						}
					}
				}
			}
		}
	}
}
