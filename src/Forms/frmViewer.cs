/*
 * Shows the stored images for a chosen day in a small top-most window and fetches them when they
 * are missing. A date change or refresh goes through ChangeCurrentDate, which either reads the
 * stored list at once or starts the background worker. The worker picks a reader and forwards its
 * status events as progress reports to the UI thread, then hands back to LoadImagesSucceded when
 * it completes. SetMessageInfo switches among the three panels, and SetImage with
 * currentImageIndex drives paging, wallpaper, preview and delete for the shown image.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace BingDesktopChanger.Forms
{
	public partial class frmViewer : Form
	{
        /// <summary>
        /// Each value selects which single panel SetMessageInfo leaves visible: image browser,
        /// progress, or error.
        /// </summary>
        private enum FormAction
        {
            ShowingImages,
            LoadingImages,
            ShowingError
        }

        /// <summary>
        /// Images of the picker's current day, refilled by LoadImagesSucceded; SetImage indexes
        /// into it, so it must hold at least one entry before SetImage is called.
        /// </summary>
        private ImageInfo[] imageList;

        /// <summary>
        /// Stored-image access shared by the form and every reader; it wraps fileManager, which the
        /// form also uses directly to turn stored names into full paths.
        /// </summary>
        private IImageManager manager;

        private FileImageManager fileManager;

        /// <summary>
        /// Replaced on each background load; its status events arrive on the worker thread.
        /// </summary>
        private ImageReader retriever;

        /// <summary>
        /// Position in imageList of the image on screen; the previous and next buttons are enabled
        /// only while moving it stays inside the list.
        /// </summary>
        private int currentImageIndex;

		public frmViewer()
		{
			this.InitializeComponent();
            fileManager = new FileImageManager();
            manager = new DBImageManager(fileManager);
		}

        /// <param name="targetDateTime"></param>
        /// <param name="force"></param>
        private void ChangeCurrentDate(DateTime targetDateTime, bool force)
        {
            // A day asked for while another still loads is let go, so nothing is deleted and the
            // worker is not started twice; when the load ends the picked day's stored images show.
            if (this.bgkWorker.IsBusy)
            {
                return;
            }

            // Setting the picker here raises ValueChanged, but that handler acts only when the
            // picker has focus, so this does not loop back into ChangeCurrentDate.
            this.dtpTargetDate.Value = targetDateTime;

            this.SetMessageInfo(FormAction.LoadingImages);

            bool loadNewImages = false;

            // A forced reload deletes the day's stored images first, so the download starts from
            // an empty day; otherwise the network is used only when nothing is stored yet.
            if (force)
            {
                manager.DeleteImages(targetDateTime);
                loadNewImages = true;
            }
            else if (!manager.ExistsDayImages(targetDateTime))
            {
                loadNewImages = true;
            }

            if (loadNewImages)
            {
                this.bgkWorker.RunWorkerAsync(targetDateTime);
            }
            else
            {
                LoadImagesSucceded();
            }
        }

        private void LoadImagesSucceded()
        {
            // The day comes from the picker, not from a parameter, so callers must set
            // dtpTargetDate.Value before calling this.
            imageList = manager.GetImageList(dtpTargetDate.Value);
            this.SetMessageInfo(FormAction.ShowingImages);

            // An empty list hides the browser panel that SetMessageInfo just showed, so no panel
            // stays visible.
            if (imageList.Length > 0)
            {
                this.SetImage(0);
                this.pnlImages.Visible = true;
            }
            else
            {
                this.pnlImages.Visible = false;
            }
        }

        /// <param name="imageIndex"></param>
        private void SetImage(int imageIndex)
        {
            // A stored entry whose file is gone leaves the picture hidden and, below, disables
            // set, delete and preview.
            this.picImage.ImageLocation = fileManager.GenerateImageFullPath(imageList[imageIndex].RealImageName);
            if (File.Exists(this.picImage.ImageLocation))
            {
                this.picImage.Load();
                this.picImage.Visible = true;
                this.lblImageTitle.Text = imageList[imageIndex].ImageTitle;
            }
            else
            {
                this.picImage.Visible = false;
                this.lblImageTitle.Text = string.Empty;
            }
            
            this.currentImageIndex = imageIndex;

            // With three images and index 2 the counter reads Imagen 3 de 3, previous is enabled
            // and next disabled; a single image hides the counter.
            if (imageList.Length == 1)
            {
                this.tslText.Visible = false;
            }
            else
            {
                this.tslText.Text = string.Format("Imagen {0} de {1}", imageIndex + 1, imageList.Length);
                this.tslText.Visible = true;
            }

            tsbImgPrev.Enabled = currentImageIndex > 0;
            tsbImgNext.Enabled = currentImageIndex < imageList.Length - 1;
            tsbSetWallPaper.Enabled = currentImageIndex >= 0 && this.picImage.Visible;
            tsbDelete.Enabled = tsbSetWallPaper.Enabled;
            tsbPreview.Enabled = tsbSetWallPaper.Enabled;
        }

        /// <param name="action"></param>
        private void SetMessageInfo(FormAction action)
        {
            pnlImages.Visible = false;
            pnlErrors.Visible = false;
            pnlWorking.Visible = false;

            switch (action)
            {
                case FormAction.ShowingImages:
                    this.pnlImages.Visible = true;
                    this.pnlImages.BringToFront();
                    this.UseWaitCursor = false;
                    break;
                case FormAction.LoadingImages:
                    this.UseWaitCursor = true;
                    // The bar goes back to marquee because a previous download left it in
                    // continuous mode.
                    this.pgbStatus.Style = ProgressBarStyle.Marquee;
                    pnlWorking.Visible = true;
                    break;
                case FormAction.ShowingError:
                    this.UseWaitCursor = false;
                    pnlErrors.Visible = true;
                    break;
            }

            // Repaints right away, since the caller may keep the UI thread busy before the message
            // loop runs again.
            this.Refresh();
        }

        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgkWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            DateTime targetDate = (DateTime)e.Argument;
            // Today's images come from one reader and any earlier day from another; both are given
            // manager.
            if (targetDate == DateTime.Now.Date)
            {
                retriever = new FeedsFeedBurnerImageReader(manager);
            }
            else
            {
                retriever = new StartedSomethingImageReader(manager);
            }
            retriever.StatusChanged += new NotifyStatusDelegate(this.retriever_StatusChanged);
            e.Result = retriever.ReadDayImages(targetDate);
        }

        /// <param name="sender"></param>
        /// <param name="ex"></param>
        private void bgkWorker_ProgressChanged(object sender, ProgressChangedEventArgs ex)
        {
            StatusNotificationEventArgs e = (StatusNotificationEventArgs)ex.UserState;

            if (e.StatusCode == StatusCode.GettingImage)
            {
                // Index 1 marks the first image: the bar switches to continuous with Maximum set
                // to the image count, and later images advance it by PerformStep.
                if (e.CurrentImageIndex == 1)
                {
                    pgbStatus.Style = ProgressBarStyle.Continuous;
                    pgbStatus.Maximum = e.ImagesCount;
                    pgbStatus.Value = 1;
                    lblStepInfo.Visible = true;
                }
                else
                {
                    pgbStatus.PerformStep();
                }
                lblMainStep.Text = e.StatusText;
                lblStepInfo.Text = string.Format("Obteniendo imágen {0}. ({1} de {2})", e.CurrentImageName, e.CurrentImageIndex, e.ImagesCount);
            }
            else
            {
                // Any other status only updates the main text and hides the per-image line.
                lblMainStep.Text = e.StatusText;
                lblStepInfo.Visible = false;
            }
            pnlWorking.Refresh();
        }

        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgkWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Order matters: when DoWork threw, e.Error is set and reading e.Result would throw,
            // so the error check comes first; a false result also shows the error panel.
            if (e.Error == null && (bool)e.Result)
            {
                LoadImagesSucceded();
            }
            else
            {
                SetMessageInfo(FormAction.ShowingError);
            }
        }

        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdUpgrade_Click(object sender, EventArgs e)
        {
            using (frmUpgrade frm = new frmUpgrade())
                frm.ShowDialog(this);
        }

        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dtpTargetDate_ValueChanged(object sender, EventArgs e)
        {
            // Only user edits, made while the picker has focus, start a load; values set in code
            // are ignored here.
            if (dtpTargetDate.Focused)
            {
                this.ChangeCurrentDate(this.dtpTargetDate.Value, false);
            }
        }

        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmViewer_Load(object sender, EventArgs e)
        {
            // The form stays hidden while it is placed at the bottom-right corner of the primary
            // screen's working area.
            this.Visible = false;

            this.pbInformation.Image = Bitmap.FromHicon(SystemIcons.Information.Handle);
            this.Location = new Point(Screen.PrimaryScreen.WorkingArea.Width - this.Width, Screen.PrimaryScreen.WorkingArea.Height - this.Height);

            dtpTargetDate.Value = DateTime.Today;
            dtpTargetDate.MaxDate = DateTime.Today;

            this.Visible = true;

            picError.Image = Bitmap.FromHicon(SystemIcons.Error.Handle);
        }

        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmViewer_Shown(object sender, EventArgs e)
        {
            dtpTargetDate.Value = DateTime.Today;
            // Stored images for today show at once; only when none exist does ChangeCurrentDate
            // start a download.
            this.LoadImagesSucceded();
            if (imageList.Length == 0)
            {
                this.ChangeCurrentDate(DateTime.Today, false);
            }
        }

        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lnkContact_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Helper.OpenSendMailWindow();
        }

        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picImage_DoubleClick(object sender, EventArgs e)
        {
            WallPaperChanger.Set(new Uri(picImage.ImageLocation), WallPaperChanger.Style.Stretched);
        }

        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void retriever_StatusChanged(object sender, StatusNotificationEventArgs e)
        {
            // ReportProgress carries the event arguments as user state to the UI thread, where
            // bgkWorker_ProgressChanged unpacks them; the percentage is unused.
            this.bgkWorker.ReportProgress(0, e);
        }

        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbPreview_Click(object sender, EventArgs e)
        {
            ImagePreviewManager.ShowImage(this, picImage.ImageLocation);
        }

        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbSetWallPaper_Click(object sender, EventArgs e)
        {
            WallPaperChanger.Set(new Uri(picImage.ImageLocation), WallPaperChanger.Style.Stretched);
        }

        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbImgNext_Click(object sender, EventArgs e)
        {
            this.SetImage(this.currentImageIndex + 1);
        }

        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbDelete_Click(object sender, EventArgs e)
        {
            // Deletion goes by the full path of the shown image; the list is then reread and the
            // view returns to its first image.
            this.manager.DeleteImage(picImage.ImageLocation);
            LoadImagesSucceded();
        }

        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbRefresh_Click(object sender, EventArgs e)
        {
            this.ChangeCurrentDate(this.dtpTargetDate.Value, true);
        }


        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void tsbImgPrev_Click(object sender, EventArgs e)
		{
			this.SetImage(this.currentImageIndex - 1);
		}
    }
}
