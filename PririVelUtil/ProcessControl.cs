/*
 * Brings an earlier running copy of this program to the front. ShowPrevProcess lists processes
 * sharing the current process name, skips the current one by ID, and for the first other match
 * restores and foregrounds its main window through two user32 calls, returning whether such a
 * process was found.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace PririVel.Util {
	public class ProcessControl {

		// ウィンドウを通常表示する為の定数
		private const int SW_NORMAL = 1;

		//--- API

		// ウィンドウの複雑な操作を行うWindow APIのShowWindowを
		// C#から呼び出すためのメソッド(external)
		[DllImport("USER32.DLL", CharSet=CharSet.Auto)]
		private static extern int ShowWindow(
			IntPtr hWnd,			// ウインドウのハンドル
			int nCmdShow);			// ウィンドウの表示状態

		// 指定されたウィンドウにフォーカスを当てウィンドウを最前面に持ってくる
		[DllImport("USER32.DLL", CharSet=CharSet.Auto)]
		private static extern bool SetForegroundWindow(
			IntPtr hWnd				// ウィンドウのハンドル
		);

		/// <summary>
		/// 本プロセスの前のプロセスがあればそのウィンドウを最前面に表示します。
		/// </summary>
		/// <returns>前のプロセスあればtrueを返却</returns>
		public static bool ShowPrevProcess() {
			Process currentProcess = Process.GetCurrentProcess();
			Process[] processes = Process.GetProcessesByName(currentProcess.ProcessName);
			int currentProcessID = currentProcess.Id;

			// 現在起動中のプロセスのIDと同じでなければこのプロセスが前の物だと判断して
			// ウィンドウを最前面に表示します。
			foreach (Process process in processes) {
				if (process.Id != currentProcessID) {
					// SW_NORMAL (1) restores a minimized or maximized window before it is made
					// foreground.
					ShowWindow(process.MainWindowHandle, SW_NORMAL);
					SetForegroundWindow(process.MainWindowHandle);
					return true;
				}
			}
			return false;
		}
	}
}
