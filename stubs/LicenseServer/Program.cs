// Stands in for the licence server that RT_CoreUi.Services.StartupValidation asks at Settings.RT_Web_Api_Uri.
// It refuses every request: HTTP 403 with a JSON startup result whose MessageToShow the program shows.
using System;
using System.Net;
using System.Text;

namespace LicenseServer
{
    /// <summary>
    /// Takes the port from the argument after --port, exiting with 2 if it is absent or not a
    /// number, prints one line once listening, then serves requests one at a time until killed.
    /// </summary>
    internal static class Program
    {
        private const string Refusal =
            "{\"Continue\":false,\"ShowMessage\":true,\"MessageToShow\":\"The licence server refused this request: no licence is available for this workstation.\"}";

        private static int Main(string[] args)
        {
            int i = Array.IndexOf(args, "--port");
            if (i < 0 || i + 1 >= args.Length || !int.TryParse(args[i + 1], out int port))
            {
                Console.Error.WriteLine("usage: LicenseServer --port N");
                return 2;
            }
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            Console.WriteLine($"Licence server stand-in listening on http://127.0.0.1:{port}/");
            byte[] body = Encoding.UTF8.GetBytes(Refusal);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                Console.WriteLine($"{context.Request.HttpMethod} {context.Request.RawUrl} refused");
                context.Response.StatusCode = 403;
                context.Response.ContentType = "application/json";
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }
    }
}
