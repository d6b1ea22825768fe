/*
 * Backs a modal picker for a combobox form field, with type-ahead filtering. The constructor turns
 * the field's parsed items and values into (value, display text, flow direction) tuples and shows
 * them all. Setting FilterString narrows DisplayItems to entries whose display text contains the
 * filter. Tapping an entry, or confirming the typed text, writes the choice into the shared
 * FormFieldToSend, broadcasts it under Message_SelectedItem and pops the page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using EldaVio.Globals;
using EldaVio.Helpers;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using EldaVio.Shared.PageModels;
using Plugin.Messaging.Abstractions;
using Syncfusion.ListView.XForms;
using Xamarin.Forms;

namespace EldaVio.PageModels
{
	public class ComboboxAutoCompletePageModelX1 : BasePageModel
	{
		/// <summary>
		/// Unfiltered source list: Item1 is the stored value, Item2 the display text and Item3 the
		/// text direction; filtering always starts again from this list.
		/// </summary>
		private readonly List<Tuple<string, string, FlowDirection>> _items;

		public string FilterString
		{
			get => _FilterString;
			set
			{
				// The comparison ignores case, so changing only letter case neither notifies nor
				// refilters.
				if (string.Equals(_FilterString, value, StringComparison.OrdinalIgnoreCase)) return;
				_FilterString = value;
				OnPropertyChanged();
				// Skips filtering while the item list has not been built yet.
				if (_items != null)
					FilterList(_FilterString);
			}
		}

		private string _FilterString = "";
		private readonly FormFieldToSend _ffts;
		private readonly INavigation _navigation;

		public string Title
		{
			get => _Title;
			set
			{
				if(string.Equals(_Title, value, StringComparison.OrdinalIgnoreCase)) return;
				_Title = value;
				OnPropertyChanged();
			}
		}

		public List<Tuple<string,string,FlowDirection>> DisplayItems
		{
			get => _DisplayItems;
			set
			{
				if (Equals(_DisplayItems, value)) return;
				_DisplayItems = value;
				OnPropertyChanged();
			}
		}

		public ICommand BackCommand
		{
			get => _BackCommand;
			private set
			{
				if (Equals(_BackCommand, value)) return;
				_BackCommand = value;
				OnPropertyChanged();
			}
		}
		public ICommand BlankOrOK
		{
			get => _BlankOrOK;
			private set
			{
				if (Equals(_BlankOrOK, value)) return;
				_BlankOrOK = value;
				OnPropertyChanged();
			}
		}
		public ICommand TappedCommand =>
			_tappedCommand ?? (_tappedCommand = new Command<Syncfusion.ListView.XForms.ItemTappedEventArgs>(async args =>
			{
				StartJob();
				var data = (Tuple<string, string, FlowDirection>)args.ItemData;
				// When the entry has no value, the display text is used instead, so Value is never
				// null for a non-null entry.
				_ffts.Value = data?.Item1 ?? data?.Item2;
				_ffts.ValueBehind = data?.Item2;
				MessagingCenter.Send(_ffts, Messages.Message_SelectedItem);
				await NavigationPopModalAsync(_navigation);
				EndJob();
			}, args => CanPopPage()));

		/// <summary>
		/// True only for the subtype that lets the user keep text that matches no entry.
		/// </summary>
		public bool AllowCustomText => _ffts.SubTypeAsEnum == FormFieldSubType.ComboboxSubType_AutoCompleteTextboxAllowCustomText;

		private ICommand _tappedCommand;
		private string _Title;
		private List<Tuple<string, string, FlowDirection>> _DisplayItems;
		private ICommand _BackCommand;
		private ICommand _BlankOrOK;

		public void FilterList(string newTextValue)
		{
            // An empty or whitespace-only filter restores the full list itself rather than a copy.
            if (string.IsNullOrWhiteSpace(newTextValue))
            {
				DisplayItems = _items;
				return;
			}
            // Case-insensitive substring match on the display text only; for example, filter "ab"
            // keeps "Cabin" and drops "Cove".
            DisplayItems = _items.Where(x => x.Item2.ToLower().Contains(newTextValue.ToLower())).ToList();
        }

		public ComboboxAutoCompletePageModelX1(INavigation navigation, ref FormFieldToSend ffts)
		{
			_navigation = navigation;
			_ffts = ffts;
			Title = ffts.Label;
			InitCommands();
			// A null item array is treated as empty, so the loop below adds nothing.
			if (_ffts.ItemsParsed == null) _ffts.ItemsParsed = new string[] { };
			_items = new List<Tuple<string, string, FlowDirection>>();
			for (int i = 0; i < _ffts.ItemsParsed.Length; i++)
			{
				// Values are read at the same index as items, so a values array must be at least
				// as long as the items array; a null values array gives a null Item1. Text
				// containing Hebrew letters is laid out right to left.
				_items.Add(new Tuple<string, string, FlowDirection>(_ffts.ValuesParsed?[i], _ffts.ItemsParsed?[i], MyUtils.IsContainHebrewLetter(_ffts.ItemsParsed?[i]) ? FlowDirection.RightToLeft : FlowDirection.LeftToRight));
			}
            DisplayItems = _items;
        }

		private void InitCommands()
		{
			BackCommand = new Command(async () =>
				{
					MessagingCenter.Unsubscribe<FormFieldToSend>(this, Messages.Message_SelectedItem);
					await NavigationPopModalAsync(_navigation);
				},
				() => CanPopPage());

			BlankOrOK = new Command(() =>
				{
					StartJob();
					// The send and the pop are queued to the main thread, so the method can return
					// before they run.
					Device.BeginInvokeOnMainThread(async () =>
					{
						// Uses the typed text as both value and value-behind, so an empty filter
						// sends an empty string.
						_ffts.Value = FilterString;
						_ffts.ValueBehind = FilterString;
						MessagingCenter.Send(_ffts, Messages.Message_SelectedItem);
						await NavigationPopModalAsync(_navigation);
					});
					EndJob();
				},
				() => CanPopPage());
		}
	}
}
