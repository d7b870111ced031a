// The HttpListener loop shared by the HTTP stand-ins in this folder (each stand-in's own file says what it stands in for).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.Script.Serialization;

namespace OutsideServices
{
    public abstract class StandIn
    {
        private HttpListener listener;

        public void Start(int port)
        {
            listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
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
                    lock (this)
                    {
                        Handle(context);
                    }
                }
                catch (HttpListenerException)
                {
                    // The caller went away before the reply was written.
                }
                catch (Exception ex)
                {
                    Send(context, 500, "text/plain", Encoding.UTF8.GetBytes(ex.Message));
                }
            }
        }

        protected abstract void Handle(HttpListenerContext context);

        protected static byte[] ReadBytes(HttpListenerContext context)
        {
            using (var memory = new MemoryStream())
            {
                context.Request.InputStream.CopyTo(memory);
                return memory.ToArray();
            }
        }

        /// <summary>
        /// The request's fields by case-insensitive name: its query string, then its form or JSON
        /// body; nested JSON names are joined with dots ("amount.total").
        /// </summary>
        protected static Dictionary<string, string> Fields(HttpListenerContext context)
        {
            var fields = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            var query = context.Request.QueryString;
            foreach (string key in query.AllKeys) if (key != null) fields[key] = query[key];
            var body = Encoding.UTF8.GetString(ReadBytes(context)).Trim();
            if (body.StartsWith("{"))
            {
                Flatten(new JavaScriptSerializer().DeserializeObject(body), "", fields);
            }
            else if (body.Length > 0)
            {
                var form = HttpUtility.ParseQueryString(body);
                foreach (string key in form.AllKeys) if (key != null) fields[key] = form[key];
            }
            return fields;
        }

        private static void Flatten(object value, string name, Dictionary<string, string> fields)
        {
            var map = value as Dictionary<string, object>;
            if (map == null)
            {
                fields[name] = Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
                return;
            }
            foreach (var pair in map) Flatten(pair.Value, name == "" ? pair.Key : name + "." + pair.Key, fields);
        }

        protected static string Field(Dictionary<string, string> fields, params string[] names)
        {
            foreach (var name in names)
            {
                string value;
                if (fields.TryGetValue(name, out value) && !string.IsNullOrEmpty(value)) return value;
            }
            return "";
        }

        protected static void Send(HttpListenerContext context, int status, string contentType, byte[] body)
        {
            context.Response.StatusCode = status;
            context.Response.ContentType = contentType;
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }

        protected static void SendJson(HttpListenerContext context, int status, object value)
        {
            Send(context, status, "application/json; charset=utf-8", Encoding.UTF8.GetBytes(new JavaScriptSerializer().Serialize(value)));
        }
    }
}
