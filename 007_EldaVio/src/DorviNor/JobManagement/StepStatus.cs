/*
 * Step progress states numbered 0 to 2; NotStarted, 0, is the default of an unset value.
 */
namespace DorviNor.JobManagement
{
    public enum StepStatus
    {
        NotStarted = 0,
        Started = 1,
        Completed = 2,
    }
}
