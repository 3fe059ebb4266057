using System.Windows.Forms;
namespace BingDesktopChanger.Forms
{
  partial class frmUpgrade
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.calPeriod = new System.Windows.Forms.MonthCalendar();
      this.cmdStart = new System.Windows.Forms.Button();
      this.pgbStatus = new System.Windows.Forms.ProgressBar();
      this.lblMainStep = new System.Windows.Forms.Label();
      this.pnlStatus = new System.Windows.Forms.Panel();
      this.lblRemainDays = new System.Windows.Forms.Label();
      this.bgkWorker = new System.ComponentModel.BackgroundWorker();
      this.pnlStatus.SuspendLayout();
      this.SuspendLayout();
      // 
      // calPeriod
      // 
      this.calPeriod.Location = new System.Drawing.Point(6, 6);
      this.calPeriod.MaxSelectionCount = 30;
      this.calPeriod.MinDate = new System.DateTime(2009, 5, 24, 0, 0, 0, 0);
      this.calPeriod.Name = "calPeriod";
      this.calPeriod.ShowToday = false;
      this.calPeriod.TabIndex = 11;
      this.calPeriod.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.calPeriod_DateSelected);
      // 
      // cmdStart
      // 
      this.cmdStart.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.cmdStart.Location = new System.Drawing.Point(158, 174);
      this.cmdStart.Name = "cmdStart";
      this.cmdStart.Size = new System.Drawing.Size(75, 23);
      this.cmdStart.TabIndex = 13;
      this.cmdStart.Text = "Iniciar";
      this.cmdStart.UseVisualStyleBackColor = true;
      this.cmdStart.Click += new System.EventHandler(this.cmdStart_Click);
      // 
      // pgbStatus
      // 
      this.pgbStatus.Location = new System.Drawing.Point(13, 23);
      this.pgbStatus.Name = "pgbStatus";
      this.pgbStatus.Size = new System.Drawing.Size(208, 16);
      this.pgbStatus.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
      this.pgbStatus.TabIndex = 14;
      // 
      // lblMainStep
      // 
      this.lblMainStep.Location = new System.Drawing.Point(13, 47);
      this.lblMainStep.Name = "lblMainStep";
      this.lblMainStep.Size = new System.Drawing.Size(193, 13);
      this.lblMainStep.TabIndex = 15;
      // 
      // pnlStatus
      // 
      this.pnlStatus.Controls.Add(this.lblRemainDays);
      this.pnlStatus.Controls.Add(this.lblMainStep);
      this.pnlStatus.Controls.Add(this.pgbStatus);
      this.pnlStatus.Location = new System.Drawing.Point(6, 201);
      this.pnlStatus.Name = "pnlStatus";
      this.pnlStatus.Size = new System.Drawing.Size(227, 71);
      this.pnlStatus.TabIndex = 16;
      // 
      // lblRemainDays
      // 
      this.lblRemainDays.AutoSize = true;
      this.lblRemainDays.Location = new System.Drawing.Point(13, 6);
      this.lblRemainDays.Name = "lblRemainDays";
      this.lblRemainDays.Size = new System.Drawing.Size(0, 13);
      this.lblRemainDays.TabIndex = 17;
      // 
      // bgkWorker
      // 
      this.bgkWorker.WorkerReportsProgress = true;
      this.bgkWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgkWorker_DoWork);
      this.bgkWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgkWorker_RunWorkerCompleted);
      this.bgkWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgkWorker_ProgressChanged);
      // 
      // frmUpgrade
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(238, 285);
      this.Controls.Add(this.cmdStart);
      this.Controls.Add(this.calPeriod);
      this.Controls.Add(this.pnlStatus);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "frmUpgrade";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Actualización de Imágenes";
      this.Load += new System.EventHandler(this.frmUpgrade_Load);
      this.pnlStatus.ResumeLayout(false);
      this.pnlStatus.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion

    private MonthCalendar calPeriod;
    private Button cmdStart;
    private ProgressBar pgbStatus;
    private Label lblMainStep;
    private Panel pnlStatus;
    private Label lblRemainDays;
    private System.ComponentModel.BackgroundWorker bgkWorker;
  }
}
