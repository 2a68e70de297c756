// Stand-in for DevExpress LookAndFeel: the paint style settings of a control (plain properties).
using System;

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
        private readonly object mOwner;
        private LookAndFeelStyle mStyle = LookAndFeelStyle.Skin;
        private string mSkinName = "Default";
        private bool mUseDefaultLookAndFeel = true;
        private bool mUseWindowsXPTheme;

        /// <summary>Raised when a setting changes.</summary>
        public event EventHandler StyleChanged;

        public UserLookAndFeel(object owner)
        {
            mOwner = owner;
        }

        /// <summary>The look-and-feel of the application, used by controls whose UseDefaultLookAndFeel is true.</summary>
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel(null);

        public object OwnerControl
        {
            get { return mOwner; }
        }

        public LookAndFeelStyle Style
        {
            get { return mStyle; }
            set { mStyle = value; mUseDefaultLookAndFeel = false; OnStyleChanged(); }
        }

        public string SkinName
        {
            get { return mSkinName; }
            set { mSkinName = value ?? string.Empty; OnStyleChanged(); }
        }

        public bool UseDefaultLookAndFeel
        {
            get { return mUseDefaultLookAndFeel; }
            set { mUseDefaultLookAndFeel = value; OnStyleChanged(); }
        }

        public bool UseWindowsXPTheme
        {
            get { return mUseWindowsXPTheme; }
            set { mUseWindowsXPTheme = value; OnStyleChanged(); }
        }

        /// <summary>The style in force: this one's, or the application default's.</summary>
        public LookAndFeelStyle ActiveStyle
        {
            get { return mUseDefaultLookAndFeel && this != Default ? Default.ActiveStyle : mStyle; }
        }

        /// <summary>Switches to the named skin.</summary>
        public void SetSkinStyle(string skinName)
        {
            mSkinName = skinName ?? string.Empty;
            mStyle = LookAndFeelStyle.Skin;
            mUseDefaultLookAndFeel = false;
            OnStyleChanged();
        }

        public void Assign(UserLookAndFeel source)
        {
            mStyle = source.mStyle;
            mSkinName = source.mSkinName;
            mUseDefaultLookAndFeel = source.mUseDefaultLookAndFeel;
            mUseWindowsXPTheme = source.mUseWindowsXPTheme;
            OnStyleChanged();
        }

        private void OnStyleChanged()
        {
            if (StyleChanged != null)
            {
                StyleChanged(this, EventArgs.Empty);
            }
        }
    }
}
