/*
 * Drives the program end to end on the forms thread. Most tests open Form1 with Ui.Open and
 * trigger menu items, private handlers and WndProc by name. They compare the message texts
 * Ui.Answer collects, while it answers boxes with a given DialogResult or works a dialog through a
 * callback, against message-table entries from Ui.Message. SettingDialog is one static instance,
 * so values set in one test remain in later ones in the same process. Tests that check a file or
 * folder remove it first.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.Windows.Forms;
using ScreenAlbumData;
using Xunit;

namespace ClipBoardImageSever.Tests
{
    // The program's jobs, through Form1 and its dialogs as a user reaches them.
    public class ProgramTests
    {
        /// <summary>
        /// All temporary files share one cbis-tests folder under the temp path; CreateDirectory
        /// does nothing when the folder already exists.
        /// </summary>
        static string Temp(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), "cbis-tests");
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, name);
        }

        /// <summary>
        /// Images are added as solid red, 1000×800 unless a size is given; the album names them
        /// img00, img01 and so on in the order they are added.
        /// </summary>
        static ImageData Add(Form1 f, int width = 1000, int height = 800)
        {
            return f.AddImageDataFromImage(Ui.Solid(width, height, Color.Red));
        }

        static void Mouse(Form1 f, string handler, MouseButtons button, int x, int y)
        {
            // Private handlers are invoked by name with a null sender, one click and no wheel
            // movement.
            Ui.Call(f, handler, null, new MouseEventArgs(button, 1, x, y, 0));
        }

        [Fact]
        public void SecondStartExitsAndTheFirstStays()
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ClipBoardImageSever.exe");
            // Mono under the program's name, as start.sh runs it, so that the copies find each
            // other by process name as on Windows.
            string host = Path.Combine(Path.GetDirectoryName(exe), "ClipBoardImageSever");
            // The host is copied once and kept, so later runs reuse it.
            if (!File.Exists(host)) File.Copy(Process.GetCurrentProcess().MainModule.FileName, host);
            // The program path is quoted so that a folder name with spaces stays one argument.
            ProcessStartInfo start = new ProcessStartInfo(host, "\"" + exe + "\"") { UseShellExecute = false };
            using (Process first = Process.Start(start))
            {
                try
                {
                    // Gives the first copy time to start before the second one looks for it.
                    Thread.Sleep(2000);
                    using (Process second = Process.Start(start))
                    {
                        // The second copy must quit on its own within a minute, with exit code 0,
                        // while the first keeps running.
                        Assert.True(second.WaitForExit(60000));
                        Assert.Equal(0, second.ExitCode);
                    }
                    Assert.False(first.HasExited);
                }
                finally
                {
                    // The first copy is killed in finally so that a failed assertion leaves no
                    // copy running.
                    first.Kill();
                }
            }
        }

        [Fact]
        public void ClipboardMonitorFollowsMenuAndCheckboxAndSkipsText()
        {
            Ui.Run(() =>
            {
                Form1 f = Ui.Open();
                CheckBox box = Ui.Get<CheckBox>(f, "cBMonitorClip");
                // Monitoring starts on. The check box, the menu item and the isClipMonitor flag
                // follow each other whichever one is changed.
                Assert.True(box.Checked);
                box.Checked = false;
                Assert.False(Ui.Get<ToolStripMenuItem>(f, "ClipAlbumToolStripMenuItem").Checked);
                Assert.False(Ui.Get<bool>(f, "isClipMonitor"));
                Ui.Click(f, "ClipAlbumToolStripMenuItem");
                Assert.True(box.Checked);
                Assert.True(Ui.Get<bool>(f, "isClipMonitor"));
                // Text on the clipboard is not an image: nothing is added.
                Clipboard.SetText("text");
                // Sending this message to WndProc with only text on the clipboard shows no box and
                // adds no item.
                Assert.Empty(Ui.Answer(() => Ui.Call(f, "WndProc", Message.Create(f.Handle, 0x308, IntPtr.Zero, IntPtr.Zero))));
                Assert.Empty(Ui.Album(f).Items);

                // Another viewer leaving the chain is passed on; the next one leaving is replaced
                // by the one after it.
                Ui.Set(f, "NextHandle", (IntPtr)5);
                // wParam 7 is not the stored NextHandle 5, so NextHandle stays. wParam 5 matches,
                // so NextHandle takes lParam 9.
                Ui.Call(f, "WndProc", Message.Create(f.Handle, 0x30D, (IntPtr)7, (IntPtr)9));
                Assert.Equal((IntPtr)5, Ui.Get<IntPtr>(f, "NextHandle"));
                Ui.Call(f, "WndProc", Message.Create(f.Handle, 0x30D, (IntPtr)5, (IntPtr)9));
                Assert.Equal((IntPtr)9, Ui.Get<IntPtr>(f, "NextHandle"));
                f.Dispose();
            });
        }

        [Fact]
        public void PasteAndCopyGoToTheNameBoxWhenItHasFocus()
        {
            Ui.Run(() =>
            {
                Form1 f = Ui.Open();
                Add(f);
                TextBox name = Ui.Get<TextBox>(f, "tbImgName");
                f.Activate();
                // With the name box focused and its text selected, copy puts the name "img00" on
                // the clipboard instead of the image. Adding from the clipboard pastes "pasted"
                // into the box, so the album keeps its one item.
                name.Focus();
                name.SelectAll();
                Ui.Click(f, "CopyToClipToolStripMenuItem");
                Assert.Equal("img00", Clipboard.GetText());
                Clipboard.SetText("pasted");
                name.SelectAll();
                Ui.Click(f, "クリップボードから追加ToolStripMenuItem");
                Assert.Equal("pasted", name.Text);
                Assert.Single(Ui.Album(f).Items);
                f.Dispose();
            });
        }

        [Fact]
        public void CopyAndAddWithoutNameBoxFocusShowNoErrorAndAnEmptyImageE027Only()
        {
            Ui.Run(() =>
            {
                Form1 f = Ui.Open();
                ImageData img = Add(f);
                // With focus on the picture, both commands act on images, and neither shows a box.
                Ui.Get<PictureBox>(f, "picView").Focus();
                // Mono's clipboard carries no image, so nothing comes back to add.
                Assert.Empty(Ui.Answer(() =>
                {
                    Ui.Click(f, "CopyToClipToolStripMenuItem");
                    Ui.Click(f, "クリップボードから追加ToolStripMenuItem");
                }));
                Assert.True(Ui.Get<bool>(f, "autoClip"));
                Assert.Single(Ui.Album(f).Items);

                // With an empty trim there is nothing to copy: E027 is the only box, and autoClip
                // stays true.
                img.TrimRect = Rectangle.Empty;
                Assert.Equal(new[] { Ui.Message("E027") }, Ui.Answer(() => Ui.Click(f, "CopyToClipToolStripMenuItem")));
                Assert.True(Ui.Get<bool>(f, "autoClip"));
                f.Dispose();
            });
        }

        [Fact]
        public void TrimFrameFollowsCornerAndBodyDragsWithinTheImage()
        {
            Ui.Run(() =>
            {
                Form1 f = Ui.Open();
                ImageData img = Add(f);
                // Zoom 100% with the view at the image's origin: mouse points are image points.
                Mouse(f, "picView_MouseDown", MouseButtons.Left, 1000, 800);
                Mouse(f, "picView_MouseMove", MouseButtons.Left, 600, 500);
                Mouse(f, "picView_MouseUp", MouseButtons.Left, 600, 500);
                Assert.Equal(new Rectangle(0, 0, 600, 500), img.TrimRect);

                Ui.Set(f, "changeData", false);
                // A press inside the frame moves it: going from (100, 100) to (150, 120) shifts
                // the frame by (50, 20) and marks the album changed.
                Mouse(f, "picView_MouseDown", MouseButtons.Left, 100, 100);
                Mouse(f, "picView_MouseMove", MouseButtons.Left, 150, 120);
                Assert.Equal(new Rectangle(50, 20, 600, 500), img.TrimRect);
                Assert.True(Ui.Get<bool>(f, "changeData"));
                // The total shift of (800, 800) would push the 600×500 frame off the 1000×800
                // image, so the frame stops at (400, 300).
                Mouse(f, "picView_MouseMove", MouseButtons.Left, 900, 900);
                Mouse(f, "picView_MouseUp", MouseButtons.Left, 900, 900);
                Assert.Equal(new Rectangle(400, 300, 600, 500), img.TrimRect);

                // The left side cannot pass the image's edge.
                Mouse(f, "picView_MouseDown", MouseButtons.Left, 400, 500);
                Mouse(f, "picView_MouseMove", MouseButtons.Left, -50, 500);
                Mouse(f, "picView_MouseUp", MouseButtons.Left, -50, 500);
                Assert.Equal(new Rectangle(0, 300, 1000, 500), img.TrimRect);
                Assert.Equal(new Size(1000, 500), img.getSaveImage().Size);
                f.Dispose();
            });
        }

        [Fact]
        public void ZoomPanAndDarkenChangeTheView()
        {
            Ui.Run(() =>
            {
                Form1 f = Ui.Open();
                Add(f);
                Label info = Ui.Get<Label>(f, "lShowInfo");
                Ui.Click(f, "Zoom200ToolStripMenuItem");
                Assert.Equal(2.0f, Ui.Get<float>(f, "zoomLevel"));
                // At 200% the mouse point (100, 60) halves to the image point (50, 30).
                Mouse(f, "picView_MouseMove", MouseButtons.None, 100, 60);
                Assert.Equal("50, 30 倍率 200%", info.Text);
                // One −120 wheel notch lowers the zoom from 200% to 190%; bEqualView then returns
                // it to 100%.
                Ui.Call(f, "Form1_MouseWheel", null, new MouseEventArgs(MouseButtons.None, 0, 0, 0, -120));
                Assert.EndsWith("倍率 190%", info.Text);
                Ui.Get<Button>(f, "bEqualView").PerformClick();
                Assert.EndsWith("倍率 100%", info.Text);

                // A right drag moves the view the other way.
                Mouse(f, "picView_MouseDown", MouseButtons.Right, 200, 200);
                Mouse(f, "picView_MouseMove", MouseButtons.Right, 150, 170);
                Mouse(f, "picView_MouseUp", MouseButtons.Right, 150, 170);
                // Dragging by (−50, −30) moved the view origin by (+50, +30).
                Assert.Equal(new Point(50, 30), Ui.Get<Point>(f, "viewOrigin"));

                bool darken = Ui.Get<bool>(f, "isDarkenTrim");
                // The menu item toggles isDarkenTrim from whatever value it held.
                Ui.Click(f, "DarkenTrimtoolStripMenuItem");
                Assert.Equal(!darken, Ui.Get<bool>(f, "isDarkenTrim"));
                f.Dispose();
            });
        }

        [Fact]
        public void RenameTakesAFreeValidNameOnly()
        {
            Ui.Run(() =>
            {
                Form1 f = Ui.Open();
                Add(f);
                // The second image, img01, is the one renamed here.
                ImageData shown = Add(f);
                TextBox name = Ui.Get<TextBox>(f, "tbImgName");
                // Enter is delivered through the name box's PreviewKeyDown handler.
                Action enter = () => Ui.Call(f, "tbImgName_PreviewKeyDown", name, new PreviewKeyDownEventArgs(Keys.Return));

                name.Text = "";
                // An empty name gives W001, a name with "/" gives W002, and a name already in use
                // gives W003 with that name. Each rejection leaves img01 unchanged.
                Assert.Equal(new[] { Ui.Message("W001") }, Ui.Answer(enter));
                name.Text = "a/b";
                Assert.Equal(new[] { Ui.Message("W002") }, Ui.Answer(enter));
                name.Text = "img00";
                Assert.Equal(new[] { Ui.Message("W003", "img00") }, Ui.Answer(enter));
                Assert.Equal("img01", shown.ImageName);

                Ui.Set(f, "changeData", false);
                name.Text = "画面";
                // A free, valid name is taken without a box and marks the album changed.
                Assert.Empty(Ui.Answer(enter));
                Assert.Equal("画面", shown.ImageName);
                Assert.True(Ui.Get<bool>(f, "changeData"));
                f.Dispose();
            });
        }

        [Fact]
        public void DuplicateAndDeleteTheSelectedImage()
        {
            Ui.Run(() =>
            {
                Form1 f = Ui.Open();
                ImageData img = Add(f);
                img.TrimRect = new Rectangle(10, 10, 20, 20);
                Ui.Set(f, "changeData", false); // as after saving: each change asks again
                // The duplicate gets the next free name, keeps the trim, owns a separate image and
                // becomes the selection.
                Ui.Click(f, "複製ToolStripMenuItem");
                ListBox album = Ui.Album(f);
                Assert.Equal(2, album.Items.Count);
                ImageData copy = (ImageData)album.SelectedItem;
                Assert.Equal("img01", copy.ImageName);
                Assert.Equal(img.TrimRect, copy.TrimRect);
                Assert.NotSame(img.Image, copy.Image);
                // Each change after the reset makes New ask once; Cancel keeps the album.
                Assert.Single(Ui.Answer(() => Ui.Click(f, "NewToolStripMenuItem"), DialogResult.Cancel));

                Ui.Set(f, "changeData", false);
                // Delete removes the selected copy and leaves only the original.
                Ui.Click(f, "削除ToolStripMenuItem");
                Assert.Equal(new object[] { img }, album.Items.Cast<object>());
                Assert.Single(Ui.Answer(() => Ui.Click(f, "NewToolStripMenuItem"), DialogResult.Cancel));
                f.Dispose();
            });
        }

        [Fact]
        public void SaveOneImageAsShrunkPng()
        {
            string file = Temp("one.png");
            File.Delete(file);
            Ui.Run(() =>
            {
                ImageData img = new ImageData(Ui.Solid(900, 300, Color.Blue), "one");
                // Clicking OK with the dialog's initial settings writes the 900×300 image as
                // 450×150.
                Ui.Answer(() => new SaveImageDialog(img, file).ShowDialog(),
                    dialog: d => Ui.Get<Button>(d, "bOK").PerformClick());
            });
            using (Image saved = Image.FromFile(file))
            {
                Assert.Equal(new Size(450, 150), saved.Size);
            }
        }

        [Fact]
        public void ExportAllImagesIntoANewFolderThenNumberOrOverwrite()
        {
            string folder = Temp("out");
            // The export folder must not exist beforehand.
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
            Ui.Run(() =>
            {
                Form1 f = Ui.Open();
                Add(f);
                Add(f, 300, 200);
                Action<Form> fill = d =>
                {
                    Ui.Get<TextBox>(d, "tbSaveFolderPath").Text = folder;
                    Ui.Get<TextBox>(d, "tbFileNameFormat").Text = "cap_<img>";
                    Ui.Get<Button>(d, "bOK").PerformClick();
                };
                // The first export asks exactly one question, which is answered Yes. The 1000×800
                // image is saved at 450×360, and the form is enabled again afterwards.
                Assert.Single(Ui.Answer(() => Ui.Click(f, "ExportImgToolStripMenuItem"), DialogResult.Yes, fill));
                using (Image img = Image.FromFile(Path.Combine(folder, "cap_img00.png"))) Assert.Equal(new Size(450, 360), img.Size);
                Assert.True(File.Exists(Path.Combine(folder, "cap_img01.png")));
                Assert.True(f.Enabled);

                // 番号: a second export adds (2); 上書き: it asks first.
                Assert.Empty(Ui.Answer(() => Ui.Click(f, "ExportImgToolStripMenuItem"), DialogResult.Yes, fill));
                // The earlier cap_img00.png stays, and the new copy is numbered beside it.
                Assert.True(File.Exists(Path.Combine(folder, "cap_img00(2).png")));
                Ui.Get<RadioButton>(SaveImagesDialog.GetSaveImagesDialog(), "rbAutoOverwrite").Checked = true;
                // The first question, answered Yes, names the path of cap_img01.png, and
                // overwriting creates no numbered file.
                string question = Ui.Answer(() => Ui.Click(f, "ExportImgToolStripMenuItem"), DialogResult.Yes, fill)[0];
                Assert.Contains(Path.Combine(folder, "cap_img01.png"), question);
                Assert.False(File.Exists(Path.Combine(folder, "cap_img00(3).png")));

                AppSetting setting = new AppSetting();
                // The dialog keeps the folder, the name format and the overwrite mode, the last
                // stored as the enum's int value.
                SaveImagesDialog.GetSaveImagesDialog().GetSetting(ref setting);
                Assert.Equal(folder, setting.SaveFileFolderPath);
                Assert.Equal("cap_<img>", setting.SaveFileNameFormat);
                Assert.Equal((int)ImageOverwriteType.AUTO_OVERWRITE, setting.OverwriteType);
                f.Dispose();
            });
        }

        [Fact]
        public void AlbumSavedAsAndSavedOpensFromTheCommandLineWithItsNameInTheTitle()
        {
            string file = Temp("album.iad");
            File.Delete(file);
            Ui.Run(() =>
            {
                Form1 f = Ui.Open();
                Add(f).TrimRect = new Rectangle(1, 2, 3, 4);
                // The title is the program name and version, followed by " - " and the album's
                // file name once the album has one.
                Assert.Equal("スクリーンアルバム 1.0", f.Text);
                Ui.Answer(() => Ui.Click(f, "SaveAsToolStripMenuItem"), dialog: Ui.FileDialog(file));
                Assert.Equal("スクリーンアルバム 1.0 - album.iad", f.Text);
                Add(f);
                // The album now has a file, so Save writes to it without asking for a name again.
                Ui.Click(f, "SaveAlbumToolStripMenuItem");
                f.Dispose();

                Form1 opened = null;
                // Opening with the file path shows no box. Items come back newest first, each with
                // its trim.
                Assert.Empty(Ui.Answer(() => opened = Ui.Open(file)));
                Assert.Equal("スクリーンアルバム 1.0 - album.iad", opened.Text);
                ListBox album = Ui.Album(opened);
                Assert.Equal(new[] { "img01", "img00" }, album.Items.Cast<ImageData>().Select(i => i.ImageName));
                Assert.Equal(new Rectangle(1, 2, 3, 4), ((ImageData)album.Items[1]).TrimRect);
                // New removes the file name from the title.
                Ui.Click(opened, "NewToolStripMenuItem");
                Assert.Equal("スクリーンアルバム 1.0", opened.Text);
                opened.Dispose();
            });
        }

        /// <summary>
        /// A serializable type whose OnDeserialized callback sets Built, so the test can tell
        /// whether reading the file constructed it.
        /// </summary>
        [Serializable]
        public class NotAnAlbum
        {
            public static bool Built;
            [OnDeserialized] void OnBuilt(StreamingContext c) { Built = true; }
        }

        [Fact]
        public void AlbumFromANewerVersionWarnsW004AndAFileOfAnotherTypeIsNotRead()
        {
            string file = Temp("newer.iad"), other = Temp("other.iad");
            ImageAlbumData data = new ImageAlbumData();
            // Saved as 1.9.0; the warning shows only major and minor, "1.9".
            data.SaveVersion = "1.9.0";
            using (Stream s = File.Create(file)) new BinaryFormatter().Serialize(s, data);
            using (Stream s = File.Create(other)) new BinaryFormatter().Serialize(s, new NotAnAlbum());
            Ui.Run(() =>
            {
                Form1 f = Ui.Open();
                Assert.Equal(new[] { Ui.Message("W004", "1.9") }, Ui.Answer(() => f.LoadImageAlbum(file)));
                // A file that holds another type gives E021, and Built stays false, because the
                // object in it was never deserialized.
                Assert.Equal(new[] { Ui.Message("E021") }, Ui.Answer(() => f.LoadImageAlbum(other)));
                Assert.False(NotAnAlbum.Built);
                f.Dispose();
            });
        }

        [Fact]
        public void NewAlbumAsksAboutUnsavedChanges()
        {
            Ui.Run(() =>
            {
                Form1 f = Ui.Open();
                Add(f);
                // Cancel keeps the unsaved album and No discards it; an empty album with no
                // changes is cleared without asking.
                Assert.Single(Ui.Answer(() => Ui.Click(f, "NewToolStripMenuItem"), DialogResult.Cancel));
                Assert.Single(Ui.Album(f).Items);
                Assert.Single(Ui.Answer(() => Ui.Click(f, "NewToolStripMenuItem"), DialogResult.No));
                Assert.Empty(Ui.Album(f).Items);
                Assert.Empty(Ui.Answer(() => Ui.Click(f, "NewToolStripMenuItem")));
                f.Dispose();
            });
        }

        [Fact]
        public void SettingsSavedOnQuitComeBackOnStart()
        {
            Ui.Run(() =>
            {
                Form1 f = Ui.Open();
                Ui.Click(f, "ClipAlbumToolStripMenuItem");
                Ui.Click(f, "DarkenTrimtoolStripMenuItem");
                SettingDialog.GetSettingDialog().Keys = Keys.F9;
                Ui.Click(f, "IsEnableHotKeyToolStripMenuItem");
                f.Location = new Point(40, 50);
                // Quit stores the settings and disposes the form.
                Ui.Click(f, "QuitToolStripMenuItem");
                Assert.True(f.IsDisposed);

                f = Ui.Open();
                // Right after opening, the shared dialog still holds Keys.None; the saved F9 comes
                // back only once readApplicationData runs.
                Assert.Equal(Keys.None, SettingDialog.GetSettingDialog().Keys);
                Ui.Call(f, "readApplicationData");
                Assert.False(Ui.Get<CheckBox>(f, "cBMonitorClip").Checked);
                // Darkening was toggled once before quitting, so it reads back as the opposite of
                // the AppSetting default.
                Assert.Equal(!new AppSetting().IsDarkenTrim, Ui.Get<bool>(f, "isDarkenTrim"));
                Assert.Equal("ホットキー (F9)", Ui.Get<CheckBox>(f, "cbEnableHotkey").Text);
                Assert.True(Ui.Get<CheckBox>(f, "cbEnableHotkey").Checked);
                Assert.Equal(new Point(40, 50), f.Location);
                f.Dispose();
            });
        }

        [Fact]
        public void QuitWithUnsavedChangesCanBeCancelled()
        {
            Ui.Run(() =>
            {
                Form1 f = Ui.Open();
                Add(f);
                Assert.Single(Ui.Answer(() => Ui.Click(f, "QuitToolStripMenuItem"), DialogResult.Cancel));
                Assert.False(f.IsDisposed);
                // Yes, then the file dialog cancelled: nothing was saved, so the window stays.
                Assert.Single(Ui.Answer(() => Ui.Click(f, "QuitToolStripMenuItem"), DialogResult.Yes,
                    d => d.Controls.OfType<Button>().First(b => b.Text == "Cancel").PerformClick()));
                Assert.False(f.IsDisposed);
                Assert.Single(Ui.Answer(() => Ui.Click(f, "QuitToolStripMenuItem"), DialogResult.No));
                Assert.True(f.IsDisposed);
            });
        }

        [Fact]
        public void HotkeySetInTheDialogShowsOnTheCheckboxAndCancelKeepsIt()
        {
            Ui.Run(() =>
            {
                Form1 f = Ui.Open();
                Ui.Answer(() => Ui.Click(f, "SetHotKeyToolStripMenuItem"), dialog: d =>
                {
                    // Control+F9 stores only F9. Ctrl and Shift come from the check boxes, and the
                    // label lists Shift before Ctrl.
                    Ui.Call(d, "tbKey_KeyDown", null, new KeyEventArgs(Keys.F9 | Keys.Control));
                    Ui.Get<CheckBox>(d, "cbCtrl").Checked = true;
                    Ui.Get<CheckBox>(d, "cbShift").Checked = true;
                    Ui.Get<Button>(d, "bOK").PerformClick();
                });
                Assert.True(f.Enabled);
                Ui.Get<CheckBox>(f, "cbEnableHotkey").Checked = true;
                Assert.Equal("ホットキー (Shift+Ctrl+F9)", Ui.Get<CheckBox>(f, "cbEnableHotkey").Text);

                Ui.Answer(() => Ui.Click(f, "SetHotKeyToolStripMenuItem"), dialog: d =>
                {
                    Ui.Call(d, "tbKey_KeyDown", null, new KeyEventArgs(Keys.F10));
                    Ui.Get<CheckBox>(d, "cbAlt").Checked = true;
                    // Cancelling after choosing F10 and Alt keeps F9 without Alt, both on the
                    // check box and in GetSetting.
                    Ui.Get<Button>(d, "bCansel").PerformClick();
                });
                Assert.Equal("ホットキー (Shift+Ctrl+F9)", Ui.Get<CheckBox>(f, "cbEnableHotkey").Text);
                AppSetting setting = new AppSetting();
                SettingDialog.GetSettingDialog().GetSetting(ref setting);
                Assert.Equal(Keys.F9, setting.Keys);
                Assert.False(setting.IsAlt);
                f.Dispose();
            });
        }

        /// <summary>
        /// Xlib calls that give the test window the input focus.
        /// </summary>
        [DllImport("libX11.so.6")] static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport("libX11.so.6")] static extern int XSetInputFocus(IntPtr display, IntPtr window, int revert, IntPtr time);
        [DllImport("libX11.so.6")] static extern int XCloseDisplay(IntPtr display);

        [Fact]
        public void HotkeyCapturesTheActiveWindowIntoTheAlbum()
        {
            Ui.Run(() =>
            {
                Form1 f = Ui.Open();
                Form active = new Form();
                active.BackColor = Color.Red;
                active.StartPosition = FormStartPosition.Manual;
                active.Location = new Point(300, 200);
                active.Show();
                Application.DoEvents();
                // What a window manager does when the user clicks the window.
                IntPtr display = XOpenDisplay(IntPtr.Zero);
                XSetInputFocus(display, active.Handle, 1, IntPtr.Zero);
                XCloseDisplay(display);

                // This message with wParam 1 captures the active window without showing any box.
                // The capture is named img00, has the window's size and is red in its middle.
                Assert.Empty(Ui.Answer(() => Ui.Call(f, "WndProc", Message.Create(f.Handle, 0x312, (IntPtr)1, IntPtr.Zero))));
                ImageData img = (ImageData)Ui.Album(f).Items[0];
                Assert.Equal("img00", img.ImageName);
                Assert.Equal(active.Size, img.Image.Size);
                Assert.Equal(Color.Red.ToArgb(), ((Bitmap)img.Image).GetPixel(img.Image.Width / 2, img.Image.Height / 2).ToArgb());
                active.Dispose();
                f.Dispose();
            });
        }

        [Fact]
        public void HelpIsBesideTheProgramAndMissingHelpReportsE024()
        {
            // The build output holds the help page.
            Assert.True(File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "help", "index.html")));
            Ui.Run(() =>
            {
                Form1 f = Ui.Open();
                // The test host's folder holds no help page.
                Assert.Equal(new[] { Ui.Message("E024") }, Ui.Answer(() => Ui.Click(f, "ShowHelpToolStripMenuItem")));
                f.Dispose();
            });
        }

        [Fact]
        public void VersionDialogShowsTheVersionAndCloses()
        {
            Ui.Run(() =>
            {
                Form1 f = Ui.Open();
                string shown = null;
                Ui.Answer(() => Ui.Click(f, "VersionToolStripMenuItem"), dialog: d =>
                {
                    shown = Ui.Get<Label>(d, "lVersion").Text;
                    Ui.Get<Button>(d, "bOK").PerformClick();
                });
                // FormVersion.GetVersion cuts ProductVersion down to major and minor.
                Assert.Equal("バージョン 1.0", shown);
                Assert.True(f.Enabled);
                f.Dispose();
            });
        }
    }
}
