/*
 * Dictionary of data templates whose file-item tap handler plays a click effect, then asks the POI
 * service to fetch the tapped file.
 */
using System;
using Autofac;
using EldaVio.Globals;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Globals;
using EldaVio.Shared.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EldaVio.Pages.Cells
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class InfoFilesDataTemplate : ResourceDictionary
    {
        public InfoFilesDataTemplate()
        {
            InitializeComponent();
        }

        async void FilesItemTapped(object sender, EventArgs e)
        {
            // The effect plays before any checks, so even taps that fetch nothing still animate.
            await EldaVio.Shared.Globals.MyUtils.ViewsClickEffect(sender as View);
            
            if (e == null) return;
            // The PoiFile arrives as the tap gesture's parameter; when it is null, nothing is
            // fetched.
            var poiInfoFile = (PoiFile)((TappedEventArgs)e).Parameter;
            if (poiInfoFile == null) return;
            // The file's own PoiGuid identifies its POI.
            await IOCContainer.Container.Resolve<IPoisService>().GetPoiFileAsync(poiInfoFile.PoiGuid, poiInfoFile);
        }
    }
}
