using System;
using System.Collections.Generic;

namespace ScreenAlbumData
{
    /// <summary>
    /// アルバムのデータを保持する
    /// </summary>
    [Serializable]
    public class ImageAlbumData
    {
        /// <summary>
        /// セーブデータのバージョン
        /// </summary>
        public string SaveVersion;
        
        /// <summary>
        /// イメージのリストを保持しとく
        /// </summary>
        public List<ImageData> imageList = new List<ImageData>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ImageAlbumData()
        {
        }

    }
}
