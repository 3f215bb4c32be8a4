/*
 * Holds the application's settings as public fields and stores them in an XML file through
 * XmlSerializer. The constructor sets the defaults. SaveSetting writes the current instance over
 * any existing file, and LoadSetting reads the saved file or falls back to a new instance with
 * defaults. XmlSerializer calls the parameterless constructor before assigning the elements it
 * reads, so a field missing from an older saved file keeps its default here.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace ClipBoardImageSever
{
	/// <summary>
	/// アプリケーションの設定
	/// </summary>
	public class AppSetting
	{
		public AppSetting()
		{
			this.SaveFileFolderPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal); //Windowsのマイドキュメントフォルダ
            this.SaveFileNameFormat = "<img>"; //保存ファイル名
			this.IsWidthShrinking = true;
			this.ShrinkingWidthSize = 450;
			this.IsHeightShrinking = false;
			this.ShrinkingHeightSize = 450;
			this.IsMonitorClipboard = true;
			this.IsDarkenTrim = true;
			this.FormRect = null;
		}
        /// <summary>
		/// 設定を保存する
		/// </summary>
		/// <param name="appSettingPath"></param>
		public void SaveSetting(string appSettingPath)
		{
			//XmlSerializerオブジェクトを作成
			System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(this.GetType());
			//書き込むファイルを開く（UTF-8 BOM無し）
			using (FileStream fs = new FileStream(appSettingPath, FileMode.Create))
			{
				//シリアル化し、XMLファイルに保存する
				serializer.Serialize(fs, this);
			}
		}
		/// <summary>
		/// 設定を読み込む
		/// </summary>
		/// <param name="appSettingPath"></param>
		/// <returns></returns>
		public static AppSetting LoadSetting(string appSettingPath)
		{
			if (System.IO.File.Exists(appSettingPath) == true) //保存済みの設定がある場合
			{
				// XmlSerializerオブジェクトを作成
				XmlSerializer s = new XmlSerializer(typeof(AppSetting));
				//読み込むファイルを開く
				using (FileStream fs = new FileStream(appSettingPath, FileMode.Open))
				{
                    //XMLファイルから読み込み、逆シリアル化する
					return  (AppSetting)s.Deserialize(fs);
				}
			}
			// With no saved file yet, the caller gets the constructor defaults, and nothing is
			// written until SaveSetting is called.
			return new AppSetting();
		}
		public string SaveFileFolderPath;
		public string SaveFileNameFormat;
		public bool IsWidthShrinking;
		public int  ShrinkingWidthSize;
		public bool IsHeightShrinking;
		public int ShrinkingHeightSize;
		/// <summary>
		/// The constructor does not set this, so it starts at 0. The same holds for FormState, the
		/// modifier flags, Keys (None) and IsHotKey (false).
		/// </summary>
		public int OverwriteType;
		public bool IsMonitorClipboard;
		public bool IsDarkenTrim;
		public System.Drawing.Rectangle? FormRect;
		public System.Windows.Forms.FormWindowState FormState;
		public bool IsAlt;
		public bool IsCtrl;
		public bool IsShift;
		public System.Windows.Forms.Keys Keys;
		public bool IsHotKey;
		public bool IsCaptureMousePointer = true;
	}
}
