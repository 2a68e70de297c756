// Stand-in for the host application's framework: small helpers of the windows (application icon, casts, condition display values).
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace OblaVo.Bacchus.Common.Windows.Core
{
    /// <summary>The application's icon for its windows.</summary>
    public static class IconUtils
    {
        private static Icon sApplicationIcon;

        /// <summary>The icon of the running application (the process's executable icon).</summary>
        public static Icon ApplicationIcon
        {
            get
            {
                if (sApplicationIcon == null)
                {
                    try
                    {
                        sApplicationIcon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
                    }
                    catch (ArgumentException)
                    {
                        sApplicationIcon = SystemIcons.Application;
                    }
                }
                return sApplicationIcon;
            }
        }

        /// <summary>Gives the window the application's icon.</summary>
        public static void LoadIcon(Form form)
        {
            if (form != null)
            {
                form.Icon = ApplicationIcon;
            }
        }
    }

    /// <summary>Cast helpers.</summary>
    public static class ObjectExtensions
    {
        /// <summary>The object as T (an InvalidCastException when it is not one).</summary>
        public static T CastTo<T>(this object value)
        {
            return (T)value;
        }
    }

    /// <summary>Turns the values of search conditions into display text: IDs of listed records become their names.</summary>
    public class BusinessObjectDataProvider2
    {
        /// <summary>The text of a condition value for a field ("Occurrence.ReportTypeID" 3 -> the report type's name).</summary>
        public string GetDisplayText(string fieldName, object value)
        {
            if (value == null)
            {
                return string.Empty;
            }
            string member = fieldName ?? string.Empty;
            int dot = member.LastIndexOf('.');
            member = dot >= 0 ? member.Substring(dot + 1) : member;
            if (member.EndsWith("ID") && member.Length > 2)
            {
                string listName = member.Substring(0, member.Length - 2);
                if (listName.EndsWith("Person"))
                {
                    listName = "Person";
                }
                IEnumerable list = OblaVo.Bacchus.Core.Components.LookupListCache.Instance.GetList(listName) as IEnumerable;
                if (list != null)
                {
                    foreach (object item in list)
                    {
                        PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(item);
                        PropertyDescriptor id = properties.Find("ID", false);
                        if (id != null && Equals(Convert.ToString(id.GetValue(item)), Convert.ToString(value)))
                        {
                            PropertyDescriptor name = properties.Find("FullName", false) ?? properties.Find("Name", false);
                            return name != null ? Convert.ToString(name.GetValue(item)) : item.ToString();
                        }
                    }
                }
            }
            return Convert.ToString(value);
        }
    }
}
