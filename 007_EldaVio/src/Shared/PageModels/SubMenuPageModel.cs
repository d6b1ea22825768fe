/*
 * Keeps the employee selection passed in by the caller and, on request, fetches the employee list
 * and opens a multi-selection employees page over it, giving that page the same selection list.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using EldaVio.Globals;
using EldaVio.Pages;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using EldaVio.Shared.Services;
using Xamarin.Forms;
using EldaVio.Pages.Forms;
using EldaVio.PageModels;
using EldaVio.Shared.Services.Database;
using Plugin.BLE.Abstractions.EventArgs;
using SignaturePad.Forms;
using Autofac;

namespace EldaVio.Shared.PageModels
{
    public class SubMenuPageModel : BasePageModel
    {
        private readonly IEmployeesService _employeesService;
        private readonly INavigation _navigation;

        /// <summary>
        /// A public field that holds the caller's list object itself and is given unchanged to
        /// EmployeesPage.
        /// </summary>
        public List<Tuple<Guid, string, bool, string>> SelectedEmployees;

        #region Constructor

        public SubMenuPageModel(INavigation navigation, List<Tuple<Guid, string, bool, string>> selectedEmployees)
        {
            SelectedEmployees = selectedEmployees;

            _navigation = navigation;
            _employeesService = IOCContainer.Container.Resolve<IEmployeesService>();
        }

        public async Task OnGetEmployeesClick()
        {
            MyUtils.ShowLoading(Strings.Loading);
            var employees = await _employeesService.GetEmployeesAsync();
            MyUtils.HideLoading();

            // A null result is treated as no network: the user sees an alert and no page opens.
            // The loading indicator is hidden before this check, so it closes in both cases.
            if (employees == null)
            {
                MyUtils.Alert(Strings.ThisOperationRequiresNetworkConnection, Strings.Attention, Strings.OK);
                return;
            }

            // An empty placeholder, needed because the EmployeesPage constructor takes this tuple
            // by ref.
            var currentEmployeeTuple = new Tuple<Guid, string, bool, string>(Guid.Empty, string.Empty, false, "");

            await _navigation.PushModalAsyncSingle(
                new EmployeesPage(employees: employees,
                                  employee: ref currentEmployeeTuple,
                                  isMultiSelection: true,
                                  selectedEmployees: SelectedEmployees));
        }

        #endregion
    }
}
