/*
 * Its button sends a GET request to the alarm/update/ path relative to controller.adr_ws. The
 * handler is async void, so exceptions are caught inside it. A failure while building the address,
 * sending the request or reading the response is shown as an alert with the exception message.
 */
using System;
using Xamarin.Forms.Xaml;
using Xamarin.Forms;
using System.Net.Http;

namespace scada_app
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class controlpage : ContentPage
    {
        public controlpage()
        {
            InitializeComponent();
        }
        async void Button_Clicked(object sender, EventArgs e)
        {
            try
            {
                String result;
                using (var client = new HttpClient())
                {
                    client.BaseAddress = new Uri(controller.adr_ws);
                    string path = "alarm/update/?";

                    HttpResponseMessage response = await client.GetAsync(path);
                    if (response.IsSuccessStatusCode)
                    {
                        string stringData = await response.Content.ReadAsStringAsync();
                        result = "2";
                    }
                    else
                    {
                        result = "Ошибка статуса";
                    }
                }
            }
            catch (Exception ex)
            {
                String result = ex.Message;
                await DisplayAlert("Ошибка", result, "OK");
            }



        }



    }
}
