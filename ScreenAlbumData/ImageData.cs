/*
 * Holds one captured picture together with its crop rectangle, a 60×60 thumbnail, view offset and
 * zoom, an optional cursor picture with its hotspot and screen position, and a text description.
 * The two-argument constructor sets the crop to the whole picture and allocates a blank thumbnail,
 * which UpdateThumbnail later draws into. SetCursor stores a transparent-backed copy of a cursor
 * so it can be overlaid later. getSaveImage and DrawUnclipedImage both place that overlay at
 * CursorPoint minus CursorHotSpot, differing only in the offset used. Dispose releases the three
 * images this object holds.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ScreenAlbumData
{
    /// <summary>
    /// イメージデータを保持するクラス
    /// </summary>
    [Serializable]
    public class ImageData : ICloneable, IDisposable
    {
        /// <summary>
        /// 切り取り領域 画像の大きさそのままの状態のもの
        /// </summary>
        public Rectangle TrimRect;

        /// <summary>
        /// 画像そのもの
        /// </summary>
        public System.Drawing.Image Image = null;

        /// <summary>
        /// 画像の名前
        /// </summary>
        public string ImageName = string.Empty;

        /// <summary>
        /// "サムネイル"画像
        /// </summary>
        public System.Drawing.Image Thumbnail = null;

        /// <summary>
        /// 画像の中でどこの座標を表示する左上にするか
        /// </summary>
        public Point viewOrigin = new Point(0, 0);

        /// <summary>
        /// 表示倍率
        /// </summary>
        public float zoomLevel = 1.0f;
		
		#region カーソル関連
		
		/// <summary>
		/// カーソルの位置
		/// </summary>
		public System.Drawing.Point CursorPoint = new System.Drawing.Point(0, 0);
		
		/// <summary>
		/// カーソルを画像として保持
		/// </summary>
		public System.Drawing.Image CursorImage = null;
		
		/// <summary>
		/// カーソルクリック位置の情報
		/// </summary>
		public System.Drawing.Point CursorHotSpot = new System.Drawing.Point(0, 0);
		
		#endregion カーソル関連
		
		#region UI Description
		
		/// <summary>
		/// UIの説明
		/// </summary>
		public string Description = string.Empty;
		
		#endregion
		
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ImageData()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="img">画像</param>
        /// <param name="name">画像の名前</param>
        public ImageData(Image img, string name)
        {
            this.Image = img;
            this.ImageName = name;
            // The crop starts as the full picture; an 800×600 image gives (0, 0, 800, 600).
            this.TrimRect = new Rectangle(0, 0, img.Width, img.Height);
            // The thumbnail starts blank and stays so until UpdateThumbnail runs. UpdateThumbnail
            // draws into this bitmap, so it relies on this field being non-null, as the
            // parameterless constructor leaves it.
            this.Thumbnail = new Bitmap(60, 60);
        }

        /// <summary>
        /// カーソルの設定
        /// </summary>
        /// <param name="cursor">カーソル</param>
        /// <param name="position">カーソル位置</param>
        public void SetCursor(Cursor cursor, Point position)
        {
            // Any exception is swallowed. CursorImage is assigned before drawing, so a failure
            // inside the block can leave it set while CursorHotSpot and CursorPoint keep their old
            // values.
            try {
                //カーソルの画像
                this.CursorImage = new Bitmap(cursor.Size.Width, cursor.Size.Height);
                // Clearing to alpha 0 means only the cursor's own pixels cover the screenshot when
                // this bitmap is overlaid.
                using (Graphics g = Graphics.FromImage(this.CursorImage)) {
                    //透明にしておき
                    g.Clear(System.Drawing.Color.FromArgb(0, 0, 0, 0));
                    //カーソルを書く
                    cursor.Draw(g, new Rectangle(0, 0, cursor.Size.Width, cursor.Size.Height));
                }
                
                //カーソルの"先端"の位置
                this.CursorHotSpot = cursor.HotSpot;
                //カーソル位置
                this.CursorPoint = position;
            } catch { } //カーソルの判定ができないのであれば、何もせず

        }

        /// <summary>
        /// サムネイルを更新
        /// </summary>
        public void UpdateThumbnail()
        {
            //画像部品を作る
            using (Graphics g = Graphics.FromImage(this.Thumbnail)) {
                //Transparentにクリアしておく
                g.Clear(Color.FromArgb(0, Color.White));
                //画像縮小時の設定
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

                //縮小画像を描く座標を中心に持ってくる
                Rectangle destRect = new Rectangle(new Point(0, 0), this.Thumbnail.Size);
                //幅が大きい
                if (TrimRect.Width > TrimRect.Height) {
                    //アスペクト比を保持したまま、対象座標に入るサイズを計算して 
                    destRect.Height = (int)((double)(destRect.Width * TrimRect.Height) / TrimRect.Width);
                    //縦座標を計算
                    destRect.Y = (destRect.Width - destRect.Height) / 2;
                } else {
                    //アスペクト比を保持したまま、対象座標に入るサイズを計算して
                    destRect.Width = (int)((double)(destRect.Height * TrimRect.Width) / TrimRect.Height);
                    //横座標を計算
                    destRect.X = (destRect.Height - destRect.Width) / 2;
                }
                //サムネイルを作る
                g.DrawImage(Image, destRect, TrimRect, GraphicsUnit.Pixel);
            }
        }

        /// <summary>
        /// 取得した画像を返す
        /// </summary>
        public System.Drawing.Image getSaveImage()
        {
            // The output bitmap has the crop's size, and drawing the source at (-X, -Y) moves the
            // crop's corner to (0, 0). The cursor is shifted by both hotspot and crop: cursor
            // (300, 200), hotspot (5, 5) and crop origin (100, 50) place it at (195, 145). Any
            // exception, such as a zero-sized crop, returns null, so callers must check the
            // result.
            try {
                //画像を作る
                Image savedImage = new Bitmap(TrimRect.Width, TrimRect.Height);
                //部品を作る
                using (Graphics g = Graphics.FromImage(savedImage)) {
                    //切り取り場所を差し引いて描く
                    g.DrawImageUnscaled(Image, -TrimRect.X, -TrimRect.Y);
                    //カーソルがあれば 書いちゃう 
                    if (CursorImage != null) {
                        //カーソル引いて、切り取り場所を差し引いて描く
                        g.DrawImageUnscaled(CursorImage, new Point(CursorPoint.X - CursorHotSpot.X - TrimRect.X, CursorPoint.Y - CursorHotSpot.Y - TrimRect.Y));
                    }
                }
                // The returned bitmap is new and not kept by this object, so disposing it is the
                // caller's job.
                return savedImage;
            } catch { return null; }
        }

        /// <summary>
        /// Draws the whole picture, ignoring TrimRect, with its top-left at point. The cursor is
        /// offset by point rather than by the crop: point (10, 10), cursor (300, 200) and hotspot
        /// (5, 5) give (305, 205).
        /// </summary>
        public void DrawUnclipedImage(Graphics g, Point point)
        {
            g.DrawImageUnscaled(Image, point);
            if (this.CursorImage != null) {
                //カーソル引いて、描画位置を足して描く
                g.DrawImageUnscaled(CursorImage, new Point(CursorPoint.X - CursorHotSpot.X + point.X, CursorPoint.Y - CursorHotSpot.Y + point.Y));
            }
        }

        /// <summary>
        /// デバッグ用出力
        /// 画像名と画像の大きさを返す
        /// </summary>
        public override string ToString()
        {
            // Reads Image.Width, so Image must be non-null here.
            return ImageName + " : " + Image.Width + "×" + Image.Height;
        }

        #region ICloneable メンバ

        /// <summary>
        /// クローンを作る
        /// D&Dの時に必要
        /// </summary>
        public object Clone()
        {
            // Image, ImageName, TrimRect, the cursor fields and Description are carried over. Zoom
            // and view position return to their defaults, and the clone gets its own blank 60×60
            // thumbnail.
            ImageData cloneData = new ImageData((System.Drawing.Image)this.Image.Clone(), this.ImageName);
            // Set after construction because the constructor resets the crop to the full size of
            // the cloned picture.
            cloneData.TrimRect = this.TrimRect;
            // The cursor picture is cloned rather than shared, so disposing either object leaves
            // the other's cursor intact.
            if (this.CursorImage != null) cloneData.CursorImage = (System.Drawing.Image)this.CursorImage.Clone();
            cloneData.CursorHotSpot = this.CursorHotSpot;
            cloneData.CursorPoint = this.CursorPoint;
            cloneData.Description = this.Description;
            return cloneData;
        }

        #endregion

        #region IDisposable メンバ

        /// <summary>
        /// The fields are not cleared afterwards, so the object must not be drawn or cloned after
        /// Dispose.
        /// </summary>
        public void Dispose()
        {
            if(this.Image != null)Image.Dispose();
            if(this.Thumbnail != null)Thumbnail.Dispose();
            if(this.CursorImage != null)CursorImage.Dispose();
        }

        #endregion
    }
}
