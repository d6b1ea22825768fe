/*
 * Orders grouped list headers: null groups sort last, the group keyed Strings.General sorts after
 * every other group, and the rest compare by key text, case-insensitively in the current culture.
 */
using System;
using Syncfusion.DataSource.Extensions;
using System.Collections.Generic;

namespace EldaVio.Globals
{
    public class GroupHeaderComparer : IComparer<GroupResult>
    {
        public int Compare(GroupResult x, GroupResult y)
        {
            if (x == null && y == null)
                return 0;
            if (x == null)
                return 1;
            if (y == null)
                return -1;
            if (y.Key.ToString().Equals(Strings.General))
                return -1;
            if (x.Key.ToString().Equals(Strings.General))
                return 1;

            return string.Compare(x.Key.ToString(), y.Key.ToString(), StringComparison.CurrentCultureIgnoreCase);
        }
    }
}
