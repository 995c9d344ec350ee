/*
 * Runs the Form1 window unless another process with the same name is already running, in which
 * case it shows an error instead.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace Live {
	static class Program {

		[STAThread]
		static void Main() {
			if (!CheckProcess()) {
				Application.EnableVisualStyles();
				Application.SetCompatibleTextRenderingDefault(false);
				Application.Run(new Form1());
			}
			else {
				MessageBox.Show("The program LIVE is already on", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				Application.Exit();
			}
		}

		/// <summary>
		/// Returns true when any other process shares this process's name. The current process is
		/// skipped by comparing ids.
		/// </summary>
		private static bool CheckProcess() {
			Process currentProcess = Process.GetCurrentProcess();
			Process[] allProcesses = Process.GetProcesses();
			foreach (Process p in allProcesses) {
				if(currentProcess.Id != p.Id){
					if (currentProcess.ProcessName.Equals(p.ProcessName)) {
						return true;
					}
				}
			}

			return false;
		}
	}
}
