// A stand-in for the Android launcher: it starts SplashScreen, the MainLauncher activity, and runs the main looper.
using Android.Content;
using Android.OS;
namespace NorneNo
{
    class Launcher
    {
        static void Main()
        {
            Context launcher = new Context();
            launcher.StartActivity(new Intent(launcher, typeof(SplashScreen)));
            Looper.Loop();
        }
    }
}
