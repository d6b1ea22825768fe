/*
 * Orders Syncfusion group results so groups whose key contains the ItemsScanned text sort after
 * other groups; every other pair compares equal.
 */
using System;
using System.Collections.Generic;
using Syncfusion.DataSource.Extensions;
namespace EldaVio.Pages
{
	public class CustomGroupComparer : IComparer<GroupResult>
	{
		public int Compare(GroupResult x, GroupResult y)
		{
			// A group with a zero or negative count compares equal to anything.
			if (x.Count > 0 && y.Count > 0)
			{
				bool xScanned = x.Key.ToString().Contains(Globals.Strings.ItemsScanned);
				bool yScanned = y.Key.ToString().Contains(Globals.Strings.ItemsScanned);
				if (xScanned != yScanned)
				{
					return xScanned ? 1 : -1;
				}
			}
			return 0;
		}
	}
}
