namespace OblaVo.Bacchus.Windows.Occurrences.Views
{
    using OblaVo.Bacchus.BusinessObjects.Attributes;

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;

    using OblaVo.Bacchus.BusinessObjects.Occurrences;
    using OblaVo.Bacchus.Common.Customisation;
    using OblaVo.Bacchus.Common.Windows.Core;

    using Alsavia.SQL.Metadata;

    public class OccurrencePropertyHelper
    {
        public static PropertyDescriptor[] GetProperties()
        {
            var enumerable = TypeDescriptor.GetProperties(typeof(Occurrence));
            var occurrenceDescriptor = BacchusClientMetadata.GetObjectDescriptor("Occurrence");
            IEnumerable<BusinessObjectFieldDescriptor> proxyDescriptors =
                occurrenceDescriptor.FieldDescriptors.Where(
                    f => !f.IsDynamicField || f.IsSummaryField);

            int originalCount = enumerable.Count;
            int proxyCount = proxyDescriptors.Count();
            int totalCount = originalCount + proxyCount;

            var propertyDescriptors = new PropertyDescriptor[totalCount];
            for (int i = 0; i < originalCount; i++)
            {
                propertyDescriptors[i] = new OccurrencePropertyDescriptorWrapper(enumerable[i]);
            }
            int index = originalCount;
            foreach (BusinessObjectFieldDescriptor proxyDescriptor in proxyDescriptors)
            {
                propertyDescriptors[index] = new OccurrencePropertyDescriptorWrapper(
                    new OccurrenceProxyUIElementPropertyDescriptor(proxyDescriptor.Name, proxyDescriptor.DataKind, new Attribute[] { new VisibilityAttribute(VisibilityTargets.ListLayoutDesigner) }));
                index++;
            }
            
            return propertyDescriptors;
        }

        public static PropertyDescriptor[] GetAllProperties()
        {
            var enumerable = TypeDescriptor.GetProperties(typeof(Occurrence));
            var occurrenceDescriptor = BacchusClientMetadata.GetObjectDescriptor("Occurrence");
            var uiElementList = OccurrencesModule.OccurrencesModuleListCache.UIElementList;

            int originalCount = enumerable.Count;
            int proxyCount = uiElementList.Count();
            int totalCount = originalCount + proxyCount;

            PropertyDescriptor[] propertyDescriptors = new PropertyDescriptor[totalCount];
            for (int i = 0; i < originalCount; i++)
            {
                propertyDescriptors[i] = new OccurrencePropertyDescriptorWrapper(enumerable[i]);
            }
          
            int index = originalCount;
            foreach (var uiElement in uiElementList)
            {
                propertyDescriptors[index] = new OccurrencePropertyDescriptorWrapper(
                    new OccurrenceProxyUIElementPropertyDescriptor(uiElement.ElementName, GetDataKindFromUIElementType(uiElement.DataType), new Attribute[] { new VisibilityAttribute(VisibilityTargets.ListLayoutDesigner) }));
                index++;
            }

            return propertyDescriptors;
        }


        private static DataKind GetDataKindFromUIElementType(string datatype)
        {
            switch (datatype)
            {
                case ("string"):
                   return DataKind.String;

                case ("numeric"):
                    return DataKind.Decimal;

                case ("boolean"):
                    return DataKind.Bit;

                case ("DateTime"):
                    return DataKind.DateTime;

                case ("list"):
                case ("list-reference"):
                    return DataKind.String;
                default: return DataKind.Unknown;
            }

 
        }
    }   
}
