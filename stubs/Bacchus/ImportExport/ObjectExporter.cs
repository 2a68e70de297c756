// Stand-in for the host application's framework: exports business objects to XML following an XSD schema.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.Schema;

namespace ImportExport
{
    /// <summary>An object being exported, with the objects above it (collections count as a level).</summary>
    public class ObjectWrapper
    {
        public ObjectWrapper(object innerObject, ObjectWrapper parent)
        {
            InnerObject = innerObject;
            Parent = parent;
        }

        public object InnerObject { get; private set; }
        public ObjectWrapper Parent { get; private set; }

        /// <summary>The object levelsUp levels above (0: this one); null above the top.</summary>
        public object GetInnerObject(int levelsUp)
        {
            ObjectWrapper wrapper = this;
            for (int i = 0; i < levelsUp && wrapper != null; i++)
            {
                wrapper = wrapper.Parent;
            }
            return wrapper != null ? wrapper.InnerObject : null;
        }
    }

    /// <summary>Asks for the value of a property of an exported object; PropertyValue starts with the object's own value.</summary>
    public class GetPropertyValueEventArgs : EventArgs
    {
        public GetPropertyValueEventArgs(ObjectWrapper wrapper, string propertyName, object propertyValue, bool includeConfidential)
        {
            Wrapper = wrapper;
            PropertyName = propertyName;
            PropertyValue = propertyValue;
            IncludeConfidential = includeConfidential;
        }

        public ObjectWrapper Wrapper { get; private set; }
        public string PropertyName { get; private set; }
        public object PropertyValue { get; set; }

        /// <summary>True when the export includes confidential data.</summary>
        public bool IncludeConfidential { get; private set; }
    }

    /// <summary>A top-level object was written.</summary>
    public class BusinessObjectExportedEventArgs : EventArgs
    {
        public BusinessObjectExportedEventArgs(ObjectWrapper wrapper)
        {
            Wrapper = wrapper;
        }

        public ObjectWrapper Wrapper { get; private set; }
    }

    /// <summary>
    /// Writes objects as XML shaped by a schema: the schema's root element holds one element per object;
    /// each element of an object's type is the property of that name (simple values as text, complex
    /// types as nested objects, repeated elements as the items of a collection).
    /// </summary>
    public class ObjectExporter
    {
        private readonly XmlSchemaSet mSchemas = new XmlSchemaSet();
        private readonly XmlSchemaElement mRoot;

        public ObjectExporter(Stream schema)
        {
            if (schema == null)
            {
                throw new ArgumentNullException("schema");
            }
            mSchemas.Add(XmlSchema.Read(schema, null));
            mSchemas.Compile();
            foreach (XmlSchemaElement element in mSchemas.GlobalElements.Values)
            {
                mRoot = element;
                break;
            }
            if (mRoot == null)
            {
                throw new ArgumentException("The schema has no root element.", "schema");
            }
        }

        public bool IncludeConfidential { get; set; }

        public event EventHandler<GetPropertyValueEventArgs> GetPropertyValue;
        public event EventHandler<BusinessObjectExportedEventArgs> BusinessObjectExported;

        /// <summary>Writes the objects; returns how many were written.</summary>
        public int Export(IEnumerable<object> objects, TextWriter output)
        {
            XmlWriterSettings settings = new XmlWriterSettings { Indent = true };
            int count = 0;
            using (XmlWriter writer = XmlWriter.Create(output, settings))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement(mRoot.Name);
                XmlSchemaElement item = FirstChild(mRoot);
                foreach (object obj in objects)
                {
                    if (obj == null || item == null)
                    {
                        continue;
                    }
                    ObjectWrapper wrapper = new ObjectWrapper(obj, null);
                    WriteObject(writer, item, wrapper);
                    count++;
                    EventHandler<BusinessObjectExportedEventArgs> handler = BusinessObjectExported;
                    if (handler != null)
                    {
                        handler(this, new BusinessObjectExportedEventArgs(wrapper));
                    }
                }
                writer.WriteEndElement();
                writer.WriteEndDocument();
            }
            return count;
        }

