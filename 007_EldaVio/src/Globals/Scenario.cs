/*
 * Plain data holder pairing a scenario name with its description.
 */
namespace EldaVio.Globals
{
    public class Scenario
    {
        #region Properties

        public string Name { get; set; }
        public string Description { get; set; }

        #endregion
    }
}
