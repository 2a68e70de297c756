/*
 * Parameterless marker attribute carrying no data or behaviour.
 */
using System;

namespace OblaVo.Bacchus.Windows.Occurrences.DesignerPropertyGrid
{
	public class GroupFieldAttribute : Attribute
	{
		public GroupFieldAttribute()
		{
		}
	}
}
