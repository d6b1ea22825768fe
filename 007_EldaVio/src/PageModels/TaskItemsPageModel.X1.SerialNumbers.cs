using System;
using System.Linq;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Globals;

namespace EldaVio.PageModels
{
    public partial class TaskItemsPageModelX1
    {
        /// <summary>
        /// True when any of the task's items is identified by a serial number.
        /// </summary>
        private bool DoesTaskHaveSNItems()
        {
            return HasSerialNumbers;
        }

        /// <summary>
        /// A task whose serial-numbered items must be accounted for closes only once each of them
        /// is scanned; otherwise the serials still missing are shown. allowMissing lets it close
        /// anyway.
        /// </summary>
        private bool CheckConditionsAndJustifications(bool allowMissing)
        {
            var missing = _allCatalogItems?
                .Where(ci => !string.IsNullOrEmpty(ci.SerialNumber) && ci.Quantity < ci.MaxQuantity)
                .Select(ci => ci.SerialNumber)
                .ToList();
            if (missing == null || !missing.Any() || allowMissing)
            {
                return true;
            }

            Xamarin.Forms.Device.BeginInvokeOnMainThread(async () =>
            {
                await MyUtils.AlertAsync($"{EldaVio.Globals.Strings.ItemMustBeScanned}:\n{string.Join("\n", missing)}", EldaVio.Globals.Strings.Attention, EldaVio.Globals.Strings.OK);
            });
            return false;
        }

        /// <summary>
        /// A scanned serial number counts its item as one unit, added or removed like a catalog
        /// number.
        /// </summary>
        private void PerformActionAfterSNScanResultHelper(CatalogItem catalogItem)
        {
            PerformActionAfterScanResultHelper(catalogItem);
        }
    }
}
