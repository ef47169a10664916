/*
 * Runs a small HTTP file server on the loopback address so a folder on disk can be opened in a
 * browser. Start picks a free port with a throwaway TCP probe, opens an HttpListener on it and
 * starts a background thread in Listen. Listen accepts requests one at a time and hands each to
 * the thread pool, where Serve maps the URL path to a file under RootFolder and writes it out, or
 * answers 404 or 500. Stop closes the shared listener, and that close is what ends the Listen
 * loop.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Spotter
{
    /// <summary>
    /// Serves the files of a folder over HTTP on 127.0.0.1, on a port that was free at start, so
    /// a published project can be previewed in the browser.
    /// </summary>
    public class LocalWebServer
    {
        /// <summary>
        /// Shared by Start, Stop and the Listen thread; null while the server is not running.
        /// </summary>
        private HttpListener _listener;
        private Thread _thread;

        /// <summary>
        /// The folder whose files are served; nothing is served while it is empty.
        /// </summary>
        public string RootFolder { get; set; } = string.Empty;

        /// <summary>
        /// Set by Start from the probe; callers build the preview URL from it.
        /// </summary>
        public int Port { get; private set; }

        public void Start()
        {
            try
            {
                // Port 0 lets the OS choose a free port. The probe is stopped before the
                // HttpListener binds, so if another process takes the port in that gap,
                // _listener.Start throws and the catch leaves the server off.
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                Port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();

                _listener = new HttpListener();
                _listener.Prefixes.Add("http://127.0.0.1:" + Port + "/");
                _listener.Start();
                // A background thread does not keep the process alive after the editor's main
                // window closes.
                _thread = new Thread(Listen) { IsBackground = true };
                _thread.Start();
            }
            catch (Exception ex)
            {
                // The editor works without the preview server.
                AppConfig.LogException(ex);
                // Clearing the field makes a later Stop a no-op.
                _listener = null;
            }
        }

        public void Stop()
        {
            if (_listener == null)
                return;
            // Closing the listener makes the blocked GetContext in Listen throw, which ends that
            // thread through the return in its catch.
            _listener.Close();
            _listener = null;
        }

        private void Listen()
        {
            // A local copy keeps the loop on the listener it started with, even after Stop sets
            // the field to null.
            HttpListener listener = _listener;
            while (listener != null && listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                // context is declared inside the loop body, so each queued lambda captures its own
                // request. A slow file read therefore never holds up accepting the next one.
                ThreadPool.QueueUserWorkItem(state => Serve(context));
            }
        }

        private void Serve(HttpListenerContext context)
        {
            HttpListenerResponse response = context.Response;
            try
            {
                // Decodes escapes and drops the leading slash so Path.Combine does not treat the
                // path as rooted. For example, "/img/a%20b.jpg" becomes "img/a b.jpg".
                string relative = Uri.UnescapeDataString(context.Request.Url.AbsolutePath).TrimStart('/');
                // "." stands in only so GetFullPath does not throw on an empty string; the check
                // below still refuses to serve while RootFolder is empty.
                string root = Path.GetFullPath(string.IsNullOrEmpty(RootFolder) ? "." : RootFolder);
                // GetFullPath collapses ".." segments, so a path that climbs out of root no longer
                // starts with root and falls through to 404.
                string path = Path.GetFullPath(Path.Combine(root, relative));
                if (!string.IsNullOrEmpty(RootFolder) && path.StartsWith(root) && File.Exists(path))
                {
                    byte[] data = File.ReadAllBytes(path);
                    // The content type comes from the file extension.
                    response.ContentType = System.Web.MimeMapping.GetMimeMapping(path);
                    response.ContentLength64 = data.Length;
                    response.OutputStream.Write(data, 0, data.Length);
                }
                else
                {
                    // Missing files, paths outside the root and an empty RootFolder all get 404.
                    response.StatusCode = 404;
                }
            }
            catch (Exception ex)
            {
                AppConfig.LogException(ex);
                response.StatusCode = 500;
            }
            finally
            {
                // Runs on every path so each request gets a response and the connection is
                // released.
                response.Close();
            }
        }
    }
}
