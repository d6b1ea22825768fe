/*
 * Shows a modal list of tasks whose page model is built with this page's Navigation. Tapping a
 * task writes its number and description into the caller's FormFieldToSend and pops the modal, so
 * the caller reads the choice from that object afterwards. When the page leaves its parent, the
 * page model is told once.
 */
using System;
using EldaVio.PageModels;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.DataModels.DatabaseTables;
using Syncfusion.ListView.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EldaVio.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TaskNamesPage : ContentPage
    {
        /// <summary>
        /// The caller's own object, filled in on tap. When it is null, a tap only toggles the list.
        /// </summary>
        readonly FormFieldToSend formField = null;
        public TaskNamesPageModel PageModel
        {
            get => BindingContext as TaskNamesPageModel;
            set
            {
                // Skips setting the same model again, so no property change is raised.
                if (Equals(PageModel, value))
                    return;
                BindingContext = value;
                OnPropertyChanged();
            }
        }

        bool _pagePopped; // was this Page "popped" from back stack ? (ignore second time)

        void OnPopped()
        {
            if (_pagePopped)
            {
                Globals.Logger.GetLogger().Error("double click: {PoppedPage} was ignored because it was already popped.", this);
                return;
            }

            _pagePopped = true;
            PageModel?.OnPopped();
        }

        protected override void OnParentSet()
        {
            base.OnParentSet();
            // Parent turns null when the page is removed, and OnPopped ignores any repeat call.
            if (Parent == null) // has just been popped..
                OnPopped();
        }

        public TaskNamesPage(ref FormFieldToSend ffts)
        {
            InitializeComponent();
            this.formField = ffts;

            PageModel = new TaskNamesPageModel(Navigation);
            BindingContext = PageModel;
        }

        private async void ListView_ItemTapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs args)
        {
            Task selectedTask = args?.ItemData as Task;
            if (selectedTask == null)
                return;

            SfListView list = sender as SfListView;
            // Blocks further taps while the pop is awaited, so one tap writes the field and pops
            // once.
            list.IsEnabled = false;

            if(this.formField != null)
            {
                this.formField.Value = selectedTask?.Number;
                this.formField.ValueBehind = selectedTask?.Description;
                await this.PageModel.NavigationPopModalAsync(this.Navigation);
            }
            list.IsEnabled = true;
        }
    }
}
