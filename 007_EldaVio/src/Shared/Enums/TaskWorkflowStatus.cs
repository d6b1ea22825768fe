/*
 * Workflow state bits: Enabled, Disabled and Deleted, with None as 0.
 */
using System;

namespace EldaVio.Shared.Enums
{
    [Flags]
    public enum TaskWorkflowStatus
    {
        None = 0,
        Enabled = 1,
        Disabled = 2,
        Deleted = 4,
    }
}
