/*
 * Runs the app without a screen against the HTTP stub and checks what it prints. The static
 * constructor sends console output into one writer shared by all tests, sets up the platform and
 * serves a single tag on port 5080. Start points the app at an address, builds it and waits for
 * the first load to end.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xunit;

namespace scada_app
{
    public class Tests
    {
        static StringWriter output = new StringWriter();

        static Tests()
        {
            Console.SetOut(output);
            Platform.Init();
            Service.Start("http://localhost:5080/", "[{\"ID\":1,\"Tagname\":\"TT1\",\"Value\":\"5\",\"Tagdescription\":\"t\"}]");
        }

        static async Task Until(Func<bool> done)
        {
            // Polls every 10 ms for up to 500 rounds, about 5 seconds, then asserts once more, so
            // a timeout fails the test.
            for (int i = 0; i < 500 && !done(); i++)
                await Task.Delay(10);
            Assert.True(done());
        }

        static async Task<Page> Start(string url)
        {
            controller.adr_ws = url;
            var page = ((NavigationPage)new App().MainPage).CurrentPage;
            await Until(() => !page.FindByName<RefreshView>("refreshView").IsRefreshing);
            return page;
        }

        [Fact]
        public async Task MainPageListsTheTags()
        {
            Phone.Show(await Start("http://localhost:5080/"));
            Assert.Contains("\nTT1 5 t \n", output.ToString());
        }

        [Fact]
        public async Task ListStaysEmptyWhenTheServiceFails()
        {
            // The first address gets a 404 from the stub and the second has no listener, so each
            // load fails.
            foreach (var url in new[] { "http://localhost:5080/none/", "http://localhost:5081/" })
                Assert.Null((await Start(url)).FindByName<ListView>("gridView").ItemsSource);
        }

        [Fact]
        public async Task ControlPageButtonUpdatesTheAlarms()
        {
            var page = await Start("http://localhost:5080/");
            Phone.Tap(page, "Управление");
            Phone.Tap(page.Navigation.NavigationStack[1], "Обновить аварии");
            // The stub prints each request's raw URL, so this shows the alarm request was sent.
            await Until(() => output.ToString().Contains("/alarm/update/?"));
        }
    }
}
