/*
 * Edits designer field properties in the property grid. "Default" opens DefaultValueDialog modally
 * and stores the result through CustomFieldContainer.SetProperty. The fixed-choice properties drop
 * down a list box of their allowed strings. Every other name gets no editor button. The selection
 * closes the drop-down, and the chosen string is returned to the grid.
 */
namespace OblaVo.Bacchus.Windows.Occurrences.DesignerPropertyGrid
{
	using System;
	using System.ComponentModel;
	using System.Drawing.Design;
	using System.Windows.Forms;
	using System.Windows.Forms.Design;
	using System.Windows.Forms.Design.Behavior;

	public sealed class PropertyEditor : UITypeEditor, IDisposable
	{
		private ListBox combo;
		IWindowsFormsEditorService service;

		public override UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
		{
			// Without a context no property name is known, so no editor is offered.
			if(context == null)
				return UITypeEditorEditStyle.None;

			switch (context.PropertyDescriptor.Name)
			{
				case "Default":
					return UITypeEditorEditStyle.Modal;
				// "Control Type" gets a drop-down but EditValue adds no items for it, so its list
				// is empty.
				case "Control Type":
				case "Multi-Select?":
				case "For Office Use?":
				case "Label Justification":
				case "Free re-sizing?":
				case "Force Single Line":
					return UITypeEditorEditStyle.DropDown;
				default:
					return UITypeEditorEditStyle.None;
			}
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			CustomFieldContainer element = (context.Instance is CustomFieldContainer) ? (CustomFieldContainer)context.Instance : null;
			service = provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;

			if(context.PropertyDescriptor.Name == "Default")
			{
				DefaultValueDialog control = new DefaultValueDialog();
				control.Setup(element.Element);

				object oldValue = element.GetProperty(context.PropertyDescriptor.Name);
				if(oldValue != null)
				{
					if(oldValue is string)
						oldValue = ((string)oldValue == "Empty") ? string.Empty : oldValue;

					control.Value = oldValue;
				}

				if (service.ShowDialog(control) == DialogResult.OK)
				{
					if(element.Element.DataType == "date")
					{
						// A date dialog hosts a CheckEdit, so Value is a bool; checked stores
						// "Today", unchecked stores an empty string.
						if((bool)control.Value)
						{
							element.SetProperty(context.PropertyDescriptor.Name, "Today");
							return "Today";
						}

						element.SetProperty(context.PropertyDescriptor.Name, "");
						return "";
					}

					element.SetProperty(context.PropertyDescriptor.Name, control.Value);
					return control.Value;
				}

				// On cancel the element's current default is returned, so the grid value is left
				// unchanged.
				return element.Element.DefaultValue;
			}

			combo	= new ListBox();

			switch(context.PropertyDescriptor.Name)
			{
				case "Multi-Select?":
				case "For Office Use?":
				case "Free re-sizing?":
				case "Force Single Line":
					combo.Items.Add("True");
					combo.Items.Add("False");
					break;

				case "Label Justification":
					combo.Items.Add("Left");
					combo.Items.Add("Right");
					break;
			}

			// Preselects the current value; text not among the items leaves nothing selected.
			combo.SelectedItem = value != null ? value.ToString() : null;

        	// drop down the combo so that the user can select an entry
        	combo.SelectedIndexChanged += new EventHandler(combo_SelectedIndexChanged);
        	// DropDownControl blocks until CloseDropDown is called or the drop-down is dismissed,
        	// then the selection is returned.
        	service.DropDownControl(combo);
        	return combo.SelectedItem;
		}
        
		private void combo_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Any change of selection closes the drop-down, so one click picks the value.
			if(combo.SelectedItem != null || combo.SelectedItem.ToString() != string.Empty)
				service.CloseDropDown();

		}
		public void Dispose()
		{
			combo.Dispose();
			System.GC.SuppressFinalize(this);
		}
	}
}
