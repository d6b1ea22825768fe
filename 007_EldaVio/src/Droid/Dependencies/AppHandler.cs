/*
 * Starts other installed Android apps and hands their reply back as a Task<string>. LaunchApp
 * tests the package id against a fixed series of cases and builds an intent for the first match.
 * Most branches copy appName and the data pairs into extras, then start the intent with
 * StartActivityForResult. Before starting, every branch that launches makes an
 * ActivityResultListener, which subscribes to MainActivity.ActivityResult and completes its task
 * from the next result that activity reports. A package without a launch intent gets an "is not
 * installed" toast and an already finished "" task. LaunchMobile2CrmApp starts one fixed package
 * without waiting for a reply.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Net;
using Android.Widget;
using AndroidX.Core.Content;
using Java.IO;
using Newtonsoft.Json;
using EldaVio.DataModels;
using EldaVio.Globals;
using EldaVio.Shared;
using EldaVio.Shared.Globals;
using Plugin.CurrentActivity;
using Xamarin.Essentials;
using Xamarin.Forms;
using File = Java.IO.File;

[assembly: Xamarin.Forms.Dependency(typeof(EldaVio.Droid.Dependencies.AppHandler))]
namespace EldaVio.Droid.Dependencies
{
    public class AppHandler : IAppHandler
    {
        /// <summary>
        /// The returned task finishes only when MainActivity reports an activity result, and its
        /// value depends on the request code that comes back: 102 gives "", while 103 and other
        /// codes give the "result" extra. Branches are tried in order and the first match returns,
        /// so the file argument matters only to the edit branch further down.
        /// </summary>
        public Task<string> LaunchApp(string appId, string appName, Dictionary<string, string> data = null, File file = null, int requestCode = 102)
        {
            // Only ActivityNotFoundException is caught here; any other exception reaches the
            // caller.
            try
            {
                // Both ids are compared ignoring case, so "COM.ELDAVIO.ADDON" also takes this
                // branch.
                if (appId.Equals("com.drawexpress.lite", StringComparison.OrdinalIgnoreCase) || appId.Equals("com.eldavio.addon", StringComparison.OrdinalIgnoreCase))
                {
                    var launchIntent = CrossCurrentActivity.Current.AppContext.PackageManager.GetLaunchIntentForPackage(appId);

                    // GetLaunchIntentForPackage returns null when the package is absent or has no
                    // launcher activity.
                    if (launchIntent == null)
                    {
                        Toast.MakeText(CrossCurrentActivity.Current.Activity, appName + " is not installed!", ToastLength.Short).Show();
                        return Task.FromResult("");
                    }

                    // The listener subscribes in its constructor, so creating it before
                    // StartActivityForResult means it cannot miss the result.
                    ActivityResultListener resultListener = new ActivityResultListener((MainActivity) Forms.Context);

                    // Pairs in data are put after appName, so a data key "appName" replaces that
                    // value.
                    if (appName != null) launchIntent.PutExtra("appName", appName);
                    if (data != null)
                        foreach (KeyValuePair<string, string> pair in data) launchIntent.PutExtra(pair.Key, pair.Value);

                    if (appId.Equals("com.eldavio.addon", StringComparison.OrdinalIgnoreCase)) launchIntent.AddFlags(ActivityFlags.ClearTop);
                    // The launch intent from the package manager carries NewTask. Masking it off
                    // keeps the started activity in this task, where Android can deliver its
                    // result back instead of cancelling at once.
                    launchIntent.SetFlags(launchIntent.Flags & ~ActivityFlags.NewTask);

                    CrossCurrentActivity.Current.Activity.StartActivityForResult(launchIntent, requestCode);
                    return resultListener.Task;
                }

                // Unlike the first branch, this match is case-sensitive against the id from
                // MyUtils.
                if (appId.Equals(Shared.Globals.MyUtils.GetDorviNorPackageName()))
                {
                    // Under this package id the metering app is refused. Subscribers to
                    // Message_AfterDorviNorCall still get an empty-string message, so they are not
                    // left waiting.
                    if (string.Equals(AppInfo.PackageName, "com.EldaVio.Droid"))
                    {
                        Toast.MakeText(CrossCurrentActivity.Current.Activity, "You must be running SYTERIA version of EldaVio", ToastLength.Long).Show();
                        MessagingCenter.Send("", EldaVio.Shared.Globals.Messages.Message_AfterDorviNorCall);
                        return Task.FromResult("");
                    }

                    // This launch intent is used only to test installation; the intent actually
                    // sent is built below with an explicit component.
                    if (CrossCurrentActivity.Current.AppContext.PackageManager.GetLaunchIntentForPackage(appId) == null)
                    {
                        Toast.MakeText(CrossCurrentActivity.Current.Activity, appName + " is not installed!", ToastLength.Short).Show();
                        MessagingCenter.Send("", EldaVio.Shared.Globals.Messages.Message_AfterDorviNorCall);
                        return Task.FromResult("");
                    }

                    Intent launchIntent = new Intent();
                    // The component is the id plus ".ExternalActivity", e.g. "x.y" targets class
                    // "x.y.ExternalActivity" in package "x.y".
                    launchIntent.SetComponent(new ComponentName(appId, appId + ".ExternalActivity"));

                    ActivityResultListener resultListener = new ActivityResultListener((MainActivity) Forms.Context);
                    if (appName != null) launchIntent.PutExtra("appName", appName);

                    if (data != null)
                        foreach (KeyValuePair<string, string> pair in data) launchIntent.PutExtra(pair.Key, pair.Value);

                    // Four files, output1, output2, error1 and error2, are set up the same way.
                    // WriteAllText creates or empties each one, and FileProvider turns its path
                    // into a content URI under "<this package>.fileprovider", an authority that
                    // must match a provider declared for the app. Both the URI and the raw path
                    // travel as extras.
                    var path1 = Path.Combine($"{Android.App.Application.Context.GetExternalFilesDir("")}", "output1.xml");
                    System.IO.File.WriteAllText(path1, "");
                    var file1Uri = FileProvider.GetUriForFile(CrossCurrentActivity.Current.AppContext, CrossCurrentActivity.Current.AppContext.PackageName + ".fileprovider", new Java.IO.File(path1));
                    // Grants read and write on that URI to the DorviNor package so it can fill the
                    // file.
                    CrossCurrentActivity.Current.Activity.GrantUriPermission(EldaVio.Shared.Globals.MyUtils.GetDorviNorPackageName(), file1Uri, ActivityFlags.GrantReadUriPermission | ActivityFlags.GrantWriteUriPermission);
                    launchIntent.PutExtra("Output1Uri", file1Uri.ToString());
                    launchIntent.PutExtra("Output1FilePath", path1);

                    var path2 = Path.Combine($"{Android.App.Application.Context.GetExternalFilesDir("")}", "output2.xml");
                    System.IO.File.WriteAllText(path2, "");
                    var file2Uri = FileProvider.GetUriForFile(CrossCurrentActivity.Current.AppContext, CrossCurrentActivity.Current.AppContext.PackageName + ".fileprovider", new Java.IO.File(path2));
                    CrossCurrentActivity.Current.Activity.GrantUriPermission(EldaVio.Shared.Globals.MyUtils.GetDorviNorPackageName(), file2Uri, ActivityFlags.GrantReadUriPermission | ActivityFlags.GrantWriteUriPermission);
                    launchIntent.PutExtra("Output2Uri", file2Uri.ToString());
                    launchIntent.PutExtra("Output2FilePath", path2);

                    var path3 = Path.Combine($"{Android.App.Application.Context.GetExternalFilesDir("")}", "error1.xml");
                    System.IO.File.WriteAllText(path3, "");
                    var file3Uri = FileProvider.GetUriForFile(CrossCurrentActivity.Current.AppContext, CrossCurrentActivity.Current.AppContext.PackageName + ".fileprovider", new Java.IO.File(path3));
                    launchIntent.PutExtra("Error1Uri", file3Uri.ToString());
                    launchIntent.PutExtra("Error1FilePath", path3);
                    CrossCurrentActivity.Current.Activity.GrantUriPermission(EldaVio.Shared.Globals.MyUtils.GetDorviNorPackageName(), file3Uri, ActivityFlags.GrantReadUriPermission | ActivityFlags.GrantWriteUriPermission);

                    var path4 = Path.Combine($"{Android.App.Application.Context.GetExternalFilesDir("")}", "error2.xml");
                    System.IO.File.WriteAllText(path4, "");
                    var file4Uri = FileProvider.GetUriForFile(CrossCurrentActivity.Current.AppContext, CrossCurrentActivity.Current.AppContext.PackageName + ".fileprovider", new Java.IO.File(path4));
                    launchIntent.PutExtra("Error2Uri", file4Uri.ToString());
                    launchIntent.PutExtra("Error2FilePath", path4);
                    CrossCurrentActivity.Current.Activity.GrantUriPermission(EldaVio.Shared.Globals.MyUtils.GetDorviNorPackageName(), file4Uri, ActivityFlags.GrantReadUriPermission | ActivityFlags.GrantWriteUriPermission);

                    // Grant flags also go on the intent, on top of the four explicit grants above.
                    launchIntent.AddFlags(ActivityFlags.GrantReadUriPermission);
                    launchIntent.AddFlags(ActivityFlags.GrantWriteUriPermission);

                    CrossCurrentActivity.Current.Activity.StartActivityForResult(launchIntent, requestCode);
                    return resultListener.Task;
                }

                // Matched case-sensitively; unlike the first branch, the launch intent keeps its
                // own flags and no ClearTop is added.
                if (appId.Equals("com.eldavio.videochat"))
                {
                    var launchIntent = CrossCurrentActivity.Current.AppContext.PackageManager.GetLaunchIntentForPackage(appId);

                    if (launchIntent == null)
                    {
                        Toast.MakeText(CrossCurrentActivity.Current.Activity, appName + " is not installed!", ToastLength.Short).Show();
                        return Task.FromResult("");
                    }

                    ActivityResultListener resultListener = new ActivityResultListener((MainActivity)Forms.Context);

                    if (appName != null) launchIntent.PutExtra("appName", appName);

                    if (data != null)
                        foreach (KeyValuePair<string, string> pair in data) launchIntent.PutExtra(pair.Key, pair.Value);

                    CrossCurrentActivity.Current.Activity.StartActivityForResult(launchIntent, requestCode);
                    return resultListener.Task;
                }

                // Taken only when a file is passed; with file null this id falls through to the
                // generic else branch.
                if (appId.Equals("com.graebert.aresbeta", StringComparison.OrdinalIgnoreCase) && file != null)
                {
                    var launchIntent = CrossCurrentActivity.Current.AppContext.PackageManager.GetLaunchIntentForPackage(appId);

                    if (launchIntent == null)
                    {
                        Toast.MakeText(CrossCurrentActivity.Current.Activity, appName + " is not installed!", ToastLength.Short).Show();
                        return Task.FromResult("");
                    }

                    // The file is shared through the same FileProvider authority and sent as the
                    // intent's data with the edit action.
                    Android.Net.Uri uriForFile = FileProvider.GetUriForFile(CrossCurrentActivity.Current.AppContext, CrossCurrentActivity.Current.AppContext.PackageName + ".fileprovider", file);

                    launchIntent.SetAction(Intent.ActionEdit);
                    launchIntent.SetData(uriForFile);
                    // SetFlags replaces every flag the launch intent had, NewTask included,
                    // leaving only the two grant flags.
                    launchIntent.SetFlags(ActivityFlags.GrantReadUriPermission | ActivityFlags.GrantWriteUriPermission);
                    launchIntent.PutExtra("email", "demo.user@mail.example");
                    launchIntent.PutExtra("password", "YOUR_PASSWORD");

                    ActivityResultListener resultListener = new ActivityResultListener((MainActivity) Forms.Context);
                    // Request code 101 is fixed here, whatever requestCode was passed, so the
                    // listener's default case answers it.
                    CrossCurrentActivity.Current.Activity.StartActivityForResult(launchIntent, 101);
                    return resultListener.Task;
                }
                else
                {
                    // Any other package starts with StartActivityForResult, passing neither appName
                    // nor data.
                    var launchIntent = CrossCurrentActivity.Current.AppContext.PackageManager.GetLaunchIntentForPackage(appId);

                    if (launchIntent == null)
                    {
                        Toast.MakeText(CrossCurrentActivity.Current.Activity, appName + " is not installed!", ToastLength.Short).Show();
                        return Task.FromResult("");
                    }

                    ActivityResultListener resultListener = new ActivityResultListener((MainActivity)Forms.Context);

                    CrossCurrentActivity.Current.Activity.StartActivityForResult(launchIntent, requestCode);
                    return resultListener.Task;
                }
            }
            catch (ActivityNotFoundException)
            {
                // A start that throws ActivityNotFoundException resolves to "" like a missing app,
                // but without a toast.
                return Task.FromResult("");
            }
        }

        /// <summary>
        /// Starts the fixed package with a phoneNumber extra through StartActivity, so no result
        /// comes back; nothing happens if that package is not installed.
        /// </summary>
        public void LaunchMobile2CrmApp(string phoneNumber)
        {
            var launchIntent = CrossCurrentActivity.Current.AppContext.PackageManager.GetLaunchIntentForPackage("com.eldavio.otmobile2crm");
            if (launchIntent == null) return;

            launchIntent.PutExtra("phoneNumber", phoneNumber);
            CrossCurrentActivity.Current.Activity.StartActivity(launchIntent);
        }

        /// <summary>
        /// One-shot bridge from the MainActivity.ActivityResult event to a task. It subscribes on
        /// creation and unsubscribes on the first event it gets, whatever request code that event
        /// carries.
        /// </summary>
        private class ActivityResultListener
        {
            /// <summary>
            /// Stays pending until an activity result arrives; TrySetResult keeps a second
            /// completion from throwing.
            /// </summary>
            private TaskCompletionSource<string> Complete = new TaskCompletionSource<string>();
            public Task<string> Task => Complete.Task;

            public ActivityResultListener(MainActivity activity)
            {
                activity.ActivityResult += OnActivityResult;
            }

            private void OnActivityResult(int requestCode, Result resultCode, Intent data)
            {
                ((MainActivity) Forms.Context).ActivityResult -= OnActivityResult;
                // Logs every result, extras included, before choosing by request code.
                Logger.GetLogger().Debug("Activity returned with requestCode {RequestCode} result code {ResultCode} and data extras {DataExtras}",
                    requestCode, resultCode, data?.Extras);

                switch (requestCode)
                {
                    // 102 resolves to "" whatever the returned intent holds.
                    case 102:
                        Complete.TrySetResult("");
                        break;
                    // 103 is the metering app's code: the "result" extra is both broadcast on
                    // Message_AfterDorviNorCall and returned. A missing bundle or a missing key
                    // yields "".
                    case 103:
                        string result = "";
                        var bundle = data?.Extras;
                        if (bundle != null) result = bundle.GetString("result") ?? "";
                        Logger.GetLogger().Debug("Came back from DorviNor with result: {Result}", result);
                        MessagingCenter.Send(result, EldaVio.Shared.Globals.Messages.Message_AfterDorviNorCall);
                        Complete.TrySetResult(result);
                        break;
                    // Other codes, 101 included, return the "result" extra. Unlike 103 there is no
                    // "" fallback, so a bundle without that key yields null.
                    default:
                        string result1 = "";
                        var bundle1 = data?.Extras;
                        if (bundle1 != null) result1 = bundle1.GetString("result");
                        Complete.TrySetResult(result1);
                        break;
                }
            }
        }
    }
}
