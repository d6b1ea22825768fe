using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using EldaVio.Globals;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.Globals;
using EldaVio.Shared.PageModels;
using Xamarin.Forms;
using ZXing.Net.Mobile.Forms;

namespace EldaVio.PageModels
{
	/// <summary>
	/// Page model of a barcode field that takes several codes: codes are scanned or typed into the
	/// list, swiped away, and given to the field with OK.
	/// </summary>
	public class BarcodeMultiScanPageModelX1 : BasePageModel
	{
		private readonly INavigation _navigation;
		private readonly FormFieldToSend _ffts;
		private ZXingScannerPage _scannerPage;

		public string Title { get; }

		private string _addedBarcode;
		public string AddedBarcode
		{
			get => _addedBarcode;
			set
			{
				if (string.Equals(_addedBarcode, value, StringComparison.Ordinal))
				{
					return;
				}
				_addedBarcode = value;
				OnPropertyChanged();
			}
		}

		private ObservableCollection<string> _barcodeItems;
		public ObservableCollection<string> BarcodeItems
		{
			get => _barcodeItems;
			set
			{
				if (Equals(_barcodeItems, value))
				{
					return;
				}
				_barcodeItems = value;
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// Codes of a read-only field stay as they are.
		/// </summary>
		public bool CanDelete => !_ffts.IsReadOnlyByExpression;

		public ICommand BackCommand => new Command(async () => await NavigationPopModalAsync(_navigation), CanPopPage);

		/// <summary>
		/// The field takes the listed codes and the form is told its value changed.
		/// </summary>
		public ICommand OkCommand => new Command(async () =>
		{
			_ffts.BarcodeItems = BarcodeItems.ToList();
			_ffts.Value = string.Join(",", BarcodeItems);
			await NavigationPopModalAsync(_navigation);
			MessagingCenter.Send(_ffts, Messages.Message_SelectedItem);
		}, CanPopPage);

		public ICommand AddCommand => new Command(() =>
		{
			OnScanResult(AddedBarcode);
			AddedBarcode = "";
		});

		public ICommand ScanCommand => new Command(async () =>
		{
			// An integrated scanner sends its codes by message while the page is open.
			if (MyUtils.IsIntegratedBarcodeScanner)
			{
				return;
			}
			_scannerPage = await ScannerUtils.GetScannerPage((s, e) =>
			{
				_scannerPage.IsScanning = false;
				Device.BeginInvokeOnMainThread(async () => await MyUtils.NavigationPopModalAsync(_navigation));
			});
			if (_scannerPage == null)
			{
				return;
			}
			// The camera keeps scanning: each code read is added until the user cancels.
			_scannerPage.OnScanResult += result => Device.BeginInvokeOnMainThread(() => OnScanResult(result?.Text));
			await _navigation.PushModalAsyncSingle(_scannerPage);
		});

		public BarcodeMultiScanPageModelX1(INavigation navigation, ref FormFieldToSend ffts)
		{
			_navigation = navigation;
			_ffts = ffts;
			Title = ffts.Label;
			BarcodeItems = new ObservableCollection<string>(ffts.BarcodeItems ?? Enumerable.Empty<string>());
		}

		/// <summary>
		/// Adds a code once; blank codes and codes already listed are left out.
		/// </summary>
		public void OnScanResult(string barcode)
		{
			if (string.IsNullOrWhiteSpace(barcode) || BarcodeItems.Contains(barcode.Trim()))
			{
				return;
			}
			BarcodeItems.Add(barcode.Trim());
		}

		public void OnDeleteClick(string barcode)
		{
			if (CanDelete)
			{
				BarcodeItems.Remove(barcode);
			}
		}
	}
}
