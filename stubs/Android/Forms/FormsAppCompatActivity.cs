// Stand-in for Xamarin.Forms.Platform.Android's FormsAppCompatActivity: hosts an Application on the headless platform.
using AndroidX.AppCompat.App;

namespace Xamarin.Forms.Platform.Android
{
    public class FormsAppCompatActivity : AppCompatActivity
    {
        private Application _application;
        private bool _started;
        private bool _paused;

        public static int ToolbarResource { get; set; }

        public static int TabLayoutResource { get; set; }

        /// <summary>
        /// Makes the application current; its main page shows when the activity resumes.
        /// </summary>
        protected void LoadApplication(Application application)
        {
            _application = application;
            Application.Current = application;
            HeadlessPlatform.Load(application, this);
        }

        protected override void OnStart()
        {
            base.OnStart();
            if (_application != null && !_started)
            {
                _started = true;
                _application.SendStart();
            }
        }

        protected override void OnResume()
        {
            base.OnResume();
            if (_application == null)
                return;
            if (_paused)
            {
                _paused = false;
                _application.SendResume();
            }
            HeadlessPlatform.Current?.Update();
        }

        protected override void OnPause()
        {
            base.OnPause();
            if (_application == null)
                return;
            _paused = true;
            _application.SendSleep();
        }
    }
}
