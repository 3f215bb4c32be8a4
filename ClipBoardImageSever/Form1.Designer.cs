namespace ClipBoardImageSever
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.imageListContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.複製ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.削除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.クリップボードにコピーToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.ExImgToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.picView = new System.Windows.Forms.PictureBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.ファイルToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.NewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.イメージプロジェクトを開くToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.SaveAlbumToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ExportImgToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.QuitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.画像ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ClipAlbumToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.クリップボードから追加ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CopyToClipToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.IsEnableHotKeyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SetHotKeyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.表示ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ZoomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Zoom50ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Zoom100ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Zoom150ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Zoom200ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Zoom300ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DarkenTrimtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.HelpMenuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ShowHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.VersionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList = new System.Windows.Forms.ListBox();
            this.oFDProject = new System.Windows.Forms.OpenFileDialog();
            this.sFDProject = new System.Windows.Forms.SaveFileDialog();
            this.cBMonitorClip = new System.Windows.Forms.CheckBox();
            this.lShowInfo = new System.Windows.Forms.Label();
            this.bEqualView = new System.Windows.Forms.Button();
            this.cbEnableHotkey = new System.Windows.Forms.CheckBox();
            this.tbImgName = new System.Windows.Forms.TextBox();
            this.sFDImage = new System.Windows.Forms.SaveFileDialog();
            this.imageListContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picView)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageListContextMenu
            // 
            this.imageListContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.複製ToolStripMenuItem,
            this.削除ToolStripMenuItem,
            this.クリップボードにコピーToolStripMenuItem,
            this.toolStripSeparator5,
            this.ExImgToolStripMenuItem});
            this.imageListContextMenu.Name = "imageListContextMenu";
            this.imageListContextMenu.Size = new System.Drawing.Size(167, 120);
            // 
            // 複製ToolStripMenuItem
            // 
            this.複製ToolStripMenuItem.Name = "複製ToolStripMenuItem";
            this.複製ToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.複製ToolStripMenuItem.Text = "複製";
            this.複製ToolStripMenuItem.Click += new System.EventHandler(this.複製ToolStripMenuItem_Click);
            // 
            // 削除ToolStripMenuItem
            // 
            this.削除ToolStripMenuItem.Name = "削除ToolStripMenuItem";
            this.削除ToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.削除ToolStripMenuItem.Text = "削除";
            this.削除ToolStripMenuItem.Click += new System.EventHandler(this.削除ToolStripMenuItem_Click);
            // 
            // クリップボードにコピーToolStripMenuItem
            // 
            this.クリップボードにコピーToolStripMenuItem.Name = "クリップボードにコピーToolStripMenuItem";
            this.クリップボードにコピーToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.クリップボードにコピーToolStripMenuItem.Text = "クリップボードにコピー";
            this.クリップボードにコピーToolStripMenuItem.Click += new System.EventHandler(this.クリップボードにコピーToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(163, 6);
            // 
            // ExImgToolStripMenuItem
            // 
            this.ExImgToolStripMenuItem.Name = "ExImgToolStripMenuItem";
            this.ExImgToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.ExImgToolStripMenuItem.Text = "この画像を保存";
            this.ExImgToolStripMenuItem.Click += new System.EventHandler(this.ExImgToolStripMenuItem_Click);
            // 
            // picView
            // 
            this.picView.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.picView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picView.Location = new System.Drawing.Point(165, 55);
            this.picView.Name = "picView";
            this.picView.Size = new System.Drawing.Size(386, 346);
            this.picView.TabIndex = 2;
            this.picView.TabStop = false;
            this.picView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picView_MouseDown);
            this.picView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picView_MouseMove);
            this.picView.Paint += new System.Windows.Forms.PaintEventHandler(this.picView_Paint);
            this.picView.Resize += new System.EventHandler(this.picView_Resize);
            this.picView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picView_MouseUp);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ファイルToolStripMenuItem,
            this.画像ToolStripMenuItem,
            this.表示ToolStripMenuItem,
            this.HelpMenuToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(558, 24);
            this.menuStrip1.TabIndex = 3;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // ファイルToolStripMenuItem
            // 
            this.ファイルToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.NewToolStripMenuItem,
            this.イメージプロジェクトを開くToolStripMenuItem,
            this.toolStripSeparator2,
            this.SaveAlbumToolStripMenuItem,
            this.SaveAsToolStripMenuItem,
            this.toolStripSeparator1,
            this.ExportImgToolStripMenuItem,
            this.toolStripSeparator3,
            this.QuitToolStripMenuItem});
            this.ファイルToolStripMenuItem.Name = "ファイルToolStripMenuItem";
            this.ファイルToolStripMenuItem.Size = new System.Drawing.Size(51, 20);
            this.ファイルToolStripMenuItem.Text = "ファイル";
            this.ファイルToolStripMenuItem.DropDownOpening += new System.EventHandler(this.ファイルToolStripMenuItem_DropDownOpening);
            // 
            // NewToolStripMenuItem
            // 
            this.NewToolStripMenuItem.Name = "NewToolStripMenuItem";
            this.NewToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.NewToolStripMenuItem.Size = new System.Drawing.Size(280, 22);
            this.NewToolStripMenuItem.Text = "新規イメージアルバム";
            this.NewToolStripMenuItem.Click += new System.EventHandler(this.NewToolStripMenuItem_Click);
            // 
            // イメージプロジェクトを開くToolStripMenuItem
            // 
            this.イメージプロジェクトを開くToolStripMenuItem.Name = "イメージプロジェクトを開くToolStripMenuItem";
            this.イメージプロジェクトを開くToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.イメージプロジェクトを開くToolStripMenuItem.Size = new System.Drawing.Size(280, 22);
            this.イメージプロジェクトを開くToolStripMenuItem.Text = "イメージアルバムを開く";
            this.イメージプロジェクトを開くToolStripMenuItem.Click += new System.EventHandler(this.イメージプロジェクトを開くToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(277, 6);
            // 
            // SaveAlbumToolStripMenuItem
            // 
            this.SaveAlbumToolStripMenuItem.Name = "SaveAlbumToolStripMenuItem";
            this.SaveAlbumToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.SaveAlbumToolStripMenuItem.Size = new System.Drawing.Size(280, 22);
            this.SaveAlbumToolStripMenuItem.Text = "イメージアルバムを保存";
            this.SaveAlbumToolStripMenuItem.Click += new System.EventHandler(this.イメージプロジェクトを保存ToolStripMenuItem_Click);
            // 
            // SaveAsToolStripMenuItem
            // 
            this.SaveAsToolStripMenuItem.Name = "SaveAsToolStripMenuItem";
            this.SaveAsToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.S)));
            this.SaveAsToolStripMenuItem.Size = new System.Drawing.Size(280, 22);
            this.SaveAsToolStripMenuItem.Text = "イメージアルバムを別名で保存";
            this.SaveAsToolStripMenuItem.Click += new System.EventHandler(this.SaveAsToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(277, 6);
            // 
            // ExportImgToolStripMenuItem
            // 
            this.ExportImgToolStripMenuItem.Name = "ExportImgToolStripMenuItem";
            this.ExportImgToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
            this.ExportImgToolStripMenuItem.Size = new System.Drawing.Size(280, 22);
            this.ExportImgToolStripMenuItem.Text = "画像を出力";
            this.ExportImgToolStripMenuItem.Click += new System.EventHandler(this.画像を保存ToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(277, 6);
            // 
            // QuitToolStripMenuItem
            // 
            this.QuitToolStripMenuItem.Name = "QuitToolStripMenuItem";
            this.QuitToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Q)));
            this.QuitToolStripMenuItem.Size = new System.Drawing.Size(280, 22);
            this.QuitToolStripMenuItem.Text = "終了";
            this.QuitToolStripMenuItem.Click += new System.EventHandler(this.QuitToolStripMenuItem_Click);
            // 
            // 画像ToolStripMenuItem
            // 
            this.画像ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ClipAlbumToolStripMenuItem,
            this.クリップボードから追加ToolStripMenuItem,
            this.CopyToClipToolStripMenuItem,
            this.toolStripSeparator4,
            this.IsEnableHotKeyToolStripMenuItem,
            this.SetHotKeyToolStripMenuItem});
            this.画像ToolStripMenuItem.Name = "画像ToolStripMenuItem";
            this.画像ToolStripMenuItem.Size = new System.Drawing.Size(41, 20);
            this.画像ToolStripMenuItem.Text = "画像";
            this.画像ToolStripMenuItem.DropDownOpening += new System.EventHandler(this.画像ToolStripMenuItem_DropDownOpening);
            // 
            // ClipAlbumToolStripMenuItem
            // 
            this.ClipAlbumToolStripMenuItem.CheckOnClick = true;
            this.ClipAlbumToolStripMenuItem.Name = "ClipAlbumToolStripMenuItem";
            this.ClipAlbumToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.M)));
            this.ClipAlbumToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.ClipAlbumToolStripMenuItem.Text = "クリップボードを監視";
            this.ClipAlbumToolStripMenuItem.CheckedChanged += new System.EventHandler(this.ClipAlbumToolStripMenuItem_CheckedChanged);
            // 
            // クリップボードから追加ToolStripMenuItem
            // 
            this.クリップボードから追加ToolStripMenuItem.Name = "クリップボードから追加ToolStripMenuItem";
            this.クリップボードから追加ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.クリップボードから追加ToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.クリップボードから追加ToolStripMenuItem.Text = "クリップボードから追加";
            this.クリップボードから追加ToolStripMenuItem.Click += new System.EventHandler(this.クリップボードから追加ToolStripMenuItem_Click);
            // 
            // CopyToClipToolStripMenuItem
            // 
            this.CopyToClipToolStripMenuItem.Name = "CopyToClipToolStripMenuItem";
            this.CopyToClipToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.CopyToClipToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.CopyToClipToolStripMenuItem.Text = "クリップボードへコピー";
            this.CopyToClipToolStripMenuItem.Click += new System.EventHandler(this.CopyToClipToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(207, 6);
            // 
            // IsEnableHotKeyToolStripMenuItem
            // 
            this.IsEnableHotKeyToolStripMenuItem.CheckOnClick = true;
            this.IsEnableHotKeyToolStripMenuItem.Name = "IsEnableHotKeyToolStripMenuItem";
            this.IsEnableHotKeyToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.H)));
            this.IsEnableHotKeyToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.IsEnableHotKeyToolStripMenuItem.Text = "ホットキーを使用する";
            this.IsEnableHotKeyToolStripMenuItem.CheckedChanged += new System.EventHandler(this.IsEnableHotKeyToolStripMenuItem_CheckedChanged);
            this.IsEnableHotKeyToolStripMenuItem.Click += new System.EventHandler(this.IsEnableHotKeyToolStripMenuItem_Click);
            // 
            // SetHotKeyToolStripMenuItem
            // 
            this.SetHotKeyToolStripMenuItem.Name = "SetHotKeyToolStripMenuItem";
            this.SetHotKeyToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.SetHotKeyToolStripMenuItem.Text = "ホットキーの設定";
            this.SetHotKeyToolStripMenuItem.Click += new System.EventHandler(this.SetHotKeyToolStripMenuItem_Click);
            // 
            // 表示ToolStripMenuItem
            // 
            this.表示ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ZoomToolStripMenuItem,
            this.DarkenTrimtoolStripMenuItem});
            this.表示ToolStripMenuItem.Name = "表示ToolStripMenuItem";
            this.表示ToolStripMenuItem.Size = new System.Drawing.Size(41, 20);
            this.表示ToolStripMenuItem.Text = "表示";
            // 
            // ZoomToolStripMenuItem
            // 
            this.ZoomToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Zoom50ToolStripMenuItem,
            this.Zoom100ToolStripMenuItem,
            this.Zoom150ToolStripMenuItem,
            this.Zoom200ToolStripMenuItem,
            this.Zoom300ToolStripMenuItem});
            this.ZoomToolStripMenuItem.Name = "ZoomToolStripMenuItem";
            this.ZoomToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.ZoomToolStripMenuItem.Text = "倍率";
            // 
            // Zoom50ToolStripMenuItem
            // 
            this.Zoom50ToolStripMenuItem.Name = "Zoom50ToolStripMenuItem";
            this.Zoom50ToolStripMenuItem.Size = new System.Drawing.Size(94, 22);
            this.Zoom50ToolStripMenuItem.Text = "50%";
            this.Zoom50ToolStripMenuItem.Click += new System.EventHandler(this.Zoom50ToolStripMenuItem_Click);
            // 
            // Zoom100ToolStripMenuItem
            // 
            this.Zoom100ToolStripMenuItem.Name = "Zoom100ToolStripMenuItem";
            this.Zoom100ToolStripMenuItem.Size = new System.Drawing.Size(94, 22);
            this.Zoom100ToolStripMenuItem.Text = "100%";
            this.Zoom100ToolStripMenuItem.Click += new System.EventHandler(this.Zoom100ToolStripMenuItem_Click);
            // 
            // Zoom150ToolStripMenuItem
            // 
            this.Zoom150ToolStripMenuItem.Name = "Zoom150ToolStripMenuItem";
            this.Zoom150ToolStripMenuItem.Size = new System.Drawing.Size(94, 22);
            this.Zoom150ToolStripMenuItem.Text = "150%";
            this.Zoom150ToolStripMenuItem.Click += new System.EventHandler(this.Zoom150ToolStripMenuItem_Click);
            // 
            // Zoom200ToolStripMenuItem
            // 
            this.Zoom200ToolStripMenuItem.Name = "Zoom200ToolStripMenuItem";
            this.Zoom200ToolStripMenuItem.Size = new System.Drawing.Size(94, 22);
            this.Zoom200ToolStripMenuItem.Text = "200%";
            this.Zoom200ToolStripMenuItem.Click += new System.EventHandler(this.Zoom200ToolStripMenuItem_Click);
            // 
            // Zoom300ToolStripMenuItem
            // 
            this.Zoom300ToolStripMenuItem.Name = "Zoom300ToolStripMenuItem";
            this.Zoom300ToolStripMenuItem.Size = new System.Drawing.Size(94, 22);
            this.Zoom300ToolStripMenuItem.Text = "300%";
            this.Zoom300ToolStripMenuItem.Click += new System.EventHandler(this.Zoom300ToolStripMenuItem_Click);
            // 
            // DarkenTrimtoolStripMenuItem
            // 
            this.DarkenTrimtoolStripMenuItem.CheckOnClick = true;
            this.DarkenTrimtoolStripMenuItem.Name = "DarkenTrimtoolStripMenuItem";
            this.DarkenTrimtoolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.DarkenTrimtoolStripMenuItem.Text = "トリミング部分を暗くする";
            this.DarkenTrimtoolStripMenuItem.CheckedChanged += new System.EventHandler(this.DarkenTrimtoolStripMenuItem_CheckedChanged);
            // 
            // HelpMenuToolStripMenuItem
            // 
            this.HelpMenuToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ShowHelpToolStripMenuItem,
            this.VersionToolStripMenuItem});
            this.HelpMenuToolStripMenuItem.Name = "HelpMenuToolStripMenuItem";
            this.HelpMenuToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
            this.HelpMenuToolStripMenuItem.Text = "ヘルプ";
            // 
            // ShowHelpToolStripMenuItem
            // 
            this.ShowHelpToolStripMenuItem.Name = "ShowHelpToolStripMenuItem";
            this.ShowHelpToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.ShowHelpToolStripMenuItem.Text = "ヘルプ";
            this.ShowHelpToolStripMenuItem.Click += new System.EventHandler(this.ShowHelpToolStripMenuItem_Click);
            // 
            // VersionToolStripMenuItem
            // 
            this.VersionToolStripMenuItem.Name = "VersionToolStripMenuItem";
            this.VersionToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.VersionToolStripMenuItem.Text = "バージョン情報";
            this.VersionToolStripMenuItem.Click += new System.EventHandler(this.VersionToolStripMenuItem_Click);
            // 
            // imageList
            // 
            this.imageList.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.imageList.FormattingEnabled = true;
            this.imageList.ItemHeight = 64;
            this.imageList.Location = new System.Drawing.Point(7, 77);
            this.imageList.Name = "imageList";
            this.imageList.Size = new System.Drawing.Size(150, 324);
            this.imageList.TabIndex = 1;
            this.imageList.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.imageList_DrawItem);
            this.imageList.SelectedIndexChanged += new System.EventHandler(this.imageList_SelectedIndexChanged);
            this.imageList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.imageList_MouseDown);
            // 
            // oFDProject
            // 
            this.oFDProject.Filter = "イメージアルバムデータ(iad)|*.iad";
            // 
            // sFDProject
            // 
            this.sFDProject.Filter = "イメージアルバムデータ(iad)|*.iad";
            // 
            // cBMonitorClip
            // 
            this.cBMonitorClip.AutoSize = true;
            this.cBMonitorClip.Location = new System.Drawing.Point(7, 33);
            this.cBMonitorClip.Name = "cBMonitorClip";
            this.cBMonitorClip.Size = new System.Drawing.Size(108, 16);
            this.cBMonitorClip.TabIndex = 4;
            this.cBMonitorClip.Text = "クリップボード監視";
            this.cBMonitorClip.UseVisualStyleBackColor = true;
            this.cBMonitorClip.CheckedChanged += new System.EventHandler(this.cBMonitorClip_CheckedChanged);
            // 
            // lShowInfo
            // 
            this.lShowInfo.Location = new System.Drawing.Point(440, 33);
            this.lShowInfo.Name = "lShowInfo";
            this.lShowInfo.Size = new System.Drawing.Size(110, 16);
            this.lShowInfo.TabIndex = 5;
            this.lShowInfo.Text = "100% : 0, 0";
            this.lShowInfo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // bEqualView
            // 
            this.bEqualView.Location = new System.Drawing.Point(370, 30);
            this.bEqualView.Name = "bEqualView";
            this.bEqualView.Size = new System.Drawing.Size(93, 23);
            this.bEqualView.TabIndex = 6;
            this.bEqualView.Text = "等倍表示";
            this.bEqualView.UseVisualStyleBackColor = true;
            this.bEqualView.Click += new System.EventHandler(this.bEqualView_Click);
            // 
            // cbEnableHotkey
            // 
            this.cbEnableHotkey.AutoSize = true;
            this.cbEnableHotkey.Location = new System.Drawing.Point(7, 55);
            this.cbEnableHotkey.Name = "cbEnableHotkey";
            this.cbEnableHotkey.Size = new System.Drawing.Size(69, 16);
            this.cbEnableHotkey.TabIndex = 7;
            this.cbEnableHotkey.Text = "ホットキー";
            this.cbEnableHotkey.UseVisualStyleBackColor = true;
            this.cbEnableHotkey.CheckedChanged += new System.EventHandler(this.cbEnableHotkey_CheckedChanged);
            // 
            // tbImgName
            // 
            this.tbImgName.Location = new System.Drawing.Point(165, 32);
            this.tbImgName.Name = "tbImgName";
            this.tbImgName.Size = new System.Drawing.Size(199, 19);
            this.tbImgName.TabIndex = 8;
            this.tbImgName.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.tbImgName_PreviewKeyDown);
            this.tbImgName.Leave += new System.EventHandler(this.tbImgName_Leave);
            this.tbImgName.TextChanged += new System.EventHandler(this.tbImgName_TextChanged);
            // 
            // sFDImage
            // 
            this.sFDImage.Filter = "PNG|*.png";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ClientSize = new System.Drawing.Size(558, 408);
            this.Controls.Add(this.bEqualView);
            this.Controls.Add(this.tbImgName);
            this.Controls.Add(this.cbEnableHotkey);
            this.Controls.Add(this.cBMonitorClip);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.picView);
            this.Controls.Add(this.imageList);
            this.Controls.Add(this.lShowInfo);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Text = "スクリーンアルバム";
            this.Resize += new System.EventHandler(this.Form1_Resize);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.imageListContextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picView)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox picView;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ファイルToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ExportImgToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 画像ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem クリップボードから追加ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 表示ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ZoomToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Zoom50ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Zoom100ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Zoom150ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Zoom200ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Zoom300ToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip imageListContextMenu;
        private System.Windows.Forms.ToolStripMenuItem 複製ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 削除ToolStripMenuItem;
        private System.Windows.Forms.ListBox imageList;
        private System.Windows.Forms.ToolStripMenuItem SaveAlbumToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem イメージプロジェクトを開くToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.OpenFileDialog oFDProject;
        private System.Windows.Forms.SaveFileDialog sFDProject;
        private System.Windows.Forms.ToolStripMenuItem クリップボードにコピーToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ClipAlbumToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem NewToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem SaveAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem QuitToolStripMenuItem;
        private System.Windows.Forms.CheckBox cBMonitorClip;
        private System.Windows.Forms.Label lShowInfo;
        private System.Windows.Forms.ToolStripMenuItem DarkenTrimtoolStripMenuItem;
        private System.Windows.Forms.Button bEqualView;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem IsEnableHotKeyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SetHotKeyToolStripMenuItem;
        private System.Windows.Forms.CheckBox cbEnableHotkey;
        private System.Windows.Forms.ToolStripMenuItem CopyToClipToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem HelpMenuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem VersionToolStripMenuItem;
        private System.Windows.Forms.TextBox tbImgName;
        private System.Windows.Forms.ToolStripMenuItem ShowHelpToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem ExImgToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog sFDImage;
    }
}
