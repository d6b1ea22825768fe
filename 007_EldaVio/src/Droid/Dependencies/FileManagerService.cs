/*
 * Android implementation of the shared file-manager service, registered with Xamarin.Forms'
 * DependencyService, which saves images to an OTPhotos folder inside the public Pictures directory
 * and lists the files in a named Pictures subfolder. After saving, it broadcasts a media-scan
 * intent so the new file gets indexed. Save failures are logged and never thrown. Listing first
 * checks runtime storage permissions, which can start a permission request and return an empty
 * array until the user answers.
 */
using Android.Content;
using Android.Net;
using Android.OS;
using Android.Widget;
using Java.IO;
using Java.Net;
using System;
using Xamarin.Forms;
using EldaVio.Droid.Dependencies;
using Plugin.CurrentActivity;
using Android.App;
using Android.Runtime;
using Xamarin.Essentials;
using EldaVio.Globals;
using System.IO;
using Android.OS;

[assembly: Dependency(typeof(FileManagerService))]
namespace EldaVio.Droid.Dependencies
{
    class FileManagerService : IFileManagerService
    {
        [Obsolete]

        public void SaveImageInExternalStorage(string fileName, byte[] imageByte)
        {
            try
            {
                var path = System.IO.Path.Combine(Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryPictures).ToString(), "OTPhotos");


                // CreateDirectory also creates any missing parent folders, so this covers a
                // missing Pictures root as well.
                if (!System.IO.Directory.Exists(path))
                {
                    System.IO.Directory.CreateDirectory(path);
                }

                path = System.IO.Path.Combine(path, fileName);
                // WriteAllBytes overwrites any existing file that has the same name.
                System.IO.File.WriteAllBytes(path, imageByte);


                // Without this scan broadcast, the image may not appear in gallery apps until a
                // later media scan.
                var mediaScanIntent = new Intent(Intent.ActionMediaScannerScanFile);
                mediaScanIntent.SetData(Android.Net.Uri.FromFile(new Java.IO.File(path)));
                Android.App.Application.Context.SendBroadcast(mediaScanIntent);
            }
            catch (Exception ex)
            {
                // Callers cannot tell whether the save succeeded because the error is only logged
                // here.
                EldaVio.Globals.Logger.GetLogger().Debug("FileManagerService.SaveImageFromByte {error}", ex.Message);
            }

        }

        [Obsolete]
        public string[] GetImagesPathsFromExternalStorage(string folderPath)
        {


            if (CheckExternalStoragePermissions())
            {
                // folderPath is relative to Pictures, so passing "OTPhotos" lists what
                // SaveImageInExternalStorage wrote.
                var path = System.IO.Path.Combine(Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryPictures).ToString(), folderPath);

                if (System.IO.Directory.Exists(path))
                {
                    // GetFiles returns full paths for the top-level files only.
                    return System.IO.Directory.GetFiles(path);
                }
                else
                {
                    return new string[] { };
                }
            }

            return new string[] { };
        }


        bool CheckExternalStoragePermissions()
        {

            // Below Android 6.0, permissions are granted at install time, so true is returned.
            if ((int)Android.OS.Build.VERSION.SdkInt >= (int)global::Android.OS.BuildVersionCodes.M)
            {
                // False is returned only when read and write are both denied. The request runs
                // asynchronously, so the caller gets an empty result now and must call again after
                // the user responds.
                if (Android.App.Application.Context.PackageManager.CheckPermission(Android.Manifest.Permission.ReadExternalStorage, Android.App.Application.Context.PackageName) != Android.Content.PM.Permission.Granted && Android.App.Application.Context.PackageManager.CheckPermission(Android.Manifest.Permission.WriteExternalStorage, Android.App.Application.Context.PackageName) != Android.Content.PM.Permission.Granted)
                {
                    String[] permissions = { Android.Manifest.Permission.ReadExternalStorage, Android.Manifest.Permission.WriteExternalStorage };
                    CrossCurrentActivity.Current.Activity.RequestPermissions(permissions, 1);

                    return false;
                }
                else
                {
                    return true;
                }
            }

            return true;
        }


        public FileManagerService()
        {
        }
    }
}
