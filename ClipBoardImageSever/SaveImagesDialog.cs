/*
 * Lets the user save a list of ImageData images as PNG files into a chosen folder. One shared
 * instance is built when the type initializes and is fetched with GetSaveImagesDialog. SetSetting
 * copies an AppSetting into the controls, and GetSetting copies the controls back.
 * ShowDialog(owner, list) stores the list and opens the form modally. bOK_Click then checks or
 * creates the folder, asks before overwriting in overwrite mode, shrinks each image with
 * ImageDataConverter.ShrinkImage and writes it under a name built from the format text. Failures
 * are reported through ErrorMessenger by message code.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using ScreenAlbumData;
using PririVel.Util;

namespace ClipBoardImageSever
{
	/// <summary>
	/// 画像を保存するダイアログ
	/// </summary>
	public class SaveImagesDialog : Form
	{
		/// <summary>
		/// Designerで使用する変数
		/// </summary>
		private System.ComponentModel.Container components = null;
		private Label label1;
		private Button bRefFolder;
		private Button bOK;
		private Button bCansel;
		private GroupBox gbImageScale;
		public TextBox tbSaveFolderPath;
		private FolderBrowserDialog folderBrowserDialog1;
		private Label label2;
		private TextBox tbFileNameFormat;
		public CheckBox cBWidthShrinking;
		public NumericUpDown nUDWidthShrink;
		public CheckBox cBHeightShrinking;
		private Label label3;
		public NumericUpDown nUDHeightShrink;
		private GroupBox gbOverwrite;
		private RadioButton rbAddNumber;
		private RadioButton rbAutoOverwrite;
		/// <summary>
		/// The shared messenger that every handler here uses to report a failure by message code.
		/// </summary>
		private ErrorMessenger eMes = ErrorMessenger.Instance;

		/// <summary>
		/// 設定値をフォームに割り当て
		/// </summary>
		/// <param name="appSet"></param>
		public void SetSetting(AppSetting appSet)
		{
			// Assigning a NumericUpDown value below 1, or above 1200 for height or 1920 for width,
			// throws. The rest of this block is then skipped, and E100 is shown.
			try
			{
				// Folder and format text are copied without checks; a folder that does not exist
				// is only noticed when OK is pressed.
				this.tbSaveFolderPath.Text = appSet.SaveFileFolderPath;
				this.tbFileNameFormat.Text = appSet.SaveFileNameFormat;
				this.cBHeightShrinking.Checked = appSet.IsHeightShrinking;
				this.cBWidthShrinking.Checked = appSet.IsWidthShrinking;
				// Height is assigned before width, so an out-of-range height also leaves the width
				// box at its old value.
				this.nUDHeightShrink.Value = appSet.ShrinkingHeightSize;
				this.nUDWidthShrink.Value = appSet.ShrinkingWidthSize;
				// Any other OverwriteType value leaves the radio buttons as they already were.
				switch (appSet.OverwriteType)
				{
					// The two radio buttons share gbOverwrite, so exactly one of them can end up
					// checked after either case.
					case (int)ImageOverwriteType.ADD_NUMBER:
						this.rbAddNumber.Checked = true;
						this.rbAutoOverwrite.Checked = false;
						break;
					case (int)ImageOverwriteType.AUTO_OVERWRITE:
						this.rbAddNumber.Checked = false;
						this.rbAutoOverwrite.Checked = true;
						break;
					default:
						break;
				}
				
			}
			catch
			{
				this.eMes.ShowMessage(this, MessageBoxIcon.Error, "E100");
			}
		}

		/// <summary>
		/// フォームから値を取得し
		/// オブジェクトに代入
		/// </summary>
		/// <param name="appSet"></param>
		public void GetSetting(ref AppSetting appSet)
		{
			// appSet is passed by ref, but only its fields are written; the caller's reference is
			// never replaced.
			try
			{
				appSet.SaveFileFolderPath = this.tbSaveFolderPath.Text;
				appSet.SaveFileNameFormat = this.tbFileNameFormat.Text;
				appSet.IsHeightShrinking = this.cBHeightShrinking.Checked;
				appSet.IsWidthShrinking = this.cBWidthShrinking.Checked;
				// The cast to int drops any fraction of the decimal Value, and the controls keep
				// it within 1 to 1200 for height and 1 to 1920 for width.
				appSet.ShrinkingHeightSize = (int)this.nUDHeightShrink.Value;
				appSet.ShrinkingWidthSize = (int)this.nUDWidthShrink.Value;
				// If neither button is checked, OverwriteType keeps its previous value.
				if (rbAddNumber.Checked) appSet.OverwriteType = (int)ImageOverwriteType.ADD_NUMBER;
				// This test comes second, so if both buttons were checked, AUTO_OVERWRITE would be
				// the value stored.
				if (rbAutoOverwrite.Checked) appSet.OverwriteType = (int)ImageOverwriteType.AUTO_OVERWRITE;
			}
			catch
			{
				this.eMes.ShowMessage(this, MessageBoxIcon.Error, "E101");
			}
		}

		/// <summary>
		/// 自身のインスタンスを取得
		/// </summary>
		/// <returns></returns>
		public static SaveImagesDialog GetSaveImagesDialog()
		{
			// Always the same object, so values entered in earlier sessions are still in its
			// controls.
			return sid;
		}
		/// <summary>
		/// コンストラクタ
		/// </summary>
		private SaveImagesDialog()
		{
			//
			// Windows フォーム デザイナ サポートに必要です
			//
			InitializeComponent();
		}

		/// <summary>
		/// ダイアログを表示
		/// </summary>
		/// <param name="owner">親ウィンドウ</param>
		/// <param name="imgDataList">保存する画像データのリスト</param>
		public void ShowDialog(IWin32Window owner, List<ImageData> imgDataList)
		{
			try
			{
				// bOK_Click reads this list, so it has to be stored before the modal dialog opens.
				this.imgDataList = imgDataList;
				// Calls the base Form.ShowDialog overload. Its return value is dropped, but the
				// DialogResult property keeps what bOK_Click or bCansel_Click set.
				this.ShowDialog(owner);
			}
			catch
			{
				this.eMes.ShowMessage(this, MessageBoxIcon.Error, "E102", this.Text);
			}
		}

		/// <summary>
		/// ロード完了
		/// </summary>
		private void SaveImagesDialog_Load(object sender, EventArgs e)
		{

		}
		/// <summary>
		/// チェック状態が変わる
		/// </summary>
		private void cbEnableImageScale_CheckedChanged(object sender, EventArgs e)
		{

		}
		/// <summary>
		/// キャンセルボタン
		/// </summary>
		private void bCansel_Click(object sender, EventArgs e)
		{
			try
			{
				// Setting DialogResult on a modal form already ends it; Close follows, and either
				// way SaveImagesDialog_FormClosing hides the form.
				this.DialogResult = DialogResult.Cancel;
				this.Close();
			}
			catch (Exception ex)
			{
				this.eMes.ShowMessage(this, MessageBoxIcon.Error, ex, "ED");
			}
		}

		/// <summary>
		/// 幅で縮小する
		/// </summary>
		private void cBWidthShrinking_CheckedChanged(object sender, EventArgs e)
		{

		}
		/// <summary>
		/// OKボタン
		/// </summary>
		private void bOK_Click(object sender, EventArgs e)
		{
			//拡張子
			string extStr = ".png";
			//保存先フォルダチェック
			if (Directory.Exists(this.tbSaveFolderPath.Text) == false)
			{
				// Answering No returns with the dialog still open, so the user can correct the
				// path.
				if (MessageBox.Show(this, "フォルダ「" + this.tbSaveFolderPath.Text + "」は存在しません。作成しますか？", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					//フォルダを作成する
					try
					{
						Directory.CreateDirectory(this.tbSaveFolderPath.Text);
					}
					catch
					{
						// The dialog stays open after this message, so the path can be edited and
						// OK pressed again.
						this.eMes.ShowMessage(this, MessageBoxIcon.Error, "E104");
						return;
					}
				}
				else
				{
					return;
				}
			}
			#region //既存ファイルチェック
			try
			{
				// Only overwrite mode can replace files, so only that mode asks for confirmation.
				// Number mode never overwrites.
				if (this.rbAutoOverwrite.Checked)
				{
					// Collects full paths of targets that already exist, so one question covers
					// the whole batch.
					List<string> hitList = new List<string>();
					foreach (ImageData imgData in this.imgDataList)
					{
						// The path is built the same way as in the save loop below. For example,
						// folder C:\Pics, format "cap_<img>" and name "001" give
						// C:\Pics\cap_001.png.
						string fileName = this.tbFileNameFormat.Text;
						fileName = fileName.Replace("<img>", imgData.ImageName);
						string path = Path.Combine(this.tbSaveFolderPath.Text, fileName);
						// The extension is appended on its own, so a format such as "a.png" checks
						// and saves "a.png.png".
						if (System.IO.File.Exists(path + extStr))
						{
							hitList.Add(path + extStr);
						}
					}
					if (hitList.Count > 0)
					{
						string fileStr = "";
						foreach (string file in hitList)
						{
							fileStr += file + "\n";
						}
						// Answering No cancels the whole save, and the dialog stays open.
						if (MessageBox.Show(this, "以下のファイルが既に存在しています。\n" + fileStr + "ファイルを上書きしてよろしいですか？", Application.ProductName, MessageBoxButtons.YesNo) == DialogResult.No)
						{
							return;
						}
					}
				}
			}
			catch
			{
				; //ファイルチェックに失敗しても保存処理に進む
			}
			#endregion
			#region //保存処理
			try
			{
				foreach (ImageData imgData in this.imgDataList)
				{
					System.Drawing.Image img = imgData.getSaveImage();
					// A null image is reported with E027, and that image is skipped.
					if (img == null)
					{
						// An image with no data is reported and skipped; the other images are
						// still saved.
						this.eMes.ShowMessage(this, MessageBoxIcon.Error, "E027");
						continue;
					}
					// Shrinking is done before the path is chosen, so the checkboxes and sizes
					// apply to every image.
					img = ImageDataConverter.ShrinkImage(img, this.cBWidthShrinking.Checked, (int)nUDWidthShrink.Value, this.cBHeightShrinking.Checked, (int)nUDHeightShrink.Value);
					try
					{
						string fileName = this.tbFileNameFormat.Text;
						fileName = fileName.Replace("<img>", imgData.ImageName);
						// The same name-building steps as in the check above, so the confirmed
						// paths are the ones written.
						string path = Path.Combine(this.tbSaveFolderPath.Text, fileName);
						//番号をつける場合
						if (this.rbAddNumber.Checked)
						{
							//「保存先フォルダ\ファイル名.png」 ファイルが存在したら
							//「保存先フォルダ\ファイル名(2).png」「保存先フォルダ\ファイル名(3).png」と保存先を変更
							int i = 1;
							// Numbering starts at 2. If a.png and a(2).png already exist, the
							// image is saved as a(3).png.
							while (System.IO.File.Exists(path + extStr))
							{
								i++;
								if ( ! System.IO.File.Exists(path + "(" + i + ")" + extStr))
								{
									// The suffix is added to path once and the loop ends. While a
									// numbered name exists, path stays as it was and the next
									// number is tried.
									path += "(" + i + ")";
									break;
								}
							}
						}
						// No format argument is passed, so the encoder is not chosen from the .png
						// extension. In overwrite mode an existing file is replaced without
						// further checks.
						img.Save(path + extStr);
					}
					catch
					{
						// A failed save is reported per image, and the loop goes on with the next
						// one.
						MessageBox.Show(imgData.ImageName + "の保存に失敗しました。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
			catch
			{
				// Catches failures outside the per-image try, such as ShrinkImage throwing or the
				// list never having been set.
				this.eMes.ShowMessage(this, MessageBoxIcon.Error, "E103");
			}
			#endregion

			// Reached even after individual failures, so OK only means the save pass has finished.
			this.DialogResult = DialogResult.OK;
			// Also reached when no image was written, for example with an empty list.
			this.Close();
		}
		/// <summary>
		/// 参照ボタン
		/// </summary>
		private void bRefFolder_Click(object sender, EventArgs e)
		{
			try
			{
				//初期フォルダ
				if (Directory.Exists(this.tbSaveFolderPath.Text))
				{
					// The browser starts in the typed folder only when that folder exists.
					this.folderBrowserDialog1.SelectedPath = this.tbSaveFolderPath.Text;
				}
				if (this.folderBrowserDialog1.ShowDialog() == DialogResult.OK)
				{
					// The text box changes only when the user confirms with OK.
					this.tbSaveFolderPath.Text = this.folderBrowserDialog1.SelectedPath;
				}
				
			}
			catch (Exception ex)
			{
				this.eMes.ShowMessage(this, MessageBoxIcon.Error, ex, "ED");
			}
		}

		private void SaveImagesDialog_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Closing only hides the form, so the single instance in sid can be shown again. Its
			// controls keep the values last entered. A dialog shown with ShowDialog is hidden, not
			// disposed, when it closes; cancelling the close left the owner disabled under Mono.
			this.Hide(); //非表示状態にする
		}

		
		#region Windows フォーム デザイナで生成されたコード 

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					// components stays null because InitializeComponent adds nothing to it, so in
					// practice only base.Dispose does work.
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.tbSaveFolderPath = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.bRefFolder = new System.Windows.Forms.Button();
            this.bOK = new System.Windows.Forms.Button();
            this.bCansel = new System.Windows.Forms.Button();
            this.gbImageScale = new System.Windows.Forms.GroupBox();
            this.nUDHeightShrink = new System.Windows.Forms.NumericUpDown();
            this.nUDWidthShrink = new System.Windows.Forms.NumericUpDown();
            this.cBHeightShrinking = new System.Windows.Forms.CheckBox();
            this.cBWidthShrinking = new System.Windows.Forms.CheckBox();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.label2 = new System.Windows.Forms.Label();
            this.tbFileNameFormat = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.gbOverwrite = new System.Windows.Forms.GroupBox();
            this.rbAutoOverwrite = new System.Windows.Forms.RadioButton();
            this.rbAddNumber = new System.Windows.Forms.RadioButton();
            this.gbImageScale.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nUDHeightShrink)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUDWidthShrink)).BeginInit();
            this.gbOverwrite.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbSaveFolderPath
            // 
            this.tbSaveFolderPath.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.tbSaveFolderPath.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
            this.tbSaveFolderPath.Location = new System.Drawing.Point(14, 26);
            this.tbSaveFolderPath.Name = "tbSaveFolderPath";
            this.tbSaveFolderPath.Size = new System.Drawing.Size(376, 19);
            this.tbSaveFolderPath.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "出力先フォルダ名";
            // 
            // bRefFolder
            // 
            this.bRefFolder.Location = new System.Drawing.Point(396, 24);
            this.bRefFolder.Name = "bRefFolder";
            this.bRefFolder.Size = new System.Drawing.Size(51, 23);
            this.bRefFolder.TabIndex = 2;
            this.bRefFolder.Text = "参照";
            this.bRefFolder.UseVisualStyleBackColor = true;
            this.bRefFolder.Click += new System.EventHandler(this.bRefFolder_Click);
            // 
            // bOK
            // 
            this.bOK.Location = new System.Drawing.Point(291, 240);
            this.bOK.Name = "bOK";
            this.bOK.Size = new System.Drawing.Size(75, 23);
            this.bOK.TabIndex = 3;
            this.bOK.Text = "保存";
            this.bOK.UseVisualStyleBackColor = true;
            this.bOK.Click += new System.EventHandler(this.bOK_Click);
            // 
            // bCansel
            // 
            this.bCansel.Location = new System.Drawing.Point(372, 240);
            this.bCansel.Name = "bCansel";
            this.bCansel.Size = new System.Drawing.Size(75, 23);
            this.bCansel.TabIndex = 4;
            this.bCansel.Text = "キャンセル";
            this.bCansel.UseVisualStyleBackColor = true;
            this.bCansel.Click += new System.EventHandler(this.bCansel_Click);
            // 
            // gbImageScale
            // 
            this.gbImageScale.Controls.Add(this.nUDHeightShrink);
            this.gbImageScale.Controls.Add(this.nUDWidthShrink);
            this.gbImageScale.Controls.Add(this.cBHeightShrinking);
            this.gbImageScale.Controls.Add(this.cBWidthShrinking);
            this.gbImageScale.Location = new System.Drawing.Point(14, 168);
            this.gbImageScale.Name = "gbImageScale";
            this.gbImageScale.Size = new System.Drawing.Size(433, 66);
            this.gbImageScale.TabIndex = 5;
            this.gbImageScale.TabStop = false;
            this.gbImageScale.Text = "画像の拡大縮小";
            // 
            // nUDHeightShrink
            // 
            this.nUDHeightShrink.Location = new System.Drawing.Point(192, 39);
            this.nUDHeightShrink.Maximum = new decimal(new int[] {
            1200,
            0,
            0,
            0});
            this.nUDHeightShrink.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nUDHeightShrink.Name = "nUDHeightShrink";
            this.nUDHeightShrink.Size = new System.Drawing.Size(97, 19);
            this.nUDHeightShrink.TabIndex = 9;
            this.nUDHeightShrink.Value = new decimal(new int[] {
            450,
            0,
            0,
            0});
            // 
            // nUDWidthShrink
            // 
            this.nUDWidthShrink.Location = new System.Drawing.Point(192, 17);
            this.nUDWidthShrink.Maximum = new decimal(new int[] {
            1920,
            0,
            0,
            0});
            this.nUDWidthShrink.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nUDWidthShrink.Name = "nUDWidthShrink";
            this.nUDWidthShrink.Size = new System.Drawing.Size(97, 19);
            this.nUDWidthShrink.TabIndex = 6;
            this.nUDWidthShrink.Value = new decimal(new int[] {
            450,
            0,
            0,
            0});
            // 
            // cBHeightShrinking
            // 
            this.cBHeightShrinking.AutoSize = true;
            this.cBHeightShrinking.Location = new System.Drawing.Point(8, 40);
            this.cBHeightShrinking.Name = "cBHeightShrinking";
            this.cBHeightShrinking.Size = new System.Drawing.Size(161, 16);
            this.cBHeightShrinking.TabIndex = 8;
            this.cBHeightShrinking.Text = "高さの大きい画像を縮小する";
            this.cBHeightShrinking.UseVisualStyleBackColor = true;
            // 
            // cBWidthShrinking
            // 
            this.cBWidthShrinking.AutoSize = true;
            this.cBWidthShrinking.Checked = true;
            this.cBWidthShrinking.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBWidthShrinking.Location = new System.Drawing.Point(8, 18);
            this.cBWidthShrinking.Name = "cBWidthShrinking";
            this.cBWidthShrinking.Size = new System.Drawing.Size(153, 16);
            this.cBWidthShrinking.TabIndex = 7;
            this.cBWidthShrinking.Text = "幅の大きい画像を縮小する";
            this.cBWidthShrinking.UseVisualStyleBackColor = true;
            this.cBWidthShrinking.CheckedChanged += new System.EventHandler(this.cBWidthShrinking_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 12);
            this.label2.TabIndex = 6;
            this.label2.Text = "ファイル名";
            // 
            // tbFileNameFormat
            // 
            this.tbFileNameFormat.AutoCompleteCustomSource.AddRange(new string[] {
            "<img>"});
            this.tbFileNameFormat.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.tbFileNameFormat.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.tbFileNameFormat.Location = new System.Drawing.Point(14, 70);
            this.tbFileNameFormat.Name = "tbFileNameFormat";
            this.tbFileNameFormat.Size = new System.Drawing.Size(376, 19);
            this.tbFileNameFormat.TabIndex = 7;
            this.tbFileNameFormat.Text = "<img>";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(396, 73);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(25, 12);
            this.label3.TabIndex = 8;
            this.label3.Text = ".png";
            // 
            // gbOverwrite
            // 
            this.gbOverwrite.Controls.Add(this.rbAutoOverwrite);
            this.gbOverwrite.Controls.Add(this.rbAddNumber);
            this.gbOverwrite.Location = new System.Drawing.Point(14, 95);
            this.gbOverwrite.Name = "gbOverwrite";
            this.gbOverwrite.Size = new System.Drawing.Size(433, 67);
            this.gbOverwrite.TabIndex = 9;
            this.gbOverwrite.TabStop = false;
            this.gbOverwrite.Text = "ファイルの上書き";
            // 
            // rbAutoOverwrite
            // 
            this.rbAutoOverwrite.AutoSize = true;
            this.rbAutoOverwrite.Location = new System.Drawing.Point(9, 40);
            this.rbAutoOverwrite.Name = "rbAutoOverwrite";
            this.rbAutoOverwrite.Size = new System.Drawing.Size(118, 16);
            this.rbAutoOverwrite.TabIndex = 1;
            this.rbAutoOverwrite.Text = "ファイルを上書きする";
            this.rbAutoOverwrite.UseVisualStyleBackColor = true;
            // 
            // rbAddNumber
            // 
            this.rbAddNumber.AutoSize = true;
            this.rbAddNumber.Checked = true;
            this.rbAddNumber.Location = new System.Drawing.Point(9, 18);
            this.rbAddNumber.Name = "rbAddNumber";
            this.rbAddNumber.Size = new System.Drawing.Size(314, 16);
            this.rbAddNumber.TabIndex = 0;
            this.rbAddNumber.TabStop = true;
            this.rbAddNumber.Text = "既にファイルがあった場合、ファイル名の後ろに「(番号)」をつける";
            this.rbAddNumber.UseVisualStyleBackColor = true;
            // 
            // SaveImagesDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(459, 273);
            this.Controls.Add(this.gbOverwrite);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbFileNameFormat);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.gbImageScale);
            this.Controls.Add(this.bCansel);
            this.Controls.Add(this.bOK);
            this.Controls.Add(this.bRefFolder);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbSaveFolderPath);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SaveImagesDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "画像の保存";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SaveImagesDialog_FormClosing);
            this.Load += new System.EventHandler(this.SaveImagesDialog_Load);
            this.gbImageScale.ResumeLayout(false);
            this.gbImageScale.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nUDHeightShrink)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUDWidthShrink)).EndInit();
            this.gbOverwrite.ResumeLayout(false);
            this.gbOverwrite.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
		}
		#endregion 
		#endregion
		/// <summary>
		/// The constructor is private, so GetSaveImagesDialog is the only way to get this one shared
		/// instance.
		/// </summary>
		private static SaveImagesDialog sid = new SaveImagesDialog(); //自身
		/// <summary>
		/// Null until the first ShowDialog(owner, list) call; it is replaced on each call and read
		/// only by bOK_Click.
		/// </summary>
		private List<ImageData> imgDataList; //保存する画像データ
		
	}
}
