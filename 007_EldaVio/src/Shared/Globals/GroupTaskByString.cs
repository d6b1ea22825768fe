/*
 * Exposes three grouping labels from Strings, each captured once when the class is first
 * initialized.
 */
using EldaVio.Globals;
using EldaVio.Shared.Enums;

namespace EldaVio.Shared.Globals
{
	public class GroupTaskByString
	{
		public static readonly string TaskType = Strings.TaskType;
		public static readonly string CustomerName = Strings.CustomerName;
		public static readonly string WorkOrder = Strings.WorkOrder;
	}
}
