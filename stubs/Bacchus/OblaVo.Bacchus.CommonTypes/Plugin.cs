// Stand-in for the host application's framework: the second plug-in interface and settings panels.
using System;
using System.Collections.ObjectModel;
using OblaVo.Bacchus.NewCommonInterfaces;

namespace OblaVo.Bacchus.CommonTypes
{
    /// <summary>The settings objects of the modules, handed to settings panels.</summary>
    public class ModuleSettingsList : Collection<object>
    {
    }

    /// <summary>A panel that edits settings: loads them, lets the user change them, writes them back.</summary>
    public interface ISettingsPanel
    {
        void Initialize(ModuleSettingsList moduleSettingsList);
        void LoadFromSettings();
        void SaveToSettings();
    }

    /// <summary>A settings panel for the launchpad defaults.</summary>
    public interface IDefaultSettingsPanel : ISettingsPanel
    {
    }

    /// <summary>Fields a module offers for group editing.</summary>
    public class GroupEditFieldList : Collection<string>
    {
    }

    /// <summary>Module services beyond IPlugin: post-initialisation, settings and security ID.</summary>
    public interface IPlugin2
    {
        void PostInitialise(IHost host);
        short AccessSecurityID { get; }
        ISettingsPanel GetModuleSettingsPanel();
        ISettingsPanel GetLaunchPadSettingsPanel();
        ISettingsPanel GetLaunchPadGeneralPanel();
        IDefaultSettingsPanel GetLaunchPadDefaultSettingsPanel();
        void SaveSettings();
        GroupEditFieldList GetGroupEditFieldList();
        void ListsUpdated(DateTime windowStart, string[] listNames);
    }

    /// <summary>A module told when lists it shows changed.</summary>
    public interface IWindowedListUpdateClient
    {
        string RootObjectIDPath { get; }
        void ListsUpdated(string[] listNames);
    }
}
