// Stands in for the phone's Xamarin.Forms platform.
using System;
using System.Reflection;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace scada_app
{
    public class Platform : DispatchProxy
    {
        public static void Init()
        {
            Device.PlatformServices = Create<IPlatformServices, Platform>();
            DependencyService.RegisterSingleton(Create<ISystemResourcesProvider, Platform>());
            MessagingCenter.Subscribe<Page, AlertArguments>(typeof(Platform), Page.AlertSignalName, (sender, alert) => Console.WriteLine("! " + alert.Message));
        }

        protected override object Invoke(MethodInfo method, object[] args)
        {
            switch (method.Name)
            {
                case "GetAssemblies": return AppDomain.CurrentDomain.GetAssemblies();
                case "get_RequestedTheme": return OSAppTheme.Unspecified;
                case "GetSystemResources": return new ResourceDictionary();
                // Any other platform call throws here, whereas a real Xamarin.Forms platform
                // answers every IPlatformServices member.
                default: throw new NotImplementedException(method.Name);
            }
        }
    }
}
