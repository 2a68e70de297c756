/*
 * Property-grid tab "Field Properties" that lists a field container's properties through
 * TypeDescriptor. For a container used as a filter, a GroupFieldAttribute is added to the filter
 * attributes, so only descriptors carrying that attribute are listed. Other containers get the
 * caller's attributes unchanged, or no filtering at all.
 */
namespace OblaVo.Bacchus.Windows.Occurrences.DesignerPropertyGrid
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms.Design;

	public class DesignerPropertyTab: PropertyTab
	{
		public override PropertyDescriptorCollection GetProperties (object component, Attribute[] attributes)
		{
			PropertyDescriptorCollection pc;

			// A null filter is treated as empty so the length checks below hold.
			if(attributes == null)
				attributes = new Attribute[0];

			Attribute[] extraAttribs = new Attribute[0];

			// The cast throws for any component that is not a FieldContainer.
			if(((FieldContainer)component).Filter)
			{
				extraAttribs = new Attribute[attributes.Length + 1];
				for (int i = 0; i < attributes.Length; i++)
				{
					extraAttribs[i] = attributes[i];
				}

				// Example: two incoming attributes give an array of three, with the group
				// attribute at index 2.
				extraAttribs[attributes.Length] = new OblaVo.Bacchus.Windows.Occurrences.DesignerPropertyGrid.GroupFieldAttribute();
			}

			if(extraAttribs.Length > 0)
			{
				pc = TypeDescriptor.GetProperties(component, extraAttribs);
			}
			else if(attributes.Length > 0)
			{
				pc = TypeDescriptor.GetProperties(component, attributes);
			}
			else
			{
				pc = TypeDescriptor.GetProperties(component);

			}
			
			return pc;

		}

		public override PropertyDescriptorCollection GetProperties (object component)
		{
			return this.GetProperties(component,null);
		}

		public override string TabName
		{ 
			get { return "Field Properties"; }
		}

		public override Bitmap Bitmap 
		{
			// A blank 16×16 icon, newly created on each read.
			get { return new Bitmap(16,16); }
		}
	}
}
