// Stand-in for the sound card and its beat detection library: reads 16-bit little-endian mono PCM
// at 44100 Hz from the file named by the environment variable LIVE_AUDIO_IN (a FIFO, say) and calls
// back, in the shape of Form1.BPM_tCallBackBPM, on each beat it detects in those samples, with the
// bpm measured since the last beat. Without LIVE_AUDIO_IN it hears nothing.
using System;
using System.IO;
using System.Threading;

namespace Live {
	static class BeatDetector {
		const int RATE = 44100;
		// Blocks of about 12 ms; a beat is a block whose peak is well over the running average of
		// the peaks, and loud enough, no sooner than MIN_GAP samples (a quarter of a second) after
		// the last beat.
		const int BLOCK = 512;
		const int MIN_GAP = RATE / 4;
		const int MIN_PEAK = 2048;

		public static void Start(Form1.BPM_tCallBackBPM callback, Form1 form) {
			string path = Environment.GetEnvironmentVariable("LIVE_AUDIO_IN");
			if (string.IsNullOrEmpty(path)) {
				return;
			}
			Thread listener = new Thread(() => Listen(path, callback, form));
			listener.IsBackground = true;
			listener.Start();
		}

		static void Listen(string path, Form1.BPM_tCallBackBPM callback, Form1 form) {
			double average = 0;
			long since_beat = MIN_GAP;
			byte[] block = new byte[BLOCK * 2];
			// A FIFO reaches end of file each time its writer closes it, so it is opened again.
			while (true) {
				using (Stream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)) {
					int length;
					while ((length = stream.Read(block, 0, block.Length)) > 0) {
						int peak = 0;
						for (int i = 0; i + 1 < length; i += 2) {
							peak = Math.Max(peak, Math.Abs((int)BitConverter.ToInt16(block, i)));
						}
						since_beat += length / 2;
						if (peak >= MIN_PEAK && peak > 4 * average && since_beat >= MIN_GAP) {
							callback((char)1, (short)(60L * RATE / since_beat), form);
							since_beat = 0;
						}
						average += (peak - average) / 32;
					}
				}
			}
		}
	}
}
