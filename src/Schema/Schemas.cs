/*
 * Returns a stream over the occurrence incident XSD embedded as a manifest resource in this
 * assembly, and throws when that resource is absent.
 */
namespace OblaVo.Bacchus.Windows.Occurrences.Schema
{
    using System.IO;

    using System.Reflection;

    using System;

    public class Schemas
    {

        /// <summary>
        /// Gets the occurrence incident object schema.
        /// </summary>
        public static Stream GetOccurrenceIncidentObjectSchema()
        {
            Stream s = typeof(Schemas).Assembly.GetManifestResourceStream(
                "OblaVo.Bacchus.Windows.Occurrences.Schema.OccurrenceIncidentSchema.xsd");

            // GetManifestResourceStream returns null for an unknown name, so a renamed resource
            // fails here with a message that names it.
            if (s == null)
            {
                throw new NullReferenceException(
                    String.Format("Could not get {0} from assembly", "OblaVo.Bacchus.Windows.Occurrences.Schema.OccurrenceIncidentSchema.xsd"));
            }

            return s;
        }
    }
}
