/*
 * Hotkey whose equality and hash depend only on Key, compared ordinally. Two instances with the
 * same key therefore match in sets and dictionaries; a null Key hashes to 0.
 */
namespace WpfCommon.Models.Config
{
    /// <summary>
    /// 快捷键，按键相同即相等
    /// </summary>
    public class HotkeyModel
    {
        public string Key { get; set; }

        public override bool Equals(object obj)
        {
            HotkeyModel other = obj as HotkeyModel;
            return other != null && string.Equals(Key, other.Key);
        }

        public override int GetHashCode()
        {
            return Key == null ? 0 : Key.GetHashCode();
        }
    }
}
