using System;
using System.Drawing;

namespace ScreenAlbumData
{
    /// <summary>
    /// 画像の変換処理
    /// </summary>
    public class ImageDataConverter
    {
		/// <summary>
		/// 画像を縮小
		/// 横幅、高さが指定サイズを超えていれば、アスペクト比を保持したまま縮小する
		/// </summary>
		/// <param name="img">縮小処理を施す画像</param>
		/// <param name="isWShrink">横幅を縮小するか</param>
		/// <param name="sizeW">縮小後の横幅</param>
		/// <param name="isHShrink">高さを縮小するか</param>
		/// <param name="sizeH">縮小後の高さ</param>
		public static System.Drawing.Image ShrinkImage(System.Drawing.Image img, bool isWShrink, int sizeW, bool isHShrink, int sizeH)
		{
			// The same object as img is returned when neither limit applies. Otherwise a new
			// Bitmap is returned and img itself is not disposed here; the intermediate bitmap from
			// the width pass is. A side that would round down to 0 is kept at 1 pixel.
			Image tmp = img;
			if (isWShrink) { //横幅を小さくする設定で
				if (tmp.Width > sizeW) { //実際に画像が大きかったら
					Image prevImg = tmp;
					//縮小画像を作る
					tmp = new Bitmap(sizeW, Math.Max(1, (int)((double)prevImg.Height * sizeW / tmp.Width)));
					using (Graphics g = Graphics.FromImage(tmp)) {
						//縮小画像を高品質な補間で作る
						g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
						g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
						g.DrawImage(prevImg, new Rectangle(0, 0, tmp.Width, tmp.Height), new Rectangle(0, 0, prevImg.Width, prevImg.Height), GraphicsUnit.Pixel);
					}
				}
			}
			if (isHShrink) { //高さを小さくする設定で 
				if (tmp.Height > sizeH) { //実際に画像が大きかったら
					Image prevImg = tmp;
					//縮小画像を作る
					tmp = new Bitmap(Math.Max(1, (int)((double)prevImg.Width * sizeH / tmp.Height)), sizeH);

					// The second pass starts from the output of the width pass, so a picture over
					// both limits gets the width cut first and then the height cut. For example,
					// 2000×1500 with limits 800 and 300 becomes 800×600 and then 400×300.
					using (Graphics g = Graphics.FromImage(tmp)) {
						//縮小画像を高品質な補間で作る
						g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
						g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
						g.DrawImage(prevImg, new Rectangle(0, 0, tmp.Width, tmp.Height), new Rectangle(0, 0, prevImg.Width, prevImg.Height), GraphicsUnit.Pixel);
					}
					if (prevImg != img) prevImg.Dispose();
				}
			}
			return tmp;
		}
    }
}
