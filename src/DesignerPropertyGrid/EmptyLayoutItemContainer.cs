using System;
using System.ComponentModel;
using System.Drawing.Design;

using DevExpress.XtraLayout;

namespace OblaVo.Bacchus.Windows.Occurrences.DesignerPropertyGrid
{
	/// <summary>
	/// ICustomTypeDescriptor for Layout Control Items.
	/// </summary>
	public class EmptyLayoutItemContainer : FieldContainer, ICustomTypeDescriptor
	{
		private EmptySpaceItem mLayoutControlItem;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="lci"></param>
		/// <param name="filter"></param>
		public EmptyLayoutItemContainer(EmptySpaceItem lci, bool filter)
			: base(filter)
		{
			mLayoutControlItem = lci;
		}

		#region ICustomTypeDescriptor Members

		/// <summary>
		/// Gets the attributes of mLayoutControlItem
		/// </summary>
		/// <returns></returns>
		public AttributeCollection GetAttributes()
		{
			// With null here, and from the event and default-member methods below, the grid shows
			// no attributes, events or defaults for this object.
			return null;
		}

		/// <summary>
		/// Gets the class name of the control
		/// </summary>
		/// <returns></returns>
		public string GetClassName()
		{
			return TypeDescriptor.GetClassName( this, true );
		}

		/// <summary>
		/// Gets the component name
		/// </summary>
		/// <returns></returns>
		public string GetComponentName()
		{
			return TypeDescriptor.GetComponentName( this, true );
		}

		/// <summary>
		/// Gets the TypeConverter
		/// </summary>
		/// <returns></returns>
		public TypeConverter GetConverter()
		{
			return TypeDescriptor.GetConverter( this, true );
		}

		/// <summary>
		/// Gets the default event
		/// </summary>
		/// <returns></returns>
		public EventDescriptor GetDefaultEvent()
		{
			return null;
		}

		/// <summary>
		/// Gets the default property
		/// </summary>
		/// <returns></returns>
		public PropertyDescriptor GetDefaultProperty()
		{
			return null;
		}

		/// <summary>
		/// Gets the editor
		/// </summary>
		/// <param name="editorBaseType"></param>
		/// <returns></returns>
		public object GetEditor(Type editorBaseType)
		{
			// A PropertyEditor is returned only when it matches the requested editor base type.
			var lEditor = new PropertyEditor();
			if( editorBaseType != null && editorBaseType.IsInstanceOfType( lEditor ) )
				return lEditor;
			return TypeDescriptor.GetEditor( this, editorBaseType, true );
		}

		/// <summary>
		/// Gets the event collection
		/// </summary>
		/// <returns></returns>
		public EventDescriptorCollection GetEvents()
		{
			return null;
		}

		/// <summary>
		/// Gets the event collection with attributes
		/// </summary>
		/// <param name="attributes"></param>
		/// <returns></returns>
		public EventDescriptorCollection GetEvents(Attribute[] attributes)
		{
			return null;
		}

		/// <summary>
		/// Gets the property collection
		/// </summary>
		/// <returns></returns>
		public PropertyDescriptorCollection GetProperties()
		{
			return GetProperties( null );
		}

		/// <summary>
		/// Gets the property collection with attributes
		/// </summary>
		/// <param name="attributes"></param>
		/// <returns></returns>
		public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
		{
			// The visible property list comes from PropertyFactory, not from reflection over this
			// class.
			return PropertyFactory.GetProperties( mLayoutControlItem, this, attributes );
		}

		/// <summary>
		/// Gets the property owner
		/// </summary>
		/// <param name="pd"></param>
		/// <returns></returns>
		public object GetPropertyOwner(PropertyDescriptor pd)
		{
			// Property reads and writes go through this container, which routes them to
			// SetProperty and GetProperty by name.
			return this;
		}

		/// <summary>
		/// Method to set a property to a value
		/// </summary>
		/// <param name="propertyName"></param>
		/// <param name="value"></param>
		public override void SetProperty( string propertyName, object value )
		{
			switch( propertyName )
			{
				case "Label":
					// An empty or null label hides the text as well as clearing it.
					mLayoutControlItem.TextVisible = value != null && !string.IsNullOrEmpty( value.ToString() );
					mLayoutControlItem.Text = value == null ? string.Empty : value.ToString();
					break;
					
				case "Minimum Height":
					int lMinSize;
					// A value that is not an integer is silently ignored. A null value throws on
					// ToString.
					if(!int.TryParse(value.ToString(),out lMinSize))
						break;

					// Only the Size height is taken from the input; the width is kept from the
					// item's current MinSize.
					mLayoutControlItem.MinSize = new System.Drawing.Size( mLayoutControlItem.MinSize.Width, lMinSize );
					break;

				default:
					// The name is passed as ArgumentException's paramName, so the {0} in the
					// message is never filled.
					throw new ArgumentException( "Property {0} does not exist.", propertyName );
			}
		}

		/// <summary>
		/// Method to get a property value
		/// </summary>
		/// <param name="propertyName"></param>
		/// <returns></returns>
		public override object GetProperty( string propertyName )
		{
			switch( propertyName )
			{
				case "Label":
					// When the text is hidden the label reads as empty, which mirrors how
					// SetProperty hides empty labels.
					return mLayoutControlItem.TextVisible ? mLayoutControlItem.Text : string.Empty;
						
				case "Minimum Height":
					return mLayoutControlItem.MinSize.Height;

				default:
					throw new ArgumentException( "Property {0} does not exist.", propertyName );
			}
		}

		/// <summary>
		/// Method to reset a property value to its default
		/// </summary>
		/// <param name="propertyName"></param>
		public override void ResetProperty( string propertyName )
		{
			switch( propertyName )
			{
				case "Label":
					mLayoutControlItem.Text = string.Empty;
					break;

				case "Minimum Height":
					// The default minimum is 0 wide by 25 high.
					mLayoutControlItem.MinSize = new System.Drawing.Size( 0, 25 );
					break;
				default:
					throw new ArgumentException( "Property {0} does not exist.", propertyName );
			}
		}
		#endregion
	}
}
