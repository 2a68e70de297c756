/*
 * Pairs a toolbox item's name with a display name read from the module's resources.
 */
namespace OblaVo.Bacchus.Windows.Occurrences.Views
{
    public class ToolboxItem
    {
        string mName;

        public ToolboxItem(string name)
        {
            mName = name;
        }

        public string Name
        {
            get { return mName; }
            set { mName = value; }
        }

        public string DisplayName
        {
            // The resource key is the name plus "Text", so "Filter" reads "FilterText".
            get { return OccurrenceModuleResources.ResourceManager.GetString(mName + "Text"); }
        }
    }
}
