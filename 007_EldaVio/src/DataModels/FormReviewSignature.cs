using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using EldaVio.Globals;
using EldaVio.Shared.DataModels;
using EldaVio.Shared.Enums;
using EldaVio.Shared.Globals;
using SignaturePad.Forms;
using Xamarin.Forms;

namespace EldaVio.DataModels
{
    /// <summary>
    /// A signature field in the review. Without a signature the row offers the capture pad; with
    /// one, a tap asks to delete it. Capture and delete are reported to the review through the
    /// two callbacks, which update the images shown here.
    /// </summary>
    public class FormReviewSignature : IFormReviewable, INotifyPropertyChanged
    {
        private readonly INavigation _navigation;
        private readonly FormFieldToSend _formFieldToSend;
        private readonly Action<FormFieldToSend, Stream> _onSignatureCaptured;
        private readonly Action<FormFieldToSend> _onDeleteFile;
        private byte[] _signatureThumbnail;
        private string _signatureText;

        public event PropertyChangedEventHandler PropertyChanged;

        public FormReviewSignature(INavigation navigation, FormFieldToSend formFieldToSend, Action<FormFieldToSend, Stream> onSignatureCaptured, Action<FormFieldToSend> onDeleteFile)
        {
            _navigation = navigation;
            _formFieldToSend = formFieldToSend;
            _onSignatureCaptured = onSignatureCaptured;
            _onDeleteFile = onDeleteFile;

            FormFieldToSendGuid = formFieldToSend.Guid;
            // The form page leaves review signatures out, so their IsRequiredByExpression is never
            // computed; the Required flag without a RequiredExpression counts as it does there.
            IsRequired = (formFieldToSend.CheckFlags(FormFieldFlags.Required) && string.IsNullOrEmpty(formFieldToSend.RequiredExpression)) || formFieldToSend.IsRequiredByExpression;
            _signatureThumbnail = formFieldToSend.SignatureThumbnail;
            _signatureText = Strings.PressToCaptureSignature;
            SignatureCommand = new Command(async () => await OnSignatureTapped());
        }

        public string Label { get; set; }
        public Guid FormFieldToSendGuid { get; }
        public bool IsRequired { get; }
        public byte[] SignatureImage { get; set; }
        public ICommand SignatureCommand { get; }

        public byte[] SignatureThumbnail
        {
            get => _signatureThumbnail;
            set
            {
                if (Equals(_signatureThumbnail, value))
                {
                    return;
                }
                _signatureThumbnail = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(IsDisplayCaptureButton));
            }
        }

        public string SignatureText
        {
            get => _signatureText;
            set
            {
                if (string.Equals(_signatureText, value))
                {
                    return;
                }
                _signatureText = value;
                OnPropertyChanged();
            }
        }

        public bool IsDisplayCaptureButton => SignatureThumbnail == null;

        private async System.Threading.Tasks.Task OnSignatureTapped()
        {
            if (SignatureThumbnail != null)
            {
                if (await MyUtils.ConfirmAsync(Strings.AreYouSureYouWantToDeleteThisRecord, Label, Strings.Yes, Strings.No))
                {
                    _onDeleteFile(_formFieldToSend);
                }
                return;
            }

            var signaturePad = new SignaturePadView { VerticalOptions = LayoutOptions.FillAndExpand, BackgroundColor = StyleKit.Colors.White };
            var okButton = new Button { Text = Strings.OK, HorizontalOptions = LayoutOptions.FillAndExpand };
            var cancelButton = new Button { Text = Strings.Cancel, HorizontalOptions = LayoutOptions.FillAndExpand };
            okButton.Clicked += async (s, e) =>
            {
                if (signaturePad.IsBlank)
                {
                    return;
                }
                // The review pops this page once it has taken the image.
                _onSignatureCaptured(_formFieldToSend, await signaturePad.GetImageStreamAsync(SignatureImageFormat.Png));
            };
            cancelButton.Clicked += async (s, e) => await MyUtils.NavigationPopModalAsync(_navigation);

            await _navigation.PushModalAsync(new ContentPage
            {
                Title = Label,
                Content = new StackLayout
                {
                    Children =
                    {
                        new Label { Text = Label, FontSize = StyleKit.Font.FontSize, Margin = new Thickness(10) },
                        signaturePad,
                        new StackLayout { Orientation = StackOrientation.Horizontal, Children = { cancelButton, okButton } }
                    }
                }
            });
        }

        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
