/*
 * Lets a form field collect pictures from the camera or the device gallery, keeping two lists in
 * step: the field's own Files list and the bindable Files collection shown on the page. The
 * constructor loads the field's stored files without their image data. GetPicture takes or picks a
 * photo, age-checks gallery JPEGs, and hands the stream to StreamToFile. StreamToFile stores the
 * image through IFilesService and can read a 1D barcode from it first. After every add or delete,
 * EvaluateCanTakeOrPickPhoto recomputes CanTakePhoto and CanPickPhoto from the file count and the
 * field's MaxLength.
 */
using Autofac;
using EldaVio.Globals;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using EldaVio.Shared.Services;
using Plugin.Media;
using Plugin.Media.Abstractions;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Runtime;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using Xamarin.Forms;
using ZXing;
using ZXing.Common;
using ExifLib;

namespace EldaVio.Shared.PageModels
{
	public partial class GalleryPageModel : BasePageModel
	{
		private ObservableCollection<File> _files;
		private readonly IFilesService _filesService;
		private FormFieldToSend _formFieldToSend;
		private readonly Guid _outboxGuid;
		private bool _allowSettingValueOnce;
		private bool _canTakePhoto;
		private bool _canPickPhoto;
		private string _pictureNumLabel;
		/// <summary>
		/// Files is the bound view of the field's pictures; StreamToFile and DeleteFile change it
		/// together with FormFieldToSend.Files so both lists keep the same count.
		/// </summary>
		public ObservableCollection<File> Files
		{
			get
			{
				return _files;
			}
			set
			{
				GalleryPageModel galleryPageModel = this;
				// Assigning the same instance returns early, so no change notification is raised.
				if (Equals(_files, value))
				{
					return;
				}
				_files = value;
				galleryPageModel.OnPropertyChanged(Droid.InternalEventArgsCache.Files);
			}
		}
		/// <summary>
		/// FromCurrentSynchronizationContext throws if the constructing thread has no
		/// synchronization context, so the page model must be built on a thread that has one.
		/// </summary>
		private readonly TaskScheduler _scheduler = TaskScheduler.FromCurrentSynchronizationContext();
		public FormFieldToSend FormFieldToSend
		{
			get
			{
				return _formFieldToSend;
			}
			set
			{
				GalleryPageModel galleryPageModel = this;
				if (Equals(_formFieldToSend, value))
				{
					return;
				}
				_formFieldToSend = value;
				galleryPageModel.OnPropertyChanged(Droid.InternalEventArgsCache.FormFieldToSend);
			}
		}
		public bool AllowSettingValueOnce
		{
			get
			{
				return _allowSettingValueOnce;
			}
			set
			{
				GalleryPageModel galleryPageModel = this;
				if (_allowSettingValueOnce == value)
				{
					return;
				}
				_allowSettingValueOnce = value;
				galleryPageModel.OnPropertyChanged(Droid.InternalEventArgsCache.AllowSettingValueOnce);
			}
		}
		public bool CanTakePhoto
		{
			get
			{
				return _canTakePhoto;
			}
			set
			{
				GalleryPageModel galleryPageModel = this;
				if (_canTakePhoto == value)
				{
					return;
				}
				_canTakePhoto = value;
				galleryPageModel.OnPropertyChanged(Droid.InternalEventArgsCache.CanTakePhoto);
			}
		}
		public bool CanPickPhoto
		{
			get
			{
				return _canPickPhoto;
			}
			set
			{
				GalleryPageModel galleryPageModel = this;
				if (_canPickPhoto == value)
				{
					return;
				}
				_canPickPhoto = value;
				galleryPageModel.OnPropertyChanged(Droid.InternalEventArgsCache.CanPickPhoto);
			}
		}
		public string PictureNumLabel
		{
			get
			{
				return _pictureNumLabel;
			}
			set
			{
				GalleryPageModel galleryPageModel = this;
				// Ordinal comparison: a label that differs only in case still counts as a change
				// and raises a notification.
				if (string.Equals(_pictureNumLabel, value, StringComparison.Ordinal))
				{
					return;
				}
				_pictureNumLabel = value;
				galleryPageModel.OnPropertyChanged(Droid.InternalEventArgsCache.PictureNumLabel);
			}
		}
		/// <summary>
		/// Order matters here: Files must be filled before EvaluateCanTakeOrPickPhoto, because it
		/// reads Files.Count and FormFieldToSend.MaxLength.
		/// </summary>
		public GalleryPageModel(ref FormFieldToSend formFieldToSend, Guid outboxGuid)
		{
			// Clears any list the caller holds before it is reloaded from storage, so the field
			// only carries what IFilesService returns for this outbox, field and row.
			formFieldToSend.Files = null;
			_filesService = IOCContainer.Container.Resolve<IFilesService>();
			FormFieldToSend = formFieldToSend;
			formFieldToSend.Files = _filesService.GetFormFieldFilesWithoutData(outboxGuid, formFieldToSend.Guid, formFieldToSend.CurrentRowNum, true);
			// A null result from the service becomes an empty collection, so Files is never null
			// after construction.
			Files = ((formFieldToSend.Files == null) ? new ObservableCollection<File>() : new ObservableCollection<File>(formFieldToSend.Files));
			EvaluateCanTakeOrPickPhoto();
			_outboxGuid = outboxGuid;
			AllowSettingValueOnce = FormFieldToSend.CheckFlags(FormFieldFlags.AllowSettingValueOnce);
		}
		/// <summary>
		/// Parses only the first dateFormat.Length characters of text. With an 8-character format
		/// and a longer name, only the leading 8 characters are tried. Text shorter than the
		/// format, or blank text, yields false with MinValue.
		/// </summary>
		bool GetDateTimeInText(string text, string dateFormat, out DateTime result)
		{
			result = DateTime.MinValue;
			if (String.IsNullOrWhiteSpace(text))
			{
				return false;
			}
			var ok = false;
			if (text.Length >= dateFormat.Length)
			{
				ok = DateTime.TryParseExact(text.Substring(0, dateFormat.Length), dateFormat, CultureInfo.CurrentCulture, DateTimeStyles.None, out result);
			}

			return ok;

		}
		bool GetFileDateTimeByFilePath(string filePath, out DateTime result)
		{
			result = DateTime.MinValue;
			if (String.IsNullOrWhiteSpace(filePath)) {
				return false;
			}
			// Only "/" is treated as a separator; a path without one returns false without looking
			// at the name.
			var nameIndex = filePath.LastIndexOf("/");
			if (nameIndex != -1)
			{
				var fileName = filePath.Substring(nameIndex + 1);
				return GetFileDateTimeByFileName(fileName, out result);
				
			}
			return false;
		}

