namespace ClipBoardImageSever
{
    /// <summary>
    /// 出力先に同名の画像ファイルがあった場合の扱い（AppSetting.OverwriteTypeに保存する）
    /// </summary>
    public enum ImageOverwriteType
    {
        /// <summary>
        /// ファイル名の後ろに「(番号)」をつける
        /// </summary>
        ADD_NUMBER = 0,
        /// <summary>
        /// ファイルを上書きする
        /// </summary>
        AUTO_OVERWRITE = 1,
    }
}
