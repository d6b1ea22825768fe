// Stands in for Mono.Android's Android.Widget.TextView: text laid out and measured with SkiaSharp.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using SkiaSharp;

namespace Android.Widget {

	[Register ("android/widget/TextView", DoNotGenerateAcw = true)]
	public class TextView : View {
		string text = "";
		float textSizePx = 14 * 2.625f;

		public TextView (Context context) : base (context)
		{
		}

		protected TextView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public Typeface Typeface { get; set; }

		public void SetText (string text, BufferType type)
		{
			this.text = text ?? "";
		}

		public void SetTextSize ([GeneratedEnum] ComplexUnitType unit, float size)
		{
			var density = (Context ?? Android.App.Application.Context).Resources.DisplayMetrics.Density;
			textSizePx = unit == ComplexUnitType.Px ? size : size * density;
		}

		// The text wraps at word boundaries within the width it may take.
		protected override void OnMeasure (int widthMeasureSpec, int heightMeasureSpec)
		{
			using (var font = new SKFont ((Typeface ?? Typeface.Default).Skia, textSizePx)) {
				var widthMode = MeasureSpec.GetMode (widthMeasureSpec);
				float limit = widthMode == MeasureSpecMode.Unspecified ? float.MaxValue : MeasureSpec.GetSize (widthMeasureSpec);
				var lines = new List<float> ();
				foreach (var paragraph in text.Split ('\n')) {
					var line = "";
					foreach (var word in paragraph.Split (' ')) {
						var candidate = line.Length == 0 ? word : line + " " + word;
						if (line.Length > 0 && font.MeasureText (candidate) > limit) {
							lines.Add (font.MeasureText (line));
							line = word;
						} else
							line = candidate;
					}
					lines.Add (font.MeasureText (line));
				}
				int width = (int) Math.Ceiling (lines.Max ());
				if (widthMode == MeasureSpecMode.Exactly || (widthMode == MeasureSpecMode.AtMost && width > limit))
					width = (int) limit;
				int height = (int) Math.Ceiling (lines.Count * font.Spacing);
				if (MeasureSpec.GetMode (heightMeasureSpec) == MeasureSpecMode.Exactly)
					height = MeasureSpec.GetSize (heightMeasureSpec);
				else if (MeasureSpec.GetMode (heightMeasureSpec) == MeasureSpecMode.AtMost)
					height = Math.Min (height, MeasureSpec.GetSize (heightMeasureSpec));
				SetMeasuredDimension (width, height);
			}
		}

		public enum BufferType {
			Normal = 0,
			Spannable = 1,
			Editable = 2,
		}
	}
}
