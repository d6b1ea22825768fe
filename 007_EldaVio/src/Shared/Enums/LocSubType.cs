namespace EldaVio.Shared.Enums
{
    /// <summary>
    /// The sub-types of a current-location form field, as FormFieldSubType values.
    /// </summary>
    public static class LocSubType
    {
        /// <summary>
        /// Only a GPS fix is accepted.
        /// </summary>
        public const FormFieldSubType GPS = FormFieldSubType.CurrentLocationType_GpsOnly;
    }
}
