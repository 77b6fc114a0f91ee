// Stand-in: base of the local replacements of the outside servers the code calls (customs G2B,
// FINA, e-delivery providers, fiscalisation, GSI). Each serves HTTP on 127.0.0.1 only.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace lit.Servers
{
    public abstract class LocalServer
    {
        HttpListener listener;
        Thread thread;

        /// <summary>Name used on the command line and in the log.</summary>
        public abstract string Name { get; }
        public abstract int DefaultPort { get; }
        public int Port { get; private set; }
        public string BaseUrl => "http://127.0.0.1:" + Port + "/";

        /// <summary>A free port on 127.0.0.1, so that test runs side by side don't collide.</summary>
        public static int FreePort()
        {
            var l = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        public void Start(int port = 0)
        {
            Port = port == 0 ? DefaultPort : port;
            listener = new HttpListener();
            listener.Prefixes.Add(BaseUrl);
            listener.Start();
            thread = new Thread(Loop) { IsBackground = true, Name = Name };
            thread.Start();
        }

        public void Stop()
        {
            try { listener?.Stop(); listener?.Close(); } catch (ObjectDisposedException) { }
        }

        void Loop()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); } catch (Exception) { return; }
                ThreadPool.QueueUserWorkItem(_ => Serve(ctx));
            }
        }

        void Serve(HttpListenerContext ctx)
        {
            try { Handle(ctx); }
            catch (Exception e)
            {
                try { Reply(ctx, 500, "text/plain", e.ToString()); } catch (Exception) { }
            }
        }

        protected abstract void Handle(HttpListenerContext ctx);

        protected static byte[] ReadBody(HttpListenerRequest request)
        {
            using (var ms = new MemoryStream())
            {
                request.InputStream.CopyTo(ms);
                return ms.ToArray();
            }
        }

        protected static string ReadText(HttpListenerRequest request) => Encoding.UTF8.GetString(ReadBody(request));

        protected static void Reply(HttpListenerContext ctx, int status, string contentType, byte[] body)
        {
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = contentType;
            ctx.Response.ContentLength64 = body.Length;
            ctx.Response.OutputStream.Write(body, 0, body.Length);
            ctx.Response.OutputStream.Close();
        }

        protected static void Reply(HttpListenerContext ctx, int status, string contentType, string body) =>
            Reply(ctx, status, contentType + "; charset=utf-8", Encoding.UTF8.GetBytes(body));
    }
}
