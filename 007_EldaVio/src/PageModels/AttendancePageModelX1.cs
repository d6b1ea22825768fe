/*
 * Backs an attendance screen by exposing its title, menu items, last-report text and a user icon
 * that only managers see as the users icon. When a manager taps that icon, the model first
 * subscribes to the employee-selection message and then fetches the employees and opens a
 * multi-select employees page modally. It passes the current selection to that page, and when the
 * page sends its result the subscription is dropped and the list is stored in SelectedEmployees.
 * The employees service comes from the global container, and the navigation object is supplied by
 * the caller.
 */
namespace EldaVio.PageModels
{
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Autofac;
using EldaVio.Globals;
using EldaVio.Pages;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using EldaVio.Shared.PageModels;
using EldaVio.Shared.Services;
using Xamarin.Forms;

public class AttendancePageModelX1 : BasePageModel
{
   private readonly IEmployeesService _employeesService;
   private readonly INavigation _navigation;

   /// <summary>
   /// Holds the list last delivered by Message_EmployeesSelected and is handed back to the
   /// employees page so earlier choices show as selected; it is null until the first delivery.
   /// </summary>
   public List<Tuple<Guid, string, bool, string>> SelectedEmployees;
   /// <summary>
   /// UserCommand sets this to true just before the employees page is opened.
   /// </summary>
   public bool KeepSubscriptionToSubMenuClick;

   private string _title = Strings.Attendance.ToUpper();
   private IReadOnlyCollection<MyMenuItem> _menuItems;

   public FileImageSource UserIconImageSource
   {
      get
      {
         // Non-managers get a blank icon, which also makes UserCommand's icon check fail, so
         // tapping it does nothing for them.
         return Config.UserType != UserType.Manager ? StyleKit.Icons.Blank : StyleKit.Icons.UsersWhite;
      }
   }

   public bool LastReportIsVisible
   {
      get
      {
         return Config.LastAttendanceEntry != EntryType.None;
      }
   }

   public string LastReport
   {
      get
      {
         // This property and LastReportIsVisible both key off EntryType.None, so the hidden label
         // always carries empty text.
         if (Config.LastAttendanceEntry == EntryType.None)
         {
            return string.Empty;
         }
         return Strings.LastReport + ": " + Config.LastAttendanceEntry.ToEntryString();
      }
   }

   public string Title
   {
      get
      {
         return this._title;
      }
      set
      {
         // Ordinal comparison means assigning an identical title raises no change notification.
         if (string.Equals(this._title, value, StringComparison.Ordinal))
         {
            return;
         }

         this._title = value;
         this.OnPropertyChanged();
      }
   }

   public IReadOnlyCollection<MyMenuItem> MenuItems
   {
      get
      {
         return this._menuItems;
      }
      set
      {
         // Assigning the same collection instance again raises no change notification.
         if (Equals(this._menuItems, value))
         {
            return;
         }

         this._menuItems = value;
         this.OnPropertyChanged();
      }
   }

   public ICommand BackCommand
   {
      get
      {
         // The command's can-execute state comes from CanPopPage.
         return new Command(async () => await this.NavigationPopModalAsync(this._navigation), () => this.CanPopPage());
      }
   }

   public ICommand UserCommand
   {
      get
      {
         return new Command(() =>
            {
               if (Config.UserType == UserType.Manager && this.UserIconImageSource == StyleKit.Icons.UsersWhite)
               {
                  // The subscription is made before the page is pushed so that the page's result
                  // message cannot arrive unheard.
                  Device.BeginInvokeOnMainThread(async () =>
                     {
                        // Subscribe to Message_EmployeesSelected.
                        MessagingCenter.Subscribe<string, List<Tuple<Guid, string, bool, string>>>(this, Messages.Message_EmployeesSelected,
                           (s, employees) =>
                              {
                                        // Unsubscribe from Message_EmployeesSelected.
                                        MessagingCenter.Unsubscribe<string, List<Tuple<Guid, string, bool, string>>>(this, Messages.Message_EmployeesSelected);
                                 // Because the handler unsubscribes first, each tap gets at most
                                 // one delivery, and the next tap subscribes again.
                                 this.SelectedEmployees = employees;
                              });

                        this.KeepSubscriptionToSubMenuClick = true;
                        await this.OnGetEmployeesClick();
                     });
               }
            });
      }
   }

   /// <summary>
   /// The loading overlay is shown only while the service call is awaited; a null result is treated
   /// as no network connection.
   /// </summary>
   public async Task OnGetEmployeesClick()
   {
      // Show Loading.
      MyUtils.ShowLoading(Strings.Loading);

      // Retrieve the list of employees reporting to me.
      var myEmployees = await this._employeesService.GetEmployeesAsync();

      // Dismiss the loading dialog.
      MyUtils.HideLoading();

      // Alert and abort if there's no network connection.
      if (myEmployees == null)
      {
         // When this returns early no page is pushed, and any subscription made by UserCommand
         // stays until a message arrives.
         MyUtils.Alert(Strings.ThisOperationRequiresNetworkConnection, Strings.Attention, Strings.OK);
         return;
      }

      // Create a Tuple for me.
      var me = new Tuple<Guid, string, bool, string>(Guid.Empty, string.Empty, false, "");

      // The page is opened in multi-selection mode, and the all-empty tuple is passed by
      // reference.
      await this._navigation.PushModalAsyncSingle(new EmployeesPage(myEmployees, ref me, isMultiSelection: true, selectedEmployees: this.SelectedEmployees), false);
   }

   public AttendancePageModelX1(INavigation navigation, IReadOnlyCollection<MyMenuItem> menuItems = null)
   {
      // The Autofac container must already be built before this model is constructed.
      this._employeesService = IOCContainer.Container.Resolve<IEmployeesService>();
      this._navigation = navigation;
      this._navigation = navigation;

      // A null argument leaves MenuItems null and raises no notification.
      if (menuItems != null)
      {
         this.MenuItems = menuItems;
      }
   }
}
}
