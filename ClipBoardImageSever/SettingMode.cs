/*
 * Names the setting modes; only a hot key mode exists.
 */
namespace ClipBoardImageSever
{
    public enum SettingMode
    {
        HotKey,
    }
}
