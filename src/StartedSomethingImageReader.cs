/*
 * Reads a monthly index page, picks out the images linked under a given day's anchor and downloads
 * them through the base class. Upgrade walks a date range day by day, rereading the index only
 * when the month changes, which relies on ReadIndexDocument recording the month it loaded in
 * lastPeriod.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace BingDesktopChanger
{
    class StartedSomethingImageReader : ImageReader
    {
        #region Instance members

        private string targetKey;

        protected void OnNotifyStatus(DateTime targetDay)
        {
            if (notifyStatusEvent != null)
            {
                notifyStatusEvent(this, new StatusNotificationEventArgs(targetDay));
            }
        }

        private string lastPeriod = String.Empty;

        public StartedSomethingImageReader(IImageManager manager)
            : base(manager)
        {
        }

        protected override void AnalizeIndexDocument()
        {
            List<ImageInfo> imageInfo = new List<ImageInfo>();
            // targetKey comes from SetTargetDate, so for 24 May 2009 the pattern is <a
            // href="#20090524- .
            string search = "<a href=\"" + targetKey + "-";

            /* Identificar imagenes a procesar */
            int index = document.IndexOf(search);
            while (index > 0)
            {
                // The image name is the text between the next "i=" and the following "&"; for
                // ...i=Sample.jpg&... this yields "sample.jpg" after lowercasing.
                int startIndex = document.IndexOf("i=", index + 1);
                int endIndex = document.IndexOf("&", startIndex + 1);

                String imageName = document.Substring(startIndex + 2, endIndex - startIndex - 2).ToLower();
                ImageInfo info = new ImageInfo(imageName);

                // An entry already covered by a collected one is skipped, so repeated links add a
                // single ImageInfo, and only new entries query the manager.
                if (!imageInfo.Exists(i => i.ImageNameForUrl.Contains(info.RealImageName)))
                {
                    info.ExistsInDataBase = manager.ExistsImage(info.RealImageName);
                    info.ImageTitle = manager.ReadImageTitle(info.RealImageName);
                    imageInfo.Add(info);
                }

                // Searching resumes past the extracted name so each link is visited once.
                index = document.IndexOf(search, endIndex + 1);
            }
            dayImageList = imageInfo.ToArray();
        }

        protected override void ReadIndexDocument()
        {
            lastPeriod = targetDay.ToString("yyyyMM");
            // RootBaseUrl is formatted with the two-digit month as {0} and the year as {1}, e.g.
            // "05" and 2009.
            string indexUrl = String.Format(CommonConfig.Default.RootBaseUrl, targetDay.Month.ToString("00"), targetDay.Year);

            Stream monthIndex = client.OpenRead(indexUrl);
            using (StreamReader reader = new StreamReader(monthIndex))
            {
                document = reader.ReadToEnd();
            }
        }

        public override bool ReadDayImages(DateTime targetDay)
        {
            SetTargetDate(targetDay);
            return base.ReadDayImages(targetDay);
        }

        public void Upgrade(DateTime fromDate, DateTime toDate)
        {
            /* No archivos de fechas inferiores a "2009/05/24", Domingo */
            fromDate = new DateTime(Math.Max(fromDate.Ticks, new DateTime(2009, 5, 24).Ticks));
            // The start has already been raised to at least 24 May 2009; the end is capped at
            // today and never falls before the start, so a range lying wholly in the future still
            // processes the start day.
            toDate = new DateTime(Math.Max(Math.Min(DateTime.Today.Ticks, toDate.Ticks), fromDate.Ticks));

            SetTargetDate(fromDate);

            // Clearing lastPeriod makes the first pass read the index even if an earlier call
            // loaded the same month.
            lastPeriod = String.Empty;
            while (targetDay <= toDate)
            {
                if (lastPeriod != targetDay.ToString("yyyyMM"))
                {
                    this.OnNotifyStatus(StatusCode.ReadingIndexDocument);
                    ReadIndexDocument();
                }

                this.OnNotifyStatus(StatusCode.AnalizingIndexDocument);
                AnalizeIndexDocument();
                
                if (dayImageList.Length > 0)
                {
                    DownloadImages();
                }

                // The day notification fires after each day is handled, whether or not it had
                // images.
                this.OnNotifyStatus(targetDay);
                SetTargetDate(targetDay.AddDays(1));
            }
        }

        private void SetTargetDate(DateTime targetDay)
        {
            this.targetDay = targetDay;
            this.targetKey = "#" + targetDay.ToString("yyyyMMdd");
        }

        #endregion
    }
}
