// The stand-in server for tests and local runs: a plain listener for the one REST address the client
// shows for value-injected sources, /datasources/ID/addvalue?value=NUMBER. It stores the number
// with no value mapping. Not the real server's REST service.
using System;
using System.Globalization;
using System.Net;
using System.Text;
using System.Threading;
using WelreRel.Common.Entities;

namespace WelreRel.StandInServer
{
    /// <summary>Takes values on http://localhost:RESTServicePort/datasources/; disposing it stops it.</summary>
    internal sealed class StandInValueListener : IDisposable
    {
        private readonly StandInService _service;
        private readonly HttpListener _listener = new HttpListener();

        public StandInValueListener(StandInService service)
        {
            this._service = service;
            this._listener.Prefixes.Add("http://localhost:" + service.GetSystemSettingByName("RESTServicePort").Value + "/datasources/");
            this._listener.Start();
            Thread serve = new Thread(Serve);
            serve.IsBackground = true;
            serve.Start();
        }

        private void Serve()
        {
            try
            {
                while (true)
                {
                    HttpListenerContext context = this._listener.GetContext();
                    context.Response.StatusCode = Answer(context.Request);
                    if (context.Response.StatusCode == 401)
                        context.Response.AddHeader("WWW-Authenticate", "Basic realm=\"stand-in\"");
                    context.Response.Close();
                }
            }
            catch (HttpListenerException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
        }

        /// <summary>Checks the login against RESTUser and RESTPass, then stores the value as SaveDataSourceValue does.</summary>
        private int Answer(HttpListenerRequest request)
        {
            string login = this._service.GetSystemSettingByName("RESTUser").Value + ":" + this._service.GetSystemSettingByName("RESTPass").Value;
            if (request.Headers["Authorization"] != "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(login)))
                return 401;
            string[] path = request.Url.AbsolutePath.Trim('/').Split('/');
            int id;
            if (path.Length != 3 || path[2] != "addvalue" || !int.TryParse(path[1], out id))
                return 404;
            double number;
            if (!double.TryParse(request.QueryString["value"], NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                return 400;

            DataSourceValue v = new DataSourceValue();
            v.DataSourceID = id;
            v.Timestamp = DateTime.Now;
            v.Value = number.ToString(CultureInfo.InvariantCulture);
            v.RawValue = v.Value;
            try
            {
                this._service.SaveDataSourceValue(v);
            }
            catch (ArgumentException)
            {
                return 404;
            }
            return 200;
        }

        public void Dispose()
        {
            this._listener.Close();
        }
    }
}
