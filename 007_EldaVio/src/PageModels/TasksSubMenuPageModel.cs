/*
 * Keeps the employees already chosen and, on request, fetches the employee list and opens a modal
 * page for choosing among them. A null result from the service is reported as a missing network
 * connection, and no page is opened.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Autofac;
using EldaVio.Effects;
using EldaVio.Globals;
using EldaVio.Interfaces;
using EldaVio.Pages;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.Globals;
using EldaVio.Shared.Pages;
using EldaVio.Shared.PageModels;
using EldaVio.Shared.Services;
using Xamarin.Forms;

namespace EldaVio.PageModels
{
    public class TasksSubMenuPageModel : BasePageModel
    {
        private readonly IEmployeesService _employeesService;
        private readonly INavigation _navigation;

        /// <summary>
        /// Set from the constructor argument and passed on to the employees page.
        /// </summary>
        public List<Tuple<Guid, string, bool, string>> SelectedEmployees;

        string title;
        public string Title
        {
            get { return title; }
            set { if (string.Equals(title, value)) { return; } title = value; OnPropertyChanged(); }
        }

        public TasksSubMenuPageModel(INavigation navigation, List<Tuple<Guid, string, bool, string>> selectedEmployees)
        {
            SelectedEmployees = selectedEmployees;
            _navigation = navigation;
            _employeesService = IOCContainer.Container.Resolve<IEmployeesService>();
        }

        public async Task OnGetEmployeesClick()
        {
            MyUtils.ShowLoading(Strings.Loading);
            var employees = await _employeesService.GetEmployeesAsync();
            // The loading indicator is hidden before the null check, so it is dismissed on both
            // paths.
            MyUtils.HideLoading();
            if (employees == null)
            {
                MyUtils.Alert(Strings.ThisOperationRequiresNetworkConnection, Strings.Attention, Strings.OK);
                return;
            }

            // A tuple with an empty Guid, empty strings and false, passed by reference to the
            // employees page.
            var noEmployee = new Tuple<Guid, string, bool, string>(Guid.Empty, string.Empty, false, "");

            await _navigation.PushModalAsyncSingle(new EmployeesPage(employees, ref noEmployee, true, SelectedEmployees));
        }
    }
}
