// Stand-in for LoweSoftware.Tools.ExitWindows, the library that shuts the computer down: it prints
// that a shutdown was asked for and shuts nothing down.
using System;

namespace LoweSoftware.Tools {
	public static class ExitWindows {
		public enum ShutdownMethod {
			ShutDown
		}

		public static void Shutdown(ShutdownMethod method) {
			Console.WriteLine("ExitWindows stand-in: " + method + " asked for; nothing shuts down.");
		}
	}
}
