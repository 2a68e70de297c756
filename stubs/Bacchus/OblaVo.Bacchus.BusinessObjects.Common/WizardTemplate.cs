// Stand-in for the application's business objects: a wizard that creates a record of another module step by step.
using System;

namespace OblaVo.Bacchus.BusinessObjects.Common
{
    /// <summary>A wizard: its name, the type of record it makes and its definition.</summary>
    [Serializable]
    public class WizardTemplate
    {
        public WizardTemplate(int id, string name, string wizardType, string wizardData)
        {
            ID = id;
            Name = name ?? String.Empty;
            WizardType = wizardType ?? String.Empty;
            WizardData = wizardData ?? String.Empty;
        }

        public int ID { get; private set; }
        public string Name { get; private set; }

        /// <summary>The type of record the wizard makes ("Incident" for non-conformances).</summary>
        public string WizardType { get; private set; }

        /// <summary>The wizard's definition.</summary>
        public string WizardData { get; private set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
