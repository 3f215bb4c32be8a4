using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using PririVel.Util;

namespace ClipBoardImageSever
{
	/// <summary>
	/// ホットキーを管理するクラス
	/// </summary>
	public class HotKeyManager
	{
		#region 定数
		/// <summary>
		/// Flags are combined with OR. For example, Alt+Shift gives 0x5.
		/// </summary>
		private const int MOD_ALT = 0x1;
		private const int MOD_CONTROL = 0x2;
		private const int MOD_SHIFT = 0x4;
		private const int WM_HOTKEY = 0x312;
		/// <summary>
		/// Every registration uses this one id, so each window can have only one hotkey.
		/// </summary>
		private const int HOTKEY_ID = 1;
		#endregion
		/// <summary>
		/// ホットキー押下イベント
		/// </summary>
		public event EventHandler OnHotKey;

		/// <summary>
		/// ホットキーを登録する
		/// </summary>
		/// <param name="owner">ウィンドウハンドル取得用</param>
		/// <param name="key">登録するホットキー</param>
		/// <param name="alt">Altキー同時押し</param>
		/// <param name="ctrl">Ctrlキー同時押し</param>
		/// <param name="shift">Shiftキー同時押し</param>
		public void RegisterHotKey(Form owner, Keys key, bool alt, bool ctrl, bool shift)
		{
			// Keys.None means "no hotkey", so any earlier registration is removed instead of
			// registering anything.
			if (key == Keys.None) //何も登録しない
			{
				this.UnregisterHotKey(owner); //登録解除を実行
				return;
			}
			int modKey = 0;
			if (alt) modKey |= MOD_ALT;
			if (ctrl) modKey |= MOD_CONTROL;
			if (shift) modKey |= MOD_SHIFT;

			// key should be a bare key code. Modifier flags in Keys sit in the high bits and are
			// not a valid virtual key. A return of 0 means registration failed, for example
			// because the combination is already taken.
			if (RegisterHotKey(owner.Handle, HOTKEY_ID, modKey, (int)key) == 0)
			{
				ErrorMessenger.Instance.ShowMessage(MessageBoxIcon.Stop, "E500");
			}
		}
		/// <summary>
		/// ホットキーの登録を解除する
		/// </summary>
		/// <param name="owner">ホットキー登録の際に使用したウィンドウ</param>
		public void UnregisterHotKey(Form owner)
		{
			UnregisterHotKey(owner.Handle, HOTKEY_ID);
		}
		/// <summary>
		/// ホットキーの検出処理
		/// </summary>
		/// <param name="m">Windowsからのメッセージ</param>
		public void WndProc(ref Message m)
		{
			// The owner form must pass its messages here. WParam carries the id given at
			// registration.
			if (m.Msg == WM_HOTKEY && (int)m.WParam == HOTKEY_ID && this.OnHotKey != null)
			{
				this.OnHotKey(this, EventArgs.Empty);
			}
		}
		#region DLLImport
		
		/// <summary>
		/// ホットキーを登録する
		/// </summary>
		/// <param name="HWnd">ウィンドウハンドル</param>
		/// <param name="ID">ホットキーID</param>
		/// <param name="MOD_KEY">ホットキーの装飾キー</param>
		/// <param name="KEY">ホットキー</param>
		/// <returns></returns>
		[DllImport("user32.dll")]
		private static extern int RegisterHotKey(IntPtr HWnd, int ID, int MOD_KEY, int KEY);
		/// <summary>
		/// ホットキーの登録を解除する
		/// </summary>
		/// <param name="HWnd">ホットキー登録の際に使用したウィンドウハンドル</param>
		/// <param name="ID">ホットキーID</param>
		/// <returns></returns>
		[DllImport("user32.dll")]
		private static extern int UnregisterHotKey(IntPtr HWnd, int ID);
		#endregion
	}
}
