// Stand-in for DevExpress LookAndFeel: the paint style settings of a control (plain properties).
namespace DevExpress.LookAndFeel
{
    /// <summary>The paint style of a control.</summary>
    public enum LookAndFeelStyle
    {
        Flat,
        UltraFlat,
        Style3D,
        Office2003,
        Skin
    }

    /// <summary>A control's look-and-feel: style, skin and whether the application default applies.</summary>
    public class UserLookAndFeel
    {
        /// <param name="owner">The control the settings belong to (not used: painting is WinForms').</param>
        public UserLookAndFeel(object owner)
        {
            Style = LookAndFeelStyle.Skin;
            SkinName = "Default";
            UseDefaultLookAndFeel = true;
        }

        public LookAndFeelStyle Style { get; set; }
        public string SkinName { get; set; }
        public bool UseDefaultLookAndFeel { get; set; }
        public bool UseWindowsXPTheme { get; set; }

        /// <summary>Switches to the named skin.</summary>
        public void SetSkinStyle(string skinName)
        {
            SkinName = skinName;
            Style = LookAndFeelStyle.Skin;
            UseDefaultLookAndFeel = false;
        }
    }
}
