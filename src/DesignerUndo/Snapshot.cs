using System.Collections.Generic;

using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Windows.Occurrences;
using System.Windows.Forms;

namespace OblaVo.Bacchus.Windows.Occurrences.DesignerUndo
{
	/// <summary>
	/// Snapshot class that will be placed in the undo stack, contains the dev express layinfo
	/// and the cristalview information for the layout item
	/// </summary>
	public class Snapshot
	{
        private SnapshotType mSnapshotType;
        private string mLayoutInfo;
        private IList<UIElement> mAffectedFields;
        private FormFieldProperty mAffectedProperty;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="type"></param>
        /// <param name="layoutInfo"></param>
        /// <param name="fields"></param>
        /// <param name="property"></param>
        public Snapshot(SnapshotType type, string layoutInfo, IList<UIElement> fields, FormFieldProperty property)
        {
            mSnapshotType = type;
            mLayoutInfo = layoutInfo;
            // The list is stored as passed, not copied, so later changes by the caller show
            // through AffectedFields.
            mAffectedFields = fields;
            mAffectedProperty = property;
        }

        /// <summary>
        /// Gets the type of snapshot
        /// </summary>
        public SnapshotType SnapshotType
        {
            get { return mSnapshotType; }
        }

        /// <summary>
        /// Gets the layout info
        /// </summary>
        public string LayoutInfo
        {
            get { return mLayoutInfo; }
        }

        /// <summary>
        /// Gets the affected fields
        /// </summary>
        public IList<UIElement> AffectedFields
        {
            get { return mAffectedFields; }
        }

        /// <summary>
        /// Gets the affected property
        /// </summary>
        public FormFieldProperty AffectedProperty
        {
            get { return mAffectedProperty; }
        }
	}
}
