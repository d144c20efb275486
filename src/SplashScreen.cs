/*
 * Launcher activity that shows a splash layout, waits briefly and then checks for a network
 * connection before moving on to MainActivity. After the delay, Splash either shows a dialog that
 * opens the Wi-Fi or data roaming settings, or runs a nested AsyncTask that starts MainActivity
 * and finishes this activity. Returning from either settings screen with request code 10 calls
 * Splash again, so the connection check repeats. Static fields hold the current activity, the
 * progress layout and error flags, which the nested task reads and resets.
 */
using System;
using Android;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
namespace NorneNo
{
    [Activity(Label = "@string/app_name", Theme = "@style/AppTheme.NoActionBar", MainLauncher = true, NoHistory = false, Icon = "@drawable/logo")]
    public class SplashScreen : Activity
    {
        AlertDialog alert;
        /// <summary>
        /// Delay in milliseconds passed to PostDelayed, so Splash runs about half a second after
        /// OnCreate.
        /// </summary>
        static int SPLASH_TIME_OUT = 500;

        const int RequestLocationId = 0;
       readonly string[] PermissionsLocation =
 {
            Manifest.Permission.AccessCoarseLocation,
            Manifest.Permission.AccessFineLocation
        };
        public static Activity mActivity;
        public static ProgressDialog PD1;
        public static Android.Widget.LinearLayout llProgress;
        public static int i = 0;

        public static bool errored = false;
        public static bool errored1 = false;
        public static bool IsNot = false;
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            i = 0;
            try
            {
                SetContentView(Resource.Layout.splash_screen);

                // Stored statically so code without an instance reference, such as the nested
                // task's catch branch, can reach this activity's state.
                mActivity = this;
                llProgress = FindViewById<Android.Widget.LinearLayout>(Resource.Id.llProgress);
                // The progress layout starts hidden, and the task's failure branch hides it again.
                llProgress.Visibility = Android.Views.ViewStates.Gone;


                // A parameterless Handler binds to the current thread's looper, which here is the
                // UI thread, so Splash and its dialogs and toasts run on the UI thread.
                Android.OS.Handler handler = new Android.OS.Handler();

                handler.PostDelayed(new Action(() => {
                    Splash();
                }), SPLASH_TIME_OUT);

            }
            catch (Exception ex)
            {
                System.Console.WriteLine("Error : " + ex);
            }

        }

        protected override void OnPause()
        {
            base.OnPause();
        }
        protected override void OnStop()
        {
            base.OnStop();
            try
            {
                // The dialog is dismissed when the activity stops, and the field is cleared in
                // finally so a later OnStop does not touch the old dialog.
                if (alert != null && alert.IsShowing)
                    alert.Dismiss();

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            finally
            {
                alert = null;
            }
        }
        /// <summary>
        /// Task with an empty background step: RunInBackground returns "", and OnPostExecute then
        /// does the navigation on the UI thread.
        /// </summary>
        class AsyncValidateSessionWS : AsyncTask<string, string, string>
        {
            public string versionName = "";
            public int versioncode;
            private Activity mActivity;

            private string errorMessage = "";

            public AsyncValidateSessionWS(Activity activity)
            {
                mActivity = activity;
            }
            protected override void OnPreExecute()
            {
                base.OnPreExecute();
            }

            protected override string RunInBackground(params string[] param)
            {
                return "";
            }

            /// <summary>
            /// Both branches start MainActivity and finish the splash; the catch branch retries
            /// that and then shows a toast chosen from connectivity and the exception message.
            /// </summary>
            protected override void OnPostExecute(string result)
            {
                try
                {
                    Intent intent1 = new Intent(mActivity, typeof(MainActivity));
                    mActivity.StartActivity(intent1);
                    mActivity.Finish();
                    errored = false;
                    errored1 = false;

                }
                catch (Exception ex)
                {
                    llProgress.Visibility = Android.Views.ViewStates.Gone;

                    Intent intent1 = new Intent(mActivity, typeof(MainActivity));
                    mActivity.StartActivity(intent1);
                    mActivity.Finish();
                   
                    // Toast choice: no connection gives g_noInternet, a message containing "timed
                    // out" gives g_connectionError, and anything else shows errorMessage.
                    if (!clsGlobal.IsInternetConnected(mActivity))
                    {
                        Android.Widget.Toast.MakeText(mActivity, clsGlobal.g_noInternet, ToastLength.Long).Show();
                    }
                    else if (ex.Message.Contains("timed out"))
                    {
                        Android.Widget.Toast.MakeText(mActivity, clsGlobal.g_connectionError, ToastLength.Long).Show();
                    }
                    else
                    {
                        Android.Widget.Toast.MakeText(mActivity, errorMessage, ToastLength.Long).Show();
                    }
                }
                // The flags are reset after either branch, so they end up false whether or not
                // navigation threw.
                errored = false;
                errored1 = false;
            }
        }
        public void Splash()
        {
            try
            {
                // Offline path: shows a toast and a settings dialog; online path: runs the task
                // that moves on to MainActivity.
                if (!clsGlobal.IsInternetConnected(this))
                {
                    Android.Widget.Toast.MakeText(this, clsGlobal.g_noInternet, ToastLength.Long).Show();
                    Android.App.AlertDialog.Builder dialog = new Android.App.AlertDialog.Builder(this);
                    dialog.SetMessage("Enable network by:");
                    dialog.SetCancelable(true);

                    // Request code 10 ties this launch to OnActivityResult, which reruns Splash on
                    // return.
                    dialog.SetPositiveButton("Wifi", delegate
                    {
                        StartActivityForResult(new Android.Content.Intent(
                       Android.Provider.Settings.ActionWifiSettings), 10);
                    });
                    dialog.SetNegativeButton("Mobile data", delegate
                    {
                        Android.Content.Intent intent1;
                        // Below Jelly Bean the intent also names the com.android.phone Settings
                        // component explicitly; on newer versions only the action is set.
                        if (Build.VERSION.SdkInt < Android.OS.BuildVersionCodes.JellyBean)
                        {
                            intent1 = new Android.Content.Intent(
                            Android.Provider.Settings.ActionDataRoamingSettings);
                            Android.Content.ComponentName cName = new Android.Content.ComponentName(
                            "com.android.phone", "com.android.phone.Settings");
                            intent1.SetComponent(cName);
                            StartActivityForResult(intent1, 10);
                        }
                        else
                        {
                            intent1 = new Android.Content.Intent();
                            intent1.SetAction(Android.Provider.Settings.ActionDataRoamingSettings);
                            StartActivityForResult(intent1, 10);
                        }


                    });
                    alert = dialog.Create();
                    // Cancelable is set to false on the built dialog, overriding the builder's
                    // true, so back or an outside tap cannot close it; the user must choose Wi-Fi
                    // or Mobile data.
                    alert.SetCancelable(false);
                    alert.Show();
                }
                else
                {
                    AsyncValidateSessionWS valid = new AsyncValidateSessionWS(this);
                    valid.Execute();

                }

            }

            catch (Exception e)
            {
                System.Console.WriteLine("Error : " + e);
            }
        }
        protected override void OnActivityResult(int requestCode, Android.App.Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // Both settings launches use code 10, and resultCode is not checked, so any return
            // from them runs the connectivity check again.
            if (requestCode == 10)
            {
                try
                {
                    Splash();

                }
                catch (Exception ex)
                {
                    System.Console.WriteLine("Error : " + ex);
                }
            }
        }
    }
}
