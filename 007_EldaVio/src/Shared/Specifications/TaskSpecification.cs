/*
 * Supplies task filters as expression trees: lookups by guid or task number, the hidden flag, a
 * check for other active tasks, a free-text search and a route-position filter. Task here is the
 * database-table type from the imported DataModels namespace, because System.Threading.Tasks is
 * not imported. Every method only builds a predicate and reads no data itself.
 */
using System;
using System.Linq.Expressions;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Enums;

namespace EldaVio.Shared.Specifications
{
    public class TaskSpecification
    {
        public static Expression<Func<Task, bool>> GuidIs(Guid guid)
        {
            return task => task.Guid.Equals(guid);
        }

        /// <summary>
        /// Compares against the Number property for an exact match, unlike the substring test on
        /// Number in StringToSearchIs.
        /// </summary>
        public static Expression<Func<Task, bool>> TaskNumIs(string taskNum)
        {
            return task => task.Number.Equals(taskNum);
        }

        /// <summary>
        /// Hidden and NotHidden test the same bool in opposite ways, so every task matches exactly
        /// one of them.
        /// </summary>
        public static Expression<Func<Task, bool>> NotHidden()
        {
            return task => task.IsHidden == false;
        }

        public static Expression<Func<Task, bool>> Hidden()
        {
            return task => task.IsHidden;
        }

		/// <summary>
		/// Matches any task other than the one with the given guid whose status is InProgress or
		/// EnRoute. For example, with task A en route and task B in progress, passing A's guid
		/// matches only B, and passing a guid that belongs to neither matches both.
		/// </summary>
		public static Expression<Func<Task, bool>> IsOtherTaskInProgress(Guid guid)
		{
			return task => !task.Guid.Equals(guid) && (task.Status == TaskStatus.InProgress || task.Status == TaskStatus.EnRoute);
		}

        /// <summary>
        /// Excludes hidden tasks, then matches when any of 49 text fields contains the search
        /// string as a substring. Those fields are customer name, time windows, Data1 to Data40,
        /// email, contact name, description, number, both phones and address. For example, "1234"
        /// finds a task whose Phone2 is "555-1234". When the expression is compiled and run in
        /// memory, string.Contains is ordinal and case-sensitive, and an empty search string is
        /// contained in every string. A database provider may translate the comparison differently.
        /// </summary>
        public static Expression<Func<Task, bool>> StringToSearchIs(string stringToSearch)
        {
            return task => task.IsHidden == false
                           && (task.CustomerName.Contains(stringToSearch)
                           || task.TimeWindows.Contains(stringToSearch)
                           || task.Data1.Contains(stringToSearch)
                           || task.Data2.Contains(stringToSearch)
                           || task.Data3.Contains(stringToSearch)
                           || task.Data4.Contains(stringToSearch)
                           || task.Data5.Contains(stringToSearch)
                           || task.Data6.Contains(stringToSearch)
                           || task.Data7.Contains(stringToSearch)
                           || task.Data8.Contains(stringToSearch)
                           || task.Data9.Contains(stringToSearch)
                           || task.Data10.Contains(stringToSearch)
                           || task.Data11.Contains(stringToSearch)
                           || task.Data12.Contains(stringToSearch)
                           || task.Data13.Contains(stringToSearch)
                           || task.Data14.Contains(stringToSearch)
                           || task.Data15.Contains(stringToSearch)
                           || task.Data16.Contains(stringToSearch)
                           || task.Data17.Contains(stringToSearch)
                           || task.Data18.Contains(stringToSearch)
                           || task.Data19.Contains(stringToSearch)
                           || task.Data20.Contains(stringToSearch)
                           || task.Data21.Contains(stringToSearch)
                           || task.Data22.Contains(stringToSearch)
                           || task.Data23.Contains(stringToSearch)
                           || task.Data24.Contains(stringToSearch)
                           || task.Data25.Contains(stringToSearch)
                           || task.Data26.Contains(stringToSearch)
                           || task.Data27.Contains(stringToSearch)
                           || task.Data28.Contains(stringToSearch)
                           || task.Data29.Contains(stringToSearch)
                           || task.Data30.Contains(stringToSearch)
                           || task.Data31.Contains(stringToSearch)
                           || task.Data32.Contains(stringToSearch)
                           || task.Data33.Contains(stringToSearch)
                           || task.Data34.Contains(stringToSearch)
                           || task.Data35.Contains(stringToSearch)
                           || task.Data36.Contains(stringToSearch)
                           || task.Data37.Contains(stringToSearch)
                           || task.Data38.Contains(stringToSearch)
                           || task.Data39.Contains(stringToSearch)
                           || task.Data40.Contains(stringToSearch)
                           || task.Email.Contains(stringToSearch)
                           || task.ContactName.Contains(stringToSearch)
                           || task.Description.Contains(stringToSearch)
                           || task.Number.Contains(stringToSearch)
                           || task.Phone1.Contains(stringToSearch)
                           || task.Phone2.Contains(stringToSearch)
                           || task.Address.Contains(stringToSearch));
        }

        /// <summary>
        /// The bound is strict. With orderInRoute 3, tasks of that work order at positions 1 and 2
        /// match but the one at 3 does not, so only tasks placed before the given stop are
        /// selected.
        /// </summary>
        public static Expression<Func<Task, bool>> WorkOrderIdIsAndOrderInRouteLessThan(int workOrderId, int orderInRoute)
        {
            return task => task.WorkOrderID.Equals(workOrderId) && task.OrderInRoute < orderInRoute;
        }
    }
}
