/*
 * Step kinds; Unknown is 0, so an unset StepType reads as Unknown.
 */
namespace DorviNor.JobManagement
{
    public enum StepType
    {
        Unknown = 0,
        DataRead = 1,
        UpdateMeterTable = 2,
    }
}
