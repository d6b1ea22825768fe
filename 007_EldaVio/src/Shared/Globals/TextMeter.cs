using Xamarin.Forms;

namespace EldaVio.Shared.Globals
{
    public static class TextMeter
    {
        /// <summary>
        /// Null text skips native measuring and yields a fixed 0 by 40 size; other text goes to the
        /// platform implementation.
        /// </summary>
        public static Size MeasureTextSize(string text, double width, double fontSize, string fontName = null)
        {
            if (text == null)
                return new Size(0d, 40d);
            return TextMeterImplementation.MeasureTextSize(text, width, fontSize, fontName);
        }
    }
}
