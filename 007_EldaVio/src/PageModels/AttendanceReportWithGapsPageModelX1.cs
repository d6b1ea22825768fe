using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Autofac;
using EldaVio.Globals;
using EldaVio.Pages;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.Globals;
using EldaVio.Shared.PageModels;
using EldaVio.Shared.Services;
using EldaVio.Shared.Services.Network;
using Newtonsoft.Json;
using Xamarin.Forms;
using Task = System.Threading.Tasks.Task;

namespace EldaVio.PageModels
{
	/// <summary>
	/// Page model of one day of the employee's time sheet from the attendance report service: the
	/// reported periods and the gaps between them.
	/// </summary>
	public class AttendanceReportWithGapsPageModelX1 : BasePageModel
	{
		private readonly INetworkConnectionService _networkConnectionService;
		private readonly ITasksService _tasksService;
		private readonly INavigation _navigation;

		public string Title => Strings.AttendanceReports;

		public DateTime MaxDate => DateTime.Today;

		private bool _isOfflineMode;
		public bool IsOfflineMode
		{
			get => _isOfflineMode;
			set
			{
				if (_isOfflineMode == value)
				{
					return;
				}
				_isOfflineMode = value;
				OnPropertyChanged();
			}
		}

		private DateTime _attendanceReportDate = DateTime.Today;
		public DateTime AttendanceReportDate
		{
			get => _attendanceReportDate;
			set
			{
				if (_attendanceReportDate == value)
				{
					return;
				}
				_attendanceReportDate = value;
				OnPropertyChanged();
			}
		}

		private ObservableCollection<TimeSheetEntryForGaps> _timeSheetEntriesForGaps = new ObservableCollection<TimeSheetEntryForGaps>();
		public ObservableCollection<TimeSheetEntryForGaps> TimeSheetEntriesForGaps
		{
			get => _timeSheetEntriesForGaps;
			set
			{
				if (Equals(_timeSheetEntriesForGaps, value))
				{
					return;
				}
				_timeSheetEntriesForGaps = value;
				OnPropertyChanged();
			}
		}

		private bool _isRefreshing;
		public bool IsRefreshing
		{
			get => _isRefreshing;
			set
			{
				if (_isRefreshing == value)
				{
					return;
				}
				_isRefreshing = value;
				OnPropertyChanged();
			}
		}

		public ICommand RefreshCommand => new Command(async () => await LoadTimeSheet(AttendanceReportDate));

		public ICommand BackCommand => new Command(async () => await NavigationPopModalAsync(_navigation), CanPopPage);

		public AttendanceReportWithGapsPageModelX1(INavigation navigation)
		{
			_networkConnectionService = IOCContainer.Container.Resolve<INetworkConnectionService>();
			_tasksService = IOCContainer.Container.Resolve<ITasksService>();
			_navigation = navigation;
		}

		/// <summary>
		/// Loads the chosen day; no date reloads the day shown.
		/// </summary>
		public async void OnDateSelected(DateTime? date)
		{
			if (date.HasValue)
			{
				AttendanceReportDate = date.Value.Date;
			}
			await LoadTimeSheet(AttendanceReportDate);
		}

		/// <summary>
		/// A period reported on a task opens the task; the other rows are only shown.
		/// </summary>
		public async void OnItemSelected(TimeSheetEntryForGaps entry)
		{
			if (entry?.TaskGuid == null || entry.TaskGuid == Guid.Empty)
			{
				return;
			}

			var task = _tasksService.GetTask(entry.TaskGuid.Value);
			if (task != null)
			{
				await _navigation.PushModalAsyncSingle(new TaskInfoPageX1(task));
			}
		}

		private async Task LoadTimeSheet(DateTime date)
		{
			if (IsRefreshing)
			{
				return;
			}
			IsRefreshing = true;
			try
			{
				// The service answers with the day's entries and gaps as a JSON list.
				var reply = await _networkConnectionService.GenerateTimeSheetAsync(Config.EmployeeGuid, date);
				if (reply == null)
				{
					IsOfflineMode = true;
					MyUtils.Alert(Strings.ThisOperationRequiresNetworkConnection, Strings.Attention, Strings.OK);
					return;
				}

				List<TimeSheetEntryForGaps> entries;
				try
				{
					entries = JsonConvert.DeserializeObject<List<TimeSheetEntryForGaps>>(reply) ?? new List<TimeSheetEntryForGaps>();
				}
				catch (JsonException e)
				{
					Logger.GetLogger().Error(e, "The time sheet of {Date} could not be read", date);
					entries = new List<TimeSheetEntryForGaps>();
				}
				TimeSheetEntriesForGaps = new ObservableCollection<TimeSheetEntryForGaps>(entries);
			}
			finally
			{
				IsRefreshing = false;
			}
		}
	}
}