		/// <summary>
		/// Returns true once the loop ends after at least one stored attempt. It returns false on
		/// an unsupported source, a denied read permission, low memory, a cancelled capture, a
		/// gallery image that is too old, or any exception; every failure path resets the photo
		/// buttons.
		/// </summary>
		public async Task<bool> GetPicture(bool fromDeviceGallery = false, bool isRecognitionImage = false)
		{
			try
			{
				await CrossMedia.Current.Initialize();
				if (fromDeviceGallery)
				{
					var isGranted = await MyUtils.GetReadImagePermission();
					if (!isGranted)
					{
						Logger.GetLogger().Information("GalleryPageModel.GetPicture - Pick photo isn't supported");
						return false;
					}
					if (!CrossMedia.Current.IsPickPhotoSupported)
					{
						Logger.GetLogger().Information("GalleryPageModel.GetPicture - Pick photo isn't supported");
						return false;
					}
				}
				else
				{
					if (!CrossMedia.Current.IsCameraAvailable || !CrossMedia.Current.IsTakePhotoSupported)
					{
						Logger.GetLogger().Information("GalleryPageModel.GetPicture - Take photo isn't supported, or camera isn't available");
						return false;
					}

				}

				var hasNextResult = true;
				while (hasNextResult)
				{
					// IsBefore lowers the limit by one while a capture is in progress. For
					// example, with MaxLength 3 and 2 files, 2 < 2 is false, so both buttons are
					// disabled until the result is processed.
					EvaluateCanTakeOrPickPhoto(true);
					if (!fromDeviceGallery)
					{
						try
						{
							// Probes for memory before starting the camera: it reserves a
							// 100,000,000-byte buffer, releases it, then compacts the large object
							// heap. If the reservation throws, the capture is abandoned as low
							// memory.
							using (var memoryStream = new System.IO.MemoryStream(100000000))
							{
								Logger.GetLogger().Debug("GalleryPageModel.GetPicture allocated memoryStream");
							}
							GCSettings.LargeObjectHeapCompactionMode = GCLargeObjectHeapCompactionMode.CompactOnce;
							System.GC.Collect();
							System.GC.WaitForPendingFinalizers();
						}
						catch (Exception e)
						{
							Logger.GetLogger().Information("GalleryPageModel.GetPicture - low memory");
							return false;
						}

					}
					Logger.GetLogger().Information("GalleryPageModel.GetPicture - before " + (fromDeviceGallery ? "CrossMedia.Current.PickPhotoAsync" : "CrossMedia.Current.TakePhotoAsync"));
					MediaFile file = null;
					if (!fromDeviceGallery)
                    {
						// The camera or picker is launched on the main thread; the returned
						// MediaFile is awaited from there.
						file = await Device.InvokeOnMainThreadAsync(() =>
						{
                            return CrossMedia.Current.TakePhotoAsync(new StoreCameraMediaOptions
                            {
                                SaveToAlbum = false,
                                PhotoSize = Plugin.Media.Abstractions.PhotoSize.MaxWidthHeight,
								MaxWidthHeight = Math.Max(Config.CapturedImageHeight, Config.CapturedImageWidth)
                            });
                        });
						
					}
					else
                    {
						file = await Device.InvokeOnMainThreadAsync(() =>
						{
							return CrossMedia.Current.PickPhotoAsync(new PickMediaOptions
							{
								SaveMetaData = true,
								PhotoSize = PhotoSize.MaxWidthHeight,
								MaxWidthHeight = Math.Max(Config.CapturedImageHeight, Config.CapturedImageWidth)
							});
						});

					}

						// A using block on a null reference is legal and skips Dispose, so the
						// null check inside still runs for a cancelled capture.
						using (file)
						{
							Logger.GetLogger().Information("GalleryPageModel.GetPicture - after " + (fromDeviceGallery ? "CrossMedia.Current.PickPhotoAsync" : "CrossMedia.Current.TakePhotoAsync"));
							await MyUtils.TaskDelayWaitingForMainActivity();
							if (file == null)
							{
								Logger.GetLogger().Information("Picture is null: " + FormFieldToSend.IDOrGuid);
								EvaluateCanTakeOrPickPhoto();
								return false;
							}
							Logger.GetLogger().Information("Picture approved: " + FormFieldToSend.IDOrGuid);
                            if (fromDeviceGallery)
                            {
                                // The age check applies only to gallery files with a .jpg
                                // extension. Other extensions, and files whose date can't be read,
                                // are stored without any age limit.
                                if (System.IO.Path.GetExtension(file.Path).ToLower().Equals(".jpg"))
                                {
									DateTime imageDateTime = DateTime.MinValue;

									// The EXIF DateTimeOriginal value is tried first; if it does
									// not parse, the date is taken from the file name via
									// GetFileDateTimeByFilePath.
									var parsedOk = DateTime.TryParseExact(ExifReader.ReadJpeg(file.GetStream()).DateTimeOriginal, "yyyy:MM:dd HH:mm:ss", CultureInfo.CurrentCulture, DateTimeStyles.None, out var exifDateTimeOriginal);
                                    if (!parsedOk)
                                    {
										parsedOk = GetFileDateTimeByFilePath(file.Path, out imageDateTime);
                                    }
                                    else
                                    {
										imageDateTime = exifDateTimeOriginal;
                                    }
									if (parsedOk)
									{
										// int.MaxValue on the field means no per-field limit, so
										// the Config default applies. Example: a 60-minute limit
										// and a photo 90 minutes old gives 90 > 60, so the toast
										// is shown and nothing is stored.
										var maxAllowedPictureTime = FormFieldToSend.MaxMinutesAgePictureFromGallery != int.MaxValue ? FormFieldToSend.MaxMinutesAgePictureFromGallery : Config.MaxMinutesAgePictureFromGallery;
										if (DateTime.Now.Subtract(imageDateTime).TotalMinutes > maxAllowedPictureTime)
										{
											Logger.GetLogger().Information("GetPicture from GalleryPageModel Image is too old, DateTime = {DateTime} > {MaxMinutesAgePictureFromGallery} {FilePath}", imageDateTime, maxAllowedPictureTime, file.Path);
											Device.BeginInvokeOnMainThread(() =>
											{
												MyUtils.Toast(Strings.ImageIsTooOld);
											});
											EvaluateCanTakeOrPickPhoto();
											return false;
										} 
										else
                                        {
											Logger.GetLogger().Information("GetPicture from GalleryPageModel Image DateTime = {DateTime} <= {MaxMinutesAgePictureFromGallery} {FilePath}", imageDateTime, maxAllowedPictureTime, file.Path);
										}
										
									}
                                    else
                                    {
										Logger.GetLogger().Information("GetPicture from GalleryPageModel Image DateTime !!!! Parse Failed !!!! {FilePath}", file.Path);

									}
								}
                                else
                                {
									Logger.GetLogger().Information("!!!! File extension is not jpg !!!! {FilePath}", file.Path);
								}
                                
                            }
							// StreamToFile returns false on both success and failure. In camera
							// mode, the loop therefore keeps prompting for another photo while
							// CanTakePhoto stays true; gallery mode always ends after one pass.
							var streamToFileOk = await StreamToFile(file.GetStream(), isRecognitionImage);
							try
							{

								// Removes the media file at file.Path once its bytes are copied. A
								// failure here is logged and tracked but does not stop the picture
								// from counting.
								System.IO.File.Delete(file.Path);
							}
							catch (Exception e)
							{
								MyUtils.TrackEvent("GalleryPageModel", "TakePicture1:" + e.Message, "Exception Occurred");

								Logger.GetLogger().Error(e, "In GalleryPageModel TakePicture1");
							}
							// The count label is built from FormFieldToSend.Files, which
							// StreamToFile has already extended.
							FormFieldToSend.NumOfFilesString = string.Format("{0} {1}", FormFieldToSend.Files.Count, Strings.PicturesTaken);
							FormFieldToSend.IsShowBothCameraAndGalleryButtons = FormFieldToSend.GetIsShowBothCameraAndGalleryButtons();
							EvaluateCanTakeOrPickPhoto();
							hasNextResult = CanTakePhoto && !fromDeviceGallery && !streamToFileOk;
						}

				}
				return true;
			}
			catch (Exception e)
			{
				Logger.GetLogger().Error(e, "In GalleryPageModel TakePicture2");
				EvaluateCanTakeOrPickPhoto();
				return false;
			}
		}
		/// <summary>
		/// Both flags use the same limit, and CanPickPhoto also requires IsShowGalleryButton. For
		/// example, with MaxLength 2 and 1 file, both flags are true after a change, but 1 &lt; 1
		/// is false during a capture.
		/// </summary>
		private void EvaluateCanTakeOrPickPhoto(bool IsBefore = false)
		{
			var filesCount = Files.Count;
			var maxLength = FormFieldToSend.MaxLength;
			var maxAmoutOfPicturesAllowed = maxLength + (IsBefore ? -1 : 0);
			CanTakePhoto = filesCount < maxAmoutOfPicturesAllowed;
			CanPickPhoto = (filesCount < (maxLength + (IsBefore ? -1 : 0))) && IsShowGalleryButton();
		}
		/// <summary>
		/// Field setting first: int.MaxValue defers to the AllowAddPictureFromGallery permission in
		/// Config; any other value shows the gallery button unless it is 0.
		/// </summary>
		public bool IsShowGalleryButton()
        {
            if (FormFieldToSend.MaxMinutesAgePictureFromGallery != int.MaxValue)
            {
				return FormFieldToSend.MaxMinutesAgePictureFromGallery != 0;
            }
			else
            {
				return Config.CheckPermissions3(Permissions3.AllowAddPictureFromGallery);

			}
        }

