namespace EldaVio.Shared.DataModels
{
    public partial class FormFieldsListPageX1
    {
        /// <summary>
        /// Brings the page's fields up to date before their values are read. Each row writes its
        /// value into its field as it changes, so what is left is the visibility and the formulas
        /// that depend on those values.
        /// </summary>
        public void ReceiveFormData()
        {
            EvaluateVisibilityAndCalcFormulaOnFormFields(FormFields, null, null);
        }
    }
}
