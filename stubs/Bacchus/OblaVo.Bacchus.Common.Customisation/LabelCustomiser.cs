// Stand-in for the host application's framework: gives controls and grid columns the customer's label for their object path.
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace OblaVo.Bacchus.Common.Customisation
{
    /// <summary>
    /// Component that remembers an object path ("Occurrence.Title") for each control and, on
    /// ProcessControls, sets the control's Text to the customer's label for the path (the designer's
    /// text stays when the customer has none).
    /// </summary>
    [ProvideProperty("ObjectPath", typeof(object))]
    public class LabelCustomiser : Component
    {
        private readonly Dictionary<object, string> mPaths = new Dictionary<object, string>();
        private readonly List<object> mOrder = new List<object>();

        public LabelCustomiser()
        {
        }

        public LabelCustomiser(IContainer container) : this()
        {
            if (container != null)
            {
                container.Add(this);
            }
        }

        /// <summary>Customisation settings saved by the designer (opaque).</summary>
        public object CustomisationData { get; set; }

        /// <summary>The property set from the label.</summary>
        protected virtual string TextPropertyName
        {
            get { return "Text"; }
        }

        public void SetObjectPath(object target, string path)
        {
            if (target == null)
            {
                return;
            }
            if (!mPaths.ContainsKey(target))
            {
                mOrder.Add(target);
            }
            mPaths[target] = path;
        }

        public string GetObjectPath(object target)
        {
            string path;
            return target != null && mPaths.TryGetValue(target, out path) ? path : null;
        }

        /// <summary>Sets each registered object's text to the label of its path.</summary>
        public void ProcessControls()
        {
            foreach (object target in mOrder)
            {
                string path = mPaths[target];
                if (string.IsNullOrEmpty(path) || !ClientCustomisationCache.Instance.HasLabel(path))
                {
                    continue;
                }
                PropertyInfo property = target.GetType().GetProperty(TextPropertyName, typeof(string));
                if (property != null && property.CanWrite)
                {
                    property.SetValue(target, ClientCustomisationCache.Instance.GetLabel(path), null);
                }
            }
        }
    }

    /// <summary>LabelCustomiser for grid columns: sets their Caption.</summary>
    public class DevExpressGridColumnLabelCustomiser : LabelCustomiser
    {
        public DevExpressGridColumnLabelCustomiser()
        {
        }

        public DevExpressGridColumnLabelCustomiser(IContainer container) : base(container)
        {
        }

        protected override string TextPropertyName
        {
            get { return "Caption"; }
        }
    }
}
