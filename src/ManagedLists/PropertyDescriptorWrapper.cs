using System;
using System.ComponentModel;

namespace OblaVo.Bacchus.Windows.Occurrences.ManagedLists
{
	/// <summary>
	/// Proprty descriptor
	/// </summary>
	public class PropertyDescriptorWrapper : PropertyDescriptor
	{
		readonly PropertyDescriptor mPropertyDescriptor;
		private Type mType;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="descriptor"></param>
		/// <param name="type"></param>
		public PropertyDescriptorWrapper(PropertyDescriptor descriptor, Type type)
            : base(descriptor.DisplayName, null)
		{
			mPropertyDescriptor = descriptor;
			mType = type;
		}

		/// <summary>
		/// Determines whether the value of the property can be reset
		/// </summary>
		/// <param name="component"></param>
		/// <returns></returns>
		public override bool CanResetValue(object component)
		{
			return mPropertyDescriptor.CanResetValue(component);
		}

		/// <summary>
		/// Gets the descriptors component type
		/// </summary>
		public override Type ComponentType
		{
			get { return mType; }
		}

		/// <summary>
		/// Gets the value of the property
		/// </summary>
		/// <param name="component"></param>
		/// <returns></returns>
		public override object GetValue(object component)
		{
			return mPropertyDescriptor.GetValue(component);
		}

		/// <summary>
		/// Gets whether the property is read only
		/// </summary>
		public override bool IsReadOnly
		{
			get { return mPropertyDescriptor.IsReadOnly; }
		}

		/// <summary>
		/// Gets the property type
		/// </summary>
		public override Type PropertyType
		{
			get { return mPropertyDescriptor.PropertyType; }
		}

		/// <summary>
		/// Resets the value of the property
		/// </summary>
		/// <param name="component"></param>
		public override void ResetValue(object component)
		{
			mPropertyDescriptor.ResetValue(component);
		}

		/// <summary>
		/// Sets the value of the property
		/// </summary>
		/// <param name="component"></param>
		/// <param name="value"></param>
		public override void SetValue(object component, object value)
		{
			mPropertyDescriptor.SetValue(component, value);
		}

		/// <summary>
		/// Determines whether value should be serialized
		/// </summary>
		/// <param name="component"></param>
		/// <returns></returns>
		public override bool ShouldSerializeValue(object component)
		{
			return mPropertyDescriptor.ShouldSerializeValue(component);
		}

		/// <summary>
		/// Gets the attributes
		/// </summary>
		public override AttributeCollection Attributes
		{
			// The wrapped attributes are returned in place of the null set passed to the base
			// constructor.
			get { return mPropertyDescriptor.Attributes; }
		}
	}
}
