/*
 * Declares an empty activity with the app-name label and no action bar.
 */
using Android.App;
namespace NorneNo
{
    [Activity(Label = "@string/app_name", Theme = "@style/AppTheme.NoActionBar")]
    public class MainActivity : Activity
    {
    }
}
