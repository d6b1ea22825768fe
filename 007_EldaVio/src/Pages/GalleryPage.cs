/*
 * Shows the photos attached to a form field in a modal carousel, with a header of buttons to go
 * back, delete, upload, pick from the device gallery, capture and, when enabled, edit. The
 * constructor builds a GalleryPageModel from the form field and outbox id, then builds the UI. The
 * model owns the Files collection and does the picture acquisition, deletion, saving and
 * navigation. On the first appearance an empty file list triggers an automatic capture or gallery
 * pick, and the page closes if nothing comes back. Bindings and the carousel position handler are
 * attached in OnAppearing and removed in OnDisappearing, and the model's OnPopped cleanup runs
 * once whether the page loses its parent or the back button is pressed.
 */
using System;
using System.Linq;
using Xamarin.Essentials;
using Xamarin.Forms;
using System.Collections.ObjectModel;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Globals;
using EldaVio.Shared.DataModels;
using System.Threading;
using EldaVio.Converters;
using CarouselView.FormsPlugin.Abstractions;
using EldaVio.Pages.Views;
using EldaVio.Shared.Globals;
using EldaVio.Shared.PageModels;
using EldaVio.Shared.Utils;
using Plugin.Messaging;
using static EldaVio.Shared.Globals.MyUtils;
using EldaVio.Shared.Enums;

namespace EldaVio.Pages
{
    internal class GalleryPage : ContentPage
    {
        private CarouselViewControl _carouselView;
        private Label _label;
        private ButtonWithNoShadow _imgCapture;  
        private ButtonWithNoShadow _imgGallery;  
        /// <summary>
        /// Passed to every GetPicture call, so automatic, camera and gallery acquisitions all use
        /// the same recognition mode.
        /// </summary>
        private bool _isRecognitionImage;  
        private ButtonWithNoShadow _imgBack;
        private ButtonWithNoShadow _imgDelete;
        /// <summary>
        /// Read only by the automatic first acquisition in OnAppearing; the header buttons pass
        /// their own true or false.
        /// </summary>
        private bool _bGetPicturesFromDeviceGallery;
        /// <summary>
        /// Guards OnPopped so the model's cleanup runs at most once, since both the back button and
        /// the parent being cleared reach it.
        /// </summary>
        private bool _pagePopped;
        /// <summary>
        /// Set on the first OnAppearing so the automatic acquisition and initial counter run once,
        /// not again when the page reappears after the image editor modal closes.
        /// </summary>
        private bool _pageLoaded;

        public GalleryPageModel PageModel
        {
            // The model lives in BindingContext; the getter yields null if BindingContext holds
            // anything other than a GalleryPageModel.
            get => BindingContext as GalleryPageModel;
            set
            {
                // Assigning the same model again is skipped, so bindings are not re-evaluated and
                // no change is raised.
                if (Equals(PageModel, value))
                    return;

                BindingContext = value;
                OnPropertyChanged();
            }
        }

        public GalleryPage(ref FormFieldToSend formFieldToSend, Guid outboxGuid, 
            bool bGetPicturesFromDeviceGallery = false, bool isRecognitionImage = false)
        {
            _isRecognitionImage = isRecognitionImage;
            _bGetPicturesFromDeviceGallery = bGetPicturesFromDeviceGallery;
            // The model must exist before BuildGallery, which reads PageModel.Files for the
            // carousel and AllowSettingValueOnce for the delete button.
            PageModel = new GalleryPageModel(ref formFieldToSend, outboxGuid);
            BuildGallery();
        }

        private void OnPopped()
        {
            if (_pagePopped)
                return;

            _pagePopped = true;

            if (PageModel != null)
            {
                PageModel.OnPopped();
            }
        }

