/*
 * Runs a small HTTP site on the local machine for the tests and points the program's three address
 * settings at it, so readers and forms fetch from it unchanged. A background thread serves each
 * request by logging its path and asking the static Respond function for the body, with null
 * meaning a 404. The helpers build feed and archive pages, store and check images, reach private
 * form fields and handlers by reflection, and pump the UI while waiting. Respond, the database and
 * the Images folder are shared, so the assembly turns test parallelization off.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BingDesktopChanger.Tests
{
    /// <summary>
    /// The web source of the tests: an HttpListener on 127.0.0.1 answering with what the running test
    /// sets in Respond (null is a 404), the program's settings pointed at it.
    /// </summary>
    static class TestSite
    {
        public static readonly string Url;

        /// <summary>
        /// Swapped by each test and read on the listener thread at every request.
        /// </summary>
        public static Func<string, byte[]> Respond;

        /// <summary>
        /// The listener thread adds paths under a lock, and Reset clears them under the same lock.
        /// </summary>
        public static readonly List<string> Requests = new List<string>();

        private static readonly HttpListener listener = new HttpListener();

        static TestSite()
        {
            // Port 0 lets the system pick a free port; the probe is stopped at once so the
            // HttpListener can take that port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            listener.Prefixes.Add(Url);
            listener.Start();
            // Marked as background, so the listener thread does not keep the test process alive.
            new Thread(Serve) { IsBackground = true }.Start();
            // Application-scoped settings have no setters, but the indexer changes the in-memory
            // values that CommonConfig.Default returns.
            CommonConfig.Default["FeedUrl"] = Url + "feed";
            CommonConfig.Default["RootBaseUrl"] = Url + "archive/{0}-{1}.html";
            CommonConfig.Default["ImageBaseUrl"] = Url + "images/";
        }

        /// <summary>
        /// Empties the database and the Images folder and answers images only, as the site of a
        /// test that sets nothing else.
        /// </summary>
        public static void Reset()
        {
            // The relative Images folder is the same one that FileImageManager resolves against
            // the working directory.
            new DataContext().ExecuteSentence("DELETE FROM DAY_IMAGES");
            if (Directory.Exists("Images"))
            {
                Directory.Delete("Images", true);
            }
            lock (Requests)
            {
                Requests.Clear();
            }
            Respond = Images;
        }

        public static byte[] Text(string text)
        {
            return Encoding.UTF8.GetBytes(text);
        }

        /// <summary>
        /// Answers every image under images/ with a small PNG; null otherwise.
        /// </summary>
        public static byte[] Images(string path)
        {
            return path.StartsWith("/images/") ? Png() : null;
        }

        /// <summary>
        /// An RSS 2.0 item of the feed, its image under images/.
        /// </summary>
        public static string FeedItem(string title, string imageName, DateTime published)
        {
            // The date is written as UTC in RFC 1123 form, and the enclosure carries the full
            // image address.
            return "<item><title>" + title + "</title><pubDate>" + published.ToUniversalTime().ToString("r") + "</pubDate><enclosure url=\""
                + Url + "images/" + imageName + "\" type=\"image/png\"/></item>";
        }

        public static string Feed(params string[] items)
        {
            return "<?xml version=\"1.0\"?><rss version=\"2.0\"><channel><title>t</title>" + string.Concat(items) + "</channel></rss>";
        }

        /// <summary>
        /// A month archive page's entry for a day, linking the named images.
        /// </summary>
        public static string DayEntry(DateTime day, params string[] imageNames)
        {
            StringBuilder entry = new StringBuilder();
            foreach (string name in imageNames)
            {
                // One paragraph per image, pairing an anchor for the day with a view link that
                // carries the name; the ampersand is escaped as HTML requires.
                entry.Append("<p><a href=\"#" + day.ToString("yyyyMMdd") + "-1\">x</a> <a href=\"view?i=" + name + "&amp;d=1\">y</a></p>\n");
            }
            return entry.ToString();
        }

        public static string ImageOf(DateTime day)
        {
            // Builds a name unique to each day, so tests can tell which day an image was stored
            // for.
            return "d" + day.ToString("yyyyMMdd") + ".png";
        }

        /// <summary>
        /// Answers every month page with one image a day (ImageOf), and every image.
        /// </summary>
        public static byte[] Archive(string path)
        {
            if (path.StartsWith("/archive/"))
            {
                // Paths are /archive/MM-yyyy.html. The nine characters of /archive/ come first, so
                // the month sits at positions 9 and 10 and the year at 12 to 15.
                DateTime day = new DateTime(int.Parse(path.Substring(12, 4)), int.Parse(path.Substring(9, 2)), 1);
                StringBuilder page = new StringBuilder("<html><body>\n");
                // Walks from the first of the month until AddDays crosses into the next month,
                // adding one entry a day.
                for (int month = day.Month; day.Month == month; day = day.AddDays(1))
                {
                    page.Append(DayEntry(day, ImageOf(day)));
                }
                return Text(page.Append("</body></html>").ToString());
            }
            return Images(path);
        }

        public static bool Stored(DateTime day, string imageName)
        {
            // True only when the day's database list has the name and its file is also on disk.
            return Array.Exists(new DBImageManager(new FileImageManager()).GetImageList(day), i => i.RealImageName == imageName)
                && File.Exists(Path.Combine("Images", imageName));
        }

        public static void Store(DateTime day, string imageName, string title)
        {
            new DBImageManager(new FileImageManager()).SaveImage(new MemoryStream(Png()), day, imageName, title);
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public static void Raise(object control, string method, EventArgs e)
        {
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        }

        /// <summary>
        /// Runs the UI's messages until the condition holds, failing after 30 seconds.
        /// </summary>
        public static void WaitUntil(Func<bool> condition)
        {
            // Application.DoEvents lets form events, timers and UI-thread callbacks run while the
            // test thread waits.
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(watch.Elapsed < TimeSpan.FromSeconds(30), "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        private static byte[] Png()
        {
            // A blank 40 by 30 bitmap, the size the preview test expects.
            using (Bitmap image = new Bitmap(40, 30))
            using (MemoryStream stream = new MemoryStream())
            {
                image.Save(stream, ImageFormat.Png);
                return stream.ToArray();
            }
        }

        private static void Serve()
        {
            while (listener.IsListening)
            {
                // Blocks until the next request arrives.
                HttpListenerContext context = listener.GetContext();
                string path = context.Request.Url.AbsolutePath;
                lock (Requests)
                {
                    Requests.Add(path);
                }
                byte[] body = Respond(path);
                if (body == null)
                {
                    context.Response.StatusCode = 404;
                }
                else
                {
                    context.Response.OutputStream.Write(body, 0, body.Length);
                }
                // Closing sends the response, which is empty but carries its status when the body
                // was null.
                context.Response.Close();
            }
        }
    }
}
