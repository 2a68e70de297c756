// Stand-in for the host application's host window: the administration console (management views, managed lists, settings).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Common.Windows.ListDetails;
using OblaVo.Bacchus.Common.Windows.ManagedLists;
using OblaVo.Bacchus.CommonTypes;
using OblaVo.Bacchus.NewCommonInterfaces;
using OblaVo.Filters.Controls;

namespace OblaVo.Bacchus.HostStandIn
{
    /// <summary>
    /// Opens what the host's administration console opens. The management views and controllers, their filter
    /// panes and the managed-list controllers come from the loaded modules (found by class name); the settings
    /// panels from the modules' IPlugin2.
    /// </summary>
    public class AdministrationConsole
    {
        public const string FormManagement = "Form management";
        public const string FieldManagement = "Field management";
        public const string ClassificationLists = "Classification lists";
        public const string NumberSequences = "Number sequences";

        private static readonly Dictionary<string, string[]> sViews = new Dictionary<string, string[]>
        {
            { FormManagement, new[] { "FormManagementView", "FormManagementViewController", "FormFilterViewController" } },
            { FieldManagement, new[] { "FieldManagementView", "FieldManagementViewController", "FieldFilterViewController" } },
            { ClassificationLists, new[] { "ClassificationListManagementView", "ClassificationManagementViewController", "ClassificationListFilterViewController" } },
            { NumberSequences, new[] { null, "OccurrenceNumberSequencesViewController", null } },
        };

        private readonly Host mHost;
        private readonly Form mOwner;
        private readonly HashSet<Control> mShownPanels = new HashSet<Control>();

        public AdministrationConsole(Host host, Form owner)
        {
            mHost = host;
            mOwner = owner;
        }

        /// <summary>The names of the management windows it can open.</summary>
        public static IEnumerable<string> ManagementWindows
        {
            get { return sViews.Keys; }
        }

        /// <summary>The controller of the last management window opened.</summary>
        public AppControllerBase LastController { get; private set; }

        /// <summary>Opens a management window (form, field, classification-list or number-sequence management).</summary>
        public Form Open(string name)
        {
            string[] names;
            if (!sViews.TryGetValue(name, out names))
            {
                throw new ArgumentException("Unknown administration window: " + name, "name");
            }
            Form form = new Form();
            form.Text = name;
            form.Size = new Size(820, 560);
            form.StartPosition = FormStartPosition.CenterParent;

            Control view = names[0] != null ? (Control)Activator.CreateInstance(FindType(names[0], typeof(Control))) : null;
            AppControllerBase controller = (AppControllerBase)CreateWithArguments(FindType(names[1], typeof(AppControllerBase)), view, form);
            controller.ParentForm = form;
            // The host hands a management controller its window's icon, which the controller gives its dialogs.
            PropertyInfo icon = controller.GetType().GetProperty("Icon", typeof(Image));
            if (icon != null && icon.CanWrite)
            {
                icon.SetValue(controller, form.Icon.ToBitmap(), null);
            }
            controller.InitializeAppController();
            Control shown = view ?? controller.View;
            if (shown != null)
            {
                shown.Dock = DockStyle.Fill;
                form.Controls.Add(shown);
            }
            controller.Activate(true);
            form.FormClosed += (s, e) => controller.Activate(false);
            if (names[2] != null)
            {
                PlaceFilterPane(form, CreateFilterController(FindType(names[2], typeof(AppControllerBase)), controller, view));
            }
            form.Show(mOwner);
            BaseListViewController listController = controller as BaseListViewController;
            if (listController != null)
            {
                listController.Search();
            }
            LastController = controller;
            return form;
        }

        /// <summary>
        /// Edits a managed list with the controller registered for its item type (or a module's
        /// "&lt;ItemTypeWithoutItem&gt;ManagedListController", "UserDefinedManagedListController" for reference
        /// lists, or the standard controller).
        /// </summary>
        public ManagedListController ManageList(ManagedListDescriptor descriptor)
        {
            Type controllerType = mHost.GetManagedListController(descriptor.TypeName) ?? FindManagedListController(descriptor.TypeName) ?? typeof(ManagedListController);
            ManagedListController controller = (ManagedListController)Activator.CreateInstance(controllerType, descriptor, (IWin32Window)mOwner);
            controller.InitializeAppController();
            controller.Activate(true);
            try
            {
                controller.ManageList();
            }
            finally
            {
                controller.Activate(false);
            }
            return controller;
        }

        /// <summary>Shows a module's settings panel; OK saves the module's settings.</summary>
        public DialogResult ShowModuleSettings(IPlugin2 plugin)
        {
            return ShowSettings(plugin, plugin.GetModuleSettingsPanel(), "Module settings");
        }

        /// <summary>Shows a module's launchpad settings panel; OK saves them and updates the tiles.</summary>
        public DialogResult ShowLaunchPadSettings(IPlugin2 plugin)
        {
            return ShowSettings(plugin, plugin.GetLaunchPadSettingsPanel(), "Launchpad settings");
        }

        /// <summary>The settings objects of the loaded modules.</summary>
        public ModuleSettingsList GetModuleSettingsList()
        {
            ModuleSettingsList list = new ModuleSettingsList();
            foreach (IPlugin plugin in mHost.Plugins)
            {
                BaseModule module = plugin as BaseModule;
                object settings = module != null ? module.GetModuleSettings() : null;
                if (settings != null)
                {
                    list.Add(settings);
                }
            }
            return list;
        }