        protected override void OnParentSet()
        {
            base.OnParentSet();

            // A null Parent means the page was removed from navigation, which also covers closes
            // that did not go through the back button.
            if (Parent == null)
            {
                OnPopped();
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            if (!_pageLoaded)
            {
                _pageLoaded = true;

                if (!PageModel.Files.Any())
                {
                    // The acquisition and the carousel and label updates after it all run on the
                    // main thread.
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        // Auto picture population if no pictures are available.
                        await PageModel.GetPicture(_bGetPicturesFromDeviceGallery, _isRecognitionImage);

                        try
                        {
                            // Example: a capture that leaves 3 files sets Position to 2 and
                            // formats the counter with 3 and 3.
                            if (PageModel.Files.Any())
                            {
                                // After a capture the carousel jumps to the last photo, and the
                                // counter names it.
                                _carouselView.Position = PageModel.Files.Count - 1;
                                PageModel.PictureNumLabel = string.Format(Strings.PictureNumOfTotal, PageModel.Files.Count, PageModel.Files.Count);

                                // Even with photos, the page closes at once if neither capturing
                                // nor picking is allowed any more.
                                if (!PageModel.CanTakePhoto &&  // Short circuit when both options are available
                                    !PageModel.CanPickPhoto)
                                {
                                    await PageModel.NavigationPopModalAsync(Navigation);
                                }
                            }
                            else
                            {
                                // Nothing was acquired, for example when the camera or picker was
                                // cancelled, so the page closes.
                                await PageModel.NavigationPopModalAsync(Navigation);
                            }
                        }
                        catch (Exception) { }
                    });
                }
                else
                {
                    // The carousel starts at the first item, so the counter shows 1 of
                    // Files.Count.
                    PageModel.PictureNumLabel = string.Format(Strings.PictureNumOfTotal, 1, PageModel.Files.Count);
                }
            }

            // Bindings resolve these property names against BindingContext, the page model; they
            // are re-added on each appearance because OnDisappearing removes them.
            _label.SetBinding(Label.TextProperty, nameof(PageModel.PictureNumLabel));
            var bool2Opacity = new Bool2Opacity();
            var bool2Not = new Bool2Not();
            
            // When CanTakePhoto is false, Bool2Opacity dims the button and Bool2Not makes it input
            // transparent, so taps pass through it.
            _imgCapture.SetBinding(OpacityProperty, nameof(PageModel.CanTakePhoto), converter: bool2Opacity);
            _imgCapture.SetBinding(InputTransparentProperty, nameof(PageModel.CanTakePhoto), converter: bool2Not);
            
            _imgGallery.SetBinding(OpacityProperty, nameof(PageModel.CanPickPhoto), converter: bool2Opacity);
            _imgGallery.SetBinding(InputTransparentProperty, nameof(PageModel.CanPickPhoto), converter: bool2Not);

            // Subscribed here and unsubscribed in OnDisappearing; each appearance must be matched
            // by a disappearance or the handler would be added twice.
            _carouselView.PositionSelected += SelectedPositionChanged;
        }

        protected override void OnDisappearing()
        {
            _carouselView.PositionSelected -= SelectedPositionChanged;

            _label.RemoveBinding(Label.TextProperty);

            _imgCapture.RemoveBinding(OpacityProperty);
            _imgCapture.RemoveBinding(InputTransparentProperty);

            _imgGallery.RemoveBinding(OpacityProperty);
            _imgGallery.RemoveBinding(InputTransparentProperty);

            base.OnDisappearing();
        }

        private void SelectedPositionChanged(object sender, PositionSelectedEventArgs args)
        {
            // NewValue is zero-based: position 0 with 4 files formats the counter with 1 and 4.
            PageModel.PictureNumLabel = string.Format(Strings.PictureNumOfTotal, args.NewValue + 1, PageModel.Files.Count);
        }
       
        private void BuildGallery()
        {
            // The fixed text set here is replaced once OnAppearing binds the label to
            // PictureNumLabel.
            _label = new Label {Text = string.Format(Strings.PictureNumOfTotal, 1, 5), HorizontalOptions = LayoutOptions.Center, FontSize = StyleKit.Font.FontSize};
            // ItemsSource holds the Files collection instance itself, so when the model's Files is
            // replaced, as the edit callback does, ItemsSource must be reassigned.
            _carouselView = new CarouselViewControl
            {
                ShowArrows = true,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                ItemsSource = PageModel.Files,
                ItemTemplate = new DataTemplate(() =>
                {
                    var img = new Image { VerticalOptions = LayoutOptions.FillAndExpand };
                    var label = new Label { HorizontalOptions = LayoutOptions.Center, FontSize = StyleKit.Font.FontSize, FontAttributes = FontAttributes.Bold };
                    // Each item shows the file's Thumbnail bytes as an image with its
                    // RecognitionData text beneath it.
                    img.SetBinding(Image.SourceProperty, nameof(File.Thumbnail), converter: new ByteArrayToImageSourceConverter());
                    label.SetBinding(Label.TextProperty, nameof(File.RecognitionData));
                    return new StackLayout { Children = { img, label } };
                })
            };
            
            Padding = new Thickness(10, OnPlatform(30, 5, 5), 10, OnPlatform(5, 5, 55));
            Content = new StackLayout
            {
                Children =
                {
                    GetHeader(),
                    GetDivider(),
                    _label,
                    _carouselView
                }
            };
        }

