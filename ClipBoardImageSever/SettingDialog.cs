/*
 * Holds the hotkey and mouse-pointer settings in one static dialog instance. SetSetting loads
 * values from an AppSetting, ShowDialog copies them into the controls, OK copies the controls back
 * into the public fields, and GetSetting writes those fields out. Only bOK_Click assigns the
 * fields, so Cancel or closing the box leaves them unchanged. Each ShowDialog call reloads the
 * controls from the fields, which discards edits from an abandoned session.
 */
using System;
using System.Windows.Forms;

using PririVel.Util;

namespace ClipBoardImageSever
{
    public partial class SettingDialog : Form
    {
        /// <summary>
        /// ホットキーなどを設定するダイアログ
        /// 共有のインスタンスはGetSettingDialogで取得する
        /// （ShowDialogで表示したフォームは閉じても破棄されず非表示になるので、使い回せる）
        /// </summary>
        private static SettingDialog sd = new SettingDialog(); //自身

        /// <summary>
        /// ホットキー（装飾キーを含まないキーコード。Keys.Noneは登録しない）
        /// </summary>
        public Keys Keys = Keys.None;
        /// <summary>
        /// Modifier flags are kept apart from Keys, which holds only the key code.
        /// </summary>
        public bool IsAlt;
        public bool IsCtrl;
        public bool IsShift;
        /// <summary>
        /// キャプチャにマウスポインタを描くか
        /// </summary>
        public bool IsCaptureMousePointer = true;

        // キー入力欄で押されたキー
        Keys editKeys = Keys.None;

        /// <summary>
        /// The constructor is private so that the static sd, created when the type initializes,
        /// stays the only instance; GetSettingDialog hands it out.
        /// </summary>
        private SettingDialog()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 自身のインスタンスを取得
        /// </summary>
        public static SettingDialog GetSettingDialog()
        {
            return sd;
        }

        /// <summary>
        /// 設定値を割り当て
        /// </summary>
        public void SetSetting(AppSetting appSet)
        {
            this.Keys = appSet.Keys;
            this.IsAlt = appSet.IsAlt;
            this.IsCtrl = appSet.IsCtrl;
            this.IsShift = appSet.IsShift;
            this.IsCaptureMousePointer = appSet.IsCaptureMousePointer;
        }

        /// <summary>
        /// 設定値をオブジェクトに代入
        /// </summary>
        public void GetSetting(ref AppSetting appSet)
        {
            appSet.Keys = this.Keys;
            appSet.IsAlt = this.IsAlt;
            appSet.IsCtrl = this.IsCtrl;
            appSet.IsShift = this.IsShift;
            appSet.IsCaptureMousePointer = this.IsCaptureMousePointer;
        }

        /// <summary>
        /// ダイアログを表示
        /// </summary>
        /// <param name="owner">親ウィンドウ</param>
        /// <param name="mode">表示するページ</param>
        public void ShowDialog(IWin32Window owner, SettingMode mode)
        {
            try
            {
                // editKeys restarts from the committed key on every call, so a key pressed in an
                // earlier, cancelled session does not carry over. Enum.GetName returns null for a
                // value with no single name, which leaves the box empty.
                this.editKeys = this.Keys;
                this.tbKey.Text = Enum.GetName(typeof(Keys), this.Keys);
                this.cbAlt.Checked = this.IsAlt;
                this.cbCtrl.Checked = this.IsCtrl;
                this.cbShift.Checked = this.IsShift;
                this.cbCaptureMousePointer.Checked = this.IsCaptureMousePointer;
                // Only SettingMode.HotKey selects a tab; any other mode leaves whichever tab was
                // last selected.
                switch (mode)
                {
                    case SettingMode.HotKey:
                        this.tcSetting.SelectedTab = this.tpHotKey;
                        break;
                }
                // This resolves to Form.ShowDialog(IWin32Window). Its result is not returned, so
                // callers read the public fields afterwards.
                this.ShowDialog(owner);
            }
            catch (Exception ex)
            {
                ErrorMessenger.Instance.ShowMessage(this, MessageBoxIcon.Error, ex, "ED");
            }
        }

        // キー入力欄で押されたキーをホットキーにする（装飾キーだけの場合は変えない）
        private void tbKey_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // SuppressKeyPress keeps the typed character out of the text box, which shows only
                // the key name set below.
                e.SuppressKeyPress = true;
                // Alt arrives as Keys.Menu. KeyCode drops the modifier bits, so Control+F9 stores
                // F9 alone; modifiers come only from the check boxes.
                if (e.KeyCode == Keys.ShiftKey || e.KeyCode == Keys.ControlKey || e.KeyCode == Keys.Menu)
                {
                    return;
                }
                this.editKeys = e.KeyCode;
                this.tbKey.Text = Enum.GetName(typeof(Keys), this.editKeys);
            }
            catch (Exception ex)
            {
                ErrorMessenger.Instance.ShowMessage(this, MessageBoxIcon.Error, ex, "ED");
            }
        }

        private void bOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The edits become the dialog's settings only here.
                this.Keys = this.editKeys;
                this.IsAlt = this.cbAlt.Checked;
                this.IsCtrl = this.cbCtrl.Checked;
                this.IsShift = this.cbShift.Checked;
                this.IsCaptureMousePointer = this.cbCaptureMousePointer.Checked;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                ErrorMessenger.Instance.ShowMessage(this, MessageBoxIcon.Error, ex, "ED");
            }
        }

        private void bCansel_Click(object sender, EventArgs e)
        {
            try
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            catch (Exception ex)
            {
                ErrorMessenger.Instance.ShowMessage(this, MessageBoxIcon.Error, ex, "ED");
            }
        }
    }
}
