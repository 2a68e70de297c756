/*
 * Lets a property grid edit one designer field: a UIElement and the LayoutControlItem that shows
 * it on the design canvas. The grid asks this container for its properties through
 * ICustomTypeDescriptor, gets descriptors built by PropertyFactory, and those descriptors call
 * back into GetProperty, SetProperty and ResetProperty. Values the user sets are kept in the
 * element's FormFieldPropertyList. Unset values are read live from the element or the layout item.
 * ApplyProperty then pushes a value onto the canvas, so stored state and on-screen layout stay in
 * step.
 */
namespace OblaVo.Bacchus.Windows.Occurrences.DesignerPropertyGrid
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	using DevExpress.Utils;
	using DevX = OblaVo.Bacchus.Common.UI.DevX;
	using DevExpress.XtraLayout;

	using OblaVo.Bacchus.BusinessObjects.Occurrences;
	using OblaVo.Bacchus.Windows.Occurrences.Factories;
	using OblaVo.Bacchus.Windows.OccurrencesControls;

	public class CustomFieldContainer : FieldContainer, ICustomTypeDescriptor
	{
		UIElement mUIElement;
		/// <summary>
		/// Layout item that ApplyProperty changes; the check-array properties apply only when its
		/// Control is a CheckArray.
		/// </summary>
		LayoutControlItem mLayoutControlItem;

		bool mFilter;

		public UIElement Element
		{
			get{return mUIElement;}
		}

		/// <summary>
		/// Constructs a custom field container (derrived from an XI element).
		/// </summary>
		/// <param name="element"></param>
		/// <param name="lci"></param>
		/// <param name="filter">true iff this Type Descriptor is used for a filter control, false means occurrence control</param>
		public CustomFieldContainer(UIElement element, LayoutControlItem lci, bool filter) : base(filter)
		{
			mUIElement = element;
			mLayoutControlItem = lci;

			mFilter = filter;
		}

		#region ICustomTypeDescriptor Interface

		public System.ComponentModel.AttributeCollection GetAttributes()
		{
			return null;
		}

		public string GetClassName()
		{
			return TypeDescriptor.GetClassName(this, true);
		}

		public string GetComponentName()
		{
			return TypeDescriptor.GetComponentName(this, true);
		}

		public TypeConverter GetConverter()
		{
			return TypeDescriptor.GetConverter(this, true);
		}

		public EventDescriptor GetDefaultEvent()
		{
			return null;
		}

		public PropertyDescriptor GetDefaultProperty()
		{
			return null;
		}

		public object GetEditor(Type editorBaseType)
		{
			// Every property gets the same editor whatever editorBaseType asks for; PropertyEditor
			// decides by property name whether to show a dialog, a drop-down or nothing.
			return new PropertyEditor();
		}

		public EventDescriptorCollection GetEvents()
		{
			return null;
		}

		public EventDescriptorCollection GetEvents(Attribute[] attributes)
		{
			return null;
		}

		public PropertyDescriptorCollection GetProperties()
		{
			return GetProperties(null);
		}

		public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
		{
			// attributes is null when reached through the parameterless overload above.
			return PropertyFactory.GetProperties(mUIElement, this, attributes);
		}

		public object GetPropertyOwner(PropertyDescriptor pd)
		{
			// Returning this makes the grid pass this container to each descriptor, whose
			// GetValue, SetValue and ResetValue route back into the methods below.
			return this;
		}

		#endregion

		public override void SetProperty(string propertyName, object value)
		{
			bool propertyExists = false;
			// Every entry with a matching name is updated, so duplicates stay in step; a new entry
			// is added only when none matched.
			foreach(FormFieldProperty prop in mUIElement.FormFieldPropertyList)
			{
				if (prop.PropertyName == propertyName)
				{
					propertyExists = true;
					prop.Value = value;
				}
			}

			if(propertyExists == false)
			{
				FormFieldProperty prop = new FormFieldProperty();
				prop.PropertyName = propertyName;
				prop.Value = value;
				prop.FieldName = mUIElement.ElementName;
				prop.ReadOnly = PropertyFactory.IsPropertyReadOnly(propertyName);

				mUIElement.FormFieldPropertyList.Add(prop);
			}

			// Names ApplyProperty has no case for, such as "Default" or "For Office Use?", are
			// only stored and change nothing on the canvas.
			ApplyProperty(propertyName,value);
		}

		/// <summary>
		/// A value stored on the element wins; otherwise the value is read from the element itself
		/// or from its layout item, so the grid always shows what the canvas shows.
		/// </summary>
		public override object GetProperty(string propertyName)
		{
			FormFieldProperty stored = mUIElement.FormFieldPropertyList.PropertyByName(propertyName);
			if (stored != null)
				return stored.Value;

			CheckArray chk = mLayoutControlItem.Control as CheckArray;
			switch (propertyName)
			{
				case "Field Name":
					return mUIElement.FieldName;
				case "Data Type":
					return mUIElement.DataType;
				case "Control Type":
					return mUIElement.ControlType;
				case "For Office Use?":
					return mUIElement.OfficeUseOnly.ToString();
				case "Confidential?":
					return mUIElement.IsConfidential.ToString();
				case "Label":
					return mUIElement.DefaultLabel;
				case "Label Justification":
					// Near maps to "Left"; any other alignment, Center included, reads as "Right".
					return mLayoutControlItem.AppearanceItemCaption.TextOptions.HAlignment == HorzAlignment.Near ? "Left" : "Right";
				case "Label Width":
					return mLayoutControlItem.TextSize.Width.ToString();
				case "Multi-Select?":
					// Reads "False" when the hosted control is not a CheckArray.
					return (chk != null && chk.MultiSelect).ToString();
				case "Force Single Line":
					return (chk != null && chk.UseSingleLine).ToString();
				case "Free re-sizing?":
					return (mLayoutControlItem.SizeConstraintsType == SizeConstraintsType.Default).ToString();
			}
			// "Default" and any other unset property have no value until one is stored.
			return null;
		}

		#region Private Methods

		private string GetListIdentifier(int listID)
		{
			return string.Format("{0}-{1}","ReferenceListItem",listID);
		}

		#endregion


		public override void ResetProperty(string propertyName)
		{
		

			switch (propertyName)
			{
				case "Label Width":
					// AutoSize lets the layout measure the caption; storing and applying that
					// measured width then pins it as a custom size.
					mLayoutControlItem.TextAlignMode = TextAlignModeItem.AutoSize;
					SetProperty("Label Width", mLayoutControlItem.TextSize.Width);
					break;
				case "Label Justification":
					mLayoutControlItem.AppearanceItemCaption.TextOptions.HAlignment = HorzAlignment.Far;
					break;
			}

			FormFieldProperty toRemove = null;
			foreach(FormFieldProperty prop in mUIElement.FormFieldPropertyList)
			{
				if (prop.PropertyName == propertyName)
					toRemove = prop;
			}

			if(toRemove != null)
				mUIElement.FormFieldPropertyList.Remove(toRemove);

			// With the stored entry gone, GetProperty falls back to the live value, so this
			// reapplies what the canvas shows: for "Label Justification" the Far alignment set
			// above reads back as "Right" and stays Far.
			ApplyProperty(propertyName,GetProperty(propertyName));
		}

		#region Apply Property

		public void ApplyProperty(string propertyName, object value)
		{
			switch(propertyName)
			{
				case "Label Justification":

					if(value.ToString() == "Left")
						mLayoutControlItem.AppearanceItemCaption.TextOptions.HAlignment = HorzAlignment.Near;
					else
						mLayoutControlItem.AppearanceItemCaption.TextOptions.HAlignment = HorzAlignment.Far;
					break;

				case "Label Width":

					int width;
					// Null, empty or non-numeric widths are ignored; BeginUpdate and EndUpdate
					// wrap the mode and size change into one layout update.
					if(value != null && value.ToString() != string.Empty && int.TryParse(value.ToString(),out width))
					{
						mLayoutControlItem.Owner.BeginUpdate();
						mLayoutControlItem.TextAlignMode = TextAlignModeItem.CustomSize;
						mLayoutControlItem.TextSize = new Size(width, mLayoutControlItem.TextSize.Height);
						mLayoutControlItem.Owner.EndUpdate();
					}
					break;

				case "Label":

					string strValue = value.ToString();
					// Doubling each ampersand stops the caption treating & as a mnemonic prefix,
					// so "A&B" is shown literally.
					strValue = strValue.Replace("&","&&");
					mLayoutControlItem.Text = strValue;

					// A new caption changes the text length, so the label width is re-measured by
					// resetting it.
					ResetProperty("Label Width");

					break;
				
				case "Multi-Select?":

					CheckArray chk	= mLayoutControlItem.Control as CheckArray;
					if (chk != null)
						chk.MultiSelect	= bool.Parse(value.ToString());

					// Any stored default is dropped when the selection mode changes; "Default" has
					// no apply case, so only the stored entry is removed.
					ResetProperty("Default");
						
					break;

				case "Force Single Line":
					((CheckArray)mLayoutControlItem.Control).UseSingleLine = bool.Parse(value.ToString());
					break;

				case "Free re-sizing?":
					DevX.XtraLayoutControlHelper.Lock(mLayoutControlItem, bool.Parse(value.ToString()));
					break;
			}
		}

		#endregion

		public bool IsFieldReadOnly(string propertyName)
		{
			switch (propertyName)
			{
				case "Field Name":
				case "Data Type":
				case "Control Type":
					return true;

				case "Multi-Select?":
					// Multi-Select is locked when the factory reports the control type as
					// multi-select, and editable otherwise.
					return ControlFactory.IsMultiSelect(mUIElement.ControlType);
			}
			return false;
		}


	}
}
