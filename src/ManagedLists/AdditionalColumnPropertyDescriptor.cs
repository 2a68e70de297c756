using System;
using System.ComponentModel;

using OblaVo.Bacchus.BusinessObjects.Core.ReferenceLists;

namespace OblaVo.Bacchus.Windows.Occurrences.ManagedLists
{
	/// <summary>
	/// Property descriptor for additional column rows
	/// </summary>
	public class AdditionalColumnPropertyDescriptor : PropertyDescriptor
	{
		private AdditionalColumnRow mColumnRow;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="row"></param>
		/// <param name="attributes"></param>
		public AdditionalColumnPropertyDescriptor( AdditionalColumnRow row, Attribute[] attributes )
			: base( row.ColumnName, attributes )
		{
			mColumnRow = row;
		}

		/// <summary>
		/// Determines whether the column value can be reset
		/// </summary>
		/// <param name="component"></param>
		/// <returns></returns>
		public override bool CanResetValue( object component )
		{
			return false;
		}

		/// <summary>
		/// Gets the component type
		/// </summary>
		public override Type ComponentType
		{
			get { return typeof( UserDefinedManagedListWrapper ); }
		}

		/// <summary>
		/// Gets the value for the component (column)
		/// </summary>
		/// <param name="component"></param>
		/// <returns></returns>
		public override object GetValue( object component )
		{
			// The component must be a UserDefinedListItemWrapper, otherwise the cast throws.
			// ComponentType still reports UserDefinedManagedListWrapper.
			ReferenceListItem lItem = ( ( UserDefinedListItemWrapper )component ).Item;

			// The first row whose column name matches wins.
			foreach( AdditionalColumnRow lColumnRow in lItem.AdditionalData )
				if( lColumnRow.ColumnName == mColumnRow.ColumnName )
					return lColumnRow.ColumnValue;

			// When the item has no matching column, the descriptor row's own value is returned as
			// a fallback.
			return mColumnRow.ColumnValue;
		}

		/// <summary>
		/// Gets whether the property is read only
		/// </summary>
		public override bool IsReadOnly
		{
			get { return true; }
		}

		/// <summary>
		/// Gets the type of the property
		/// </summary>
		public override Type PropertyType
		{
			get { return typeof( string ); }
		}

		/// <summary>
		/// Resetting the value is not supported, the property is read only
		/// </summary>
		/// <param name="component"></param>
		public override void ResetValue( object component )
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Setting the value is not supported, the property is read only
		/// </summary>
		/// <param name="component"></param>
		/// <param name="value"></param>
		public override void SetValue( object component, object value )
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Determines whether the value should be serialized
		/// </summary>
		/// <param name="component"></param>
		/// <returns></returns>
		public override bool ShouldSerializeValue( object component )
		{
			return false;
		}
	}
}
