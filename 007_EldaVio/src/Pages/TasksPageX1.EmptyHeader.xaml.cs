using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;
using EldaVio.Dropbox;
using EldaVio.Services;
using EldaVio.Controls;
using EldaVio.Utils;
using EldaVio.AppData;
using Rg.Plugins.Popup.Services;

namespace EldaVio.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TasksPageX1 : ContentPage
    {

    }
}
