/*
 * Turns the RSS feed at the configured address into one day's image list. It downloads the whole
 * feed as text, keeps the items whose publication date falls on the requested day, and marks each
 * one as stored or not by its file name.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;

namespace BingDesktopChanger
{
    /// <summary>
    /// Reads today's images from the site's feed (RSS 2.0): one item per image, its address as the
    /// enclosure.
    /// </summary>
    class FeedsFeedBurnerImageReader : ImageReader
    {
        public FeedsFeedBurnerImageReader(IImageManager manager)
            : base(manager)
        {
        }

        public override bool ReadDayImages(DateTime targetDay)
        {
            // AnalizeIndexDocument filters by this field, so it is set before the base run.
            this.targetDay = targetDay;
            return base.ReadDayImages(targetDay);
        }

        protected override void ReadIndexDocument()
        {
            using (StreamReader reader = new StreamReader(client.OpenRead(CommonConfig.Default.FeedUrl)))
            {
                document = reader.ReadToEnd();
            }
        }

        protected override void AnalizeIndexDocument()
        {
            XmlDocument feed = new XmlDocument();
            feed.LoadXml(document);

            List<ImageInfo> imageInfo = new List<ImageInfo>();
            // pubDate is in RFC 1123 form with a GMT zone, which DateTime.Parse converts to local
            // time, so items are compared by the local day.
            foreach (XmlNode item in feed.SelectNodes("/rss/channel/item"))
            {
                // Only the items published on the target day.
                if (DateTime.Parse(item.SelectSingleNode("pubDate").InnerText, CultureInfo.InvariantCulture).Date != targetDay.Date)
                {
                    continue;
                }
                // The enclosure holds the full address; RealImageName later keeps only what
                // follows its last slash.
                ImageInfo info = new ImageInfo(item.SelectSingleNode("enclosure/@url").Value);
                info.ImageTitle = item.SelectSingleNode("title").InnerText;
                info.ExistsInDataBase = manager.ExistsImage(info.RealImageName);
                imageInfo.Add(info);
            }
            dayImageList = imageInfo.ToArray();
        }
    }
}
