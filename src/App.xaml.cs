using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace scada_app
{
    public class App : Application
    {

        public App()
        {

            // The root page is wrapped in a NavigationPage so that other pages can be pushed on
            // top of it.
            MainPage = new NavigationPage(new MainPage());
        }

        protected override void OnStart()
        {
            // Handle when your app starts
        }

        protected override void OnSleep()
        {
            // Handle when your app sleeps
        }

        protected override void OnResume()
        {
            // Handle when your app resumes
        }
    }
}
