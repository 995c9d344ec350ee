using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Live.Tests {
	/// <summary>
	/// A working folder for LIVE (live/live.ini, live/scenes/, ../fixture/) made from the texts a
	/// test gives, with Form1 started in it as the program starts it.
	/// </summary>
	class Stage : IDisposable {
		const BindingFlags ANY = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
		public readonly string Folder = Path.Combine(Path.GetTempPath(), "live-test-" + Guid.NewGuid().ToString("N"));
		readonly string previous_folder = Directory.GetCurrentDirectory();
		public Form1 Form;
		readonly List<Process> windows = new List<Process>();

		/// <summary>scenes: pairs of a scene name and its file's text.</summary>
		public Stage(string settings, params string[] scenes) {
			Directory.CreateDirectory(Path.Combine(Folder, "live", "scenes"));
			Directory.CreateDirectory(Path.Combine(Folder, "fixture", "private"));
			File.WriteAllText(Path.Combine(Folder, "live", "live.ini"), settings);
			for (int i = 0; i < scenes.Length; i += 2) {
				File.WriteAllText(Path.Combine(Folder, "live", "scenes", scenes[i] + ".ini"), scenes[i + 1]);
			}
			Directory.SetCurrentDirectory(Path.Combine(Folder, "live"));
			Environment.SetEnvironmentVariable("LIVE_WINDOWS", Folder);
		}

		/// <summary>Opens the window stand-in of that title, ready for messages.</summary>
		public Process Window(string title) {
			string folder = Path.GetDirectoryName(typeof(Form1).Assembly.Location);
			Process window = Process.Start(new ProcessStartInfo(Path.Combine(folder, "window"), title) { UseShellExecute = false, RedirectStandardOutput = true });
			windows.Add(window);
			Assert.Equal("window " + title + " open", window.StandardOutput.ReadLine());
			return window;
		}

		/// <summary>Patches one fixture at address 10 whose model file lists these channel names.</summary>
		public Stage Fixture(params string[] channels) {
			File.WriteAllText(Path.Combine(Folder, "fixture", "fixtures.ini"), "[Fixture1]\nname=head\naddress=10\nmodel=head\n");
			for (int i = 0; i < channels.Length; i++) {
				channels[i] = "Channel " + (i + 1) + " " + channels[i];
			}
			File.WriteAllLines(Path.Combine(Folder, "fixture", "private", "head.txt"), channels);
			return this;
		}

		public Stage Start() {
			return Start(new Form1());
		}

		public Stage Start(Form1 form) {
			Form = form;
			return this;
		}

		public string Settings {
			get { return File.ReadAllText(Path.Combine(Folder, "live", "live.ini")); }
		}

		public T Get<T>(string field) {
			return (T)typeof(Form1).GetField(field, ANY).GetValue(Form);
		}

		public void Set(string field, object value) {
			typeof(Form1).GetField(field, ANY).SetValue(Form, value);
		}

		public object Call(string method, params object[] arguments) {
			return typeof(Form1).GetMethod(method, ANY).Invoke(Form, arguments);
		}

		/// <summary>A field of a page of struct_tabpage, as Form1 holds it.</summary>
		public object Page(int page, string field) {
			object tab = Get<Array>("struct_tabpage").GetValue(page);
			return tab.GetType().GetField(field).GetValue(tab);
		}

		/// <summary>A field of a button of struct_tabpage, as Form1 holds it.</summary>
		public object Button(int page, int button, string field) {
			object b = ((Array)Page(page, "struct_button")).GetValue(button);
			return b.GetType().GetField(field).GetValue(b);
		}

		public void SetButton(int page, int button, string field, object value) {
			Array buttons = (Array)Page(page, "struct_button");
			object b = buttons.GetValue(button);
			b.GetType().GetField(field).SetValue(b, value);
			buttons.SetValue(b, button);
		}

		public void Tick(int times) {
			for (int i = 0; i < times; i++) {
				Call("timer_dmx_Tick", null, EventArgs.Empty);
			}
		}

		public void Dispose() {
			if (Form != null) {
				Form.Dispose();
			}
			foreach (Process window in windows) {
				window.Kill();
			}
			Environment.SetEnvironmentVariable("LIVE_WINDOWS", null);
			Directory.SetCurrentDirectory(previous_folder);
			Directory.Delete(Folder, true);
		}
	}
}
