using System;
using Xamarin.Forms;

namespace EldaVio.Pages.Views
{
    /// <summary>
    /// Lays its children out in rows, left to right, starting a new row when the next child does
    /// not fit in the width; each row is as high as its tallest child.
    /// </summary>
    public class WrapLayout : Layout<View>
    {
        public double Spacing { get; set; } = 5;

        protected override SizeRequest OnMeasure(double widthConstraint, double heightConstraint)
        {
            var size = Arrange(widthConstraint, null);
            return new SizeRequest(size);
        }

        protected override void LayoutChildren(double x, double y, double width, double height)
        {
            Arrange(width, (child, bounds) => LayoutChildIntoBoundingRegion(child, new Rectangle(bounds.X + x, bounds.Y + y, bounds.Width, bounds.Height)));
        }

        private Size Arrange(double width, Action<View, Rectangle> place)
        {
            double rowX = 0, rowY = 0, rowHeight = 0, usedWidth = 0;
            foreach (var child in Children)
            {
                if (!child.IsVisible)
                {
                    continue;
                }

                var childSize = child.Measure(width, double.PositiveInfinity, MeasureFlags.IncludeMargins).Request;
                if (rowX > 0 && rowX + childSize.Width > width)
                {
                    rowX = 0;
                    rowY += rowHeight + Spacing;
                    rowHeight = 0;
                }

                place?.Invoke(child, new Rectangle(rowX, rowY, childSize.Width, childSize.Height));
                rowX += childSize.Width + Spacing;
                rowHeight = Math.Max(rowHeight, childSize.Height);
                usedWidth = Math.Max(usedWidth, rowX - Spacing);
            }
            return new Size(usedWidth, rowY + rowHeight);
        }
    }
}
