/*
 * Builds a list cell that shows a carousel of files for a point-of-interest id taken from the
 * bound item's "Item2" value. The files come from the IPoisService resolved from the global
 * container. A label that is never placed in the view acts only as a binding target. When the
 * cell's context changes, the label gets that context, its text is parsed as a Guid, and the
 * carousel's items are replaced with that id's files.
 */
using Autofac;
using EldaVio.Shared.Globals;
using EldaVio.Shared.Services;
using System;
using Xamarin.Forms;

namespace EldaVio.Pages.Cells
{
    class FilesViewCell : ViewCell
    {
        readonly IPoisService _poisService;
        private readonly Label _label1;
        private readonly Label _label2;

        public FilesViewCell()
        {
            _poisService = Globals.IOCContainer.Container.Resolve<IPoisService>();

            _label2 = new Label();
            _label2.SetBinding(Label.TextProperty, "Item2");

            // If the text does not parse as a Guid, the carousel starts with no item source.
            var list = Guid.TryParse(_label2.Text, out var poiId) ? _poisService.GetPoiFiles(poiId) : null;
            var cv = new Xamarin.Forms.CarouselView
            {
                ItemsSource = list,
                ItemTemplate = new DataTemplate(() => {
                    // Each carousel item shows the document icon above a label.
                    var viewCell = new ViewCell();

                    viewCell.View = new StackLayout
                    {
                        Children =
                        {
                            new Image
                            {
                                Source = StyleKit.Icons.Document
                            },
                            new Label()
                        }
                    };

                    return viewCell;
                })
            };

            BindingContextChanged += (s, e) =>
            {
                // Handing the context to the label updates its "Item2" binding, so Text holds the
                // current item's value before it is parsed. If parsing fails, the carousel keeps
                // its previous source.
                _label2.BindingContext = BindingContext;
                if (Guid.TryParse(_label2.Text, out var id))
                    cv.ItemsSource = _poisService.GetPoiFiles(id);
            };

            View = new Frame
            {
                HasShadow = false,
                Padding = new Thickness(5, 0, 5, 2), // slight gap between cells
                BackgroundColor = Color.Blue,
                Content = cv
            };
        }
    }
}
