// Stand-in for the game's question server, which can't be had here:
//   dotnet run --project stubs/SyncServer -- FILE PORT
// listens on 127.0.0.1:PORT and answers GET /api/master (any token) with FILE's JSON, read anew
// on each request; any other path gets 404.
using System;
using System.IO;
using System.Net;
using System.Text;

namespace DraneVik.MoreThanPoker.SyncServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var file = args[0];
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{args[1]}/");
            listener.Start();
            Console.WriteLine($"listening on http://127.0.0.1:{args[1]}");

            while (true)
            {
                var context = listener.GetContext();
                using (var response = context.Response)
                {
                    if (context.Request.HttpMethod != "GET" || context.Request.Url.AbsolutePath != "/api/master")
                    {
                        response.StatusCode = 404;
                        continue;
                    }
                    var body = Encoding.UTF8.GetBytes(File.ReadAllText(file));
                    response.ContentType = "application/json";
                    response.OutputStream.Write(body, 0, body.Length);
                }
            }
        }
    }
}
