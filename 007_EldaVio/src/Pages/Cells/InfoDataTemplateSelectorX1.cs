/*
 * Chooses a cell template for each InfoItem by its Type. MoreInfo items get a built-in two-row
 * action cell, phone numbers and POI files get their own settable templates, and General, Label
 * and unknown kinds share the label-value template.
 */
using EldaVio.Shared.DataModels;
using EldaVio.Shared.Enums;
using Xamarin.Forms;

namespace EldaVio.Pages.Cells
{
	public class InfoDataTemplateSelectorX1 : DataTemplateSelector
	{
		readonly DataTemplate _actionDataTemplate;

	    public DataTemplate LabelValueDataTemplate { get; set; }

		public DataTemplate PhoneNumberDataTemplate { get; set; }

		public DataTemplate FilesDataTemplate { get; set; }

		public InfoDataTemplateSelectorX1()
		{
			// Created once per selector, so every MoreInfo item shares this one template instance.
			_actionDataTemplate = new DataTemplate(typeof(TwoRowsWithActionViewCell));
		}

		protected override DataTemplate OnSelectTemplate(object currObject, BindableObject container)
		{
			var item = currObject as InfoItem;

		    // Objects that are not InfoItems get no template.
		    if (item == null)
		        return null;

			switch (item.Type)
			{
				case InfoItemType.MoreInfo:
					return _actionDataTemplate;
				case InfoItemType.General:
				case InfoItemType.Label:
					return LabelValueDataTemplate;
				case InfoItemType.PhoneNumber:
					return PhoneNumberDataTemplate;
				case InfoItemType.PoiFiles:
					return FilesDataTemplate;
				default:
					return LabelValueDataTemplate;
			}
		}
	}
}
