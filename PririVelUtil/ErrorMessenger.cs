using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace PririVel.Util {
	/// <summary>
	/// エラーメッセージ表示を扱うクラスです
	/// </summary>
	public class ErrorMessenger {

		// メッセージ一覧を格納しておくディクショナリです
		private Dictionary<string, string> mesDictionary =
			new Dictionary<string, string>();

		// 生成済みのインスタンスです
		private static ErrorMessenger eMes = null;

		// メッセージが現在ダイアログ等で表示されているかのフラグです
		private bool isShownMes = false;

		/// <summary>
		/// インスタンスを生成します
		/// </summary>
		/// <param name="srcStr">メッセージ一覧の元文字列</param>
		public static void CreateErrorMessenger(string srcStr) {
			// Calling this again replaces the shared instance and its whole message table.
			eMes = new ErrorMessenger(srcStr);
		}

		/// <summary>
		/// 生成済みのインスタンスを返します
		/// </summary>
		public static ErrorMessenger Instance {
			get {
				if (eMes == null) {
					// Instance throws until CreateErrorMessenger has run once.
					throw new Exception("インスタンスが生成されていません。"
						+ "ErrorMessenger.CreateErrorMessenger()メソッドで"
						+ "インスタンスを生成してください");
				}
				return eMes;
			}
		}

		// 非公開なコンストラクタです。
		private ErrorMessenger(string srcStr) {
			// 初期化
			mesDictionary.Clear();

			// Each line is expected as key, tab, text; "<br>" in the text becomes a newline.
			StringReader reader = new StringReader(srcStr);

			try {
				while (reader.Peek() > -1) {
					// A line without a tab makes columns[1] throw, and a repeated key makes Add
					// throw; either way that line is skipped silently, and the first occurrence of
					// a key wins.
					try {
						string line = reader.ReadLine();
						string[] columns = line.Split(new char[] { '\t' });

						// <br>を改行に変換する
						columns[1] = columns[1].Replace("<br>", "\n");

						mesDictionary.Add(columns[0], columns[1]);
					} catch { }
				}
			} finally {
				if (reader != null)
					reader.Dispose();
			}
		}

		/// <summary>
		/// メッセージを表示します。
		/// </summary>
		/// <param name="icon">アイコンの種類</param>
		/// <param name="mesKey">表示するメッセージのキー</param>
		/// <param name="args">フォーマットするための引数</param>
		public void ShowMessage(MessageBoxIcon icon,
								string mesKey,
								params string[] args) {
			try {
				// This overload swallows every exception, including a missing key or a bad format
				// string, so nothing is shown in those cases.
				ShowMessage(null, icon, mesKey, args);
			} catch {
			}
		}

		/// <summary>
		/// メッセージを表示します。
		/// </summary>
		/// <param name="icon">アイコンの種類</param>
		/// <param name="mesKey">表示するメッセージのキー</param>
		/// <param name="args">フォーマットするための引数</param>
		public void ShowMessage(Form owner,
								MessageBoxIcon icon,
								string mesKey,
								params string[] args) {

			string mes = string.Empty;
			if (mesDictionary.TryGetValue(mesKey, out mes)) {
				// Placeholders such as {0} are filled from args; too few args makes string.Format
				// throw to the caller.
				Show(owner, icon, string.Format(mes, args));
			} else {
				throw new Exception("メッセージキー" + "「" + mesKey + "」がありません");
			}
		}

		/// <summary>
		/// メッセージを表示します。
		/// </summary>
		/// <param name="icon">アイコンの種類</param>
		/// <param name="mesKey">表示するメッセージのキー</param>
		/// <param name="args">フォーマットするための引数</param>
		public void ShowMessage(Form owner,
								MessageBoxIcon icon,
								Exception e,
								string mesKey,
								params string[] args) {

			string mes = string.Empty;
			if (mesDictionary.TryGetValue(mesKey, out mes)) {
				Show(owner, icon, string.Format(mes, args)
					+ "\n" + e.Message + "\n" + e.StackTrace);
			} else {
				throw new Exception("メッセージキー" + "「" + mesKey + "」がありません");
			}
		}

		// 指定された一つのメッセージを実際にメッセージボックスで表示します。
		public void Show(Form owner, MessageBoxIcon icon, string message) {
			try {
				// While a box is open, further messages are dropped rather than queued, so only
				// one dialog shows at a time.
				if (isShownMes) {
					return;
				}
				isShownMes = true;
				if (owner == null) {
					MessageBox.Show(message,
						Application.ProductName,
						MessageBoxButtons.OK, icon);
				} else {
					MessageBox.Show(owner, message,
						Application.ProductName,
						MessageBoxButtons.OK, icon);
				}
				// If MessageBox.Show throws, this reset is skipped and every later message stays
				// suppressed.
				isShownMes = false;
			} catch {
			}
		}
	}
}
