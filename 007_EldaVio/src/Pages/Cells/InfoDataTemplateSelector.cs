/*
 * Chooses which cell type renders each list item. Items that are InfoItem are routed by their Type
 * to one of six cell templates, and anything else gets no template. The templates are built once
 * in the constructor, and every selection returns one of those same instances.
 */
using EldaVio.Shared.DataModels;
using EldaVio.Shared.Enums;
using System;
using Xamarin.Forms;

namespace EldaVio.Pages.Cells
{
    public class InfoDataTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// One template per cell type, shared by all items of that kind instead of being created
        /// again on each selection.
        /// </summary>
        readonly DataTemplate _labelValueDataTemplate, _headerDataTemplate, _actionDataTemplate, _phoneNumberInfoItemDataTemplate, _addressDataTemplate, _filesDataTemplate;

        public InfoDataTemplateSelector()
        {
            _labelValueDataTemplate = new DataTemplate(typeof(LabelValueViewCell));
            _headerDataTemplate = new DataTemplate(typeof(HeaderRowViewCell));
            _actionDataTemplate = new DataTemplate(typeof(TwoRowsWithActionViewCell));
            _phoneNumberInfoItemDataTemplate = new DataTemplate(typeof(PhoneNumberInfoItemViewCell));
            _addressDataTemplate = new DataTemplate(typeof(AddressViewCell));
            _filesDataTemplate = new DataTemplate(typeof(FilesViewCell));
        }

        protected override DataTemplate OnSelectTemplate(object currObject, BindableObject container)
        {
            var poiInfoItem = currObject as InfoItem;

            // Any object that is not an InfoItem, including null, yields no template.
            if (poiInfoItem == null)
            {
                return null;
            }

            switch (poiInfoItem.Type)
            {
                case InfoItemType.General:
                    return _labelValueDataTemplate;

                case InfoItemType.Label:
                    return _headerDataTemplate;

                case InfoItemType.MoreInfo:
                    return _actionDataTemplate;
                case InfoItemType.PhoneNumber:
                    return _phoneNumberInfoItemDataTemplate;
                case InfoItemType.Address:
                    return _addressDataTemplate;
                case InfoItemType.PoiFiles:
                    return _filesDataTemplate;
                // A Type value not listed above falls back to the header cell, the same template
                // used for Label items.
                default:
                    return _headerDataTemplate;
            }
        }
    }
}
