/*
 * Holds a submenu entry's title and count as strings, and each setter raises a property-change
 * notification only when the new value differs from the current one, so bound views refresh.
 */
using EldaVio.Shared.DataModels;
using EldaVio.Shared.PageModels;
using System;
using Xamarin.Forms;

namespace EldaVio.PageModels
{
    public class FormsSubMenuPageModel : BasePageModel
    {
        string title;
        public string Title
        {
            get { return title; }
            set { if (string.Equals(title, value)) { return; } title = value; OnPropertyChanged(); }
        }

        string count;
        public string Count
        {
            get { return count; }
            set { if (string.Equals(count, value)) { return; } count = value; OnPropertyChanged(); }
        }
    }


}
