using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing;
using ClipBoardImageSever.Properties;
using System.Drawing.Imaging;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace ClipBoardImageSever
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Windows sends WM_DRAWCLIPBOARD down the clipboard viewer chain when the clipboard
        /// contents change. WM_CHANGECBCHAIN reports that a window is leaving the chain.
        /// </summary>
        private const int WM_DRAWCLIPBOARD = 0x0308;
        private const int WM_CHANGECBCHAIN = 0x030D;

        /// <summary>
        /// Gaps from the list's bottom edge and the view's right edge to the client area, measured
        /// once in Form1_Load from the designer layout. Form1_Resize keeps these gaps fixed so the
        /// two controls grow with the window.
        /// </summary>
        int imgListBottomMargin;
        int picViewRightMargin;
        /// <summary>
        /// Image shown in picView, or null when nothing is selected. Painting, trim editing,
        /// renaming and export all act on this object and not on imageList.SelectedItem.
        /// </summary>
        ScreenAlbumData.ImageData viewingImageData;
        /// <summary>
        /// Next window in the clipboard viewer chain. Both chain messages are forwarded to it, and
        /// it is replaced when WM_CHANGECBCHAIN reports that this window left the chain.
        /// </summary>
        IntPtr NextHandle;
        /// <summary>
        /// Copy of ClipAlbumToolStripMenuItem.Checked; WndProc adds clipboard images only while it
        /// is true.
        /// </summary>
        bool isClipMonitor;
        /// <summary>
        /// Path of setting.xml in the application folder, set in Form1_Load before
        /// readApplicationData reads it.
        /// </summary>
        string settingFileName;
        /// <summary>
        /// Set by any change to the list, the trim rectangle or a name. It is cleared only by a
        /// successful save, a load or a new album, and it enables the Save item and triggers the
        /// CheckSave prompt.
        /// </summary>
        bool changeData;
        /// <summary>
        /// Static so other types can report through the same messenger; every catch block here
        /// reports a message code through it.
        /// </summary>
        public static PririVel.Util.ErrorMessenger eMes;
        public bool IsHotKey;
        /// <summary>
        /// Copy of the darken menu check; while true, picView_Paint shades the image area outside
        /// the trim rectangle.
        /// </summary>
        bool isDarkenTrim;
        /// <summary>
        /// Set on MouseDown and cleared on MouseUp. The left button edits the trim rectangle; the
        /// right or the middle button pans the view.
        /// </summary>
        bool pressLeftButton;
        bool pressRightButton;
        /// <summary>
        /// isGrip means a handle or edge of the trim rectangle is being dragged and isMove means
        /// the whole rectangle is being dragged. MouseDown clears isMove when a grip is hit, so the
        /// two are not both true from one press.
        /// </summary>
        bool isGrip;
        bool isMove;
        /// <summary>
        /// Last pointer position in image coordinates; MouseMove shifts the trim rectangle by the
        /// difference from it while isMove is set.
        /// </summary>
        Point oldMousePositionLocal;

        /// <summary>
        /// Adds a window to the clipboard viewer chain and returns the window that was first in the
        /// chain, which becomes NextHandle.
        /// </summary>
        [DllImport("user32", EntryPoint = "SetClipboardViewer")]
        public static extern IntPtr SetClipboardViewer(IntPtr hWndNewViewer);

        /// <summary>
        /// Used to forward chain messages to NextHandle synchronously.
        /// </summary>
        [DllImport("user32", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
        public static extern int SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Removes this window from the chain and gives Windows its successor so the chain can be
        /// relinked.
        /// </summary>
        [DllImport("user32", EntryPoint = "ChangeClipboardChain")]
        public static extern bool ChangeClipboardChain(IntPtr hWndRemove, IntPtr hWndNewNext);

        /// <summary>
        /// Registered and unregistered from the hotkey menu check; WndProc passes every message to
        /// it after base processing so it can detect its hotkey.
        /// </summary>
        public HotKeyManager hotKey = new HotKeyManager();

        // 自分でクリップボードへコピーしている間はfalse
        bool autoClip = true;

        /// <summary>
        /// Scroll offset in zoomed screen pixels. picView_Paint translates by -viewOrigin and then
        /// scales, so image pixel p is drawn at p * zoomLevel - viewOrigin; clipView keeps it from
        /// -20 up to the zoomed image size minus the view size plus 20.
        /// </summary>
        Point viewOrigin = new Point(0, 0);
        /// <summary>
        /// Display scale; the menus set it to 0.5 to 3, and the mouse wheel moves it in 0.1 steps
        /// within 0.1 to 5.
        /// </summary>
        float zoomLevel = 1.0f;

        /// <summary>
        /// Semi-transparent fills: alpha 100 black for the area outside the trim and alpha 180
        /// ivory behind the size label shown while dragging.
        /// </summary>
        Brush shadowBrush = new SolidBrush(Color.FromArgb(100, Color.Black));
        Brush trimWinBrush = new SolidBrush(Color.FromArgb(180, Color.Ivory));

        /// <summary>
        /// Handle being dragged while isGrip is set; its bit flags choose which edges MouseMove
        /// moves.
        /// </summary>
        GripAnchor gripType = GripAnchor.LeftTop;
        /// <summary>
        /// Last pointer position in picView client pixels, used as the reference point for panning
        /// deltas.
        /// </summary>
        Point oldMousePosition = new Point(0, 0);

        /// <summary>
        /// Path of the current album file; empty for a new album, in which case saving falls
        /// through to Save As and the title shows no file name.
        /// </summary>
        string nowEditingAlbumFileName = "";
        /// <summary>
        /// Characters that updateImageName refuses in image names. The list includes path
        /// separators, the other characters barred from Windows file names, and '.', because an
        /// image name becomes a file name such as name + ".png".
        /// </summary>
        char[] exChars={'\\', '/', ':', '*', '?', '"', '<', '>', '|', '.'};

        /// <summary>
        /// MinimumSize is fixed to the designer size, so the window cannot be made smaller than the
        /// layout that the margins in Form1_Load are measured from.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            eMes = PririVel.Util.ErrorMessenger.Instance;
            this.MinimumSize = this.Size;
        }

        /// <summary>
        /// Only stores the path; Form1_Load opens it, and only if the file exists.
        /// </summary>
        public Form1(string fileName)
            : this()
        {
            nowEditingAlbumFileName = fileName;
        }

        // フォームがロードされたとき
        void Form1_Load(object sender, EventArgs e)
        {
            // Measured before any resize changes the layout; Form1_Resize subtracts these gaps
            // from the new client size.
            imgListBottomMargin = ClientSize.Height - imageList.Bottom;
            picViewRightMargin = ClientSize.Width - picView.Right;
            // Double buffering with all painting in WM_PAINT lowers flicker when the form
            // repaints.
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            // Windows sends WM_DRAWCLIPBOARD to a viewer that has just joined. isClipMonitor is
            // still false at this point, so the current clipboard content is not added.
            NextHandle = SetClipboardViewer(this.Handle);//ビューワチェインに追加

            // ウインドウタイトルの設定
            updateWindowTitle();
            // Starts with no image shown, which disables the name box.
            changeViewingImageData(null);

            settingFileName = Path.Combine(Application.StartupPath, "setting.xml");

            // Called directly so isClipMonitor and the checkbox match the menu's designer state.
            // readApplicationData then sets Checked, which calls the handler again only if the
            // value changes.
            ClipAlbumToolStripMenuItem_CheckedChanged(ClipAlbumToolStripMenuItem, EventArgs.Empty);
            
            // 設定ファイルの読込み
            readApplicationData();

            // Sets the label to "0, 0" at 100% until the pointer moves over an image.
            updateInfoLabel(new Point(0, 0));

            // The wheel handler is attached to the form, and zoom follows the wheel wherever it is
            // delivered to the form.
            this.MouseWheel += new MouseEventHandler(Form1_MouseWheel);

            // アルバムファイル名が渡されている場合はロードする
            if (File.Exists(nowEditingAlbumFileName))
            {
                // Loaded after the settings so a load error message appears over a window that
                // already has its saved position.
                LoadImageAlbum(nowEditingAlbumFileName);
            }
            // Subscribed after readApplicationData may already have registered the hotkey.
            hotKey.OnHotKey += new EventHandler(HotKey_OnHotKey);
        }

        // ウインドウタイトルの更新
        void updateWindowTitle()
        {
            // Title is the program title plus the version, with " - " and the album file name
            // added once a file is known.
            string newTitle = Resources.ProgramTitle + " " + FormVersion.GetVersion();
            if (!String.IsNullOrEmpty(nowEditingAlbumFileName))
            {
                newTitle += " - " + Path.GetFileName(nowEditingAlbumFileName);
            }
            this.Text = newTitle;
        }

        // 各種設定情報の読込み
        void readApplicationData()
        {
            try
            {
                // Both dialogs get the loaded settings before the menu checks are set, because the
                // hotkey registration below reads the key combination from SettingDialog.
                AppSetting appSetting = AppSetting.LoadSetting(settingFileName);
                SaveImagesDialog.GetSaveImagesDialog().SetSetting(appSetting);
                SettingDialog.GetSettingDialog().SetSetting(appSetting);
                // Setting Checked fires each item's CheckedChanged handler when the value changes,
                // which updates isClipMonitor and isDarkenTrim.
                this.ClipAlbumToolStripMenuItem.Checked = appSetting.IsMonitorClipboard;
                this.DarkenTrimtoolStripMenuItem.Checked = appSetting.IsDarkenTrim;
                this.IsEnableHotKeyToolStripMenuItem.Checked = appSetting.IsHotKey;
                // FormRect is nullable; when it is absent the window keeps its designer position
                // and size.
                if (appSetting.FormRect != null)
                {
                    this.Location = appSetting.FormRect.Value.Location;
                    this.Size = appSetting.FormRect.Value.Size;
                    this.WindowState = appSetting.FormState;
                }
                // Called explicitly because CheckedChanged does not fire when the saved value
                // equals the current one, and registration and the checkbox label still have to be
                // set up.
                IsEnableHotKeyToolStripMenuItem_CheckedChanged(IsEnableHotKeyToolStripMenuItem, EventArgs.Empty);
            }
            catch
            {
                // Any exception while reading leaves the defaults in place and reports E000.
                eMes.ShowMessage(this, MessageBoxIcon.Error, "E000");
            }
        }

        // 各種設定情報の保存
        void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A false result means the user cancelled or the save did not complete. Closing is
            // cancelled before any settings are written or the hotkey is released.
            if (!CheckSave("クリップアルバムを終了します。\n"))
            {
                e.Cancel = true;
                return;
            }

            try
            {
                AppSetting appSetting = new AppSetting();
                // The window state is recorded first and the window is then set to Normal, so the
                // Location and Size saved below are the normal bounds and not the maximized or
                // minimized ones.
                appSetting.FormState = WindowState;
                this.WindowState = FormWindowState.Normal;
                appSetting.IsMonitorClipboard = ClipAlbumToolStripMenuItem.Checked;
                appSetting.IsDarkenTrim = DarkenTrimtoolStripMenuItem.Checked;
                appSetting.IsHotKey = IsEnableHotKeyToolStripMenuItem.Checked;
                // Each dialog copies its own fields into the same setting object, which is why it
                // is passed by ref.
                SettingDialog.GetSettingDialog().GetSetting(ref appSetting);
                SaveImagesDialog.GetSaveImagesDialog().GetSetting(ref appSetting);
                appSetting.FormRect = new Rectangle(this.Location, this.Size);
                appSetting.SaveSetting(settingFileName);
            }
            catch
            {
                eMes.ShowMessage(this, MessageBoxIcon.Error, "E001");
            }
            // Runs even if saving the settings failed, so the hotkey is released and the chain is
            // relinked before the window goes away.
            hotKey.UnregisterHotKey(this);
            // Passing NextHandle lets Windows tell the other viewers to link past this window.
            ChangeClipboardChain(this.Handle, NextHandle);//ビューワチェインから外す
        }

        protected override void WndProc(ref Message m)
        {
            // Handles the two clipboard chain messages first; every message still goes to
            // base.WndProc and then to the hotkey manager.
            switch (m.Msg)
            {
                case WM_DRAWCLIPBOARD:
                    // autoClip is false while this form is putting its own image on the clipboard,
                    // and monitoring can be switched off from the menu or the checkbox.
                    if (this.autoClip && this.isClipMonitor)
                    {
                        IDataObject obj = Clipboard.GetDataObject();
                        // A clipboard change that includes a text format is skipped even if a
                        // bitmap format is also present.
                        if (!obj.GetDataPresent(DataFormats.Text))
                        {
                            addDataFromClipboard();
                        }
                    }
                    //次のウィンドウへ
                    if (this.NextHandle != (IntPtr)0)
                    {
                        // Chain messages are passed on with their original parameters.
                        SendMessage(NextHandle, m.Msg, m.WParam, m.LParam);
                    }
                    break;
                case WM_CHANGECBCHAIN:
                    // 外れたのが次のウィンドウなら繋ぎ替え、それ以外は次へ回す
                    if (m.WParam == NextHandle) NextHandle = m.LParam;
                    else if (this.NextHandle != (IntPtr)0)
                    {
                        SendMessage(NextHandle, m.Msg, m.WParam, m.LParam);
                    }
                    break;
            }
            // Both chain messages still reach the default processing after the custom handling.
            base.WndProc(ref m);
            hotKey.WndProc(ref m);
        }

        // クリップボードから画像データを見つけて追加
        void addDataFromClipboard()
        {
            try
            {
                // Only the Bitmap format is read. If the data cannot be cast to Image, img is null
                // and AddImageDataFromImage adds nothing.
                IDataObject obj = Clipboard.GetDataObject();
                if (obj.GetDataPresent(DataFormats.Bitmap))
                {
                    Image img = obj.GetData(DataFormats.Bitmap) as Image;
                    AddImageDataFromImage(img);
                }
            }
            catch
            {
                eMes.ShowMessage(this, MessageBoxIcon.Error, "E002");
            }
        }

        // 画像からイメージデータオブジェクトを作成
        public ScreenAlbumData.ImageData AddImageDataFromImage(Image img)
        {
            try
            {
                // A null image adds nothing and the method returns null, which HotKey_OnHotKey
                // depends on.
                if (img != null)
                {
                    // Each new image gets the first free "imgNN" name and goes to index 0, so the
                    // newest capture is at the top of the list.
                    ScreenAlbumData.ImageData imgData = new ScreenAlbumData.ImageData(img, getNewImageName());
                    imageList.Items.Insert(0, imgData);
                    imageList.SelectedIndex = -1; // Monoでは挿入しても選択位置がずれないので、選択し直して表示を切り替える
                    imageList.SelectedIndex = 0;
                    // Marks the album as changed so closing or opening another album prompts to
                    // save.
                    this.changeData = true;
                    return imgData;
                }
            }
            catch
            {
                eMes.ShowMessage(this, MessageBoxIcon.Error, "E023");
            }
            // Reached when img is null or when the insert throws.
            return null;
        }

        // クリップボードから画像を追加
        void bAddImage_Click(object sender, EventArgs e)
        {
            // Adds whatever bitmap is on the clipboard now, whether monitoring is on or not.
            addDataFromClipboard();
        }

        // 新しいイメージ名を決定
        string getNewImageName()
        {
            // Finds the smallest counter whose name is not used yet. Example: with img00 and img01
            // in the list, the first pass matches img00 and sets count to 1, the second matches
            // img01 and sets it to 2, and the third finds no match and returns "img02". Counts of
            // 100 and more print three digits, such as "img100".
            string baseName = "img";
            try
            {
                int count = 0;
                bool isExit = false;
                while (!isExit)
                {
                    // Each pass goes back to the start of the list with the next candidate name,
                    // so the search costs about list size times the number of names in use.
                    isExit = true;
                    foreach (object item in imageList.Items)
                    {
                        ScreenAlbumData.ImageData imgData = item as ScreenAlbumData.ImageData;
                        if (imgData != null)
                        {
                            if (imgData.ImageName.Equals(baseName + count.ToString("00")))
                            {
                                isExit = false;
                                break;
                            }
                        }
                    }
                    if (!isExit) count++;
                }
                return baseName + count.ToString("00");
            }
            catch
            {
                eMes.ShowMessage(this, MessageBoxIcon.Error, "E003");
                // If the scan throws, the tick count is used as a fallback suffix.
                return baseName + Environment.TickCount.ToString();
            }
        }

        void Form1_Resize(object sender, EventArgs e)
        {
            try
            {
                // The list and the view keep their bottom gap, and the view keeps its right gap.
                // The info label is then right-aligned to the view's right edge.
                imageList.Height = ClientSize.Height - imageList.Top - imgListBottomMargin;
                picView.Height = ClientSize.Height - picView.Top - imgListBottomMargin;
                picView.Width = ClientSize.Width - picView.Left - picViewRightMargin;
                lShowInfo.Left = picView.Right - lShowInfo.Width;

            }
            catch
            {
                eMes.ShowMessage(this, MessageBoxIcon.Error, "E004");
            }
        }

        // 選択イメージファイルの変更&ビューを更新
        void changeViewingImageData(ScreenAlbumData.ImageData imgData)
        {
            try
            {
                // The outgoing image first gets its thumbnail rebuilt so trim edits show in the
                // list. It then stores the current pan and zoom, so each image reopens where it
                // was left.
                if (viewingImageData != null)
                {
                    viewingImageData.UpdateThumbnail();
                    viewingImageData.viewOrigin = this.viewOrigin;
                    viewingImageData.zoomLevel = this.zoomLevel;
                }
                // Assigned only after the old image has saved its view state; doing it earlier
                // would write the pan and zoom into the new image instead.
                this.viewingImageData = imgData;
                if (viewingImageData != null)
                {
                    // The incoming image supplies its own pan and zoom and its name for the text
                    // box.
                    viewingImageData.UpdateThumbnail();
                    this.viewOrigin = viewingImageData.viewOrigin;
                    this.zoomLevel = viewingImageData.zoomLevel;
                    this.tbImgName.Text = viewingImageData.ImageName;
                    this.tbImgName.Enabled = true;
                }
                else
                {
                    // With no image the name box is disabled and the cursor is reset, because the
                    // last trim hover cursor may still be set.
                    tbImgName.Enabled = false;
                    picView.Cursor = Cursors.Arrow;
                }

                // clipView runs after the restored zoom is in place, so the pan limits use the new
                // image and zoom.
                imageList.Invalidate();
                clipView();
                picView.Refresh();
            }
            catch
            {
                eMes.ShowMessage(this, MessageBoxIcon.Error, "E005");
            }
        }

        // スクリーンに表示
        void picView_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // With no image only the control background is drawn.
                if (viewingImageData == null)
                {
                    return;
                }
                Graphics g = e.Graphics;
                // Below 100% the image is reduced, so bicubic interpolation is chosen; at 100% and
                // above default interpolation is used.
                if (zoomLevel < 1.0f)
                {
                    g.SmoothingMode = SmoothingMode.HighQuality;
                    g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                }
                else
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    g.InterpolationMode = InterpolationMode.Default;
                }

                // GDI+ prepends each transform, so points are scaled first and then shifted: image
                // point p lands at p * zoomLevel - viewOrigin. getLocalPoint does the reverse of
                // this mapping.
                g.TranslateTransform(-viewOrigin.X, -viewOrigin.Y);
                g.ScaleTransform(zoomLevel, zoomLevel);
                viewingImageData.DrawUnclipedImage(g, new Point(0, 0));

                // With the Alternate fill mode, the image rectangle plus the trim rectangle inside
                // it fills only the area between them, which shades everything outside the trim.
                if (isDarkenTrim)
                {
                    using (GraphicsPath gPath = new GraphicsPath(FillMode.Alternate))
                    {
                        gPath.AddRectangle(new Rectangle(new Point(0, 0), viewingImageData.Image.Size));
                        gPath.AddRectangle(viewingImageData.TrimRect);
                        g.FillPath(shadowBrush, gPath);
                    }
                }
                // The dashed outline and the 5 by 5 corner marks are drawn in image coordinates,
                // so they scale with the zoom.
                using (Pen pen = new Pen(Color.Lime, 1))
                {
                    pen.DashStyle = DashStyle.Dash;
                    g.DrawRectangle(pen, viewingImageData.TrimRect);
                }

                Rectangle[] anchors=new Rectangle[4];
                anchors[0] = new Rectangle(viewingImageData.TrimRect.X, viewingImageData.TrimRect.Y, 5, 5);
                anchors[1] = new Rectangle(viewingImageData.TrimRect.Right - 5, viewingImageData.TrimRect.Y, 5, 5);
                anchors[2] = new Rectangle(viewingImageData.TrimRect.X, viewingImageData.TrimRect.Bottom - 5, 5, 5);
                anchors[3] = new Rectangle(viewingImageData.TrimRect.Right - 5, viewingImageData.TrimRect.Bottom - 5, 5, 5);
                g.FillRectangles(Brushes.Lime, anchors);

                // While dragging, the transform is reset so the "X, Y : W×H" label is drawn in
                // control pixels, 10 pixels below and right of the pointer, at its real size.
                if (this.isMove || this.isGrip)
                {
                    g.ResetTransform();
                    string infoLabel =
                        viewingImageData.TrimRect.X + ", " +
                        viewingImageData.TrimRect.Y + " : " +
                        viewingImageData.TrimRect.Width + "×" +
                        viewingImageData.TrimRect.Height;
                    SizeF infoLabelSize = g.MeasureString(infoLabel, this.Font);
                    // The pointer position is read from the cursor and not from an event argument,
                    // because Paint has none.
                    Point mp = picView.PointToClient(Cursor.Position);
                    mp.X += 10;
                    mp.Y += 10;
                    RectangleF infoRect = new RectangleF(mp, infoLabelSize);
                    g.FillRectangle(this.trimWinBrush, infoRect);
                    g.DrawRectangle(Pens.DarkGray, Rectangle.Round(infoRect));
                    g.DrawString(infoLabel, this.Font, Brushes.Black, infoRect.Location);
                }
            }
            catch
            {
                eMes.ShowMessage(this, MessageBoxIcon.Error, "E006");
            }
        }

        void DarkenTrimtoolStripMenuItem_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Only the flag and a repaint; the shading itself is done in picView_Paint.
                this.isDarkenTrim = this.DarkenTrimtoolStripMenuItem.Checked;
                this.picView.Refresh();
            }
            catch
            {
                eMes.ShowMessage(this, MessageBoxIcon.Error, "E007");
            }
        }

        // アンカーの時のRectangle
        Rectangle? getAnchorRect(GripAnchor gripType)
        {
            // Builds the hit area of a handle in image coordinates. Corners are squares centred on
            // the corner; edges are strips centred on the side and as long as it.
            try
            {
                if (viewingImageData == null) return null;
                // The hit size is 10 image pixels. Below 100% it is divided by the zoom, so at 0.5
                // it becomes 20 image pixels, still 10 screen pixels.
                int gs = 10;
                if (this.zoomLevel < 1)
                {
                    gs = (int)(gs / zoomLevel);
                }
                switch (gripType)
                {
                    case GripAnchor.LeftTop:
                        return new Rectangle(viewingImageData.TrimRect.X - (gs / 2), viewingImageData.TrimRect.Y - (gs / 2), gs, gs);
                    case GripAnchor.RightTop:
                        return new Rectangle(viewingImageData.TrimRect.Right - (gs / 2), viewingImageData.TrimRect.Y - (gs / 2), gs, gs);
                    case GripAnchor.LeftBottom:
                        return new Rectangle(viewingImageData.TrimRect.X - (gs / 2), viewingImageData.TrimRect.Bottom - (gs / 2), gs, gs);
                    case GripAnchor.RightBottom:
                        return new Rectangle(viewingImageData.TrimRect.Right - (gs / 2), viewingImageData.TrimRect.Bottom - (gs / 2), gs, gs);
                    case GripAnchor.Left:
                        return new Rectangle(viewingImageData.TrimRect.X - (gs / 2), viewingImageData.TrimRect.Y, gs, viewingImageData.TrimRect.Height);
                    case GripAnchor.Right:
                        return new Rectangle(viewingImageData.TrimRect.Right - (gs / 2), viewingImageData.TrimRect.Y, gs, viewingImageData.TrimRect.Height);
                    case GripAnchor.Top:
                        return new Rectangle(viewingImageData.TrimRect.X, viewingImageData.TrimRect.Y - (gs / 2), viewingImageData.TrimRect.Width, gs);
                    case GripAnchor.Bottom:
                        return new Rectangle(viewingImageData.TrimRect.X, viewingImageData.TrimRect.Bottom - (gs / 2), viewingImageData.TrimRect.Width, gs);
                    default:
                        // Returned for integers that are not enum values, such as 0, 3 and 7,
                        // which the callers' 0..10 loops also try.
                        return null;
                }
            }
            catch
            {
                eMes.ShowMessage(this, MessageBoxIcon.Error, "E008");
                return null;
            }
        }

        // マウス座標を画像上の座標に変換
        Point getLocalPoint(Point mousePos)
        {
            try
            {
                // Reverses the paint transform: (mouse + viewOrigin) / zoom. Example: mouse x 100,
                // origin 50, zoom 1.5 gives (150) / 1.5 = 100, cast down toward zero.
                return new Point((int)((mousePos.X + viewOrigin.X) / zoomLevel), (int)((mousePos.Y + viewOrigin.Y) / zoomLevel));
            }
            catch
            {
                eMes.ShowMessage(this, MessageBoxIcon.Error, "E009");
                return new Point(0, 0);
            }
        }

        // スクリーンボタンを押す
        void picView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Focus goes to the picture box so the name text box loses focus and commits its
                // name through tbImgName_Leave.
                picView.Focus();
                this.pressLeftButton = e.Button == MouseButtons.Left;
                // The middle button pans the same way as the right button.
                this.pressRightButton = (e.Button == MouseButtons.Right || e.Button == MouseButtons.Middle);
                // Sets the reference point for panning deltas in MouseMove.
                oldMousePosition = e.Location;

                Point localPos = getLocalPoint(e.Location);
                if (this.pressLeftButton)
                {
                    if (viewingImageData != null)
                    {
                        // A press inside the trim rectangle starts a move; the loop below can turn
                        // it into a grip instead.
                        if (this.viewingImageData.TrimRect.Contains(localPos))
                        {
                            this.isMove = true;
                            this.oldMousePositionLocal = localPos;
                        }
                        // Tries every integer from 0 to 10. Edges (1, 2, 4, 8) come before corners
                        // (5, 6, 9, 10), and a later match replaces an earlier one, so where a
                        // corner and an edge overlap the corner is chosen.
                        for (int i = 0; i <= (int)GripAnchor.RightBottom; i++)
                        {
                            Rectangle? ar = getAnchorRect((GripAnchor)i);
                            if (ar != null)
                            {
                                if (ar.Value.Contains(localPos))
                                {
                                    this.isGrip = true;
                                    this.isMove = false;
                                    this.gripType = (GripAnchor)i;
                                }
                            }
                        }
                    }
                }
                // Repaints so the size label appears as soon as a drag starts.
                picView.Refresh();
            }
            catch
            {
                eMes.ShowMessage(this, MessageBoxIcon.Error, "E010");
            }
        }

        // スクリーン上でマウスを動かした時
        void picView_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Panning uses the change in control pixels since the last move: dragging right by
                // 10 lowers viewOrigin.X by 10, so the image follows the pointer.
                if (this.pressRightButton)
                {
                    moveViewOrigin(e.Location);
                    picView.Refresh();
                }

                Point localPos = getLocalPoint(e.Location);
  
                // The label shows the pointer's image position, limited to the image bounds.
                updateInfoLabel(localPos);

                if (isGrip)
                {
                    if (this.viewingImageData != null)
                    {
                        // Tests the Left bit (1) and then the Right bit (2), and later the Top bit
                        // (4) and then the Bottom bit (8), so a corner moves one horizontal and
                        // one vertical edge.
                        if ((this.gripType & GripAnchor.Left) == GripAnchor.Left)
                        {
                            // The right edge stays where it was while the left edge follows the
                            // pointer. Example: Right = 100 and pointer x = 30 give X = 30 and
                            // Width = 70; pointer x = 120 gives Width = -20, which the clamp below
                            // raises to 1.
                            int sxr = this.viewingImageData.TrimRect.Right;
                            this.viewingImageData.TrimRect.X = localPos.X;
                            
                            // コントロール外範囲の対策
                            if (this.viewingImageData.TrimRect.X < 0)
                            {
                                this.viewingImageData.TrimRect.X = 0;
                            }

                            this.viewingImageData.TrimRect.Width = sxr - this.viewingImageData.TrimRect.X;
                        }
                        else if ((this.gripType & GripAnchor.Right) == GripAnchor.Right)
                        {
                            
                            // The right edge follows the pointer with X fixed; moving left of X
                            // gives a width of zero or less, which the clamp raises to 1.
                            this.viewingImageData.TrimRect.Width = localPos.X - this.viewingImageData.TrimRect.X;
                        }

                        // コントロール外範囲の対策
                        if (this.viewingImageData.TrimRect.Width < 1) this.viewingImageData.TrimRect.Width = 1;
                        // Keeps X from 0 to image width minus 1 and the right edge within the
                        // image. Example: image width 800, X 780, Width 50 gives Width 20.
                        if (this.viewingImageData.TrimRect.X < 0) this.viewingImageData.TrimRect.X = 0;
                        if (this.viewingImageData.TrimRect.X >= this.viewingImageData.Image.Width) this.viewingImageData.TrimRect.X = this.viewingImageData.Image.Width - 1;
                        if (this.viewingImageData.TrimRect.Right > this.viewingImageData.Image.Width) this.viewingImageData.TrimRect.Width = this.viewingImageData.Image.Width - this.viewingImageData.TrimRect.X;
                        
                        if ((this.gripType & GripAnchor.Top) == GripAnchor.Top)
                        {
                            // Same as the left edge: the bottom is kept while the top follows the
                            // pointer.
                            int syb = this.viewingImageData.TrimRect.Bottom;
                            this.viewingImageData.TrimRect.Y = localPos.Y;
                            
                            // コントロール外範囲の対策
                            if (this.viewingImageData.TrimRect.Y < 0)
                            {
                                this.viewingImageData.TrimRect.Y = 0;
                            }

                            this.viewingImageData.TrimRect.Height = syb - this.viewingImageData.TrimRect.Y;
                        }
                        else if ((this.gripType & GripAnchor.Bottom) == GripAnchor.Bottom)
                        {
                            // The bottom edge follows the pointer with Y fixed.
                            this.viewingImageData.TrimRect.Height = localPos.Y - this.viewingImageData.TrimRect.Y;
                        }

                        // コントロール外範囲の対策
                        if (this.viewingImageData.TrimRect.Height < 1) this.viewingImageData.TrimRect.Height = 1;
                        // Keeps Y and the bottom edge inside the image height, as the horizontal
                        // clamp does for the width.
                        if (this.viewingImageData.TrimRect.Y < 0) this.viewingImageData.TrimRect.Y = 0;
                        if (this.viewingImageData.TrimRect.Y >= this.viewingImageData.Image.Height) this.viewingImageData.TrimRect.Y = this.viewingImageData.Image.Height - 1;
                        if (this.viewingImageData.TrimRect.Bottom > this.viewingImageData.Image.Height) this.viewingImageData.TrimRect.Height = this.viewingImageData.Image.Height - this.viewingImageData.TrimRect.Y;
                    }

                    // Each grip move counts as an unsaved change.
                    this.changeData = true;
                    picView.Refresh();
                }
                if (isMove)
                {
                    // Shifts by the change in image coordinates since the last move;
                    // oldMousePositionLocal is updated at the end of every move, so each step adds
                    // only the new part.
                    this.viewingImageData.TrimRect.X += localPos.X - oldMousePositionLocal.X;
                    this.viewingImageData.TrimRect.Y += localPos.Y - oldMousePositionLocal.Y;
                    
                    // コントロール外範囲の対策
                    if (this.viewingImageData.TrimRect.X < 0) this.viewingImageData.TrimRect.X = 0;
                    if (this.viewingImageData.TrimRect.Y < 0) this.viewingImageData.TrimRect.Y = 0;
                    if (this.viewingImageData.TrimRect.Right > this.viewingImageData.Image.Width) this.viewingImageData.TrimRect.X = this.viewingImageData.Image.Width - this.viewingImageData.TrimRect.Width;
                    if (this.viewingImageData.TrimRect.Bottom > this.viewingImageData.Image.Height) this.viewingImageData.TrimRect.Y = this.viewingImageData.Image.Height - this.viewingImageData.TrimRect.Height;
                    
                    this.changeData = true;
                    picView.Refresh();
                }

                // Cursor feedback: during a grip the grip cursor stays. Otherwise the hovered
                // handle sets it, with the last match winning as in MouseDown, then the move
                // cursor inside the trim or the arrow outside it.
                bool isOnAnchor = false;
                if (this.viewingImageData != null)
                {
                    if (isGrip)
                    {
                        isOnAnchor = true;
                        changePicViewCursor(this.gripType);
                    }
                    else
                    {
                        for (int i = 0; i <= (int)GripAnchor.RightBottom; i++)
                        {
                            Rectangle? ar = getAnchorRect((GripAnchor)i);
                            if (ar != null)
                            {
                                if (ar.Value.Contains(localPos))
                                {
                                    isOnAnchor = true;
                                    changePicViewCursor((GripAnchor)i);
                                }
                            }
                        }
                    }

                    if (!isOnAnchor)
                    {
                        if (this.viewingImageData.TrimRect.Contains(localPos))
                        {
                            picView.Cursor = Cursors.SizeAll;
                        }
                        else
                        {
                            picView.Cursor = Cursors.Arrow;
                        }
                    }
                }
                // Both reference points are updated after every move, for the next pan step and
                // the next trim move.
                oldMousePosition = e.Location;
                this.oldMousePositionLocal = localPos;
            }
            catch
            {
                eMes.ShowMessage(this, MessageBoxIcon.Error, "E011");
            }
        }

        /// <summary>
        /// Corners get diagonal resize cursors that match the direction of the corner; left and
        /// right edges get horizontal cursors and top and bottom edges get vertical ones.
        /// </summary>
        void changePicViewCursor(GripAnchor ga)
        {
            switch (ga)
            {
                case GripAnchor.LeftTop:
                    this.picView.Cursor = Cursors.SizeNWSE;
                    break;
                case GripAnchor.RightTop:
                    this.picView.Cursor = Cursors.SizeNESW;
                    break;
                case GripAnchor.LeftBottom:
                    this.picView.Cursor = Cursors.SizeNESW;
                    break;
                case GripAnchor.RightBottom:
                    this.picView.Cursor = Cursors.SizeNWSE;
                    break;
                case GripAnchor.Left:
                    this.picView.Cursor = Cursors.SizeWE;
                    break;
                case GripAnchor.Right:
                    this.picView.Cursor = Cursors.SizeWE;
                    break;
                case GripAnchor.Top:
                    this.picView.Cursor = Cursors.SizeNS;
                    break;
                case GripAnchor.Bottom:
                    this.picView.Cursor = Cursors.SizeNS;
                    break;
            }
        }

        /// <summary>
        /// Last position shown in the label, kept so zoom changes can rebuild the label text
        /// without a mouse event.
        /// </summary>
        Point localMousePosData = new Point(0, 0);
        // ラベルの情報更新（座標と倍率）
        void updateInfoLabel(Point mousePos)
        {
            try
            {
                // With an image the point is clamped from 0 up to the image width and height, so a
                // pointer outside the image shows the nearest edge; with no image it shows 0, 0.
                Point tPoint = mousePos;
                if (this.viewingImageData == null)
                {
                    tPoint = new Point(0, 0);
                }
                else
                {
                    if (tPoint.X < 0) tPoint.X = 0;
                    if (tPoint.X > this.viewingImageData.Image.Width) tPoint.X = this.viewingImageData.Image.Width;
                    if (tPoint.Y < 0) tPoint.Y = 0;
                    if (tPoint.Y > this.viewingImageData.Image.Height) tPoint.Y = this.viewingImageData.Image.Height;
                }
                this.localMousePosData = tPoint;
                updateInfoLabel();
            }
            catch
            {
                eMes.ShowMessage(this, MessageBoxIcon.Error, "E012");
            }
        }
        void updateInfoLabel()
        {
            try
            {
                // Example text: "120, 45 倍率 150%" for zoom 1.5.
                lShowInfo.Text = localMousePosData.X + ", " + localMousePosData.Y + " 倍率 " + (zoomLevel * 100).ToString("0") + "%";
            }
            catch
            {
                eMes.ShowMessage(this, MessageBoxIcon.Error, "E012");
            }
        }

        void picView_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // Applies any pan left since the last MouseMove, whichever button is released, and
                // then ends all drag states.
                moveViewOrigin(e.Location);
                this.isMove = this.isGrip = this.pressLeftButton = false;
                this.pressRightButton = false;
                oldMousePosition = e.Location;
                picView.Refresh();
                // Rebuilds the thumbnail so trim edits show in the list. With no image shown this
                // throws a null reference, which the empty catch ignores.
                try
                {
                    viewingImageData.UpdateThumbnail();
                    imageList.Invalidate();
                }
                catch
                {
                }
            }
            catch
            {
                eMes.ShowMessage(this, MessageBoxIcon.Error, "E013");
            }
        }

        void moveViewOrigin(Point mousePos)
        {
            try
            {
                // Subtracting the new position from the old one moves the view against the
                // pointer, so the image follows the drag.
                viewOrigin.X += oldMousePosition.X - mousePos.X;
                viewOrigin.Y += oldMousePosition.Y - mousePos.Y;
                clipView();
            }
            catch
            {
                eMes.ShowMessage(this, MessageBoxIcon.Error, "E013");
            }
        }

        // 表示画像を移動した時、画像が見えなくなるか防止する
        void clipView()
        {
            // Upper limit: zoomed image size minus the view size plus 20. Example: width 800 at
            // zoom 1.5 = 1200, view 380, so max X = 840.
            try
            {
                if (viewingImageData != null)
                {
                    if (viewOrigin.X > viewingImageData.Image.Width * zoomLevel - picView.ClientSize.Width + 20)
                    {
                        viewOrigin.X = (int)(viewingImageData.Image.Width * zoomLevel) - picView.ClientSize.Width + 20;
                    }
                    if (viewOrigin.Y > viewingImageData.Image.Height * zoomLevel - picView.ClientSize.Height + 20)
                    {
                        viewOrigin.Y = (int)(viewingImageData.Image.Height * zoomLevel) - picView.ClientSize.Height + 20;
                    }

                }
                // The lower limit of -20 is applied last, so an image smaller than the view (max
                // below -20) is pinned 20 pixels from the top-left corner.
                if (viewOrigin.X < -20) viewOrigin.X = -20;
                if (viewOrigin.Y < -20) viewOrigin.Y = -20;
            }
            catch
            {
                eMes.ShowMessage(this, MessageBoxIcon.Error, "E013");
            }
        }

        void picView_Resize(object sender, EventArgs e)
        {
            try
            {
                // A larger view can push the old origin past the new upper limit, so it is clipped
                // again before repainting.
                clipView();
                picView.Refresh();
            }
            catch (Exception ex)
            {
                eMes.ShowMessage(this, MessageBoxIcon.Error, ex, "ED");
            }
        }

        void クリップボードから追加ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Ctrl+V is shared: with the name box focused it pastes text, and otherwise it adds
            // the clipboard image.
            if (tbImgName.Focused)
            {
                tbImgName.Paste();
            }
            else
            {
                addDataFromClipboard();
            }
        }

        void Zoom50ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Zooming keeps viewOrigin in screen pixels, then clipView fits it to the new zoomed
            // size, and the label shows the new percentage.
            zoomLevel = 0.5f;
            clipView();
            picView.Refresh();
            updateInfoLabel();
        }

        void Zoom100ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            zoomLevel = 1.0f;
            clipView();
            picView.Refresh();
            updateInfoLabel();
        }

        void bEqualView_Click(object sender, EventArgs e)
        {
            // Runs the 100% handler so the button and the menu item reset zoom the same way.
            this.Zoom100ToolStripMenuItem.PerformClick();
        }

        void Zoom150ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            zoomLevel = 1.5f;
            clipView();
            picView.Refresh();
            updateInfoLabel();
        }

        void Zoom200ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            zoomLevel = 2.0f;
            clipView();
            picView.Refresh();
            updateInfoLabel();
        }

        void Zoom300ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            zoomLevel = 3f;
            clipView();
            picView.Refresh();
            updateInfoLabel();
        }

        void picView_MouseWheel(object sender, MouseEventArgs e)
        {
            // Passes picture box wheel events to the form handler so zoom behaves the same.
            Form1_MouseWheel(this, e);
        }

        void Form1_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                // One wheel notch (Delta equal to MouseWheelScrollDelta) changes the zoom by 0.1:
                // 1.0 becomes 1.1 up or 0.9 down, limited to 0.1 to 5.
                zoomLevel += 0.1f * (e.Delta / (float)SystemInformation.MouseWheelScrollDelta);
                if (zoomLevel < 0.1) zoomLevel = 0.1f;
                if (zoomLevel > 5) zoomLevel = 5f;
                clipView();
                picView.Refresh();
                updateInfoLabel();
            }
            catch (Exception ex)
            {
                eMes.ShowMessage(this, MessageBoxIcon.Error, ex, "ED");
            }
        }

        void 複製ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                ScreenAlbumData.ImageData imgData = imageList.SelectedItem as ScreenAlbumData.ImageData;
                if (imgData != null)
                {
                    // The clone gets a new free name so names stay unique in the album.
                    ScreenAlbumData.ImageData cImg = imgData.Clone() as ScreenAlbumData.ImageData;
                    if (cImg != null)
                    {
                        cImg.ImageName = getNewImageName();
                        int index = imageList.SelectedIndex;
                        // Inserting at the selected index puts the clone above the original and
                        // moves the original down by one.
                        imageList.Items.Insert(index, cImg);
                        // Clearing and then setting the selection makes SelectedIndexChanged show
                        // the clone.
                        imageList.SelectedIndex = -1; // 追加時と同じく選択し直す
                        imageList.SelectedIndex = index;
                        this.changeData = true;
                    }
                }
            }
            catch
            {
                eMes.ShowMessage(this, MessageBoxIcon.Error, "E016");
            }
        }

        void 削除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                ScreenAlbumData.ImageData imgData = imageList.SelectedItem as ScreenAlbumData.ImageData;
                if (imgData != null)
                {
                    // Removes the entry from the list and marks the album as changed.
                    imageList.Items.Remove(imgData);
                    this.changeData = true;
                }
            }
            catch
            {
                eMes.ShowMessage(this, MessageBoxIcon.Error, "E017");
            }
        }

        // 選択中の画像をクリップボードへコピー
        void クリップボードにコピーToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Cleared first so the clipboard notification caused by this copy is not added
                // back as a new image; every exit path below sets it back to true.
                autoClip = false;
                ScreenAlbumData.ImageData imgData = imageList.SelectedItem as ScreenAlbumData.ImageData;
                if (imgData != null)
                {
                    // The image to copy comes from getSaveImage; a null result is reported as E027
                    // and nothing is copied.
                    Image img = imgData.getSaveImage();
                    if (img == null)
                    {
                        eMes.ShowMessage(this, MessageBoxIcon.Error, "E027");
                        autoClip = true;
                    }
                    else Clipboard.SetImage(img);
                }
                autoClip = true;
            }
            catch
            {
                autoClip = true;
                eMes.ShowMessage(this, MessageBoxIcon.Error, "E018");
            }
        }
        void CopyToClipToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Ctrl+C is shared: with the name box focused it copies text, and otherwise it copies
            // the selected image.
            if (this.tbImgName.Focused)
            {
                this.tbImgName.Copy();
            }
            else
            {
                クリップボードにコピーToolStripMenuItem.PerformClick();
            }
        }

        void ExImgToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.viewingImageData == null) return;
            // The default folder comes from the export dialog's folder box when that folder
            // exists, and the file name from the image name plus ".png".
            if (Directory.Exists(SaveImagesDialog.GetSaveImagesDialog().tbSaveFolderPath.Text))
            {
                this.sFDImage.InitialDirectory = SaveImagesDialog.GetSaveImagesDialog().tbSaveFolderPath.Text;
            }
            this.sFDImage.FileName = viewingImageData.ImageName + ".png";
            if (this.sFDImage.ShowDialog() == DialogResult.OK)
            {
                // The chosen path is handed to SaveImageDialog, which writes the image.
                SaveImageDialog sid = new SaveImageDialog(viewingImageData, this.sFDImage.FileName);
                sid.ShowDialog(this);
            }
        }

        // 右クリックでイメージアルバムに表示するコンテキストメニュー
        void imageList_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Right-clicking selects the entry under the pointer before showing the menu,
                // because the menu actions work on SelectedItem; a right-click on empty space
                // shows nothing.
                if (e.Button == MouseButtons.Right)
                {
                    bool isOnItem = false;
                    for (int i = 0; i < imageList.Items.Count; i++)
                    {
                        if (imageList.GetItemRectangle(i).Contains(e.Location))
                        {
                            imageList.SelectedIndex = i;
                            isOnItem = true;
                            break;
                        }
                    }
                    if (isOnItem)
                    {
                        imageListContextMenu.Show(imageList, e.Location);
                    }
                }
            }
            catch (Exception)
            {
                eMes.ShowMessage(this, MessageBoxIcon.Error, "E019");
            }
        }
    
        // リストから選択
        void imageList_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ScreenAlbumData.ImageData imgData = imageList.SelectedItem as ScreenAlbumData.ImageData;
                // Every selection change, including to -1, goes through changeViewingImageData, so
                // view state is saved and restored in one place.
                changeViewingImageData(imgData);
            }
            catch (Exception ex)
            {
                eMes.ShowMessage(this, MessageBoxIcon.Error, ex, "ED");
            }
        }

        // リボンサムネイルの表示
        void imageList_DrawItem(object sender, DrawItemEventArgs e)
        {
            try
            {
                // Each DrawItem event redraws every entry at its GetItemRectangle position, not
                // only e.Index. i still advances for entries that are not ImageData, so positions
                // stay in line with indexes.
                Graphics g = e.Graphics;
                int i = 0;
                StringFormat sf = new StringFormat();
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;

                e.DrawBackground();
                foreach (object item in imageList.Items)
                {
                    ScreenAlbumData.ImageData imgData = item as ScreenAlbumData.ImageData;
                    if (imgData != null)
                    {
                        Rectangle r = imageList.GetItemRectangle(i);
                        // The thumbnail is drawn unscaled at +2,+2, and the name is centred in the
                        // space to the right of the 64-pixel thumbnail column that matches the
                        // designer's ItemHeight.
                        g.DrawImageUnscaled(imgData.Thumbnail, r.X + 2, r.Y + 2);
                        g.DrawString(imgData.ImageName, imageList.Font, Brushes.Black, new RectangleF(r.X + 64, r.Y + 5, r.Width - 64, 50), sf);
                    }
                    i++;
                }
            }
            catch (Exception ex)
            {
                eMes.ShowMessage(this, MessageBoxIcon.Error, ex, "ED");
            }
        }

        // プロジェクト全画像をファイルに保存
        void 画像を保存ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Collects the ImageData entries in list order, newest first, and hands them to
                // the export dialog.
                List<ScreenAlbumData.ImageData> saveImgData = new List<ScreenAlbumData.ImageData>();
                foreach (object item in imageList.Items)
                {
                    ScreenAlbumData.ImageData imgData = item as ScreenAlbumData.ImageData;
                    if (imgData != null)
                    {
                        saveImgData.Add(imgData);
                    }
                }

                SaveImagesDialog saveDialog = SaveImagesDialog.GetSaveImagesDialog();
                saveDialog.ShowDialog(this, saveImgData);
            }
            catch (Exception ex)
            {
                eMes.ShowMessage(this, MessageBoxIcon.Error, ex, "ED");
            }
        }

        // イメージプロジェクトの保存
        void イメージプロジェクトを保存ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveImgAlbum();
        }

        void SaveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Save As always asks for a path, even when the album already has one.
            SaveAsImgAlbum();
        }

        void SaveAsImgAlbum()
        {
            if (sFDProject.ShowDialog() == DialogResult.OK)
            {
                // The chosen path becomes the album path before the file is written.
                this.nowEditingAlbumFileName = sFDProject.FileName;
                SaveImgAlbum(sFDProject.FileName);
            }
        }
        
        void SaveImgAlbum()
        {
            // If the album has no file yet, or the file no longer exists, saving switches to Save
            // As.
            if (File.Exists(this.nowEditingAlbumFileName))
            {
                SaveImgAlbum(this.nowEditingAlbumFileName);
            }
            else
            {
                SaveAsImgAlbum();
            }
        }

        // ファイルへ保存
        void SaveImgAlbum(string saveName)
        {
            try
            {
                // Only ImageData entries are saved, in list order, with the program version so
                // LoadImageAlbum can compare versions.
                List<ScreenAlbumData.ImageData> saveImgData = new List<ScreenAlbumData.ImageData>();
                foreach (object item in imageList.Items)
                {
                    ScreenAlbumData.ImageData imgData = item as ScreenAlbumData.ImageData;
                    if (imgData != null)
                    {
                        saveImgData.Add(imgData);
                    }
                }
                ScreenAlbumData.ImageAlbumData imageAlbumData = new ScreenAlbumData.ImageAlbumData();
                imageAlbumData.imageList = saveImgData;
                imageAlbumData.SaveVersion = System.Windows.Forms.Application.ProductVersion;

                BinaryFormatter binAlbum = new BinaryFormatter();
                // FileMode.Create overwrites any existing file at this path.
                using (Stream fs = new FileStream(saveName, FileMode.Create))
                {
                    binAlbum.Serialize(fs, imageAlbumData);
                }
                // Cleared only after the write succeeds; CheckSave uses a still-set flag to tell
                // that the save was cancelled or failed.
                changeData = false;
                updateWindowTitle();
            }
            catch (Exception)
            {
                eMes.ShowMessage(this, MessageBoxIcon.Error, "E020");
            }
        }

        // イメージプロジェクトのロード
        void イメージプロジェクトを開くToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Unsaved changes are handled first; a cancel in that prompt leaves the open dialog
            // unshown.
            if (!CheckSave(""))
            {
                return;
            }

            if (oFDProject.ShowDialog() == DialogResult.OK)
            {
                LoadImageAlbum(oFDProject.FileName);
            }
        }

        public void LoadImageAlbum(string fileName)
        {
            try
            {
                ScreenAlbumData.ImageAlbumData imageAlbumData;

                BinaryFormatter binAlbum = new BinaryFormatter();
                binAlbum.Binder = new AlbumBinder(); // アルバムの型以外はファイルから作らない
                using (Stream fs = new FileStream(fileName, FileMode.Open))
                {
                    imageAlbumData = (ScreenAlbumData.ImageAlbumData)binAlbum.Deserialize(fs);
                }

                // 保存したバージョンがこのプログラムよりも新しい場合は警告を表示（互換性がないかもしれない）
                if (FormVersion.GetMajorVersion(System.Windows.Forms.Application.ProductVersion) < FormVersion.GetMajorVersion(imageAlbumData.SaveVersion)
                    || FormVersion.GetMajorVersion(System.Windows.Forms.Application.ProductVersion) == FormVersion.GetMajorVersion(imageAlbumData.SaveVersion)
                    && FormVersion.GetMinorVersion(System.Windows.Forms.Application.ProductVersion) < FormVersion.GetMinorVersion(imageAlbumData.SaveVersion))
                {
                    eMes.ShowMessage(this, MessageBoxIcon.Warning, "W004", FormVersion.GetMajorVersion(imageAlbumData.SaveVersion) + "." + FormVersion.GetMinorVersion(imageAlbumData.SaveVersion));
                }


                List<ScreenAlbumData.ImageData> loadImgData = imageAlbumData.imageList;
                // The view is cleared first, so changeViewingImageData does not store view state
                // in images that are about to be disposed.
                changeViewingImageData(null);
                // The old entries are copied out before Clear so they can still be disposed after
                // removal.
                object[] oldImgData = new object[imageList.Items.Count];
                imageList.Items.CopyTo(oldImgData, 0);
                imageList.Items.Clear();
                foreach (ScreenAlbumData.ImageData item in oldImgData) item.Dispose(); // 新規作成と同じく破棄
                foreach (ScreenAlbumData.ImageData item in loadImgData)
                {
                    imageList.Items.Add(item);
                }
                try
                {
                    // Selects the first image; on an empty album this throws, and the empty catch
                    // ignores it.
                    imageList.SelectedIndex = 0;
                }
                catch { }
                this.nowEditingAlbumFileName = fileName;
                updateWindowTitle();
                // A freshly loaded album has no unsaved changes.
                changeData = false;
            }
            catch(Exception)
            {
                eMes.ShowMessage(this, MessageBoxIcon.Error, "E021");
            }
        }

        // クリップボードの監視
        void ClipAlbumToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The menu item and the checkbox update each other: the menu sets the checkbox,
                // and the checkbox sets the menu. The loop stops because CheckedChanged only fires
                // when the value changes.
                this.isClipMonitor = ClipAlbumToolStripMenuItem.Checked;
                ChangeInfoLabelState();
            }
            catch (Exception ex)
            {
                eMes.ShowMessage(this, MessageBoxIcon.Error, ex, "ED");
            }
        }

        // 下のラベルのクリップボード監視の状態を変更
        void ChangeInfoLabelState()
        {
            try
            {
                cBMonitorClip.Checked = isClipMonitor;
            }
            catch (Exception ex)
            {
                eMes.ShowMessage(this, MessageBoxIcon.Error, ex, "ED");
            }
        }

        // 下のラベルのクリップボード監視チェックボックスが変更されとき
        void cBMonitorClip_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Passes the checkbox value to the menu item, whose handler updates isClipMonitor.
                ClipAlbumToolStripMenuItem.Checked = cBMonitorClip.Checked;
            }
            catch (Exception ex)
            {
                eMes.ShowMessage(this, MessageBoxIcon.Error, ex, "ED");
            }
        }

        // 編集中のアルバムが保存されているかチェックし、保存されていなかったら確認し保存
        bool CheckSave(string Message)
        {
            // Returns true when nothing is unsaved, when the user answers No, or when Yes leads to
            // a completed save. It returns false on Cancel, or on Yes when changeData is still set
            // after SaveImgAlbum, which happens when Save As is cancelled or the write fails.
            try
            {
                if (this.changeData)
                {
                    DialogResult dr = MessageBox.Show(this, Message + "編集中のアルバムを保存しますか？", Application.ProductName, MessageBoxButtons.YesNoCancel);
                    switch (dr)
                    {
                        case DialogResult.Yes:
                            SaveImgAlbum(); // イメージプロジェクトの保存
                            if (this.changeData) return false; // 保存されなかった（キャンセル・失敗）
                            break;
                        case DialogResult.No:
                            break;
                        case DialogResult.Cancel:
                            return false;
                    }
                }
            }
            catch (Exception ex)
            {
                // If the prompt throws, the error is shown and true is returned, so the caller
                // goes ahead.
                eMes.ShowMessage(this, MessageBoxIcon.Error, ex, "ED");
            }
            return true;
        }

        // 新規作成
        void NewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!CheckSave(""))
            {
                return;
            }
            try
            {
                // The view is cleared before disposal so no view state is stored in a disposed
                // image.
                changeViewingImageData(null);

                // アルバムを新しく作る
                nowEditingAlbumFileName = "";
                updateWindowTitle();

                // The entries are copied out, removed from the list and repainted, and disposed
                // only after that, so nothing draws a disposed image.
                List<ScreenAlbumData.ImageData> saveImgData = new List<ScreenAlbumData.ImageData>();
                foreach (object item in imageList.Items)
                {
                    ScreenAlbumData.ImageData imgData = item as ScreenAlbumData.ImageData;
                    if (imgData != null)
                    {
                        saveImgData.Add(imgData);
                    }
                }

                imageList.Items.Clear();
                picView.Refresh();
                
                foreach (ScreenAlbumData.ImageData imageData in saveImgData)
                {
                    imageData.Dispose();
                }
                
                changeData = false;
            }
            catch (Exception)
            {
                eMes.ShowMessage(this, MessageBoxIcon.Error, "E022");
            }
        }

        void QuitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        void ファイルToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                // Commits the name typed in the box before the File menu opens. If the name is
                // refused, the menu still opens but its enabled states are not refreshed.
                if (!updateImageName(tbImgName.Text))
                {
                    return;
                }
            }
            catch
            {
            }
            try
            {
                // Save is enabled only when there are unsaved changes, and Export only when the
                // list is not empty.
                SaveAlbumToolStripMenuItem.Enabled = changeData;
                ExportImgToolStripMenuItem.Enabled = imageList.Items.Count > 0;
            }
            catch (Exception ex)
            {
                eMes.ShowMessage(this, MessageBoxIcon.Error, ex, "ED");
            }
        }

        void 画像ToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                // Copy to clipboard is enabled only when an entry is selected.
                CopyToClipToolStripMenuItem.Enabled = (imageList.SelectedItem != null);
            }
            catch (Exception ex)
            {
                eMes.ShowMessage(this, MessageBoxIcon.Error, ex, "ED");
            }
        }


        void SetHotKeyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                SettingDialog sd = SettingDialog.GetSettingDialog();
                // After the dialog closes, registration runs again so a changed key combination
                // takes effect.
                sd.ShowDialog(this, SettingMode.HotKey);
                IsEnableHotKeyToolStripMenuItem_CheckedChanged(IsEnableHotKeyToolStripMenuItem, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                eMes.ShowMessage(this, MessageBoxIcon.Error, ex, "ED");
            }
        }

        void IsEnableHotKeyToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                SettingDialog sd = SettingDialog.GetSettingDialog();
                if (IsEnableHotKeyToolStripMenuItem.Checked)
                {
                    // Always unregisters before registering, so a changed combination replaces the
                    // old one and is not registered twice.
                    this.hotKey.UnregisterHotKey(this);
                    this.hotKey.RegisterHotKey(this, sd.Keys, sd.IsAlt, sd.IsCtrl, sd.IsShift);
                }
                else
                {
                    this.hotKey.UnregisterHotKey(this);
                }
                cbEnableHotkey.Checked = IsEnableHotKeyToolStripMenuItem.Checked;
                // Modifiers are put in front of the key in the order Alt, Ctrl, Shift. Example:
                // Ctrl and Alt with F1 give "Ctrl+Alt+F1"; adding Shift gives "Shift+Ctrl+Alt+F1".
                string txt = Enum.GetName(typeof(Keys), sd.Keys);
                if (sd.IsAlt) txt = "Alt+" + txt;
                if (sd.IsCtrl) txt = "Ctrl+" + txt;
                if (sd.IsShift) txt = "Shift+" + txt;
                cbEnableHotkey.Text = "ホットキー (" + txt + ")";

            }
            catch (Exception ex)
            {
                eMes.ShowMessage(this, MessageBoxIcon.Error, ex, "ED");
            }
        }

        private void cbEnableHotkey_CheckedChanged(object sender, EventArgs e)
        {
            // Passes the checkbox value to the menu item, whose CheckedChanged handler does the
            // registration and sets the checkbox back to the same value.
            IsEnableHotKeyToolStripMenuItem.Checked = cbEnableHotkey.Checked;
        }

        private void IsEnableHotKeyToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        public void HotKey_OnHotKey(object sender,EventArgs e)
        {
            try
            {
                Rectangle targetRect;
                // targetRect receives the captured window's bounds in screen coordinates. If the
                // capture gives no image, imageData is null and the SetCursor call below throws,
                // which is reported as E026.
                ScreenAlbumData.ImageData imageData = this.AddImageDataFromImage(ScreenCapture.CaptureActiveWindow(out targetRect));
                if (targetRect.Contains(Cursor.Position) && SettingDialog.GetSettingDialog().IsCaptureMousePointer)
                {
                    // When the pointer is inside the captured window and the setting allows it, an
                    // arrow cursor is stored with the image at the pointer position relative to
                    // the window's top-left corner.
                    imageData.SetCursor(Cursors.Arrow, new Point(Cursor.Position.X - targetRect.Left, Cursor.Position.Y - targetRect.Top));
                }
                picView.Refresh();
            }
            catch
            {
                eMes.ShowMessage(this, MessageBoxIcon.Error, "E026");
            }
        }

        // ヘルプの表示（ブラウザが起動するので、その引数にヘルプのパスを渡す）
        private void ShowHelpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens help/index.html from the application folder through Process.Start. A missing
            // file is reported as E024 and a launch failure as E025.
            if (File.Exists(Path.Combine(Application.StartupPath, "help", "index.html")))
            {
                try
                {
                    Process.Start(Path.Combine(Application.StartupPath, "help", "index.html"));
                }
                catch
                {
                    eMes.ShowMessage(this, MessageBoxIcon.Error, "E025");                
                }
            }
            else
            {
                eMes.ShowMessage(this, MessageBoxIcon.Error, "E024");
            }
        }

        private void tbImgName_TextChanged(object sender, EventArgs e)
        {
        }

        private void tbImgName_Leave(object sender, EventArgs e)
        {
            // Leaving the box commits the name; a refused name stays in the box and the image
            // keeps its old name.
            this.updateImageName(tbImgName.Text);
        }

        private void tbImgName_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Return commits the name without leaving the box.
            if (e.KeyCode == Keys.Return)
            {
                updateImageName(tbImgName.Text);
            }
        }

        // 表示画像名を変更し、イメージアルバムリボンを更新
        private bool updateImageName(string newName)
        {
            // Checks run in order: an empty name gives W001, a barred character gives W002, and a
            // name used by another entry gives W003. Only after all three pass is the name stored;
            // changeData is set only if the name changed.
            if (viewingImageData != null)
            {
                if (String.IsNullOrEmpty(newName))
                {
                    eMes.ShowMessage(this, MessageBoxIcon.Warning, "W001");

                    tbImgName.Focus();

                    return false;
                }
                else
                {
                    foreach (char exChar in exChars)
                    {
                        if (newName.Contains(exChar.ToString()))
                        {
                            eMes.ShowMessage(this, MessageBoxIcon.Warning, "W002");
                            return false;
                        }
                    }

                    // 同名が見つかった場合は処理を中断
                    foreach (object item in imageList.Items)
                    {
                        ScreenAlbumData.ImageData imgData = item as ScreenAlbumData.ImageData;

                        if (imgData == null) continue;
                        // The shown image is skipped, so entering its current name again is not
                        // treated as a duplicate.
                        if (imgData.Equals(viewingImageData)) continue;

                        if (imgData.ImageName.Equals(newName))
                        {
                            eMes.ShowMessage(this, MessageBoxIcon.Warning, "W003", newName);
                            tbImgName.Focus();
                            return false;
                        }
                    }
                    if (viewingImageData.ImageName != newName) this.changeData = true;
                    viewingImageData.ImageName = newName;
                }
            }
            // Returns true even when no image is shown, so callers can go on.
            imageList.Invalidate();
            return true;
        }

        private void VersionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the version dialog modally over the main form.
            FormVersion fv = new FormVersion();
            fv.ShowDialog(this);
        }

        /// <summary>
        /// Bit flags: Left 1, Right 2, Top 4, Bottom 8, and each corner is the OR of its two edges,
        /// such as LeftTop 5 = 1 | 4 and RightBottom 10 = 2 | 8. MouseMove tests these bits, and
        /// the hit loops run from 0 to RightBottom (10) to cover every value.
        /// </summary>
        enum GripAnchor
        {
            LeftTop = 5,
            Left = 1,
            LeftBottom = 9,
            Top = 4,
            Bottom = 8,
            RightTop = 6,
            Right = 2,
            RightBottom = 10,
        }

        // アルバムファイルに保存される型だけを読み込む
        class AlbumBinder : SerializationBinder
        {
            /// <summary>
            /// Only these six types can be created from an album file; any other type name throws
            /// SerializationException, which ends LoadImageAlbum with E021.
            /// </summary>
            static readonly Type[] albumTypes = { typeof(ScreenAlbumData.ImageAlbumData), typeof(List<ScreenAlbumData.ImageData>), typeof(ScreenAlbumData.ImageData), typeof(Bitmap), typeof(Rectangle), typeof(Point) };

            /// <summary>
            /// assemblyName is not used. For the generic List, both FullName and the stream's type
            /// name start with the List name followed by the nested argument type, so the text
            /// before the first comma still matches.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                // 保存したバージョンが違っても読めるように、型名は最初の「,」までで比べる
                foreach (Type t in albumTypes)
                {
                    if (t.FullName.Split(',')[0] == typeName.Split(',')[0]) return t;
                }
                throw new SerializationException(typeName);
            }
        }
    }
}
