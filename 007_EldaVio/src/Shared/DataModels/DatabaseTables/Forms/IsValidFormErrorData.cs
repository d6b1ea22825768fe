namespace EldaVio.Shared.DataModels.DatabaseTables.Forms
{
    /// <summary>
    /// Why a form did not validate: its first invalid field and that field's message.
    /// </summary>
    public class IsValidFormErrorData
    {
        public FormFieldToSend FirstInvalidFormFieldToSend { get; set; }

        public string ErrorMsg { get; set; }
    }
}
