/*
 * Builds the About dialog. The constructor fills the title label from the resources and the
 * version label from GetVersion, which cuts Application.ProductVersion down to major.minor. OK
 * closes the dialog with DialogResult.OK.
 */
using System;
using System.Windows.Forms;

using PririVel.Util;
using ClipBoardImageSever.Properties;

namespace ClipBoardImageSever
{
    public partial class FormVersion : Form
    {
        /// <summary>
        /// バージョン情報を表示するダイアログ
        /// </summary>
        public FormVersion()
        {
            this.InitializeComponent();
            this.lTitle.Text = Resources.ProgramTitle;
            this.lVersion.Text = "バージョン " + GetVersion();
        }

        /// <summary>
        /// プログラムのバージョン（メジャー.マイナー）を返す
        /// </summary>
        public static string GetVersion()
        {
            string version = Application.ProductVersion;
            return GetMajorVersion(version) + "." + GetMinorVersion(version);
        }

        /// <summary>
        /// バージョン文字列（例 "1.2.0"）の1番目の数字を返す
        /// </summary>
        public static int GetMajorVersion(string version)
        {
            return int.Parse(version.Split('.')[0]);
        }

        /// <summary>
        /// バージョン文字列（例 "1.2.0"）の2番目の数字を返す
        /// </summary>
        public static int GetMinorVersion(string version)
        {
            return int.Parse(version.Split('.')[1]);
        }

        private void bOK_Click(object sender, EventArgs e)
        {
            try
            {
                // DialogResult is set before Close so that a ShowDialog caller receives OK; any
                // exception is reported under the "ED" message key.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                ErrorMessenger.Instance.ShowMessage(
                    this,
                    MessageBoxIcon.Error,
                    ex,
                    "ED"
                );
            }
        }
    }
}