        private void WriteObject(XmlWriter writer, XmlSchemaElement element, ObjectWrapper wrapper)
        {
            writer.WriteStartElement(element.Name);
            XmlSchemaComplexType type = element.ElementSchemaType as XmlSchemaComplexType;
            XmlSchemaSequence sequence = type != null ? type.ContentTypeParticle as XmlSchemaSequence : null;
            if (sequence != null)
            {
                foreach (XmlSchemaObject particle in sequence.Items)
                {
                    XmlSchemaElement child = particle as XmlSchemaElement;
                    if (child != null)
                    {
                        WriteProperty(writer, child, wrapper);
                    }
                }
            }
            writer.WriteEndElement();
        }

        private void WriteProperty(XmlWriter writer, XmlSchemaElement child, ObjectWrapper wrapper)
        {
            object value = ReadValue(wrapper, child.Name);
            if (value == null)
            {
                return;
            }
            XmlSchemaComplexType complex = child.ElementSchemaType as XmlSchemaComplexType;
            if (complex == null)
            {
                string text = ToText(value, child.ElementSchemaType != null ? child.ElementSchemaType.Datatype : null);
                if (text != null)
                {
                    writer.WriteElementString(child.Name, text);
                }
                return;
            }
            XmlSchemaElement repeated = FirstChild(child);
            if (repeated != null && repeated.MaxOccurs > 1 && value is IEnumerable && !(value is string))
            {
                writer.WriteStartElement(child.Name);
                ObjectWrapper collection = new ObjectWrapper(value, wrapper);
                foreach (object item in (IEnumerable)value)
                {
                    if (item == null)
                    {
                        continue;
                    }
                    XmlSchemaComplexType itemType = repeated.ElementSchemaType as XmlSchemaComplexType;
                    if (itemType == null)
                    {
                        writer.WriteElementString(repeated.Name, ToText(item));
                    }
                    else
                    {
                        WriteObject(writer, repeated, new ObjectWrapper(item, collection));
                    }
                }
                writer.WriteEndElement();
                return;
            }
            WriteObject(writer, child, new ObjectWrapper(value, wrapper));
        }

        private object ReadValue(ObjectWrapper wrapper, string propertyName)
        {
            object value = null;
            object inner = wrapper.InnerObject;
            if (inner != null)
            {
                PropertyInfo property = inner.GetType().GetProperty(propertyName, BindingFlags.Public | BindingFlags.Instance);
                if (property != null && property.GetIndexParameters().Length == 0)
                {
                    value = property.GetValue(inner, null);
                }
            }
            EventHandler<GetPropertyValueEventArgs> handler = GetPropertyValue;
            if (handler != null)
            {
                GetPropertyValueEventArgs args = new GetPropertyValueEventArgs(wrapper, propertyName, value, IncludeConfidential);
                handler(this, args);
                value = args.PropertyValue;
            }
            return value;
        }

        private static XmlSchemaElement FirstChild(XmlSchemaElement element)
        {
            XmlSchemaComplexType type = element.ElementSchemaType as XmlSchemaComplexType;
            XmlSchemaSequence sequence = type != null ? type.ContentTypeParticle as XmlSchemaSequence : null;
            if (sequence == null)
            {
                return null;
            }
            foreach (XmlSchemaObject item in sequence.Items)
            {
                XmlSchemaElement child = item as XmlSchemaElement;
                if (child != null)
                {
                    return child;
                }
            }
            return null;
        }

        /// <summary>
        /// The value as text of the schema's data type: a date held as text is written as an XML date; an
        /// empty text of a type other than string is left out (null).
        /// </summary>
        private static string ToText(object value, XmlSchemaDatatype datatype)
        {
            XmlTypeCode code = datatype != null ? datatype.TypeCode : XmlTypeCode.String;
            string text = value as string;
            if (text != null && code != XmlTypeCode.String)
            {
                if (text.Trim().Length == 0)
                {
                    return null;
                }
                if (code == XmlTypeCode.DateTime || code == XmlTypeCode.Date)
                {
                    value = DateTime.Parse(text, CultureInfo.CurrentCulture);
                }
            }
            if (value is DateTime && code == XmlTypeCode.Date)
            {
                return XmlConvert.ToString((DateTime)value, "yyyy-MM-dd");
            }
            return ToText(value);
        }

        private static string ToText(object value)
        {
            if (value is DateTime)
            {
                return XmlConvert.ToString((DateTime)value, XmlDateTimeSerializationMode.RoundtripKind);
            }
            if (value is bool)
            {
                return XmlConvert.ToString((bool)value);
            }
            IFormattable formattable = value as IFormattable;
            return formattable != null ? formattable.ToString(null, CultureInfo.InvariantCulture) : value.ToString();
        }
    }
}
