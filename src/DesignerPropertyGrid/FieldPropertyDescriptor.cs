namespace OblaVo.Bacchus.Windows.Occurrences.DesignerPropertyGrid
{
	using System;
	using System.ComponentModel;
	using OblaVo.Bacchus.Windows.OccurrencesControls;

	/// <summary>
	/// Property descriptor for a field property shown in the designer property grid.
	/// </summary>
	public class FieldPropertyDescriptor: PropertyDescriptor
	{
		private string mPropertyName;
		private bool mReadOnly;
		private string mCategory;
		private string mTooltip;
		private bool mGroupField;
		

		/// <summary>
		/// Gets the collection of attributes for this member.
		/// </summary>
		public override AttributeCollection Attributes
		{
			get
			{
				// The array has three slots only when the property is a group field, so the filter
				// tab can select it by that attribute.
				Attribute[] attrvalues = new Attribute[mGroupField? 3: 2];
				attrvalues[0] = new CategoryAttribute(mCategory);
				attrvalues[1] = new DescriptionAttribute(mTooltip);

				if(mGroupField)
					attrvalues[2] = new GroupFieldAttribute();
				
				return new AttributeCollection(attrvalues);
			}
			
		}

		public override object GetEditor(Type editorBaseType)
		{
			return new PropertyEditor();
		}


		/// <summary>
		/// Initializes a new instance of the FieldPropertyDescriptor class.
		/// </summary>
		public FieldPropertyDescriptor(string name, string category, string tooltip, bool readOnly, bool groupField) : base(name,null)
		{
			mPropertyName = name;
			mReadOnly = readOnly;
			mCategory = category;
			mGroupField = groupField;
			mTooltip = tooltip;
		}

		/// <summary>
		/// Returns whether resetting an object changes its value.
		/// </summary>
		public override bool CanResetValue(object component)
		{
			return true;
		}

		/// <summary>
		/// Returns component property value.
		/// </summary>
		public override object GetValue(object component)
		{
			FieldContainer fc = component as FieldContainer;

			return fc.GetProperty(mPropertyName);
		}

		/// <summary>
		/// Sets the value of the component to a different value.
		/// </summary>
		public override void SetValue(object component, object value)
		{
			FieldContainer fc = component as FieldContainer;

			fc.SetProperty(mPropertyName, value);
		}

		/// <summary>
		/// Resets the value for this property of the component to the default value.
		/// </summary>
		public override void ResetValue(object component)
		{
			FieldContainer fc = component as FieldContainer;

			fc.ResetProperty(mPropertyName);
		}

		/// <summary>
		/// Determines a value indicating whether the value of this property needs to be persisted.
		/// </summary>
		public override bool ShouldSerializeValue(object component)
		{
			// Returning false means the grid never shows the value in bold as changed from its
			// default.
			return false;
		}

		/// <summary>
		/// Gets the type of the component this property is bound to.
		/// </summary>
		public override Type ComponentType
		{
			get{return typeof(FieldContainer);}
		}

		/// <summary>
		/// Gets a value indicating whether this property is read-only.
		/// </summary>
		public override bool IsReadOnly
		{
			get{return mReadOnly;}
		}

		/// <summary>
		/// Gets the type of the property.
		/// </summary>
		public override Type PropertyType
		{
			// All values are presented as strings, and the dropdown and dialog editors convert
			// them as needed.
			get{return typeof(string);}
		}

	}
}