		/// <summary>
		/// Requires a seekable stream, because Position is reset to 0 before copying. The source
		/// stream is closed here, so callers must not reuse it.
		/// </summary>
		private async Task<bool> StreamToFile(System.IO.Stream stream, bool isRecognitionImage = false)
		{
			try
			{
				using (var ms = new System.IO.MemoryStream())
				{
					stream.Position = 0;
					stream.CopyTo(ms);
					stream.Close();
					stream.Dispose();
					var imageBytes = ms.ToArray();
					var resizeLongDimenTo = Math.Max(Config.CapturedImageHeight, Config.CapturedImageWidth);
					string recognitionData = "";
					if (isRecognitionImage)
					{
						
						// Barcode reading runs under a progress dialog. Only 1D formats are
						// allowed, and the PURE_BARCODE hint is set. The decoded text becomes
						// recognitionData, which stays empty when isRecognitionImage is false.
						await MyUtils.ExecuteActionWithProgressDialogAsync("GalleryPageModel", () =>
						{
							var imageFormats = new List<BarcodeFormat>() { BarcodeFormat.All_1D };
							var barcodeReader = GetReader(imageFormats, new KeyValuePair<DecodeHintType, object>(DecodeHintType.PURE_BARCODE, "TRUE"));
							var q = GetBinaryBitmap(imageBytes);
							var action = barcodeReader.decode(q);
							recognitionData = action.Text;
						}, true);
						
					}
					// The thumbnail is resized to 300x300 from the full image bytes before those
					// bytes are stored.
					var thumbnail = MyUtils.ResizeBitmap(imageBytes, 300, 300);
					var dateTimeNow = MyUtils.GetCurrentDateTime(true);
					var lastKnownLocation = MyUtils.GetLastKnownLocation();
					var file = new File(Guid.NewGuid(), FormFieldToSend.Guid, _outboxGuid, imageBytes, thumbnail, FileType.Image, dateTimeNow, lastKnownLocation, "", FormFieldToSend.CurrentRowNum, "", recognitionData);
					if (FormFieldToSend.Files == null)
					{
						FormFieldToSend.Files = new List<File>();
					}
					// The service receives the full image data; Data is then cleared so the
					// in-memory lists hold only metadata and the thumbnail. LoadFileData reloads
					// the bytes when they are needed.
					_filesService.Insert(ref file);
					file.Data = null;
					FormFieldToSend.Files.Add(file);
					// The field value is overwritten with the recognition text of the newest
					// picture, which is empty for non-recognition captures.
					FormFieldToSend.Value = file.RecognitionData;
					Files.Add(file);
					thumbnail = null;
					imageBytes = null;
					return false;
				}
			}
			catch (Exception e)
			{
				MyUtils.TrackEvent("GalleryPageModel", "StreamToFile:" + e.Message, "Exception Occurred");
				Logger.GetLogger().Error(e, "In StreamToFile");

			}
			finally
			{
				// Runs on success and on failure, compacting the large object heap after the image
				// byte arrays are released.
				GCSettings.LargeObjectHeapCompactionMode = GCLargeObjectHeapCompactionMode.CompactOnce;
				System.GC.Collect();
				System.GC.WaitForPendingFinalizers();
			}
			return false;

		}
		/// <summary>
		/// Decodes the image with Android's BitmapFactory and wraps its RGB bytes in a luminance
		/// source and a HybridBinarizer for ZXing.
		/// </summary>
		public BinaryBitmap GetBinaryBitmap(byte[] image)
        {
			var img = Android.Graphics.BitmapFactory.DecodeByteArray(image, 0, image.Length);
			var bmp = img;
			RGBLuminanceSource source = new RGBLuminanceSource(GetRgbBytes(bmp), bmp.Width, bmp.Height);
			BinaryBitmap b = new BinaryBitmap(new HybridBinarizer(source));
			return b;
			
		}
		
