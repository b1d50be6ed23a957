// Stand-in for the update server that downloadForm fetches the latest version from, which can't
// be had here. It serves the files of one folder over HTTP on 127.0.0.1: a request for
// /any/path/NAME answers with FOLDER/NAME, the query left aside; a missing file is a 404.
// Usage: update-server FOLDER PORT
using System;
using System.IO;
using System.Net;

namespace UpdateServer
{
    static class Program
    {
        static void Main(string[] args)
        {
            string folder = args[0];
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + args[1] + "/");
            listener.Start();
            Console.WriteLine("Serving " + folder + " on http://127.0.0.1:" + args[1] + "/");
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                string file = Path.Combine(folder, Path.GetFileName(context.Request.Url.AbsolutePath));
                if (File.Exists(file))
                {
                    byte[] body = File.ReadAllBytes(file);
                    context.Response.ContentLength64 = body.Length;
                    context.Response.OutputStream.Write(body, 0, body.Length);
                }
                else
                {
                    context.Response.StatusCode = 404;
                }
                context.Response.Close();
            }
        }
    }
}