        /// <summary>Loads a panel from the settings, and (accept) writes it back and saves.</summary>
        public void ApplySettings(IPlugin2 plugin, ISettingsPanel panel, bool accept)
        {
            if (accept)
            {
                panel.SaveToSettings();
                plugin.SaveSettings();
                HostMainForm main = mOwner as HostMainForm;
                if (main != null)
                {
                    main.PreferencesChanged();
                }
            }
        }

        private DialogResult ShowSettings(IPlugin2 plugin, ISettingsPanel panel, string title)
        {
            if (panel == null)
            {
                MessageBox.Show(mOwner, "This module has no " + title.ToLowerInvariant() + ".", title);
                return DialogResult.None;
            }
            panel.Initialize(GetModuleSettingsList());
            panel.LoadFromSettings();
            using (Form dialog = new Form())
            {
                dialog.Text = title + " - " + ((IPlugin)plugin).GetDisplayName();
                dialog.StartPosition = FormStartPosition.CenterParent;
                dialog.FormBorderStyle = FormBorderStyle.FixedDialog;
                dialog.MinimizeBox = false;
                dialog.MaximizeBox = false;
                Control control = (Control)panel;
                mShownPanels.Add(control);
                FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
                Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
                buttons.Controls.Add(cancel);
                buttons.Controls.Add(ok);
                control.Dock = DockStyle.Fill;
                dialog.ClientSize = new Size(Math.Max(control.Width, 320), control.Height + buttons.Height);
                dialog.Controls.Add(control);
                dialog.Controls.Add(buttons);
                dialog.AcceptButton = ok;
                dialog.CancelButton = cancel;
                DialogResult result = dialog.ShowDialog(mOwner);
                dialog.Controls.Remove(control);
                ApplySettings(plugin, panel, result == DialogResult.OK);
                return result;
            }
        }

        /// <summary>Disposes the settings panels it showed (a module may keep its panel for the next time).</summary>
        public void DisposeSettingsPanels()
        {
            foreach (Control panel in mShownPanels)
            {
                panel.Dispose();
            }
            mShownPanels.Clear();
        }

        private Type FindType(string name, Type baseType)
        {
            foreach (Assembly assembly in mHost.PluginAssemblies)
            {
                Type type = assembly.GetTypes().FirstOrDefault(t => t.Name == name && baseType.IsAssignableFrom(t) && !t.IsAbstract);
                if (type != null)
                {
                    return type;
                }
            }
            throw new InvalidOperationException("No loaded module offers " + name + ".");
        }

        private Type FindManagedListController(string itemTypeName)
        {
            // Reference lists are the user-defined lists; other lists are handled by
            // "<item type without Item>ManagedListController" when a module has one.
            string prefix = itemTypeName == "ReferenceListItem" ? "UserDefined"
                : itemTypeName.EndsWith("Item", StringComparison.Ordinal) ? itemTypeName.Substring(0, itemTypeName.Length - 4) : itemTypeName;
            foreach (Assembly assembly in mHost.PluginAssemblies)
            {
                Type type = assembly.GetTypes().FirstOrDefault(t => t.Name == prefix + "ManagedListController"
                    && typeof(ManagedListController).IsAssignableFrom(t) && !t.IsAbstract);
                if (type != null)
                {
                    return type;
                }
            }
            return null;
        }

        /// <summary>
        /// A management window's filter controller: given the management controller when its constructor takes
        /// it, else given the management view through the property that takes it.
        /// </summary>
        private static AppControllerBase CreateFilterController(Type type, AppControllerBase management, Control view)
        {
            ConstructorInfo constructor = type.GetConstructor(new[] { management.GetType() });
            if (constructor != null)
            {
                return (AppControllerBase)constructor.Invoke(new object[] { management });
            }
            AppControllerBase filter = (AppControllerBase)Activator.CreateInstance(type);
            PropertyInfo viewProperty = type.GetProperties().First(p => p.CanWrite && view != null && p.PropertyType.IsInstanceOfType(view));
            viewProperty.SetValue(filter, view, null);
            return filter;
        }

        /// <summary>Places the filter controller's pane beside the management window's list, active while the window is open.</summary>
        private static void PlaceFilterPane(Form form, AppControllerBase filter)
        {
            PropertyInfo paneProperty = filter.GetType().GetProperties().First(p => typeof(FilterPane).IsAssignableFrom(p.PropertyType));
            Control pane = (Control)paneProperty.GetValue(filter, null);
            filter.InitializeAppController();
            pane.Dock = DockStyle.Left;
            pane.Width = 230;
            form.Width += pane.Width;
            form.Controls.Add(new Splitter { Dock = DockStyle.Left });
            form.Controls.Add(pane);
            filter.Activate(true);
            form.FormClosed += (s, e) => filter.Activate(false);
        }

        private static object CreateWithArguments(Type type, Control view, Form form)
        {
            foreach (ConstructorInfo constructor in type.GetConstructors().OrderByDescending(c => c.GetParameters().Length))
            {
                ParameterInfo[] parameters = constructor.GetParameters();
                object[] arguments = new object[parameters.Length];
                bool ok = true;
                bool viewGiven = false;
                for (int i = 0; i < parameters.Length && ok; i++)
                {
                    // The view goes to the first parameter that takes it; a later window parameter gets the form.
                    Type parameterType = parameters[i].ParameterType;
                    if (view != null && !viewGiven && parameterType.IsInstanceOfType(view))
                    {
                        arguments[i] = view;
                        viewGiven = true;
                    }
                    else if (parameterType.IsInstanceOfType(form))
                    {
                        arguments[i] = form;
                    }
                    else
                    {
                        ok = false;
                    }
                }
                if (ok)
                {
                    return constructor.Invoke(arguments);
                }
            }
            throw new InvalidOperationException("Cannot create " + type.Name + ".");
        }
    }
}
