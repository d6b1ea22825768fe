/*
 * Picks the cell template for each item in a form review list by matching the item's runtime type
 * against six template properties that the selector's creator assigns. Objects that do not
 * implement IFormReviewable get no template. Label-value items are split by whether they carry a
 * value, and each remaining known type maps to one template.
 */
using EldaVio.DataModels;
using Xamarin.Forms;

namespace EldaVio.Pages.Cells
{
	public class FormReviewDataTemplateSelectorX1 : DataTemplateSelector
	{
        public DataTemplate LabelValueDataTemplate { get;set;}

        public DataTemplate DataGridDataTemplate { get;set;}

        public DataTemplate LabelDataTemplate { get;set;}

        public DataTemplate SignatureDataTemplate { get;set; }

        public DataTemplate ImagesDataTemplate { get;set; }

        public DataTemplate PageBreakDataTemplate { get;set; }

		protected override DataTemplate OnSelectTemplate (object currObject, BindableObject container)
		{
            var obj = currObject as IFormReviewable;
            if(obj == null)
            {
                return null;
            }

            switch (obj)
            {
                case LabelValue _:
                    {
                        var labelValue = (LabelValue)obj;
                        // A LabelValue whose Value is null renders as a plain label; any non-null
                        // Value, even an empty string, uses the label-with-value layout.
                        return labelValue.Value == null ? LabelDataTemplate : LabelValueDataTemplate;
                    }
                case DataGridTempInfoList _:
                    {
                        return DataGridDataTemplate;
                    }
                case FormReviewPageBreak _:
                    {
                        return PageBreakDataTemplate;
                    }
                case FormReviewSignature _:
                    {
                        return SignatureDataTemplate;
                    }
                case FormReviewImages _:
                    {
                        return ImagesDataTemplate;
                    }
                    // should not happen
                default:
                    // A reviewable item of any other type falls back to the label-value layout.
                    return LabelValueDataTemplate;
            }
        }
	}
}
