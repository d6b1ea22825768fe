/*
 * Builds a ZXing scanner page after making sure camera permission is granted, asking the user for
 * it when it is not. GetScannerPage chooses the barcode options, checks or requests the
 * permission, and only then creates the page with an overlay from GetScannerOverlay. Callers get
 * null whenever permission is refused, the request result lacks a camera entry, or an exception
 * occurs before construction.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using Serilog;
using Xamarin.Forms;
using ZXing.Mobile;
using ZXing.Net.Mobile.Forms;

namespace EldaVio.Globals
{
    static class ScannerUtils
    {
        #region Methods

        public static async Task<ZXingScannerPage> GetScannerPage(EventHandler cancelClickEventHandler = null)
        {
            ZXingScannerPage scannerPage = null;

            try
            {
                MobileBarcodeScanningOptions options = null;
                // When the shared config flag IsIec is set, scanning is limited to CODE_128 and
                // CODE_39; otherwise null options are passed to the page constructor.
                if (Shared.Globals.Config.IsIec)
                {
                    options = new MobileBarcodeScanningOptions();
                    options.PossibleFormats = new List<ZXing.BarcodeFormat>
                    {
                        ZXing.BarcodeFormat.CODE_128,
                        ZXing.BarcodeFormat.CODE_39
                    };
                }

                if (await CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Camera) == PermissionStatus.Granted)
                {
                    var overlay = GetScannerOverlay(cancelClickEventHandler);
                    scannerPage = new ZXingScannerPage(options, overlay) { DefaultOverlayShowFlashButton = true };
                }
                else
                {
                    var request = await CrossPermissions.Current.RequestPermissionsAsync(Permission.Camera);
                    // If the request result has no camera entry, nothing is created and no alert
                    // is shown, so the method returns null silently.
                    if (request.ContainsKey(Permission.Camera))
                    {
                        if (request[Permission.Camera] == PermissionStatus.Granted)
                        {
                            var overlay = GetScannerOverlay(cancelClickEventHandler);
                            scannerPage = new ZXingScannerPage(options, overlay) { DefaultOverlayShowFlashButton = true };
                        }
                        else
                        {
                            await Shared.Globals.MyUtils.AlertAsync(
                                Strings.PermissionDeniedMessage,
                                Strings.PermissionDeniede,
                                Strings.OK);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged at Debug level and swallowed; the method still returns
                // scannerPage, which stays null if the exception came before construction.
                Logger.GetLogger().Debug(ex, "ScannerUtils.GetScannerPage - exception - {message}", ex.Message);
            }

            return scannerPage;
        }

        /// <summary>
        /// The overlay is a padded full-size stack holding a 10-unit-high red bar at 0.3 opacity,
        /// vertically centred, plus a Cancel button at the bottom only when a handler is supplied.
        /// </summary>
        static StackLayout GetScannerOverlay(EventHandler cancelClickEventHandler = null)
        {
            var stack = new StackLayout
            {
                Padding = new Thickness(10),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };

            var boxView = new BoxView
            {
                HeightRequest = 10,
                BackgroundColor = Color.Red,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Opacity = 0.3
            };

            stack.Children.Add(boxView);

            if (cancelClickEventHandler != null)
            {
                var cancelButton = new Button
                {
                    Text = Strings.Cancel,
                    VerticalOptions = LayoutOptions.End
                };
                // The handler is attached directly to the button, so what Cancel does is left
                // entirely to the caller.
                cancelButton.Clicked += cancelClickEventHandler;

                stack.Children.Add(cancelButton);
            }

            return stack;
        }
        #endregion
    }
}
