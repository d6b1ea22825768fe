/*
 * Shows a phone-number row: a bold caption bound to Item1 stacked above a value bound to Item2,
 * followed by three tappable icons. Each icon's tap runs the command found at Command1, Command2
 * or Command3 on the binding context. The item therefore supplies all the behaviour, and the cell
 * only lays it out.
 */
using EldaVio.Shared.Globals;
using Xamarin.Forms;

namespace EldaVio.Pages.Cells
{
    public class PhoneNumberInfoItemViewCell : ViewCell
    {
        private readonly Label _label1, _label2;

        public PhoneNumberInfoItemViewCell()
        {
            // YAlign and VerticalTextAlignment set the same property. Initializer assignments run
            // in order, so End wins here and Start wins for the value label, pulling the two lines
            // toward each other.
            _label1 = new Label() { YAlign = TextAlignment.Center, FontSize = StyleKit.Font.FontSize, FontAttributes = FontAttributes.Bold, FontFamily = "Poppins-SemiBold", TextColor = StyleKit.Colors.PageHeaderText, VerticalTextAlignment = TextAlignment.End, Margin = 3d };
            _label2 = new Label() { YAlign = TextAlignment.Center, FontSize = StyleKit.Font.FontSize, TextColor = StyleKit.Colors.OcInfoTextPaleBlack, VerticalTextAlignment = TextAlignment.Start, Margin = 3d };
            var layout1 = new StackLayout() { Spacing = 5, VerticalOptions = LayoutOptions.CenterAndExpand, HorizontalOptions = LayoutOptions.FillAndExpand, Children = {
                    _label1, _label2
                    }
            };

            var image1 = new Image() { Source = StyleKit.Icons.Phone };
            var tapGestureRecognizer1 = new TapGestureRecognizer();
            // The recognizer takes its binding context from the image, so the command is read from
            // the row's item; with no command bound, a tap does nothing.
            tapGestureRecognizer1.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("Command1"));
            image1.GestureRecognizers.Add(tapGestureRecognizer1);

            var image2 = new Image() { Source = StyleKit.Icons.SMS };
            var tapGestureRecognizer2 = new TapGestureRecognizer();
            tapGestureRecognizer2.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("Command2"));
            image2.GestureRecognizers.Add(tapGestureRecognizer2);

            var image3 = new Image() { Source = StyleKit.Icons.Whatsapp };
            var tapGestureRecognizer3 = new TapGestureRecognizer();
            tapGestureRecognizer3.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("Command3"));
            image3.GestureRecognizers.Add(tapGestureRecognizer3);

            var layout2 = new StackLayout(){ Orientation = StackOrientation.Horizontal, 
                                             VerticalOptions=LayoutOptions.FillAndExpand,
                                             Children =
                                { image1,
                                    image2,
                                    image3
                                    }
            };

            // The text block fills and expands, pushing the icon row to the far side of the line.
            var layout = new StackLayout() { Orientation = StackOrientation.Horizontal,
                                             Children =
                     {
                         layout1,
                         layout2,
                    }
            };

             _label1.SetBinding(Label.TextProperty, "Item1");
            _label2.SetBinding(Label.TextProperty, "Item2");

            var layout3 = new Frame() {Padding = new Thickness(5,0), HasShadow=false, BackgroundColor=StyleKit.Colors.White, Content = layout };
            // Outer transparent frame with 2 units of bottom padding, leaving a gap under each
            // white row.
            View = new Frame() { Padding = new Thickness(0,0,0,2.0), HasShadow=false, BackgroundColor=Color.Transparent, Content = layout3 };
        }
    }
}
