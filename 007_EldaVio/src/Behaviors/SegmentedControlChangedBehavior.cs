namespace EldaVio.Behaviors
{
    /// <summary>
    /// Runs the command when the segmented choice of a radio button field changes, with the
    /// field's items as the parameter.
    /// </summary>
    public class SegmentedControlChangedBehavior : EventToCommandBehavior
    {
    }
}
