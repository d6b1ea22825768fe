/*
 * Code-behind for a second XAML resource dictionary, built the same way as its sibling: its
 * entries come from the paired markup, and the class only triggers loading them on construction.
 * Markup errors surface at build time because of the compile option, not when the dictionary is
 * first used.
 */
using CarouselView.FormsPlugin.Abstractions;
using FFImageLoading.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using EldaVio.Controls;
using EldaVio.Extensions.Globals;
using EldaVio.Helpers;
using EldaVio.Pages.Popups;
using EldaVio.Pages.Views;
using EldaVio.Scanning.Common;
using EldaVio.Services;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using EldaVio.Shared.Interfaces;
using EldaVio.Shared.Models;
using EldaVio.Shared.Platform;
using EldaVio.Views;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Rg.Plugins.Popup.Services;
using SignaturePad.Forms;
using Syncfusion.DataSource.Extensions;
using Syncfusion.ListView.XForms.Control.Helpers;
using Syncfusion.SfListView.XForms;
using Syncfusion.SfNavigationDrawer.XForms;
using Syncfusion.SfPullToRefresh.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EldaVio.Pages.Cells
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FormReviewLabelValueDataTemplate : ResourceDictionary
    {
        /// <summary>
        /// Runs whenever this dictionary is instantiated or merged, so each instance gets its own
        /// freshly created set of resources.
        /// </summary>
        public FormReviewLabelValueDataTemplate()
        {
            // Loads the compiled markup into this dictionary; removing it leaves every resource
            // key defined in the XAML unresolved at runtime.
            InitializeComponent();
        }
    }

}
