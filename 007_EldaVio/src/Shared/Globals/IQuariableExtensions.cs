/*
 * Builds a multi-key sort over a queryable of Task rows from a comma-separated text spec such as
 * "DueDate DESC,Number". Segments are read left to right, and each one is added as the next
 * tie-breaker on a single ordered query, so the first segment is the primary key. A segment ending
 * in " DESC" sorts descending, and any other segment sorts ascending. Segments that name no known
 * column are skipped without error. Only the query expression is built here; the rows are sorted
 * when the caller enumerates the result.
 */
using EldaVio.Shared.DataModels.DatabaseTables;
using System.Linq;

namespace EldaVio.Shared.Globals
{
	public static class IQuariableExtensions
	{
		/// <summary>
		/// orderByString must not be null, because Split is called on it directly. An empty string
		/// yields one empty segment that matches no case, so the query comes back ordered only by a
		/// constant key. Matching is exact and case-sensitive, and segments are not trimmed: in
		/// "DueDate, Number" the second segment is " Number", which matches nothing and is dropped.
		/// </summary>
		public static IOrderedQueryable<Task> OrderBy(this IQueryable<Task> tasks, string orderByString)
		{
			// A constant key gives every row the same value, so this ordering changes nothing by
			// itself. Its job is to turn the query into an IOrderedQueryable, so that every real
			// key, including the first, can be added with ThenBy in the loop. Because the argument
			// is a lambda, this call resolves to Queryable.OrderBy and does not recurse into this
			// method.
			var orderedTasks = tasks.OrderBy(x => 0);
			// Keys are added in segment order, so a repeated column cannot change the result: in
			// "DueDate,DueDate DESC" the second key only breaks ties among rows whose DueDate is
			// already equal.
			foreach (var sort in orderByString.Split(','))
			{
				// The test needs the exact uppercase " DESC" with its leading space. A segment
				// such as "Number desc" falls through to the ascending branch, matches no case
				// there, and is ignored.
				if (sort.EndsWith(" DESC"))
				{
					// Replace removes every occurrence of " DESC", not only the one at the end, so
					// "Number DESC" becomes "Number". A segment with extra spaces, such as "Number
					// DESC", leaves "Number " and matches nothing.
					switch (sort.Replace(" DESC", ""))
					{
						// ResolvePriority is negated before sorting, which flips its direction
						// compared with every other column. With priorities 1, 3 and 2 the keys
						// are -1, -3 and -2, so this descending sort yields 1, 2, 3, lowest
						// priority first.
						case nameof(Task.ResolvePriority):
							orderedTasks = orderedTasks.ThenByDescending(t => t.ResolvePriority * -1);
							break;
						case nameof(Task.OrderInRoute):
							orderedTasks = orderedTasks.ThenByDescending(t => t.OrderInRoute);
							break;
						case nameof(Task.DueDate):
							orderedTasks = orderedTasks.ThenByDescending(t => t.DueDate);
							break;
						// TaskTypeName is not a Task member, so a literal name is matched here.
						// The key reads the related TaskType's Name, and tasks without a TaskType
						// get an empty-string key, so they share one key rather than dereferencing
						// a null TaskType.
						case "TaskTypeName":
							orderedTasks = orderedTasks.ThenByDescending(t => (t.TaskType == null) ? "" : t.TaskType.Name);
							break;
						case nameof(Task.StartDate):
							orderedTasks = orderedTasks.ThenByDescending(t => t.StartDate);
							break;
						case nameof(Task.Number):
							orderedTasks = orderedTasks.ThenByDescending(t => t.Number);
							break;
						// Each DataN name, Data1 through Data40, maps straight to the property of
						// the same name with no conversion. Each therefore sorts by that
						// property's own type and comparison.
						case nameof(Task.Data1):
							orderedTasks = orderedTasks.ThenByDescending(t => t.Data1);
							break;
						case nameof(Task.Data2):
							orderedTasks = orderedTasks.ThenByDescending(t => t.Data2);
							break;
						case nameof(Task.Data3):
							orderedTasks = orderedTasks.ThenByDescending(t => t.Data3);
							break;
						case nameof(Task.Data4):
							orderedTasks = orderedTasks.ThenByDescending(t => t.Data4);
							break;
						case nameof(Task.Data5):
							orderedTasks = orderedTasks.ThenByDescending(t => t.Data5);
							break;
						case nameof(Task.Data6):
							orderedTasks = orderedTasks.ThenByDescending(t => t.Data6);
							break;
						case nameof(Task.Data7):
							orderedTasks = orderedTasks.ThenByDescending(t => t.Data7);
							break;
						case nameof(Task.Data8):
							orderedTasks = orderedTasks.ThenByDescending(t => t.Data8);
							break;
						case nameof(Task.Data9):
							orderedTasks = orderedTasks.ThenByDescending(t => t.Data9);
							break;
						case nameof(Task.Data10):
							orderedTasks = orderedTasks.ThenByDescending(t => t.Data10);
							break;
						case nameof(Task.Data11):
							orderedTasks = orderedTasks.ThenByDescending(t => t.Data11);
							break;
						case nameof(Task.Data12):
							orderedTasks = orderedTasks.ThenByDescending(t => t.Data12);
							break;
						case nameof(Task.Data13):
							orderedTasks = orderedTasks.ThenByDescending(t => t.Data13);
							break;
						case nameof(Task.Data14):
							orderedTasks = orderedTasks.ThenByDescending(t => t.Data14);
							break;
						case nameof(Task.Data15):
							orderedTasks = orderedTasks.ThenByDescending(t => t.Data15);
							break;
						case nameof(Task.Data16):
							orderedTasks = orderedTasks.ThenByDescending(t => t.Data16);
							break;
						case nameof(Task.Data17):
							orderedTasks = orderedTasks.ThenByDescending(t => t.Data17);
							break;
						case nameof(Task.Data18):
							orderedTasks = orderedTasks.ThenByDescending(t => t.Data18);
							break;
						case nameof(Task.Data19):
							orderedTasks = orderedTasks.ThenByDescending(t => t.Data19);
							break;
						case nameof(Task.Data20):
							orderedTasks = orderedTasks.ThenByDescending(t => t.Data20);
							break;
						case nameof(Task.Data21):
							orderedTasks = orderedTasks.ThenByDescending(t => t.Data21);
							break;
						case nameof(Task.Data22):
							orderedTasks = orderedTasks.ThenByDescending(t => t.Data22);
							break;
						case nameof(Task.Data23):
							orderedTasks = orderedTasks.ThenByDescending(t => t.Data23);
							break;
						case nameof(Task.Data24):
							orderedTasks = orderedTasks.ThenByDescending(t => t.Data24);
							break;
						case nameof(Task.Data25):
							orderedTasks = orderedTasks.ThenByDescending(t => t.Data25);
							break;
						case nameof(Task.Data26):
							orderedTasks = orderedTasks.ThenByDescending(t => t.Data26);
							break;
						case nameof(Task.Data27):
							orderedTasks = orderedTasks.ThenByDescending(t => t.Data27);
							break;
						case nameof(Task.Data28):
							orderedTasks = orderedTasks.ThenByDescending(t => t.Data28);
							break;
						case nameof(Task.Data29):
							orderedTasks = orderedTasks.ThenByDescending(t => t.Data29);
							break;
						case nameof(Task.Data30):
							orderedTasks = orderedTasks.ThenByDescending(t => t.Data30);
							break;
						case nameof(Task.Data31):
							orderedTasks = orderedTasks.ThenByDescending(t => t.Data31);
							break;
						case nameof(Task.Data32):
							orderedTasks = orderedTasks.ThenByDescending(t => t.Data32);
							break;
						case nameof(Task.Data33):
							orderedTasks = orderedTasks.ThenByDescending(t => t.Data33);
							break;
						case nameof(Task.Data34):
							orderedTasks = orderedTasks.ThenByDescending(t => t.Data34);
							break;
						case nameof(Task.Data35):
							orderedTasks = orderedTasks.ThenByDescending(t => t.Data35);
							break;
						case nameof(Task.Data36):
							orderedTasks = orderedTasks.ThenByDescending(t => t.Data36);
							break;
						case nameof(Task.Data37):
							orderedTasks = orderedTasks.ThenByDescending(t => t.Data37);
							break;
						case nameof(Task.Data38):
							orderedTasks = orderedTasks.ThenByDescending(t => t.Data38);
							break;
						case nameof(Task.Data39):
							orderedTasks = orderedTasks.ThenByDescending(t => t.Data39);
							break;
						case nameof(Task.Data40):
							orderedTasks = orderedTasks.ThenByDescending(t => t.Data40);
							break;
					}
				}
				else
				{
					// In the ascending branch the segment is compared as it is, so it must equal a
					// column name exactly, with no surrounding spaces.
					switch (sort)
					{
						// Because of the negation, an ascending request on ResolvePriority puts
						// the highest priority first: priorities 1, 3 and 2 give keys -1, -3 and
						// -2, which sort as 3, 2, 1.
						case nameof(Task.ResolvePriority):
							orderedTasks = orderedTasks.ThenBy(t => t.ResolvePriority * -1);
							break;
						case nameof(Task.OrderInRoute):
							orderedTasks = orderedTasks.ThenBy(t => t.OrderInRoute);
							break;
						case nameof(Task.DueDate):
							orderedTasks = orderedTasks.ThenBy(t => t.DueDate);
							break;
						// Same null handling as the descending case: rows without a TaskType take
						// the empty-string key.
						case "TaskTypeName":
							orderedTasks = orderedTasks.ThenBy(t => (t.TaskType == null) ? "" : t.TaskType.Name);
							break;
						case nameof(Task.StartDate):
							orderedTasks = orderedTasks.ThenBy(t => t.StartDate);
							break;
						case nameof(Task.Number):
							orderedTasks = orderedTasks.ThenBy(t => t.Number);
							break;
						case nameof(Task.Data1):
							orderedTasks = orderedTasks.ThenBy(t => t.Data1);
							break;
						case nameof(Task.Data2):
							orderedTasks = orderedTasks.ThenBy(t => t.Data2);
							break;
						case nameof(Task.Data3):
							orderedTasks = orderedTasks.ThenBy(t => t.Data3);
							break;
						case nameof(Task.Data4):
							orderedTasks = orderedTasks.ThenBy(t => t.Data4);
							break;
						case nameof(Task.Data5):
							orderedTasks = orderedTasks.ThenBy(t => t.Data5);
							break;
						case nameof(Task.Data6):
							orderedTasks = orderedTasks.ThenBy(t => t.Data6);
							break;
						case nameof(Task.Data7):
							orderedTasks = orderedTasks.ThenBy(t => t.Data7);
							break;
						case nameof(Task.Data8):
							orderedTasks = orderedTasks.ThenBy(t => t.Data8);
							break;
						case nameof(Task.Data9):
							orderedTasks = orderedTasks.ThenBy(t => t.Data9);
							break;
						case nameof(Task.Data10):
							orderedTasks = orderedTasks.ThenBy(t => t.Data10);
							break;
						case nameof(Task.Data11):
							orderedTasks = orderedTasks.ThenBy(t => t.Data11);
							break;
						case nameof(Task.Data12):
							orderedTasks = orderedTasks.ThenBy(t => t.Data12);
							break;
						case nameof(Task.Data13):
							orderedTasks = orderedTasks.ThenBy(t => t.Data13);
							break;
						case nameof(Task.Data14):
							orderedTasks = orderedTasks.ThenBy(t => t.Data14);
							break;
						case nameof(Task.Data15):
							orderedTasks = orderedTasks.ThenBy(t => t.Data15);
							break;
						case nameof(Task.Data16):
							orderedTasks = orderedTasks.ThenBy(t => t.Data16);
							break;
						case nameof(Task.Data17):
							orderedTasks = orderedTasks.ThenBy(t => t.Data17);
							break;
						case nameof(Task.Data18):
							orderedTasks = orderedTasks.ThenBy(t => t.Data18);
							break;
						case nameof(Task.Data19):
							orderedTasks = orderedTasks.ThenBy(t => t.Data19);
							break;
						case nameof(Task.Data20):
							orderedTasks = orderedTasks.ThenBy(t => t.Data20);
							break;
						case nameof(Task.Data21):
							orderedTasks = orderedTasks.ThenBy(t => t.Data21);
							break;
						case nameof(Task.Data22):
							orderedTasks = orderedTasks.ThenBy(t => t.Data22);
							break;
						case nameof(Task.Data23):
							orderedTasks = orderedTasks.ThenBy(t => t.Data23);
							break;
						case nameof(Task.Data24):
							orderedTasks = orderedTasks.ThenBy(t => t.Data24);
							break;
						case nameof(Task.Data25):
							orderedTasks = orderedTasks.ThenBy(t => t.Data25);
							break;
						case nameof(Task.Data26):
							orderedTasks = orderedTasks.ThenBy(t => t.Data26);
							break;
						case nameof(Task.Data27):
							orderedTasks = orderedTasks.ThenBy(t => t.Data27);
							break;
						case nameof(Task.Data28):
							orderedTasks = orderedTasks.ThenBy(t => t.Data28);
							break;
						case nameof(Task.Data29):
							orderedTasks = orderedTasks.ThenBy(t => t.Data29);
							break;
						case nameof(Task.Data30):
							orderedTasks = orderedTasks.ThenBy(t => t.Data30);
							break;
						case nameof(Task.Data31):
							orderedTasks = orderedTasks.ThenBy(t => t.Data31);
							break;
						case nameof(Task.Data32):
							orderedTasks = orderedTasks.ThenBy(t => t.Data32);
							break;
						case nameof(Task.Data33):
							orderedTasks = orderedTasks.ThenBy(t => t.Data33);
							break;
						case nameof(Task.Data34):
							orderedTasks = orderedTasks.ThenBy(t => t.Data34);
							break;
						case nameof(Task.Data35):
							orderedTasks = orderedTasks.ThenBy(t => t.Data35);
							break;
						case nameof(Task.Data36):
							orderedTasks = orderedTasks.ThenBy(t => t.Data36);
							break;
						case nameof(Task.Data37):
							orderedTasks = orderedTasks.ThenBy(t => t.Data37);
							break;
						case nameof(Task.Data38):
							orderedTasks = orderedTasks.ThenBy(t => t.Data38);
							break;
						case nameof(Task.Data39):
							orderedTasks = orderedTasks.ThenBy(t => t.Data39);
							break;
						// Any segment that no case above matches adds no key and raises no error.
						case nameof(Task.Data40):
							orderedTasks = orderedTasks.ThenBy(t => t.Data40);
							break;
					}
				}
			}
			// The returned query keeps the constant key ahead of all requested keys, and callers
			// may chain further ThenBy calls onto it.
			return orderedTasks;
		}
	}
}
