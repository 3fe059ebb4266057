/*
 * Runs an image update for a date range picked on a calendar, without blocking the dialog. The
 * Start click sizes the progress bar from the day count and starts the background worker. The
 * worker builds the reader chain and passes each status event through ReportProgress, so the
 * labels are updated on the UI thread. When the worker finishes, an error is logged and shown, and
 * then the form closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BingDesktopChanger.Forms
{
  public partial class frmUpgrade : Form
  {
    /// <summary>
    /// Days still to process, counted down once per ProcessingDay event.
    /// </summary>
    private int remainDays;

    public frmUpgrade()
    {
      InitializeComponent();
    }

    private void frmUpgrade_Load(object sender, EventArgs e)
    {
      Height = 229;
      // Preselects the last ten days, and MaxDate rules out future dates.
      calPeriod.SelectionStart = DateTime.Today.AddDays(-10);
      calPeriod.SelectionEnd = DateTime.Today;
      calPeriod.MaxDate = DateTime.Today;
    }

    private void cmdStart_Click(object sender, EventArgs e)
    {
      // Grows the form from 229 to 325 pixels to reveal the status panel, which sits at y=201.
      this.Size = new Size(this.Size.Width, 325);
      this.UseWaitCursor = true;
      this.cmdStart.Enabled = false;
      // A selection from the 1st to the 11th gives 10.
      this.remainDays = this.calPeriod.SelectionEnd.Subtract(calPeriod.SelectionStart).Days;
      this.pgbStatus.Value = 1;
      this.pgbStatus.Maximum = this.remainDays;
      this.pgbStatus.Step = 1;
      this.bgkWorker.RunWorkerAsync();
    }

    private void calPeriod_DateSelected(object sender, DateRangeEventArgs e)
    {
      // A one-day selection spans 0 days, so it disables Start.
      this.cmdStart.Enabled = e.End.Subtract(e.Start).Days > 0;
    }

    private void bgkWorker_DoWork(object sender, DoWorkEventArgs e)
    {
      var imgReader = new StartedSomethingImageReader(new DBImageManager(new FileImageManager()));
      imgReader.StatusChanged += delegate(object senders, StatusNotificationEventArgs ex)
                      {
                        // The percentage is unused, because the bar is stepped separately in
                        // ProgressChanged.
                        this.bgkWorker.ReportProgress(0, ex);
                      };
      imgReader.Upgrade(calPeriod.SelectionStart, calPeriod.SelectionEnd);
    }

    private void bgkWorker_ProgressChanged(object sender, ProgressChangedEventArgs ex)
    {
      var e = (StatusNotificationEventArgs) ex.UserState;
      switch (e.StatusCode)
      {
        case StatusCode.GettingImage:
          lblMainStep.Text = string.Format("Obteniendo imágen {0}. ({1} de {2})", e.CurrentImageName, e.CurrentImageIndex, e.ImagesCount);
          break;
        case StatusCode.ProcessingDay:
          // The post-decrement shows the count before it drops.
          this.lblRemainDays.Text = "Días a procesar: " + (this.remainDays--);
          this.pgbStatus.PerformStep();          
          break;
        default:
          lblMainStep.Text = e.StatusText;
          break;
      }
      this.pnlStatus.Refresh();
    }

    private void bgkWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      // A failed update is logged and shown before the dialog closes.
      if (e.Error != null)
      {
        Helper.LogException(e.Error);
        MessageBox.Show(this, "No se pudieron obtener las imágenes del periodo seleccionado.\n\nCompruebe su conexión a Internet y vuelva a intentarlo.", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      Close();
    }
  }
}
