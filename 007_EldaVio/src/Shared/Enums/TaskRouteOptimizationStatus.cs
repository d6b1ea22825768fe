/*
 * Route optimization progress; Completed is another name for Complete, 3, and Aborted is 4.
 */
namespace EldaVio.Shared.Enums
{
    public enum TaskRouteOptimizationStatus
    {
        Queued = 0,
        CalculatingDistanceMatrix = 1,
        Calculating = 2,
        Complete = 3,
        Aborted = 4,
        Completed = Complete,
    }
}
