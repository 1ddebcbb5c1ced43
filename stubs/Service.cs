// Stands in for the SCADA web service; it prints each path that it is asked for.
using System;
using System.Net;
using System.Text;
using System.Threading.Tasks;

namespace scada_app
{
    public static class Service
    {
        public static void Start(string url, string tags)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add(url);
            listener.Start();
            Task.Run(async () =>
            {
                while (true)
                {
                    var context = await listener.GetContextAsync();
                    Console.WriteLine(context.Request.RawUrl);
                    string path = context.Request.Url.AbsolutePath;
                    context.Response.StatusCode = path == "/adreses/all/" || path == "/alarm/update/" ? 200 : 404;
                    context.Response.Close(Encoding.UTF8.GetBytes(path == "/adreses/all/" ? tags : ""), false);
                }
            });
        }
    }
}