        private Grid GetHeader()
        {
            // Builds the header and assigns the button fields that OnAppearing later binds, so
            // BuildGallery must run before the page first appears.
            Title = Strings.Images;

            _imgBack = new ButtonWithNoShadow
            {
                WidthRequest = 30,
                HorizontalOptions = LayoutOptions.Start,
                Image = StyleKit.Icons.ArrowLeft,
                Command = new Command(() =>
                {
                    // Disabled before the pop so repeated taps cannot start more than one close.
                    _imgBack.IsEnabled = false;

                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await PageModel.NavigationPopModalAsync(Navigation);
                    });
                })
            };

            var titleLabel = new Label { Text = Title, HorizontalOptions = LayoutOptions.CenterAndExpand, VerticalOptions = LayoutOptions.Center, FontSize = StyleKit.Font.FontSize, FontAttributes = FontAttributes.Bold };

            _imgCapture = new ButtonWithNoShadow
            {
                WidthRequest = 30,
                HorizontalOptions = LayoutOptions.End,
                Image = StyleKit.Icons.Camera,
                Command = new Command(() =>
                {
                    // StartJob marks work in progress and the command's can-execute check reads
                    // InJob; EndJob sits after the try so it runs even when GetPicture throws,
                    // since the exception is caught.
                    PageModel.StartJob();

                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        try
                        {
                            await PageModel.GetPicture(false, _isRecognitionImage);
                            if (!PageModel.Files.Any())
                            {
                                // When capturing leaves no files the page closes, with the button
                                // disabled first to block another tap.
                                _imgCapture.IsEnabled = false;
                                await PageModel.NavigationPopModalAsync(Navigation);
                            }
                        }
                        catch (Exception)
                        {
                        }

                        PageModel.EndJob();
                    });
                }, () => !PageModel.InJob())
            };

            _imgGallery = new ButtonWithNoShadow
            {
                WidthRequest = 30,
                HorizontalOptions = LayoutOptions.End,
                Image = StyleKit.Icons.Gallery,
                Command = new Command(() =>
                {
                    // The gallery button stays disabled while picking and is re-enabled only when
                    // files remain; with none left the page closes instead.
                    _imgGallery.IsEnabled = false;

                    PageModel.StartJob();

                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        try
                        {
                            await PageModel.GetPicture(true, _isRecognitionImage);
                            if (!PageModel.Files.Any())
                            {
                                _imgCapture.IsEnabled = false;
                                await PageModel.NavigationPopModalAsync(Navigation);
                            }
                            else
                            {
                                _imgGallery.IsEnabled = true;
                            }
                        }
                        catch (Exception)
                        {
                        }

                        PageModel.EndJob();
                    });
                }, () => !PageModel.InJob())
            };

            ButtonWithNoShadow imgEdit = null;
            // The edit button exists only when the EditPhotoInMobile module is enabled; it then
            // gets an extra grid column.
            var isEditPhotoInMobileEnabled = Config.CheckSystemModules(SystemModules.EditPhotoInMobile);

            if (isEditPhotoInMobileEnabled)
            {
                imgEdit = new ButtonWithNoShadow
                {
                    WidthRequest = 30,
                    HorizontalOptions = LayoutOptions.End,
                    Image = StyleKit.Icons.Pencil,
                    Command = new Command(() =>
                    {
                        // The null-conditional gives null when PageModel is null, and a null
                        // compared with > is false. Example: 3 files at position 2 gives 3 > 2 and
                        // proceeds; an empty list at position 0 gives 0 > 0 and does nothing.
                        int? photoCount = PageModel?.Files.Count;
                        int selectedItemPosition = _carouselView.Position;
                        if (photoCount > selectedItemPosition)
                        {
                            imgEdit.IsEnabled = false;
                            Logger.GetLogger().Debug("Edit picture");

                            Device.BeginInvokeOnMainThread(async () =>
                            {
                                var selectedItemFile = PageModel.Files[_carouselView.Position];
                                // LoadFileData is called on the selected file before its Data is
                                // read and handed to the editor.
                                PageModel.LoadFileData(selectedItemFile);

                                var data = selectedItemFile.Data;
                                await Navigation.PushModalAsyncSingle(
                                    new ImageEditorPage(data, async (bytes) =>
                                    {
                                        int selectedItem = _carouselView.Position;
                                        await PageModel.UpdateFile(selectedItem, bytes);

                                        PageModel.Files = new ObservableCollection<File>(PageModel.Files);
                                        _carouselView.ItemsSource = PageModel.Files;
                                        _carouselView.Position = selectedItem;

                                        await MyUtils.NavigationPopModalAsync(Navigation);
                                    }));
                            });

                            // Runs right after the work is queued, not after the editor closes, so
                            // the button is usable again at once.
                            imgEdit.IsEnabled = true;
                        }
                    })
                };
                // This column is overwritten with 6 when the button is added to the grid.
                imgEdit.SetValue(Grid.ColumnProperty, 5);
            }

            _imgDelete = new ButtonWithNoShadow
            {
                WidthRequest = 30,
                IsVisible = !PageModel.AllowSettingValueOnce,
                HorizontalOptions = LayoutOptions.End,
                Image = StyleKit.Icons.TrashCan,
                Command = new Command(() =>
                {
                    int? photoCount = PageModel?.Files.Count;
                    int selectedItemPosition = _carouselView.Position;

                    if (photoCount > selectedItemPosition)
                    {
                        _imgDelete.IsEnabled = false;

                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            // The position is read again inside the dispatched work, after the
                            // tap's bounds check.
                            await PageModel.OnDeleteRequest(_carouselView.Position);

                            if (PageModel.Files.Any())
                            {
                                // The counter is rebuilt from the carousel position after the
                                // delete, and the button is re-enabled only when photos remain.
                                PageModel.PictureNumLabel = string.Format(Strings.PictureNumOfTotal, _carouselView.Position + 1, PageModel.Files.Count);
                                _imgDelete.IsEnabled = true;
                            }
                            else
                            {
                                // Blocks the UI thread for 500 ms before closing the page once the
                                // last photo has been deleted.
                                Thread.Sleep(500);
                                await PageModel.NavigationPopModalAsync(Navigation);
                            }
                        });
                    }
                })
            };

            var imgUpload = new ButtonWithNoShadow
            {
                WidthRequest = 30,
                IsVisible = true,
                HorizontalOptions = LayoutOptions.End,
                ImageSource = StyleKit.Icons.ArrowUp,
                Command = new Command(() =>
                {
                    int? files = PageModel?.Files.Count;
                    int pos = _carouselView.Position;

                    // Same bounds check as edit and delete; only an existing selected file is
                    // saved to external storage.
                    if (files > pos)
                    {
                        PageModel.SaveFileToExternalStorage(_carouselView.Position);
                    }
                })
            };

            // Columns are set explicitly: back 0, delete 1, upload 2, title 3, gallery 4, capture
            // 5; the order of the Children list does not decide placement.
            _imgBack.SetValue(Grid.ColumnProperty, 0);
            _imgDelete.Margin = new Thickness(2, 0, 0, 0);
            _imgDelete.SetValue(Grid.ColumnProperty, 1);
            imgUpload.SetValue(Grid.ColumnProperty, 2);
            titleLabel.Margin = new Thickness(0, 0, 30, 0);
            titleLabel.SetValue(Grid.ColumnProperty, 3);
            _imgGallery.SetValue(Grid.ColumnProperty, 4);
            _imgCapture.SetValue(Grid.ColumnProperty, 5);

            var grid = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition{ Width = GridLength.Auto},
                    new ColumnDefinition{ Width = GridLength.Auto},
                    new ColumnDefinition{ Width = GridLength.Auto},
                    new ColumnDefinition{ },
                    new ColumnDefinition{ Width = GridLength.Auto},
                    new ColumnDefinition{ Width = GridLength.Auto}
                },
                Children =
                {
                    _imgBack,
                    imgUpload,
                    _imgDelete,
                    titleLabel,
                    _imgGallery,
                    _imgCapture
                }
            };

            if (isEditPhotoInMobileEnabled)
            {
                // A seventh Auto column is appended only here, so the edit button sits after the
                // capture button.
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto});
                imgEdit.SetValue(Grid.ColumnProperty, 6);

                grid.Children.Add(imgEdit);
            }


            return grid;
        }

        private Image GetDivider()
        {
            return new Image { HorizontalOptions = LayoutOptions.CenterAndExpand, Source = StyleKit.Icons.Divider };
        }

        protected override bool OnBackButtonPressed()
        {
            // The cleanup runs before the default back handling; the _pagePopped flag stops the
            // later parent change from running it again.
            OnPopped();
            return base.OnBackButtonPressed();
        }
    }
}
