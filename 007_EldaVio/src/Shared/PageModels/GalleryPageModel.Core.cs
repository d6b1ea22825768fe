using System;
using System.ComponentModel;
using System.Linq;

namespace EldaVio.Shared.PageModels
{
	public partial class GalleryPageModel
	{
		/// <summary>
		/// The property setters hand over cached event args (EldaVio.Droid.InternalEventArgsCache).
		/// </summary>
		public void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
		{
			OnPropertyChanged(eventArgs.PropertyName);
		}

		/// <summary>
		/// Cameras name their pictures after the time taken, after an optional prefix, for example
		/// "IMG_20230401_123000.jpg" or "20230401123000.jpg".
		/// </summary>
		bool GetFileDateTimeByFileName(string fileName, out DateTime result)
		{
			result = DateTime.MinValue;
			if (String.IsNullOrWhiteSpace(fileName))
			{
				return false;
			}
			var firstDigit = fileName.TakeWhile(c => !char.IsDigit(c)).Count();
			var text = fileName.Substring(firstDigit);
			return GetDateTimeInText(text, "yyyyMMdd_HHmmss", out result) || GetDateTimeInText(text, "yyyyMMddHHmmss", out result);
		}
	}
}
