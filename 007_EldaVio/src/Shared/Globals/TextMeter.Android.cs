/*
 * Measures how much space a string needs on Android. It lays the text out in an unattached
 * TextView with the given width limit and font size, then returns the measured width and a padded
 * height. The font is resolved through a typeface cached in a static field.
 */
using Android.Views;

namespace EldaVio.Shared.Globals
{
    public static class TextMeterImplementation
    {
        private static Android.Graphics.Typeface textTypeface;

        public static Xamarin.Forms.Size MeasureTextSize(string text, double width, double fontSize, string fontName = null)
        {

            // The TextView is never shown; it exists only so Measure can compute the text layout.
            var datelabel = new Android.Widget.TextView(Android.App.Application.Context) { Typeface = TextMeterImplementation.GetTypeface(fontName) };

            
            datelabel.SetText(text, Android.Widget.TextView.BufferType.Normal);
            datelabel.SetTextSize(Android.Util.ComplexUnitType.Px, (float)fontSize);
            // AtMost lets the text wrap at the given width, and Unspecified on the next line lets
            // the height grow to fit every wrapped line.
            int widthSpec = View.MeasureSpec.MakeMeasureSpec((int)width, MeasureSpecMode.AtMost);
            int heightSpec = View.MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified);

            datelabel.Measure(widthSpec, heightSpec);


            // For example, a measured height of 60 px at font size 20 gives 3, so the returned
            // height is 60 + 15 = 75.
            double lineSpacing = datelabel.MeasuredHeight / fontSize;
            double height = datelabel.MeasuredHeight + (lineSpacing * 5);

            return new Xamarin.Forms.Size(datelabel.MeasuredWidth, height);
        }

        private static Android.Graphics.Typeface GetTypeface(string fontName)
        {
            // A null name gets the default typeface; otherwise the first name seen is created once
            // and then reused for every later call.
            if (fontName == null) { return Android.Graphics.Typeface.Default; }
            if (textTypeface == null)
            {
                textTypeface = Android.Graphics.Typeface.Create(fontName, Android.Graphics.TypefaceStyle.Normal);
            }

            return textTypeface;
        }
    }
}
