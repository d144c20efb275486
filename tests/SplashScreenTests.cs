/*
 * Runs SplashScreen with network availability and console input forced, then compares what it
 * printed. Run swaps Console.Out, Console.In and ConnectivityManager.NetworkAvailable, starts the
 * activity and drains the looper, then restores the output and the network check but not the
 * input. The tests share these statics and Build.VERSION.SdkInt, so they rely on xUnit running a
 * class's tests one after another.
 */
using System;
using System.IO;
using Android.Content;
using Android.Net;
using Android.OS;
using Android.Views;
using Xunit;
namespace NorneNo
{
    public class SplashScreenTests
    {
        static string Run(bool online, string typed)
        {
            TextWriter output = Console.Out;
            Func<bool> machineNetwork = ConnectivityManager.NetworkAvailable;
            StringWriter screen = new();
            Console.SetOut(screen);
            Console.SetIn(new StringReader(typed));
            ConnectivityManager.NetworkAvailable = () => online;
            Context launcher = new();
            launcher.StartActivity(new Intent(launcher, typeof(SplashScreen)));
            // Loop returns only when no posted work is left, so every dialog tap read from typed
            // has finished before the output is restored.
            Looper.Loop();
            ConnectivityManager.NetworkAvailable = machineNetwork;
            Console.SetOut(output);
            return screen.ToString();
        }

        [Fact]
        public void OnlineOpensMainActivity()
        {
            Assert.Equal("Activity created: SplashScreen\nActivity created: MainActivity\nActivity stopped: SplashScreen\n", Run(true, ""));
            Assert.Equal(ViewStates.Gone, SplashScreen.llProgress.Visibility);
        }

        [Fact]
        public void OfflineDialogOpensSettingsAndChecksAgain()
        {
            string dialog = "Toast: " + clsGlobal.g_noInternet + "\nDialog: Enable network by: [Wifi] [Mobile data]\nDialog dismissed\n";
            string stopped = "Activity stopped: SplashScreen\n";
            // Wifi and then Mobile data each open a settings screen, and each canceled result
            // brings the dialog back. At the third dialog the input runs out, so the activity
            // stops.
            Assert.Equal("Activity created: SplashScreen\n" + dialog + "Activity for result 10: android.settings.WIFI_SETTINGS\n" + stopped
                + dialog + "Activity for result 10: android.settings.DATA_ROAMING_SETTINGS\n" + stopped + dialog + stopped, Run(false, "Wifi\nMobile data\n"));
        }

        [Fact]
        public void MobileDataBelowJellyBeanOpensPhoneSettings()
        {
            BuildVersionCodes current = Build.VERSION.SdkInt;
            // JellyBean - 1 gives level 15, and the level is restored before the assert so that a
            // failed check leaves it unchanged.
            Build.VERSION.SdkInt = BuildVersionCodes.JellyBean - 1;
            string screen = Run(false, "Mobile data\n");
            Build.VERSION.SdkInt = current;
            Assert.Contains("Activity for result 10: android.settings.DATA_ROAMING_SETTINGS com.android.phone/com.android.phone.Settings\n", screen);
        }
    }
}
