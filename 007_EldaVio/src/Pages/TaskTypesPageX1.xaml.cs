/*
 * Lets the user pick a task type from a list in a modal page. Tapping a category asks the page
 * model to reload the list for that category. Tapping a task type copies its code and name into
 * the form field given to the constructor and closes the modal. The hardware back button goes to
 * the page model's back command, and the page model is told at most once when the page leaves its
 * parent.
 */
using EldaVio.PageModels;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Globals;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EldaVio.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TaskTypesPageX1
    {
        /// <summary>
        /// Receives the chosen task type's code and name; if it is null, tapping a task type
        /// changes nothing.
        /// </summary>
        private readonly FormFieldToSend _ffts;
        /// <summary>
        /// Set on the first pop, so a repeated pop is only logged.
        /// </summary>
        private bool _pagePopped;

        public TaskTypesPageModelX1 PageModel
        {
            // Returns null when the binding context is not a TaskTypesPageModelX1.
            get => BindingContext as TaskTypesPageModelX1;
            set {
                // Assigning an equal model raises no change notification.
                if (Equals(PageModel, value))
                {
                    return;
                }

                BindingContext = value;
                OnPropertyChanged();
            }
        }

        public TaskTypesPageX1(ref FormFieldToSend ffts)
        {
            InitializeComponent();
            BackgroundColor = StyleKit.Colors.WhiteGrey;
            _ffts = ffts;
            PageModel = new TaskTypesPageModelX1(Navigation);
            BindingContext = PageModel;
        }

        private void OnPopped()
        {
            if (_pagePopped)
            {
                Globals.Logger.GetLogger()
                    .Error("double click: {PoppedPage} was ignored because it was already popped.", this);
                return;
            }
            _pagePopped = true;
            PageModel?.OnPopped();
        }

        protected override void OnParentSet()
        {
            base.OnParentSet();
            // A null parent means the page has been detached, which is treated as popped.
            if (Parent == null)
            {
                OnPopped();
            }
        }

        protected override bool OnBackButtonPressed()
        {
            PageModel.BackCommand.Execute(null);
            // Returning true blocks the default back navigation, so only the back command acts.
            return true;
        }

        private async void ListView_ItemTapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs args)
        {
            var list = sender as Syncfusion.ListView.XForms.SfListView;
            // The list is disabled while the tap is handled, which stops further taps during the
            // awaited pop.
            list.IsEnabled = false;

            list.SelectedItem = null;
            
            var result = args?.ItemData as TaskType;
            if (result != null)
            {
                if (_ffts != null)
                {
                    _ffts.Value         = result?.Code;
                    _ffts.ValueBehind   = result?.Name;
                    await PageModel.NavigationPopModalAsync(Navigation);
                }
            }
            else
            {
                var arg = args?.ItemData as TaskTypeCategory;
                if (arg != null)
                {
                    // Passes the category's Id, or -1 when that Id is null.
                    PageModel.SetTaskTypeList(arg?.Id ?? -1, true);
                }
            }

            // renable
            list.IsEnabled = true;
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
        }

    }
}
