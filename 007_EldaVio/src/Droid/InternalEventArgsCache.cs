using System.ComponentModel;

namespace EldaVio.Droid
{
	/// <summary>
	/// One PropertyChangedEventArgs per property name, made once and handed to every change
	/// notification of that property.
	/// </summary>
	internal static class InternalEventArgsCache
	{
		internal static readonly PropertyChangedEventArgs AllowSettingValueOnce = new PropertyChangedEventArgs(nameof(AllowSettingValueOnce));
		internal static readonly PropertyChangedEventArgs CanPickPhoto = new PropertyChangedEventArgs(nameof(CanPickPhoto));
		internal static readonly PropertyChangedEventArgs CanTakePhoto = new PropertyChangedEventArgs(nameof(CanTakePhoto));
		internal static readonly PropertyChangedEventArgs Files = new PropertyChangedEventArgs(nameof(Files));
		internal static readonly PropertyChangedEventArgs FormFieldToSend = new PropertyChangedEventArgs(nameof(FormFieldToSend));
		internal static readonly PropertyChangedEventArgs PictureNumLabel = new PropertyChangedEventArgs(nameof(PictureNumLabel));
	}
}
