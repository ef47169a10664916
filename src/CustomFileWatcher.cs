using System;
using System.IO;
using System.Threading;

namespace SpotEditor
{
    /// <summary>
    /// Watches a folder for new image files and raises CreatedAndReleased once a new file is
    /// complete, that is when its writer has stopped growing it and it can be opened. The event
    /// comes on a worker thread.
    /// </summary>
    public class CustomFileWatcher
    {
        private const int POLL_INTERVAL = 250;
        private FileSystemWatcher _watcher;

        public event FileSystemEventHandler CreatedAndReleased;

        public void Start(string path)
        {
            Stop();
            _watcher = new FileSystemWatcher(path);
            _watcher.Created += OnCreated;
            _watcher.EnableRaisingEvents = true;
        }

        public void Stop()
        {
            if (_watcher == null)
                return;
            _watcher.EnableRaisingEvents = false;
            _watcher.Created -= OnCreated;
            _watcher.Dispose();
            _watcher = null;
        }

        private void OnCreated(object sender, FileSystemEventArgs e)
        {
            string ext = Path.GetExtension(e.FullPath).ToLower();
            if (ext != ".jpg" && ext != ".jpeg" && ext != ".png")
                return;
            ThreadPool.QueueUserWorkItem(state => WaitForRelease(e));
        }

        private void WaitForRelease(FileSystemEventArgs e)
        {
            long lastLength = -1;
            while (_watcher != null)
            {
                Thread.Sleep(POLL_INTERVAL);
                try
                {
                    long length = new FileInfo(e.FullPath).Length;
                    if (length > 0 && length == lastLength)
                    {
                        using (File.Open(e.FullPath, FileMode.Open, FileAccess.Read, FileShare.None)) { }
                        CreatedAndReleased?.Invoke(this, e);
                        return;
                    }
                    lastLength = length;
                }
                catch (FileNotFoundException)
                {
                    return;
                }
                catch (IOException)
                {
                    // still being written
                }
            }
        }
    }
}
