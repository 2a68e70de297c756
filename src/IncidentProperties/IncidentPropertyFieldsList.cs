/*
 * Lists two incident fields, each added as a display label paired with the property name it reads,
 * "Costs" and "TotalCost".
 */
using OblaVo.Bacchus.Common.Windows.PropertySections;

namespace OblaVo.Bacchus.Windows.Occurrences.IncidentProperties
{
    /// <summary>
    /// Properties list for incident properties.
    /// </summary>
    public class IncidentPropertyFieldsList : PropertyFieldsList
    {
        public IncidentPropertyFieldsList()
        {
        }

        protected override void PopulatePropertyLists()
        {
            mProperties.AddPropertyItem("Costs", "Costs");
            mProperties.AddPropertyItem("Total Cost", "TotalCost");
        }

    }
}
