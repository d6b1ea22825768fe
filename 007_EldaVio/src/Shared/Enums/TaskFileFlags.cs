/*
 * Task file bits; AllowViewBySiteUser, 1, is the one flag.
 */
using System;

namespace EldaVio.Shared.Enums
{
    [Flags]
    public enum TaskFileFlags
    {
        None = 0,
        AllowViewBySiteUser = 1,
    }
}
