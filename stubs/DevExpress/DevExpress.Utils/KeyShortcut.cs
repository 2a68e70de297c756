// Stand-in for DevExpress Utils: KeyShortcut, a key combination.
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>A keyboard shortcut (a key with its modifiers).</summary>
    public class KeyShortcut
    {
        private readonly Keys mKey;

        public KeyShortcut(Keys key)
        {
            mKey = key;
        }

        public Keys Key
        {
            get { return mKey; }
        }

        /// <summary>True when the shortcut names a key.</summary>
        public bool IsExist
        {
            get { return (mKey & Keys.KeyCode) != Keys.None; }
        }

        public override string ToString()
        {
            return IsExist ? new KeysConverter().ConvertToString(mKey) : string.Empty;
        }

        public override bool Equals(object obj)
        {
            KeyShortcut other = obj as KeyShortcut;
            return other != null && other.mKey == mKey;
        }

        public override int GetHashCode()
        {
            return (int)mKey;
        }
    }
}
