// Stands in for Mono.Android's Android.Graphics types the project names: Point, Rect, Matrix, Typeface (a SkiaSharp typeface), Paint and Format.
using System;
using Android.Runtime;

namespace Android.Graphics {

	[Register ("android/graphics/Point", DoNotGenerateAcw = true)]
	public class Point : Java.Lang.Object {
		protected Point (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	[Register ("android/graphics/Rect", DoNotGenerateAcw = true)]
	public sealed class Rect : Java.Lang.Object {
		internal Rect (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	[Register ("android/graphics/Matrix", DoNotGenerateAcw = true)]
	public class Matrix : Java.Lang.Object {
		protected Matrix (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	[Register ("android/graphics/Typeface", DoNotGenerateAcw = true)]
	public class Typeface : Java.Lang.Object {
		protected Typeface (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		Typeface (SkiaSharp.SKTypeface skia)
		{
			Skia = skia;
		}

		internal SkiaSharp.SKTypeface Skia { get; }

		public static Typeface Default { get; } = new Typeface (SkiaSharp.SKTypeface.Default);

		// The font family installed on this machine, or the default one when it has none of that
		// name.
		public static Typeface Create (string familyName, [GeneratedEnum] TypefaceStyle style)
		{
			var weight = (style & TypefaceStyle.Bold) != 0 ? SkiaSharp.SKFontStyleWeight.Bold : SkiaSharp.SKFontStyleWeight.Normal;
			var slant = (style & TypefaceStyle.Italic) != 0 ? SkiaSharp.SKFontStyleSlant.Italic : SkiaSharp.SKFontStyleSlant.Upright;
			return new Typeface (SkiaSharp.SKTypeface.FromFamilyName (familyName, weight, SkiaSharp.SKFontStyleWidth.Normal, slant) ?? SkiaSharp.SKTypeface.Default);
		}
	}

	[Flags]
	public enum TypefaceStyle {
		Normal = 0,
		Bold = 1,
		Italic = 2,
		BoldItalic = 3,
	}

	[Register ("android/graphics/Paint", DoNotGenerateAcw = true)]
	public class Paint : Java.Lang.Object {
		protected Paint (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register ("android/graphics/Paint$Cap", DoNotGenerateAcw = true)]
		public sealed class Cap : Java.Lang.Object {
			internal Cap (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}
	}

	public enum Format {
		Unknown = 0,
		Rgba8888 = 1,
		Rgbx8888 = 2,
		Rgb888 = 3,
		Rgb565 = 4,
		Nv16 = 16,
		Nv21 = 17,
		Yuy2 = 20,
		Jpeg = 256,
		Yv12 = 842094169,
	}
}
