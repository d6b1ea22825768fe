/*
 * Lists a task's customer visits, newest first, and downloads a detailed PDF report for a chosen
 * visit. OnDownloadRequest asks for confirmation, stores the visit guid and runs GetPdfData on the
 * main thread inside a progress dialog. GetPdfData sends an XML request for that guid. A
 * successful reply is unpacked into a download guid, which becomes a proxy URL handed to
 * DownloadPdfAsync. DownloadPdfAsync checks storage permission and starts the download. When the
 * download manager removes or replaces an entry, the loading indicator is hidden and the file is
 * opened. _selectedGuid and _fileName carry the request between these steps, so a new request
 * overwrites them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Android.App;
using Autofac;
using EldaVio.DataModels;
using EldaVio.Globals;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using EldaVio.Shared.Helpers;
using EldaVio.Shared.PageModels;
using EldaVio.Shared.Services.Network;
using Plugin.DownloadManager.Abstractions;
using Plugin.Permissions.Abstractions;
using Xamarin.Forms;
using Task = System.Threading.Tasks.Task;
using TaskAlias = EldaVio.Shared.DataModels.DatabaseTables.Task;

namespace EldaVio.PageModels
{
	public class CustomerVisitsPageModelX1 : BasePageModel
	{
		private readonly INetworkConnectionWrapperService _networkConnectionWrapperService;
		private readonly IDownloadManager _downloadManager;
		private readonly INavigation _navigation;
		private readonly string _directory;
		/// <summary>
		/// Set in DownloadPdfAsync, then read by the download path callback and again when opening
		/// the finished file.
		/// </summary>
		private string _fileName;

        public string Title
        {
            get => _Title;
            set
            {
				if (string.Equals(_Title, value, StringComparison.OrdinalIgnoreCase)) return;
				_Title = value;
				OnPropertyChanged();
			}
        }

		private List<CustomerVisit> _customerVisits;

		public List<CustomerVisit> CustomerVisits
		{
			get => _customerVisits;
			private set
			{
				if(Equals(_customerVisits, value)) return;
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// Visit guid of the current request; used both in the request XML and as the PDF file
		/// name.
		/// </summary>
		private Guid _selectedGuid;
        private string _Title;

        /// <summary>
        /// A new Command instance is built each time this property is read.
        /// </summary>
        public ICommand BackCommand => new Command(async () =>
			{
				await NavigationPopModalAsync(_navigation);
			},
			() => CanPopPage());

		public CustomerVisitsPageModelX1(INavigation navigation, TaskAlias task, List<CustomerVisit> customerVisits)
		{
			_directory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			_networkConnectionWrapperService = Globals.IOCContainer.Container.Resolve<INetworkConnectionWrapperService>();
			_downloadManager = Globals.IOCContainer.Container.Resolve<IDownloadManager>();
			_navigation = navigation;
			// Sorted by StartDate descending and assigned to the backing field directly.
			_customerVisits = customerVisits.OrderByDescending(currVisit => currVisit.StartDate).ToList();
			Title = EldaVio.Globals.Strings.CustomerVisits;
        }

		public async Task OnDownloadRequest(Guid customerVisitGuid)
		{
			// Nothing is requested unless the user answers Yes.
			if (await MyUtils.ConfirmAsync(EldaVio.Globals.Strings.DoYouWantToDownloadTaskDetailedEntryReport, EldaVio.Globals.Strings.DownloadPdf, EldaVio.Globals.Strings.Yes, EldaVio.Globals.Strings.No))
			{
				_selectedGuid = customerVisitGuid;
				await GetPdfDataWithProgressDialog();
			}
		}

		private async Task GetPdfDataWithProgressDialog()
		{
			await MyUtils.ExecuteActionWithProgressDialogAsync("CustomerVisits", () =>
			{
				Device.BeginInvokeOnMainThread(GetPdfData);
			});
		}

		private void GetPdfData()
		{
			Guid customerVisitGuid = _selectedGuid;
			string xmlRequestData = GetItemData(customerVisitGuid);
			SendMessageToServer(xmlRequestData);
		}

		private string GetItemData(Guid guid)
		{
			// For example, a visit guid g produces "<TaskGuid>g</TaskGuid>", with the guid in its
			// default hyphenated form.
			return $"<TaskGuid>{guid.ToString()}</TaskGuid>";
		}

		private void SendMessageToServer(string data)
		{
			// The reply arrives through the success or error callback below, not through a return
			// value.
			_networkConnectionWrapperService.SendMessageToServer(EntryType.RequestTaskDetailedEntryReport, null, 0, data, OnSuccessGetPdfResponse, OnErrorResponse);
		}

		private void OnSuccessGetPdfResponse(string response)
		{
			// An empty reply is ignored without any message.
			if (string.IsNullOrEmpty(response)) return;
			var downloadUrl = GetDownloadUrl(GetDownloadGuid(response));
			DownloadPdfAsync(downloadUrl);
		}

		private void OnErrorResponse(Exception error)
		{
			Globals.Logger.GetLogger().Error(error, "Customer Visits GetPdfData Exception:{Message}", error.Message);
		}

		private static string GetDownloadGuid(string xml)
		{
			// The Data tag holds an encoded payload; it is decoded before DownloadGuid is read
			// from it.
			var data = MyUtils.GetXMLTagValue(xml, "Data");
			var decodData = MyUtils.DecodeData(data);
			var downloadGuid = MyUtils.GetXMLTagValue(decodData, "DownloadGuid");
			return downloadGuid;
		}

		private static string GetDownloadUrl(string downloadGuid)
		{
			// For example, download guid d gives the configured provider URL followed by
			// ?DownloadServerProxiedFileGuid=d.
			return $"{Config.Provider.URL}?DownloadServerProxiedFileGuid={downloadGuid}";
		}

        public void StartFileDownload(IDownloadFile file)
        {
            // The path callback ignores its argument and uses _fileName as it stands when the
            // manager resolves the path, placing the file in the OTFiles folder under the app's
            // external files directory.
            _downloadManager.PathNameForDownloadedFile = a => Path.Combine(string.Format("{0}/OTFiles", Android.App.Application.Context.GetExternalFilesDir("")), _fileName);
            _downloadManager.Start(file, true);
        }

        public async Task DownloadPdfAsync(string url)
        {
            // For example, guid g gives the file name "g.PDF".
            _fileName = _selectedGuid.ToString() + ".PDF";

            MyUtils.ShowLoading(Globals.Strings.Loading);
            IDownloadFile file = _downloadManager.CreateDownloadFile(url);
            if (file != null)
            {
                // Subscribed before the download starts so that the completion event cannot be
                // missed.
                _downloadManager.CollectionChanged += DownloadManagerOnCollectionChanged;
                try
                {
                    if (await MyUtils.IsPermissions(Permission.Storage))
                    {
                        StartFileDownload(file);
                    }
                }
                catch (Exception ex)
                {
                    Globals.Logger.GetLogger().Error(ex, "Error in DownloadPdfAsync");
                    MyUtils.HideLoading();
                }
            }
            else
            {
                MyUtils.ShowDownloadCompletedNotification(Globals.Strings.DownloadFailed);
                MyUtils.HideLoading();
            }
        }

        private void DownloadManagerOnCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
        {
            // A Remove or Replace of a manager entry is taken as the end of the download.
            if (notifyCollectionChangedEventArgs.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove || notifyCollectionChangedEventArgs.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Replace) //End of download
            {
                MyUtils.HideLoading();
                // Detached here, so each subscription handles one completion.
                _downloadManager.CollectionChanged -= DownloadManagerOnCollectionChanged;
                
                MyUtils.ShowDownloadCompletedNotification(Globals.Strings.DownloadCompleted);
                try
                {
                    // Any exception from opening the file is ignored; the completion notification
                    // has already been shown.
                    MyUtils.OpenDownloadedFile(_fileName);
                }
                catch (Exception) { }
            }
        }
    }
}
