/*
 * Loads the tag list from a web service when the page is built, binds it to the grid, and shows an
 * alert with the error text if loading fails. A toolbar item opens controlpage. The constructor
 * starts On_LoadData without awaiting it, so the page appears before the request completes. UpData
 * sends a GET relative to controller.adr_ws and deserializes the JSON into Products. It reports
 * the outcome as a string, which On_LoadData compares with "2".
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net.Http;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace scada_app
{
    [DesignTimeVisible(false)]
    public partial class MainPage : ContentPage
    {
        public MainPage()
        {
            InitializeComponent();
            // Must come after InitializeComponent, because the load path uses refreshView and
            // gridView, which the XAML creates.
            On_LoadData();
        }
        private async void On_LoadData()
        {
            var data = await UpData();
            // Reached only after UpData finishes, whether it succeeded or failed, so the refresh
            // indicator always stops.
            refreshView.IsRefreshing = false;
            if (data != "2")
            {
                await DisplayAlert("Ошибка", data, "OK");
            }
        }
        async void ToolbarItem_Clicked(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new controlpage());
        }
        private async Task<String> UpData()
        {
            try
            {
                using (var client = new HttpClient())
                {
                   client.BaseAddress = new Uri(controller.adr_ws);
                    string path = "adreses/all/";
                    HttpResponseMessage response = await client.GetAsync(path);
                    if (response.IsSuccessStatusCode)
                    {
                        string stringData = await response.Content.ReadAsStringAsync();
                        List<Products> products = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Products>>(stringData);
                        // The grid is filled here, before UpData returns, so it already holds the
                        // rows when On_LoadData clears the refresh indicator.
                        gridView.ItemsSource = products;

                        // Returns "2" on success and the status or exception text otherwise.
                        return "2";
                    }
                    else
                    {
                        return "Ошибка статуса";
                    }
                }
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

    }
}
