using System.IO;
using System.Text;
using Xamarin.Forms;
using Xamarin.Forms.Maps;

namespace EldaVio.Controls
{
    /// <summary>
    /// A map pin that also names its icon: ImageID is the icon's number and ID its code (or the
    /// id of the object the pin stands for), Svg the icon's drawing. As an entry of the icon list
    /// it can be the selected icon.
    /// </summary>
    public class ExtendedPin : Pin
    {
        private bool _isSelected;

        public ExtendedPin(string label, string address, Position position, long imageId, string id = null, string svg = null)
        {
            Label = label;
            Address = address;
            Position = position;
            ImageID = imageId;
            ID = id;
            Svg = svg;
        }

        public long ImageID { get; }
        public string ID { get; }
        public string Svg { get; }

        public ImageSource IconImageSource => string.IsNullOrEmpty(Svg) ? null : ImageSource.FromStream(() => new MemoryStream(Encoding.UTF8.GetBytes(Svg)));

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                if (_isSelected == value)
                {
                    return;
                }
                _isSelected = value;
                OnPropertyChanged();
            }
        }
    }
}
