using Xamarin.Forms;

namespace EldaVio.Behaviors
{
    /// <summary>
    /// Searches as the user types: every text change runs the search bar's own SearchCommand with
    /// the new text (the pages bind SearchCommandParameter to the text, which is updated only
    /// after this event).
    /// </summary>
    public class SearchBarTextChangedBehavior : Behavior<SearchBar>
    {
        protected override void OnAttachedTo(SearchBar bindable)
        {
            base.OnAttachedTo(bindable);
            bindable.TextChanged += OnTextChanged;
        }

        protected override void OnDetachingFrom(SearchBar bindable)
        {
            bindable.TextChanged -= OnTextChanged;
            base.OnDetachingFrom(bindable);
        }

        private void OnTextChanged(object sender, TextChangedEventArgs e)
        {
            var searchBar = (SearchBar)sender;
            if (searchBar.SearchCommand != null && searchBar.SearchCommand.CanExecute(e.NewTextValue))
            {
                searchBar.SearchCommand.Execute(e.NewTextValue);
            }
        }
    }
}
