using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;

namespace POS
{
    /// <summary>
    /// Queue of files to download (goods pictures). AddDown queues a file, StartDown starts
    /// background threads that fetch the queued files with WebClient. A relative folder is taken
    /// under the program's folder; an existing file is replaced.
    /// </summary>
    public class DownLoadManager
    {
        private class DownItem
        {
            public string Url;
            public string Dir;
            public int ID;
            public string FileName;
        }

        private readonly Queue<DownItem> items = new Queue<DownItem>();
        private int running = 0;

        public void AddDown(string url, string dir, int id, string fileName)
        {
            lock (items)
            {
                items.Enqueue(new DownItem { Url = url, Dir = dir, ID = id, FileName = fileName });
            }
        }

        /// <summary>
        /// Starts up to iThreads download threads; threads already running count towards it.
        /// </summary>
        public void StartDown(int iThreads)
        {
            lock (items)
            {
                int iWant = Math.Min(iThreads, items.Count);
                while (running < iWant)
                {
                    running++;
                    Thread t = new Thread(DownWork);
                    t.IsBackground = true;
                    t.Start();
                }
            }
        }

        private void DownWork()
        {
            using (WebClient wc = new WebClient())
            {
                while (true)
                {
                    DownItem item;
                    lock (items)
                    {
                        if (items.Count == 0)
                        {
                            running--;
                            return;
                        }
                        item = items.Dequeue();
                    }
                    try
                    {
                        string sDir = Path.IsPathRooted(item.Dir) ? item.Dir
                            : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, item.Dir);
                        if (!Directory.Exists(sDir)) Directory.CreateDirectory(sDir);
                        string sFile = Path.Combine(sDir, item.FileName);
                        string sTemp = sFile + ".part";
                        wc.DownloadFile(item.Url, sTemp);
                        if (File.Exists(sFile)) File.Delete(sFile);
                        File.Move(sTemp, sFile);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("download " + item.Url + ": " + ex.Message);
                    }
                }
            }
        }
    }
}
