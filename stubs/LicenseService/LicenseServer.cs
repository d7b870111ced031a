// Stand-in for the maker's licence service: it refuses every request (HTTP 403 with a JSON message), so no copy runs licensed.
using System;
using System.Net;
using System.Text;
using System.Threading;

namespace LicenseService
{
    public class LicenseServer
    {
        public const string RefusalMessage = "This copy is not licensed. The licence service refused the request.";

        private HttpListener listener;

        /// <summary>
        /// Arguments: [port] [host], default 5580 on 127.0.0.1.
        /// </summary>
        public static void Main(string[] args)
        {
            var service = new LicenseServer();
            var port = args.Length > 0 ? int.Parse(args[0]) : 5580;
            service.Start(port, args.Length > 1 ? args[1] : "127.0.0.1");
            Console.WriteLine("Licence service stand-in refusing on http://" + (args.Length > 1 ? args[1] : "127.0.0.1") + ":" + port + "/");
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start(int port, string host = "127.0.0.1")
        {
            listener = new HttpListener();
            listener.Prefixes.Add("http://" + host + ":" + port + "/");
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        private void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch
                {
                    return;
                }
                try
                {
                    var body = Encoding.UTF8.GetBytes("{\"valid\":false,\"message\":\"" + RefusalMessage + "\"}");
                    context.Response.StatusCode = 403;
                    context.Response.ContentType = "application/json; charset=utf-8";
                    context.Response.ContentLength64 = body.Length;
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
                catch (HttpListenerException)
                {
                    // The caller went away before the refusal was written.
                }
            }
        }
    }
}
