/*
 * Captures the foreground window. It asks user32 for the window's screen rectangle and copies that
 * region of the screen into a new bitmap, so whatever is drawn there ends up in the image,
 * including windows that overlap it.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace ClipBoardImageSever
{
    /// <summary>
    /// 画面をキャプチャするクラス
    /// </summary>
    public class ScreenCapture
    {
        /// <summary>
        /// アクティブウィンドウを画面に表示されているとおりにキャプチャする
        /// </summary>
        /// <param name="targetRect">キャプチャしたウィンドウのスクリーン座標での領域</param>
        /// <returns>キャプチャした画像</returns>
        public static Image CaptureActiveWindow(out Rectangle targetRect)
        {
            RECT rect;
            GetWindowRect(GetForegroundWindow(), out rect);
            // RECT holds edges, not a size: left 100, top 50, right 500, bottom 350 gives a
            // 400×300 rectangle at (100, 50). A zero width or height makes the Bitmap constructor
            // throw.
            targetRect = Rectangle.FromLTRB(rect.left, rect.top, rect.right, rect.bottom);

            Bitmap bmp = new Bitmap(targetRect.Width, targetRect.Height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.CopyFromScreen(targetRect.Location, new Point(0, 0), targetRect.Size);
            }
            return bmp;
        }

        #region DLLImport

        /// <summary>
        /// Sequential layout keeps the four ints in the order GetWindowRect fills them.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct RECT
        {
            public int left;
            public int top;
            public int right;
            public int bottom;
        }

        /// <summary>
        /// アクティブウィンドウのハンドルを取得する
        /// </summary>
        [DllImport("user32.dll")]
        private static extern IntPtr GetForegroundWindow();

        /// <summary>
        /// ウィンドウのスクリーン座標での領域を取得する
        /// </summary>
        [DllImport("user32.dll")]
        private static extern int GetWindowRect(IntPtr hWnd, out RECT lpRect);

        #endregion
    }
}