		/// <summary>
		/// POSSIBLE_FORMATS is added only for a non-empty list. Because Dictionary.Add rejects
		/// duplicates, an extra hint that repeats a key throws ArgumentException.
		/// </summary>
		ZXing.MultiFormatReader GetReader(List<BarcodeFormat> formats, params KeyValuePair<DecodeHintType, object>[] aditionalHints)
		{
			var multiFormatReader = new ZXing.MultiFormatReader();
			var dictHints = new Dictionary<DecodeHintType, object>();
			if (formats != null && formats.Any())
				dictHints.Add(DecodeHintType.POSSIBLE_FORMATS, new List<ZXing.BarcodeFormat>(formats));

			if (aditionalHints != null)
				foreach (var hint in aditionalHints)
					dictHints.Add(hint.Key, hint.Value);

			multiFormatReader.Hints = dictHints;
			return multiFormatReader;
		}

		/// <summary>
		/// Row-major walk producing R, G, B per pixel, so a w×h bitmap yields 3·w·h bytes; for
		/// example, a 2×2 image gives 12 bytes. Alpha is dropped.
		/// </summary>
		byte[] GetRgbBytes(Android.Graphics.Bitmap image)
		{
			List<byte> bytes = new List<byte>();
			for (int y = 0; y < image.Height; y++)
			{
				for (int x = 0; x < image.Width; x++)
				{
					Android.Graphics.Color c = new Android.Graphics.Color(image.GetPixel(x, y));
					bytes.AddRange(new byte[] { c.R, c.G, c.B });
				}
			}
			return bytes.ToArray();
		}
		/// <summary>
		/// Fills file.Data from storage, since the files held by this page model are loaded without
		/// their data.
		/// </summary>
		public void LoadFileData(File file)
		{
			_filesService.LoadFileData(ref file);
		}
		/// <summary>
		/// The index refers to FormFieldToSend.Files, and an out-of-range index throws. Data,
		/// thumbnail and UTC timestamp are replaced before the service update.
		/// </summary>
		public async Task UpdateFile(int index, byte[] imageBytes)
		{
			var file = FormFieldToSend.Files[index];
			Logger.GetLogger().Debug("UpdateFile, update GalleryPage field in form {formName}", FormFieldToSend.OutboxItem.Name);

			file.Data = imageBytes;
			file.Thumbnail = MyUtils.ResizeBitmap(imageBytes, 300, 300);
			file.TimeStampPictureTaken = DateTime.UtcNow;
			_filesService.Update(ref file);
		}
		public async Task OnDeleteRequest(int index)
		{
			// ElementAtOrDefault returns null for an out-of-range index, so a bad index is logged
			// and ignored instead of throwing.
			if (FormFieldToSend.Files.ElementAtOrDefault(index) == null)
			{
				Logger.GetLogger().Error("OnDeleteRequest from GalleryPage '({FormFieldToSendID})/{FormFieldToSendGuid}' with '{FormFieldToSendFilesCount}' pictures and index {Index}", FormFieldToSend.ID, FormFieldToSend.Guid, FormFieldToSend.Files.Count, index);
				return;
			}
			Logger.GetLogger().Debug("OnDeleteRequest from GalleryPage '({FormFieldToSendID})/{FormFieldToSendGuid}' with '{FormFieldToSendFilesCount}' pictures", FormFieldToSend.ID, FormFieldToSend.Guid, FormFieldToSend.Files.Count);
			if (await MyUtils.ConfirmAsync(Strings.AreYouSureYouWantToDeleteThisPicture, Strings.DeletePicture, Strings.OK, Strings.Cancel))
			{
				DeleteFile(index);
				FormFieldToSend.NumOfFilesString = string.Format("{0} {1}", FormFieldToSend.Files.Count, Strings.PicturesTaken);
				FormFieldToSend.IsShowBothCameraAndGalleryButtons = FormFieldToSend.GetIsShowBothCameraAndGalleryButtons();
				EvaluateCanTakeOrPickPhoto();
			}
		}
		/// <summary>
		/// The file is read before RemoveAt, so the same object can then be removed from Files by
		/// reference and deleted in storage. Clearing Value and SignatureThumbnail drops any
		/// recognition text or preview taken from earlier pictures.
		/// </summary>
		private void DeleteFile(int index)
		{
			var file = FormFieldToSend.Files[index];
			FormFieldToSend.Files.RemoveAt(index);
			FormFieldToSend.SignatureThumbnail = null;
			FormFieldToSend.Value = null;
			Files.Remove(file);
			_filesService.Delete(file);

		}
		public async void SaveFileToExternalStorage(int index)
		{
			if (FormFieldToSend.Files.ElementAtOrDefault(index) == null)
			{
				Logger.GetLogger().Error("SaveFileToExternalStorage from GalleryPage '({FormFieldToSendID})/{FormFieldToSendGuid}' with '{FormFieldToSendFilesCount}' pictures and index {Index}", FormFieldToSend.ID, FormFieldToSend.Guid, FormFieldToSend.Files.Count, index);
				return;
			}
			// The image data is loaded only after confirmation. The saved name combines the field
			// Guid and the file Guid, for example img__{field}__{file}.png.
			if (await MyUtils.ConfirmAsync(Strings.SureWantUploadToExternalStorage, null, Strings.OK, Strings.Cancel))
			{
				var file = FormFieldToSend.Files[index];
				LoadFileData(file);
				var fileName = string.Format("img__{0}__{1}.png", FormFieldToSend.Guid, file.Guid);
				DependencyService.Get<IFileManagerService>().SaveImageInExternalStorage(fileName, file.Data);
			}
		}
		/// <summary>
		/// Releases memory on leaving the page: it clears the bound collection and drops every
		/// thumbnail. Exceptions are logged, not rethrown.
		/// </summary>
		public override void OnPopped()
		{
			try
			{
				base.OnPopped();
				Logger.GetLogger().Debug("Back from GalleryPage '({FormFieldToSendID})/{FormFieldToSendGuid}' with '{FormFieldToSendFilesCount}' pictures", FormFieldToSend.ID, FormFieldToSend.Guid, FormFieldToSend.Files?.Count);
				Files?.Clear();
				if (FormFieldToSend != null && FormFieldToSend.Files != null)
				{
					FormFieldToSend.Files.ForEach(f => { f.Thumbnail = null; });
				}
			}
			catch (Exception e)
			{
				Logger.GetLogger().Error(e, "Error in OnPopped of GalleryPageModel");
			}
		}
	}
}
