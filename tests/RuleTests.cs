/*
 * Exercises the readers, the database layer and the bulk update form against the local test site,
 * using a DBImageManager over real files. xUnit builds a new instance for each test, so the
 * constructor's Reset gives each test an empty database, no Images folder and a site that serves
 * only images.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BingDesktopChanger.Forms;
using Xunit;
using static BingDesktopChanger.Tests.TestSite;

namespace BingDesktopChanger.Tests
{
    /// <summary>
    /// The rules that the user actions rest on.
    /// </summary>
    public class RuleTests
    {
        private static readonly DateTime Today = DateTime.Today;

        private readonly DBImageManager manager = new DBImageManager(new FileImageManager());

        public RuleTests()
        {
            Reset();
        }

        [Fact]
        public void MonthPageGivesTheDaysImagesEachOnce()
        {
            DateTime day = new DateTime(2010, 3, 15);
            // The month page path follows RootBaseUrl, with the month in two digits and then the
            // year. The entries for the days around the target must be ignored, and A.png, which
            // differs from a.png only in case, must not be fetched a second time.
            Respond = path => path == "/archive/03-2010.html"
                ? Text("<html>\n" + DayEntry(day.AddDays(-1), "antes.png") + DayEntry(day, "a.png", "b.png", "A.png") + DayEntry(day.AddDays(1), "despues.png") + "</html>")
                : Images(path);
            StartedSomethingImageReader reader = new StartedSomethingImageReader(manager);
            List<string> fetched = new List<string>();
            // Image fetches are observed in order through the GettingImage notifications.
            reader.StatusChanged += delegate(object sender, StatusNotificationEventArgs e)
            {
                if (e.StatusCode == StatusCode.GettingImage)
                {
                    fetched.Add(e.CurrentImageName);
                }
            };

            Assert.True(reader.ReadDayImages(day));
            Assert.Equal(new[] { "a.png", "b.png" }, fetched);
        }

        [Fact]
        public void UpgradeKeepsBetweenTheFirstArchivedDayAndToday()
        {
            Respond = Archive;
            StartedSomethingImageReader reader = new StartedSomethingImageReader(manager);

            // The first range leaves its earlier days empty but stores its last day; the second
            // range runs past today and stores today but nothing beyond it.
            reader.Upgrade(new DateTime(2009, 5, 22), new DateTime(2009, 5, 24));
            reader.Upgrade(Today, Today.AddDays(2));

            Assert.False(manager.ExistsDayImages(new DateTime(2009, 5, 23)));
            Assert.True(manager.ExistsDayImages(new DateTime(2009, 5, 24)));
            Assert.True(manager.ExistsDayImages(Today));
            Assert.False(manager.ExistsDayImages(Today.AddDays(1)));
        }

        [Fact]
        public void DownloadStopsAtTheFirstImageThatFails()
        {
            Respond = path => path == "/feed"
                ? Text(Feed(FeedItem("A", "a.png", DateTime.Now), FeedItem("B", "roto.png", DateTime.Now), FeedItem("C", "c.png", DateTime.Now)))
                : path.EndsWith("roto.png") ? null : Images(path);

            // The 404 for the second image makes the read report failure; the first image stays
            // stored, and the third is never requested.
            Assert.False(new FeedsFeedBurnerImageReader(manager).ReadDayImages(Today));
            Assert.True(Stored(Today, "a.png"));
            Assert.DoesNotContain("/images/c.png", Requests);
        }

        [Fact]
        public void ExecuteSentencesSkipsEmptySentencesAndFailsAsAWhole()
        {
            DataContext context = new DataContext();
            // An empty sentence yields -1, and the DELETE on the table that Reset emptied yields
            // 0; a single failing sentence makes the whole call return null.
            Assert.Equal(new[] { -1, 0 }, context.ExecuteSentences(new[] { "", "DELETE FROM DAY_IMAGES" }));
            Assert.Null(context.ExecuteSentences(new[] { "DELETE FROM DAY_IMAGES", "DELETE FROM NO_TABLE" }));
        }

        [Fact]
        public void UpgradeStartsOnlyForARangeOfTwoDaysOrMore()
        {
            using (frmUpgrade form = new frmUpgrade())
            {
                form.Show();
                MonthCalendar calendar = Field<MonthCalendar>(form, "calPeriod");
                Button start = Field<Button>(form, "cmdStart");
                // Raise calls the calendar's protected handler as a user's selection would; a
                // one-day range keeps Start disabled, and a two-day range enables it.
                Raise(calendar, "OnDateSelected", new DateRangeEventArgs(Today, Today));
                Assert.False(start.Enabled);
                Raise(calendar, "OnDateSelected", new DateRangeEventArgs(Today.AddDays(-1), Today));
                Assert.True(start.Enabled);
            }
        }
    }
}
