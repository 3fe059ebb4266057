/*
 * Drives the viewer and bulk update forms as a user would, against the test site. Each test then
 * checks the screen, the stored rows and files, the site's request log, the temp wallpaper file or
 * the desktop registry values. Forms open through OpenViewer, which waits for the first image to
 * load, and every action that changes the shown image goes through ShowingImage. Modal dialogs are
 * handled by a WinForms Timer, whose ticks still run inside the modal loop while the clicking call
 * blocks.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BingDesktopChanger.Forms;
using Microsoft.Win32;
using Xunit;
using static BingDesktopChanger.Tests.TestSite;

namespace BingDesktopChanger.Tests
{
    /// <summary>
    /// One test for each thing a user does, through the forms as the program opens them.
    /// </summary>
    public class UserActionTests
    {
        private static readonly DateTime Today = DateTime.Today;

        public UserActionTests()
        {
            // xUnit builds the class again for every test, so each test starts from an empty
            // database and Images folder.
            Reset();
        }

        [Fact]
        public void StartFetchesTodaysImagesFromTheFeedAndShowsTheFirst()
        {
            // Two items are published now and one a day earlier; only the first two belong to
            // today.
            Respond = path => path == "/feed"
                ? Text(Feed(FeedItem("Bosque en otoño", "a.png", DateTime.Now), FeedItem("Playa", "b.png", DateTime.Now), FeedItem("Ayer", "c.png", DateTime.Now.AddDays(-1))))
                : Images(path);
            using (frmViewer form = OpenViewer())
            {
                // The label counts the day's images, and the title is the first item's.
                Assert.Equal("Imagen 1 de 2", Field<ToolStripLabel>(form, "tslText").Text);
                Assert.Equal("Bosque en otoño", Field<Label>(form, "lblImageTitle").Text);
            }
            Assert.True(Stored(Today, "a.png") && Stored(Today, "b.png"));
            // The feed's item of another day is left out.
            Assert.DoesNotContain("/images/c.png", Requests);
        }

        [Fact]
        public void PickingAnEarlierDayFetchesItFromTheMonthPage()
        {
            DateTime yesterday = Today.AddDays(-1);
            // Archive serves no feed, so today's image is stored first and the viewer can open on
            // it.
            Store(Today, "a.png", "Hoy");
            Respond = Archive;
            using (frmViewer form = OpenViewer())
            {
                DateTimePicker picker = Field<DateTimePicker>(form, "dtpTargetDate");
                picker.Focus();
                // Yesterday is not stored, so this choice sends the viewer to the month page that
                // Archive builds.
                picker.Value = yesterday;
                // Days picked while that one still loads are let go.
                picker.Value = yesterday.AddDays(-1);
                picker.Value = yesterday;
                // Done once the picture box shows the image that Archive lists for yesterday.
                WaitUntil(() => Field<PictureBox>(form, "picImage").ImageLocation.EndsWith(ImageOf(yesterday)));
            }
            // The fetched day is kept in both the database and the Images folder.
            Assert.True(Stored(yesterday, ImageOf(yesterday)));
        }

        [Fact]
        public void PreviousAndNextStepThroughTheStoredImagesOfTheDay()
        {
            Store(Today, "a.png", "Primera");
            Store(Today, "b.png", "Segunda");
            using (frmViewer form = OpenViewer())
            {
                ToolStripButton previous = Field<ToolStripButton>(form, "tsbImgPrev");
                ToolStripButton next = Field<ToolStripButton>(form, "tsbImgNext");
                // From the first of the two images, Next reaches the last one, where only Previous
                // stays enabled.
                ShowingImage(form, next.PerformClick);
                Assert.Equal("Imagen 2 de 2", Field<ToolStripLabel>(form, "tslText").Text);
                Assert.Equal("Segunda", Field<Label>(form, "lblImageTitle").Text);
                Assert.True(previous.Enabled && !next.Enabled);
                ShowingImage(form, previous.PerformClick);
                Assert.Equal("Primera", Field<Label>(form, "lblImageTitle").Text);
                Assert.True(!previous.Enabled && next.Enabled);
            }
            // Both images came from storage, so the site was never asked for anything.
            Assert.Empty(Requests);
        }

        [Fact]
        public void RefreshFetchesTheDayAgainDiscardingTheStoredImages()
        {
            Store(Today, "viejo.png", "Viejo");
            Respond = path => path == "/feed" ? Text(Feed(FeedItem("Nuevo", "nuevo.png", DateTime.Now))) : Images(path);
            using (frmViewer form = OpenViewer())
            {
                Label title = Field<Label>(form, "lblImageTitle");
                Assert.Equal("Viejo", title.Text);
                // Refresh replaces the stored image with the feed's; the wait ends when the new
                // title appears.
                Field<ToolStripButton>(form, "tsbRefresh").PerformClick();
                WaitUntil(() => title.Text == "Nuevo");
            }
            // The old image is no longer stored for the day.
            Assert.False(Stored(Today, "viejo.png"));
        }

        [Fact]
        public void DeleteDropsTheCurrentImageAndTheDayKeepsTheRest()
        {
            Store(Today, "a.png", "Primera");
            Store(Today, "b.png", "Segunda");
            using (frmViewer form = OpenViewer())
            {
                // Deleting the first image, which is the one shown, moves to the remaining image;
                // with a single image left, the position label is hidden.
                ShowingImage(form, Field<ToolStripButton>(form, "tsbDelete").PerformClick);
                Assert.Equal("Segunda", Field<Label>(form, "lblImageTitle").Text);
                Assert.False(Field<ToolStripLabel>(form, "tslText").Visible);
            }
            // The deleted file is gone, and only the other image is left in the day's list.
            Assert.False(File.Exists(Path.Combine("Images", "a.png")));
            Assert.Equal("b.png", new DBImageManager(new FileImageManager()).GetImageList(Today).Single().RealImageName);
        }

        [Fact]
        public void SetAsWallpaperWritesTheBmpAndTheDesktopSettings()
        {
            Store(Today, "a.png", "Primera");
            string bmp = Path.Combine(Path.GetTempPath(), "wallpaper.bmp");
            // The file and both registry values are removed first, so whatever is found afterwards
            // was written by this run; DeleteValue with false does not throw when a value is
            // missing.
            File.Delete(bmp);
            using (RegistryKey desktop = Registry.CurrentUser.CreateSubKey(@"Control Panel\Desktop"))
            {
                desktop.DeleteValue("WallpaperStyle", false);
                desktop.DeleteValue("TileWallpaper", false);
            }
            using (frmViewer form = OpenViewer())
            {
                // The BMP is expected to exist as soon as the click returns.
                Field<ToolStripButton>(form, "tsbSetWallPaper").PerformClick();
                using (Image image = Image.FromFile(bmp))
                {
                    Assert.Equal(ImageFormat.Bmp.Guid, image.RawFormat.Guid);
                }
                File.Delete(bmp);
                // A double click on the picture writes the file again.
                Raise(Field<PictureBox>(form, "picImage"), "OnDoubleClick", EventArgs.Empty);
                Assert.True(File.Exists(bmp));
            }
            using (RegistryKey desktop = Registry.CurrentUser.OpenSubKey(@"Control Panel\Desktop"))
            {
                // 2 is the Stretched style, and 0 turns tiling off.
                Assert.Equal("2", desktop.GetValue("WallpaperStyle"));
                Assert.Equal("0", desktop.GetValue("TileWallpaper"));
            }
        }

        [Fact]
        public void PreviewShowsTheImageLargeUntilEscape()
        {
            Store(Today, "a.png", "Primera");
            // PerformClick below blocks in the preview's modal loop, so the Timer's ticks do the
            // checking from inside that loop.
            using (frmViewer form = OpenViewer())
            using (Timer timer = new Timer { Interval = 50 })
            {
                Form preview = null;
                Size imageSize = Size.Empty;
                bool escapeFailed = false;
                timer.Tick += delegate
                {
                    if (preview == null)
                    {
                        // The first visible form other than the viewer is taken as the preview.
                        preview = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form && f.Visible);
                        if (preview != null)
                        {
                            // The preview holds a single control, the picture box, whose image
                            // size is recorded before Escape is sent.
                            imageSize = ((PictureBox)preview.Controls[0]).Image.Size;
                            Raise(preview, "OnKeyDown", new KeyEventArgs(Keys.Escape));
                        }
                    }
                    else if (preview.Visible)
                    {
                        // Closed here so that the test fails instead of waiting for ever.
                        escapeFailed = true;
                        preview.Close();
                    }
                };
                timer.Start();
                Field<ToolStripButton>(form, "tsbPreview").PerformClick();
                Assert.False(escapeFailed);
                // The preview is disposed because its using block ended after the dialog returned.
                Assert.True(preview.IsDisposed);
                // The preview is wider than the viewer and shows the stored 40 by 30 image.
                Assert.True(preview.Width > form.Width);
                Assert.Equal(new Size(40, 30), imageSize);
            }
        }

        [Fact]
        public void BulkUpdateFetchesEveryDayOfTheRangeAndCloses()
        {
            Respond = Archive;
            using (frmUpgrade form = new frmUpgrade())
            {
                form.Show();
                // Started with the form's initial range, the update closes the form itself once it
                // is done.
                Field<Button>(form, "cmdStart").PerformClick();
                WaitUntil(() => form.IsDisposed);
                Assert.Equal("Días a procesar: 0", Field<Label>(form, "lblRemainDays").Text);
            }
            // Each day from ten days back through today must hold the image that Archive lists for
            // it.
            for (DateTime day = Today.AddDays(-10); day <= Today; day = day.AddDays(1))
            {
                Assert.True(Stored(day, ImageOf(day)), day.ToString("d"));
            }
            // With the site down, the error is shown before the dialog closes.
            Respond = path => null;
            using (frmUpgrade form = new frmUpgrade())
            using (Timer timer = new Timer { Interval = 50 })
            {
                Form error = null;
                timer.Tick += delegate
                {
                    // The error box is the visible form other than the dialog; the timer stops so
                    // that the box is closed only once.
                    error = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form && f.Visible);
                    if (error != null)
                    {
                        timer.Stop();
                        error.Close();
                    }
                };
                form.Show();
                timer.Start();
                Field<Button>(form, "cmdStart").PerformClick();
                WaitUntil(() => form.IsDisposed);
                // The error box carries the dialog's caption; a null here means no error was
                // shown.
                Assert.Equal(form.Text, error?.Text);
            }
        }

        [Fact]
        public void AFetchFromASiteThatIsDownEndsOnTheErrorPanel()
        {
            // Kept so finally can restore it, since the setting is shared by every later test.
            string feedUrl = CommonConfig.Default.FeedUrl;
            // An address the feed cannot be fetched from, so the start-up fetch fails.
            CommonConfig.Default["FeedUrl"] = "http://127.0.0.1:1/feed";
            string log = Path.GetFullPath("EventLog");
            if (Directory.Exists(log))
            {
                Directory.Delete(log, true);
            }
            // Mono's event log writes its entries as files there.
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + log);
            try
            {
                // Built directly rather than through OpenViewer, because no image load completes
                // on this path.
                using (frmViewer form = new frmViewer())
                {
                    form.Show();
                    // The error panel appears with a message naming the images and an error
                    // picture.
                    WaitUntil(() => Field<Panel>(form, "pnlErrors").Visible);
                    Assert.Contains("imágenes", Field<Label>(form, "label2").Text);
                    Assert.NotNull(Field<PictureBox>(form, "picError").Image);
                }
            }
            finally
            {
                CommonConfig.Default["FeedUrl"] = feedUrl;
            }
            // The failure is also logged: some log file holds an entry with the program's log
            // source.
            Assert.Contains(Directory.GetFiles(log, "*.log", SearchOption.AllDirectories), entry => File.ReadAllText(entry).Contains(Helper.LOG_SOURCE));
        }

        private static frmViewer OpenViewer()
        {
            // Shows the viewer and returns only after its first image has loaded.
            frmViewer form = new frmViewer();
            ShowingImage(form, form.Show);
            return form;
        }

        /// <summary>
        /// Mono's PictureBox loads each new ImageLocation once more in the background, and throws when
        /// the next one comes before it is done: the action that shows an image waits for that load.
        /// </summary>
        private static void ShowingImage(frmViewer form, Action action)
        {
            bool loaded = false;
            // Subscribed before the action, so a load that finishes straight away is still seen.
            Field<PictureBox>(form, "picImage").LoadCompleted += delegate { loaded = true; };
            action();
            WaitUntil(() => loaded);
        }
    }
}
