namespace OblaVo.Bacchus.Windows.Occurrences.DesignerPropertyGrid
{
	/// <summary>
	/// Abstract class for property containers
	/// </summary>
	public abstract class FieldContainer
	{
		private bool mFilter;

		/// <summary>
		/// Method to set a property to a value
		/// </summary>
		/// <param name="propertyName"></param>
		/// <param name="value"></param>
		public abstract void SetProperty( string propertyName, object value );

		/// <summary>
		/// Method to get a property value
		/// </summary>
		/// <param name="propertyName"></param>
		/// <returns></returns>
		public abstract object GetProperty(string propertyName);

		/// <summary>
		/// Method to reset a property value to its default
		/// </summary>
		/// <param name="propertyName"></param>
		public abstract void ResetProperty(string propertyName);

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="filter"></param>
		protected FieldContainer(bool filter)
		{
			// Fixed at construction and read-only afterwards.
			mFilter = filter;
		}

		/// <summary>
		/// Gets whether the property is for the filter
		/// </summary>
		public bool Filter
		{
			get { return mFilter; }
		}
	}
}
