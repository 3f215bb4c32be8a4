/*
 * Starts the Windows Forms application and returns at once if ProcessControl.ShowPrevProcess
 * reports an earlier instance. Otherwise it loads the error messages from resources and runs
 * Form1, passing only the first command-line argument when there is one.
 */
using System;
using System.Windows.Forms;
using PririVel.Util;

namespace ClipBoardImageSever
{
	/// <summary>
	/// アプリケーションのメイン エントリ ポイントです。
	/// </summary>
	static class Program
	{
		/// <summary>
		/// アプリケーションのメイン エントリ ポイントです。
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			
			//二重起動した場合、終了する。
			if (ProcessControl.ShowPrevProcess())
			{
				Application.Exit();
				return;
			}

			//エラー表示の設定
			ErrorMessenger.CreateErrorMessenger(Properties.Resources.ErrorMessage);

			if (args.Length == 0)
			{
				Application.Run(new Form1());
			}
			else
			{
				Application.Run(new Form1(args[0]));
			}
		}
	}
}
