/*
 * Reads POI layers, POIs and POI file records from repositories, with most lists sorted by name,
 * and downloads files attached to a POI. GetPoiFileAsync picks a download source by file type,
 * which may first require a server round trip, checks storage permission and hands over to
 * StartFileDownload. StartFileDownload fixes the target path under an OTFiles folder and
 * subscribes to the download manager's collection changes. When an item leaves that collection,
 * the handler hides the loading indicator, unsubscribes, shows a notice and opens the file named
 * in _fileName. That field is shared state: each GetPoiFileAsync call sets it first, and
 * StartFileDownload and the handler read it later.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using Android.App;
using Android.Content;
using Android.OS;
using Autofac;
using Newtonsoft.Json.Linq;
using EldaVio.Globals;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.DataModels.JsonModels;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Exceptions;
using EldaVio.Shared.Globals;
using EldaVio.Shared.Services.Database;
using EldaVio.Shared.Services.Database.EntityFramework;
using EldaVio.Shared.Services.Network;
using EldaVio.Shared.Specifications;
using Plugin.DownloadManager.Abstractions;
using Xamarin.Essentials;
using Console = System.Console;
using File = EldaVio.Shared.DataModels.DatabaseTables.File;

namespace EldaVio.Shared.Services
{
    public class PoisService : IPoisService
    {
        private readonly IPoiLayersRepository _poiLayersRepository;
        private readonly IPoisRepository _poisRepository;
        private readonly IPoiFileRepository _poiFileRepository;
        private readonly IDownloadManager _downloadManager;
        private readonly string _directory;
        /// <summary>
        /// Holds the name from the most recent GetPoiFileAsync call and is read when the download
        /// path is built and when the finished file is opened.
        /// </summary>
        private string _fileName;
        private readonly INetworkConnectionWrapperService _networkConnectionWrapperService;
        private readonly IFilesService _filesService;

        /// <summary>
        /// All dependencies must already be registered in the IOC container when this constructor
        /// runs, or Resolve throws.
        /// </summary>
        public PoisService()
        {
            _poisRepository = EldaVio.Globals.IOCContainer.Container.Resolve<IPoisRepository>();
            _poiLayersRepository = EldaVio.Globals.IOCContainer.Container.Resolve<IPoiLayersRepository>();
            _poiFileRepository = EldaVio.Globals.IOCContainer.Container.Resolve<IPoiFileRepository>();
            _directory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            _networkConnectionWrapperService = EldaVio.Globals.IOCContainer.Container.Resolve<INetworkConnectionWrapperService>();
            _filesService = EldaVio.Globals.IOCContainer.Container.Resolve<IFilesService>();
            _downloadManager = EldaVio.Globals.IOCContainer.Container.Resolve<IDownloadManager>();
        }

        public List<PoiLayer> GetPoiLayers(bool onlyPrivate, bool onlyPoisWithLocation, PoiType typeMask, string limitToPoiCustomerNumber, bool filterByRequireParentPois)
        {
            var layers = _poiLayersRepository.FindAllWithoutChildren(onlyPrivate, onlyPoisWithLocation, typeMask, limitToPoiCustomerNumber);

            if (filterByRequireParentPois)
            {
                // A null or empty list skips the filter, so every layer is returned sorted by
                // name.
                if (Config.RequireParentPoisList?.Count > 0)
                {
                    // Entries are compared by exact, case-sensitive string equality with
                    // Guid.ToString(), which gives the lowercase hyphenated form.
                    return layers.Where(layer => { return Config.RequireParentPoisList.Any(poi => poi.Equals(layer.Guid.ToString())); }).OrderBy(layer => layer.Name).ToList();
                }
            }

            return  layers.OrderBy(layer => layer.Name).ToList();
        }

        public PoiLayer GetPoiLayer(string customerNumber)
        {
            return _poiLayersRepository.FindWithoutChildren(PoiLayerSpecification.CustomerNumberIs(customerNumber));
        }

        public List<Poi> GetPoisForDisplay(bool isPrivate, bool onlyPoisWithLocation, PoiType typeMask, string stringToSearch = null, PoiLayer poiLayer = null)
        {
            return _poisRepository.FindAllForList(isPrivate, onlyPoisWithLocation, typeMask, stringToSearch, poiLayer).OrderBy(poi => poi.Name).ToList();
        }

        public Poi GetPoi(Guid guid)
        {
            return _poisRepository.Find(PoiSpecification.GuidIs(guid));
        }
        
        public Poi GetPoi(string name)
        {
            // A null name returns null without querying the repository.
            if (name != null)
                return _poisRepository.Find(PoiSpecification.NameIs(name));
            return null;
        }

        public Poi GetPoiForDisplay(Guid guid)
        {
            return _poisRepository.FindForList(guid);
        }

        public bool HasPrivatePois()
        {
            return _poisRepository.Exists(PoiSpecification.IsPrivateIs(true));
        }

        public void GetChild(PoiLayer poiLayer, string child)
        {
            _poiLayersRepository.GetChild(poiLayer, child);
        }

        public PoiLayer GetPoiLayer(Guid guid)
        {
            return _poiLayersRepository.FindWithoutChildren(PoiLayerSpecification.GuidIs(guid));
        }
        
        /// <summary>
        /// Treats a removal from the download collection as the end of the current
        /// download and then opens the stored file name.
        /// </summary>
        private void DownloadManagerOnCollectionChanged(object sender,NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
        {
            // Only removals count, and other collection actions are ignored.
            if (notifyCollectionChangedEventArgs.Action == NotifyCollectionChangedAction.Remove)
            {
                MyUtils.HideLoading();
                // Unsubscribing here makes each subscription from StartFileDownload fire once.
                _downloadManager.CollectionChanged -= DownloadManagerOnCollectionChanged;
                MyUtils.ShowDownloadCompletedNotification(Strings.DownloadCompleted);
                try
                {
                    // A failure to open the file is swallowed, so the completion notice still
                    // stands.
                    MyUtils.OpenDownloadedFile(_fileName);
                }
                catch (Exception)
                {
                    
                }
             
            }
        }

        public void StartFileDownload(IDownloadFile file)
        {
            // The target folder is OTFiles inside the app's external files directory.
            var baseDirectory = $"{Android.App.Application.Context.GetExternalFilesDir("")}/OTFiles";
            var filePath = System.IO.Path.Combine(baseDirectory, _fileName);
            // The trailing separator keeps a sibling folder such as OTFilesX from passing the
            // prefix check below.
            var fullBaseDirectory = System.IO.Path.GetFullPath(baseDirectory).TrimEnd(System.IO.Path.DirectorySeparatorChar) + System.IO.Path.DirectorySeparatorChar;
            // A name like "../a.pdf", or an absolute path (which Path.Combine returns unchanged),
            // resolves outside the base folder and is rejected. GetPoiFileAsync catches the
            // exception, logs it and hides the loading indicator.
            if (!System.IO.Path.GetFullPath(filePath).StartsWith(fullBaseDirectory, StringComparison.Ordinal))
            {
                throw new ArgumentException("File name resolves outside the download folder.");
            }
            // Whatever argument the download manager passes, it gets this one fixed path.
            _downloadManager.PathNameForDownloadedFile = (a) => filePath;
            // The handler is attached before Start so that the removal that ends this download is
            // seen.
            _downloadManager.CollectionChanged += DownloadManagerOnCollectionChanged;
            _downloadManager.Start(file, true);
        }
 

        public async Task GetPoiFileAsync(Guid poiGuid, PoiFile poiFile)
        {
            _fileName = poiFile.Name;
            IDownloadFile file = null;
            // The indicator stays visible on a started download until the collection handler hides
            // it, and every other path hides it in this method.
            MyUtils.ShowLoading(Strings.Loading);

            switch (poiFile.Type)
            {
                case PoiFileType.Url:
                    file = _downloadManager.CreateDownloadFile(poiFile.URL);
                    break;
                case PoiFileType.UrlProxiedThroughServer:
                    // The server is given the POI Guid and the file's Code as FileId, and the
                    // reply is expected to hold a Data tag.
                    var result = await _networkConnectionWrapperService.SendMessageToServerAsync(EntryType.PreparePointOfInterestExternalFileForDownload, null, 0, $"<PoiGuid>{poiGuid}</PoiGuid><FileId>{poiFile.Code}</FileId>");
                    if (result != null)
                    {
                        // The Data value is decoded and its DownloadGuid tag becomes the proxied
                        // download key. If the reply or the tag is null, no download is created,
                        // and the failure notice below is shown.
                        var tag = MyUtils.GetXMLTagValue(MyUtils.DecodeData(MyUtils.GetXMLTagValue(result, "Data")), "DownloadGuid");
                        if (tag != null)
                        {
                            var url = Config.Provider.URL + $"?DownloadServerProxiedFileGuid={tag}";
                            file = _downloadManager.CreateDownloadFile(url);
                        }
                    }

                    break;
                case PoiFileType.File:
                    var otherUrl = $"{Config.Provider.URL}?DownloadPoiFileGuid={poiFile.Guid}&DownloadPoiGuid={poiGuid}";
                    file = _downloadManager.CreateDownloadFile(otherUrl);
                    break;
                case PoiFileType.UrlOpenInBrowser:
                    // Browser files are opened externally and are never downloaded, so the method
                    // returns here.
                    await Browser.OpenAsync(poiFile.URL, BrowserLaunchMode.External);
                    MyUtils.HideLoading();
                    return;
            }

            if (file != null)
            {
                try
                {
                    // Without storage permission nothing is downloaded, the failure notice is shown
                    // and the loading indicator is hidden.
                    if (await MyUtils.IsPermissions(Plugin.Permissions.Abstractions.Permission.Storage))
                    {
                        StartFileDownload(file);
                    }
                    else
                    {
                        MyUtils.ShowDownloadCompletedNotification(Strings.DownloadFailed);
                        MyUtils.HideLoading();
                    }
                }
                catch (Exception e)
                {
                    Logger.GetLogger().Error(e, "In GetPoiFileAsync");
                    MyUtils.HideLoading();
                }

                return;
            }

            // Reached when no download file was created, for a failed proxy request or a type none
            // of the cases handle.
            MyUtils.ShowDownloadCompletedNotification(Strings.DownloadFailed);
            MyUtils.HideLoading();
        }

        public List<PoiFile> GetPoiFiles(Guid poiGuid)
        {
            // Files of one POI are returned sorted by name.
            return _poiFileRepository.FindAll(PoiFileSpecification.PoiGuidIs(poiGuid)).OrderBy(poiFile => poiFile.Name).ToList();
        }
    }
}
