// Stand-in for the host application's framework: the customer's labels (one label for each key).
using System;
using System.Collections.Generic;
using System.Text;

namespace OblaVo.Bacchus.Common.Customisation
{
    /// <summary>
    /// Holds the labels the customer gave to object paths and tokens ("Occurrence.Title", "Incidents").
    /// A key without a custom label gets the host's own wording for it when it has one ("OccurrenceIncident"
    /// is an "Incident" to the user), else a label made from its last part ("Occurrence.ReportedDate" gives
    /// "Reported Date").
    /// </summary>
    public class ClientCustomisationCache
    {
        private static readonly ClientCustomisationCache sInstance = new ClientCustomisationCache();
        private static readonly Dictionary<string, string> sHostLabels = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "OccurrenceIncident", "Incident" },
            { "OccurrenceIncidents", "Incidents" }
        };
        private readonly Dictionary<string, string> mLabels = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public static ClientCustomisationCache Instance
        {
            get { return sInstance; }
        }

        /// <summary>Raised when a label is set or removed.</summary>
        public event EventHandler LabelsChanged;

        /// <summary>The label for a key.</summary>
        public string GetLabel(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                return string.Empty;
            }
            lock (mLabels)
            {
                string label;
                if (mLabels.TryGetValue(key, out label))
                {
                    return label;
                }
            }
            string hostLabel;
            return sHostLabels.TryGetValue(key, out hostLabel) ? hostLabel : DefaultLabel(key);
        }

        /// <summary>True when the customer set a label for the key.</summary>
        public bool HasLabel(string key)
        {
            lock (mLabels)
            {
                return key != null && mLabels.ContainsKey(key);
            }
        }

        /// <summary>Sets the customer's label for a key; null removes it.</summary>
        public void SetLabel(string key, string label)
        {
            lock (mLabels)
            {
                if (label == null)
                {
                    mLabels.Remove(key);
                }
                else
                {
                    mLabels[key] = label;
                }
            }
            EventHandler handler = LabelsChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        /// <summary>Label made from the key: its last dotted part with the words split.</summary>
        public static string DefaultLabel(string key)
        {
            string name = key;
            int dot = name.LastIndexOf('.');
            if (dot >= 0 && dot < name.Length - 1)
            {
                name = name.Substring(dot + 1);
            }
            StringBuilder builder = new StringBuilder(name.Length + 8);
            for (int i = 0; i < name.Length; i++)
            {
                char c = name[i];
                if (c == '_')
                {
                    builder.Append(' ');
                    continue;
                }
                if (i > 0 && char.IsUpper(c) && (char.IsLower(name[i - 1]) || (i + 1 < name.Length && char.IsLower(name[i + 1]) && char.IsUpper(name[i - 1]))))
                {
                    builder.Append(' ');
                }
                builder.Append(c);
            }
            return builder.ToString().Replace("  ", " ").Trim();
        }
    }
}
