/*
 * Workflow step bits for adding catalog items: Allow is 1 and Require is 4.
 */
using System;

namespace EldaVio.Shared.Enums
{
    [Flags]
    public enum TaskWorkflowStepFlags
    {
        None = 0,
        AllowAddCatalogItem = 1,
        RequireAddCatalogItem = 4,
    }
}
