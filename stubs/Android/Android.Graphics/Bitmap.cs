// Stands in for Mono.Android's Android.Graphics.Bitmap and BitmapFactory: pixels decoded with SkiaSharp.
using System;
using Android.Runtime;
using SkiaSharp;

namespace Android.Graphics {

	[Register ("android/graphics/Bitmap", DoNotGenerateAcw = true)]
	public sealed class Bitmap : Java.Lang.Object {
		readonly SKBitmap pixels;

		internal Bitmap (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		internal Bitmap (SKBitmap pixels)
		{
			this.pixels = pixels;
		}

		public int Width => pixels?.Width ?? 0;

		public int Height => pixels?.Height ?? 0;

		// The colour as Android packs it: alpha, red, green, blue from the high byte down.
		public int GetPixel (int x, int y)
		{
			if (pixels == null || x < 0 || y < 0 || x >= Width || y >= Height)
				throw new Java.Lang.IllegalArgumentException ("x and y must be within the bitmap");
			return (int) (uint) pixels.GetPixel (x, y);
		}

		// Writes the pixels to the stream as JPEG, or PNG when asked; false when there are none.
		public bool Compress (CompressFormat format, int quality, System.IO.Stream stream)
		{
			if (pixels == null)
				return false;
			using (var data = pixels.Encode (format == CompressFormat.Png ? SKEncodedImageFormat.Png : SKEncodedImageFormat.Jpeg, quality)) {
				if (data == null)
					return false;
				data.SaveTo (stream);
				return true;
			}
		}

		[Register ("android/graphics/Bitmap$CompressFormat", DoNotGenerateAcw = true)]
		public sealed class CompressFormat : Java.Lang.Object {
			public static readonly CompressFormat Jpeg = new CompressFormat ();
			public static readonly CompressFormat Png = new CompressFormat ();

			CompressFormat ()
			{
			}

			internal CompressFormat (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}
	}

	public static class BitmapFactory {
		// Null when the bytes are no image it can read.
		public static Bitmap DecodeByteArray (byte [] data, int offset, int length)
		{
			using (var bytes = SKData.CreateCopy (new ReadOnlySpan<byte> (data, offset, length)))
			using (var codec = SKCodec.Create (bytes)) {
				var bitmap = codec == null ? null : SKBitmap.Decode (codec);
				return bitmap == null ? null : new Bitmap (bitmap);
			}
		}
	}

	public struct Color {
		readonly int argb;

		public Color (int argb)
		{
			this.argb = argb;
		}

		public byte R => (byte) (argb >> 16);
		public byte G => (byte) (argb >> 8);
		public byte B => (byte) argb;
	}
}
