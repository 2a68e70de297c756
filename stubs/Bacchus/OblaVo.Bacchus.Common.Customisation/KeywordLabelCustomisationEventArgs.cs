// Stand-in for the host application's framework: lets a filter pane give a keyword field the customer's label.
using System;

namespace OblaVo.Bacchus.Common.Customisation
{
    /// <summary>A keyword field's path and the label to show for it (changeable by the handler).</summary>
    public class KeywordLabelCustomisationEventArgs : EventArgs
    {
        public KeywordLabelCustomisationEventArgs(string fieldPath, string displayLabel)
        {
            FieldPath = fieldPath;
            DisplayLabel = displayLabel;
        }

        /// <summary>The field's object path ("OccurrenceIncident.Number").</summary>
        public string FieldPath { get; private set; }

        /// <summary>The label shown; a handler may replace it.</summary>
        public string DisplayLabel { get; set; }
    }

    /// <summary>Asks for a keyword field's label.</summary>
    public delegate void KeywordLabelCustomisationEventHandler(object sender, KeywordLabelCustomisationEventArgs e);
}
