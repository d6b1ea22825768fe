using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Enums;
using Plugin.DownloadManager.Abstractions;
using Task = System.Threading.Tasks.Task;

namespace EldaVio.Shared.Services
{
    public interface IPoisService
    {
        List<PoiLayer> GetPoiLayers(bool onlyPrivate, bool onlyPoisWithLocation, PoiType typeMask, string limitToPoiCustomerNumber, bool filterByRequireParentPois);

        PoiLayer GetPoiLayer(string customerNumber);

        List<Poi> GetPoisForDisplay(bool isPrivate, bool onlyPoisWithLocation, PoiType typeMask, string stringToSearch = null, PoiLayer poiLayer = null);

        Poi GetPoi(Guid guid);

        Poi GetPoi(string name);

        Poi GetPoiForDisplay(Guid guid);

        bool HasPrivatePois();

        void GetChild(PoiLayer poiLayer, string child);

        PoiLayer GetPoiLayer(Guid guid);

        void StartFileDownload(IDownloadFile file);

        Task GetPoiFileAsync(Guid poiGuid, PoiFile poiFile);

        List<PoiFile> GetPoiFiles(Guid poiGuid);
    }
}
