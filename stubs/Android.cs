// A stand-in for the Android host (Mono.Android and the device): only the members that src/ calls.
// It prints a line for each thing a user would see; typing a button's text taps it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Net;
using Android.OS;
using Android.Views;
namespace Android
{
    public class Manifest
    {
        public class Permission
        {
            public const string AccessCoarseLocation = "android.permission.ACCESS_COARSE_LOCATION";
            public const string AccessFineLocation = "android.permission.ACCESS_FINE_LOCATION";
        }
    }
}
namespace Android.App
{
    public class ActivityAttribute : Attribute
    {
        public string Label, Theme, Icon;
        public bool MainLauncher, NoHistory;
    }
    public enum Result { Canceled }
    public class Activity : Context
    {
        internal void Create()
        {
            Console.WriteLine("Activity created: " + GetType().Name);
            OnCreate(null);
        }
        protected virtual void OnCreate(Bundle bundle) { }
        protected virtual void OnPause() { }
        protected virtual void OnStop() { }
        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data) { }
        public void SetContentView(int layoutResID) { }
        /// <summary>
        /// This stub ignores the id and returns a new view on every call, unlike Android, which
        /// looks the view up in the current layout.
        /// </summary>
        public T FindViewById<T>(int id) where T : View, new() => new T();
        public void Finish()
        {
            OnPause();
            OnStop();
            Console.WriteLine("Activity stopped: " + GetType().Name);
        }
        /// <summary>
        /// Unlike Android, this stub finishes the calling activity and posts a Canceled result at
        /// once, instead of opening the target and waiting for it to return.
        /// </summary>
        public void StartActivityForResult(Intent intent, int requestCode)
        {
            Console.WriteLine("Activity for result " + requestCode + ": " + intent.action + (intent.component == null ? "" : " " + intent.component.name));
            Finish();
            new Handler().Post(() => OnActivityResult(requestCode, Result.Canceled, null));
        }
    }
    public class ProgressDialog { }
    public class AlertDialog
    {
        Activity activity;
        string message;
        Dictionary<string, Action> buttons = new();
        public bool IsShowing;
        public void SetCancelable(bool cancelable) { }
        public void Show()
        {
            IsShowing = true;
            Console.WriteLine("Dialog: " + message + string.Concat(buttons.Keys.Select(text => " [" + text + "]")));
            new Handler().Post(WaitForTap);
        }
        public void Dismiss()
        {
            IsShowing = false;
            Console.WriteLine("Dialog dismissed");
        }
        void WaitForTap()
        {
            for (string line = Console.ReadLine(); line != null; line = Console.ReadLine())
            {
                if (buttons.ContainsKey(line))
                {
                    Dismiss();
                    buttons[line]();
                    return;
                }
            }
            activity.Finish();
        }
        public class Builder
        {
            AlertDialog dialog = new();
            public Builder(Activity activity) { dialog.activity = activity; }
            public void SetMessage(string message) { dialog.message = message; }
            public void SetCancelable(bool cancelable) { }
            public void SetPositiveButton(string text, Action handler) { dialog.buttons[text] = handler; }
            public void SetNegativeButton(string text, Action handler) { dialog.buttons[text] = handler; }
            public AlertDialog Create() => dialog;
        }
    }
}
namespace Android.Content
{
    public class Context
    {
        public const string ConnectivityService = "connectivity";
        /// <summary>
        /// This stub creates the activity and runs OnCreate with a null bundle at once, while
        /// Android starts activities asynchronously through the system.
        /// </summary>
        public void StartActivity(Intent intent) => ((Activity)Activator.CreateInstance(intent.type)).Create();
        public object GetSystemService(string name) => name == ConnectivityService ? new ConnectivityManager() : null;
    }
    public class Intent
    {
        internal string action;
        internal ComponentName component;
        internal Type type;
        public Intent() { }
        public Intent(string action) { this.action = action; }
        public Intent(Context context, Type type) { this.type = type; }
        public void SetAction(string action) { this.action = action; }
        public void SetComponent(ComponentName component) { this.component = component; }
    }
    public class ComponentName
    {
        internal string name;
        public ComponentName(string package, string cls) { name = package + "/" + cls; }
    }
}
namespace Android.Net
{
    public class ConnectivityManager
    {
        public static Func<bool> NetworkAvailable = System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable;
        public NetworkInfo ActiveNetworkInfo => NetworkAvailable() ? new NetworkInfo() : null;
    }
    public class NetworkInfo
    {
        /// <summary>
        /// Always true in this stub, while Android reports the network's actual connection state.
        /// </summary>
        public bool IsConnected = true;
    }
}
namespace Android.OS
{
    public class Bundle { }
    public enum BuildVersionCodes { JellyBean = 16, UpsideDownCake = 34 }
    public class Build
    {
        public class VERSION
        {
            /// <summary>
            /// Fixed at API 34 unless a test changes it, while Android reports the device's level.
            /// </summary>
            public static BuildVersionCodes SdkInt = BuildVersionCodes.UpsideDownCake;
        }
    }
    public class Looper
    {
        internal static List<(long at, Action run)> queue = new();
        /// <summary>
        /// Returns once the queue is empty, whereas Android's Looper.loop keeps running until the
        /// looper quits.
        /// </summary>
        public static void Loop()
        {
            while (queue.Count > 0)
            {
                (long at, Action run) message = queue[0];
                queue.RemoveAt(0);
                Thread.Sleep((int)Math.Max(0, message.at - Environment.TickCount64));
                message.run();
            }
        }
    }
    public class Handler
    {
        public void Post(Action action) => PostDelayed(action, 0);
        public void PostDelayed(Action action, long delayMillis)
        {
            long at = Environment.TickCount64 + delayMillis;
            Looper.queue.Insert(Looper.queue.FindLastIndex(message => message.at <= at) + 1, (at, action));
        }
    }
    public abstract class AsyncTask<TParams, TProgress, TResult>
    {
        protected virtual void OnPreExecute() { }
        protected abstract TResult RunInBackground(params TParams[] @params);
        protected virtual void OnPostExecute(TResult result) { }
        public void Execute(params TParams[] @params)
        {
            OnPreExecute();
            Task<TResult> work = Task.Run(() => RunInBackground(@params));
            new Handler().Post(() => OnPostExecute(work.Result));
        }
    }
}
namespace Android.Provider
{
    public class Settings
    {
        public const string ActionWifiSettings = "android.settings.WIFI_SETTINGS";
        public const string ActionDataRoamingSettings = "android.settings.DATA_ROAMING_SETTINGS";
    }
}
namespace Android.Views
{
    public enum ViewStates { Gone = 8 }
    public class View
    {
        public ViewStates Visibility;
    }
}
namespace Android.Widget
{
    public class LinearLayout : View { }
    public enum ToastLength { Long = 1 }
    public class Toast
    {
        string text;
        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast { text = text };
        public void Show() => Console.WriteLine("Toast: " + text);
    }
}
