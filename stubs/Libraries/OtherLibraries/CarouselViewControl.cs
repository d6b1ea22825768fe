// Stands in for CarouselView.FormsPlugin: a Xamarin.Forms CarouselView that reports the position selected.
using System;
using Xamarin.Forms;

namespace CarouselView.FormsPlugin.Abstractions
{
    public class PositionSelectedEventArgs : EventArgs
    {
        public int NewValue { get; set; }
    }

    public class CarouselViewControl : Xamarin.Forms.CarouselView
    {
        public CarouselViewControl()
        {
            PositionChanged += (s, e) => PositionSelected?.Invoke(this, new PositionSelectedEventArgs { NewValue = e.CurrentPosition });
        }

        public event EventHandler<PositionSelectedEventArgs> PositionSelected;

        public bool ShowArrows { get; set; }
    }
}
