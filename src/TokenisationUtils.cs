/*
 * Extension helpers that put the {OccurrenceIncident} token in front of a label and then resolve
 * tokens through TokenCustomiser.
 */
using System;

using OblaVo.Bacchus.Common.Customisation;

namespace OblaVo.Bacchus.Windows.Occurrences
{
    /// <summary>
    /// Provides utilities to work with token substitution of the {OccurrenceIncident} token.
    /// </summary>
    public static class TokenisationUtils
    {
        private const string IncidentToken = "{OccurrenceIncident}";
        private const string IncidentNodePath = "OccurrenceIncident";

        public static string AppendTokenizedIncidentToLabel(this string label)
        {
            // The token is prefixed with a space, e.g. "Stages" becomes "{OccurrenceIncident}
            // Stages", and tokens are then resolved across the whole string.
            label = string.Format("{0} {1}", IncidentToken, label);
            return TokenCustomiser.ResolveTokens(label);
        }

        public static string ReplaceAndCustomisePathAndAppendTokenizedIncidentToLabel(string path, string partToReplace)
        {
            // Every occurrence of partToReplace in path is replaced, and the result is looked up
            // as a customised label key.
            string label = path.Replace(partToReplace, IncidentNodePath);
            label = OblaVo.Bacchus.Common.Customisation.ClientCustomisationCache.Instance.GetLabel(label);

            return AppendTokenizedIncidentToLabel(label);
        }
    }
}
