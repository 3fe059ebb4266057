namespace BingDesktopChanger.Forms
{
    partial class frmViewer
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label label1;
            System.Windows.Forms.ToolStrip toolStrip1;
            System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
            System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
            System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmViewer));
            this.tsbRefresh = new System.Windows.Forms.ToolStripButton();
            this.tsbImgPrev = new System.Windows.Forms.ToolStripButton();
            this.tsbImgNext = new System.Windows.Forms.ToolStripButton();
            this.tsbDelete = new System.Windows.Forms.ToolStripButton();
            this.tsbSetWallPaper = new System.Windows.Forms.ToolStripButton();
            this.tsbPreview = new System.Windows.Forms.ToolStripButton();
            this.tslText = new System.Windows.Forms.ToolStripLabel();
            this.dtpTargetDate = new System.Windows.Forms.DateTimePicker();
            this.pnlImages = new System.Windows.Forms.Panel();
            this.lblImageTitle = new System.Windows.Forms.Label();
            this.picImage = new System.Windows.Forms.PictureBox();
            this.pnlWorking = new System.Windows.Forms.Panel();
            this.lblStepInfo = new System.Windows.Forms.Label();
            this.lblMainStep = new System.Windows.Forms.Label();
            this.pgbStatus = new System.Windows.Forms.ProgressBar();
            this.tipProvider = new System.Windows.Forms.ToolTip(this.components);
            this.cmdUpgrade = new System.Windows.Forms.Button();
            this.pnlErrors = new System.Windows.Forms.Panel();
            this.picError = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.bgkWorker = new System.ComponentModel.BackgroundWorker();
            this.pbInformation = new System.Windows.Forms.PictureBox();
            this.lnkContact = new System.Windows.Forms.LinkLabel();
            label1 = new System.Windows.Forms.Label();
            toolStrip1 = new System.Windows.Forms.ToolStrip();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            toolStrip1.SuspendLayout();
            this.pnlImages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).BeginInit();
            this.pnlWorking.SuspendLayout();
            this.pnlErrors.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picError)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbInformation)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            label1.Location = new System.Drawing.Point(44, 9);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(196, 34);
            label1.TabIndex = 6;
            label1.Text = "Seleccione el día deseado para ver las imágenes utilizadas por Bing.\r\n";
            // 
            // toolStrip1
            // 
            toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            toolStrip1.ImageScalingSize = new System.Drawing.Size(22, 22);
            toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbRefresh,
            toolStripSeparator1,
            this.tsbImgPrev,
            this.tsbImgNext,
            toolStripSeparator2,
            this.tsbDelete,
            toolStripSeparator3,
            this.tsbSetWallPaper,
            this.tsbPreview,
            this.tslText});
            toolStrip1.Location = new System.Drawing.Point(0, 0);
            toolStrip1.Margin = new System.Windows.Forms.Padding(2);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new System.Drawing.Size(278, 29);
            toolStrip1.TabIndex = 17;
            // 
            // tsbRefresh
            // 
            this.tsbRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbRefresh.Image = global::BingDesktopChanger.Properties.Resources.reload;
            this.tsbRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRefresh.Name = "tsbRefresh";
            this.tsbRefresh.Size = new System.Drawing.Size(26, 26);
            this.tsbRefresh.ToolTipText = "Actualizar.\r\nObtiene las imágenes del día seleccionado.";
            this.tsbRefresh.Click += new System.EventHandler(this.tsbRefresh_Click);
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(6, 29);
            // 
            // tsbImgPrev
            // 
            this.tsbImgPrev.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbImgPrev.Image = global::BingDesktopChanger.Properties.Resources.leftarrow;
            this.tsbImgPrev.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbImgPrev.Name = "tsbImgPrev";
            this.tsbImgPrev.Size = new System.Drawing.Size(26, 26);
            this.tsbImgPrev.ToolTipText = "Anterior";
            this.tsbImgPrev.Click += new System.EventHandler(this.tsbImgPrev_Click);
            // 
            // tsbImgNext
            // 
            this.tsbImgNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbImgNext.Image = global::BingDesktopChanger.Properties.Resources.rightarrow;
            this.tsbImgNext.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbImgNext.Name = "tsbImgNext";
            this.tsbImgNext.Size = new System.Drawing.Size(26, 26);
            this.tsbImgNext.ToolTipText = "Siguiente";
            this.tsbImgNext.Click += new System.EventHandler(this.tsbImgNext_Click);
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new System.Drawing.Size(6, 29);
            // 
            // tsbDelete
            // 
            this.tsbDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDelete.Image = global::BingDesktopChanger.Properties.Resources.button_cancel;
            this.tsbDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDelete.Name = "tsbDelete";
            this.tsbDelete.Size = new System.Drawing.Size(26, 26);
            this.tsbDelete.ToolTipText = "Borrar imágen";
            this.tsbDelete.Click += new System.EventHandler(this.tsbDelete_Click);
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new System.Drawing.Size(6, 29);
            // 
            // tsbSetWallPaper
            // 
            this.tsbSetWallPaper.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSetWallPaper.Image = global::BingDesktopChanger.Properties.Resources.configure;
            this.tsbSetWallPaper.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSetWallPaper.Name = "tsbSetWallPaper";
            this.tsbSetWallPaper.Size = new System.Drawing.Size(26, 26);
            this.tsbSetWallPaper.ToolTipText = "Establecer como fondo de escritorio";
            this.tsbSetWallPaper.Click += new System.EventHandler(this.tsbSetWallPaper_Click);
            // 
            // tsbPreview
            // 
            this.tsbPreview.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPreview.Image = global::BingDesktopChanger.Properties.Resources.preview;
            this.tsbPreview.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPreview.Name = "tsbPreview";
            this.tsbPreview.Size = new System.Drawing.Size(26, 26);
            this.tsbPreview.Text = "Vista Previa";
            this.tsbPreview.Click += new System.EventHandler(this.tsbPreview_Click);
            // 
            // tslText
            // 
            this.tslText.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tslText.Name = "tslText";
            this.tslText.Size = new System.Drawing.Size(76, 26);
            this.tslText.Text = "Image X de Y";
            // 
            // dtpTargetDate
            // 
            this.dtpTargetDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpTargetDate.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.dtpTargetDate.Location = new System.Drawing.Point(47, 46);
            this.dtpTargetDate.MinDate = new System.DateTime(2009, 5, 25, 0, 0, 0, 0);
            this.dtpTargetDate.Name = "dtpTargetDate";
            this.dtpTargetDate.Size = new System.Drawing.Size(118, 20);
            this.dtpTargetDate.TabIndex = 1;
            this.dtpTargetDate.ValueChanged += new System.EventHandler(this.dtpTargetDate_ValueChanged);
            // 
            // pnlImages
            // 
            this.pnlImages.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlImages.Controls.Add(this.lblImageTitle);
            this.pnlImages.Controls.Add(this.picImage);
            this.pnlImages.Controls.Add(toolStrip1);
            this.pnlImages.Location = new System.Drawing.Point(6, 72);
            this.pnlImages.Name = "pnlImages";
            this.pnlImages.Size = new System.Drawing.Size(280, 239);
            this.pnlImages.TabIndex = 11;
            this.pnlImages.Visible = false;
            // 
            // lblImageTitle
            // 
            this.lblImageTitle.Location = new System.Drawing.Point(5, 197);
            this.lblImageTitle.Name = "lblImageTitle";
            this.lblImageTitle.Size = new System.Drawing.Size(270, 40);
            this.lblImageTitle.TabIndex = 18;
            // 
            // picImage
            // 
            this.picImage.Location = new System.Drawing.Point(2, 30);
            this.picImage.Name = "picImage";
            this.picImage.Size = new System.Drawing.Size(275, 164);
            this.picImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picImage.TabIndex = 11;
            this.picImage.TabStop = false;
            this.tipProvider.SetToolTip(this.picImage, "Doble click para establecer la imagen actual como fondo de escritorio.");
            this.picImage.DoubleClick += new System.EventHandler(this.picImage_DoubleClick);
            // 
            // pnlWorking
            // 
            this.pnlWorking.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlWorking.Controls.Add(this.lblStepInfo);
            this.pnlWorking.Controls.Add(this.lblMainStep);
            this.pnlWorking.Controls.Add(this.pgbStatus);
            this.pnlWorking.Location = new System.Drawing.Point(6, 72);
            this.pnlWorking.Name = "pnlWorking";
            this.pnlWorking.Size = new System.Drawing.Size(280, 69);
            this.pnlWorking.TabIndex = 12;
            this.pnlWorking.Visible = false;
            // 
            // lblStepInfo
            // 
            this.lblStepInfo.Location = new System.Drawing.Point(3, 43);
            this.lblStepInfo.Name = "lblStepInfo";
            this.lblStepInfo.Size = new System.Drawing.Size(266, 13);
            this.lblStepInfo.TabIndex = 10;
            this.lblStepInfo.Text = "Imagen";
            this.lblStepInfo.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblStepInfo.Visible = false;
            // 
            // lblMainStep
            // 
            this.lblMainStep.AutoSize = true;
            this.lblMainStep.Location = new System.Drawing.Point(3, 10);
            this.lblMainStep.Name = "lblMainStep";
            this.lblMainStep.Size = new System.Drawing.Size(138, 13);
            this.lblMainStep.TabIndex = 7;
            this.lblMainStep.Text = "Recuperando información...";
            // 
            // pgbStatus
            // 
            this.pgbStatus.Location = new System.Drawing.Point(6, 27);
            this.pgbStatus.Name = "pgbStatus";
            this.pgbStatus.Size = new System.Drawing.Size(266, 14);
            this.pgbStatus.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.pgbStatus.TabIndex = 9;
            // 
            // cmdUpgrade
            // 
            this.cmdUpgrade.FlatAppearance.BorderSize = 0;
            this.cmdUpgrade.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdUpgrade.Image = global::BingDesktopChanger.Properties.Resources.imagegallery;
            this.cmdUpgrade.Location = new System.Drawing.Point(246, 12);
            this.cmdUpgrade.Name = "cmdUpgrade";
            this.cmdUpgrade.Size = new System.Drawing.Size(40, 23);
            this.cmdUpgrade.TabIndex = 16;
            this.cmdUpgrade.TabStop = false;
            this.tipProvider.SetToolTip(this.cmdUpgrade, "Actualización masiva de imágenes.");
            this.cmdUpgrade.UseVisualStyleBackColor = true;
            this.cmdUpgrade.Click += new System.EventHandler(this.cmdUpgrade_Click);
            // 
            // pnlErrors
            // 
            this.pnlErrors.Controls.Add(this.picError);
            this.pnlErrors.Controls.Add(this.label2);
            this.pnlErrors.Location = new System.Drawing.Point(7, 74);
            this.pnlErrors.Name = "pnlErrors";
            this.pnlErrors.Size = new System.Drawing.Size(278, 132);
            this.pnlErrors.TabIndex = 15;
            this.pnlErrors.Visible = false;
            // 
            // picError
            // 
            this.picError.Location = new System.Drawing.Point(4, 9);
            this.picError.Name = "picError";
            this.picError.Size = new System.Drawing.Size(32, 32);
            this.picError.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picError.TabIndex = 8;
            this.picError.TabStop = false;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(42, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(228, 103);
            this.label2.TabIndex = 0;
            this.label2.Text = resources.GetString("label2.Text");
            // 
            // bgkWorker
            // 
            this.bgkWorker.WorkerReportsProgress = true;
            this.bgkWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgkWorker_DoWork);
            this.bgkWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgkWorker_RunWorkerCompleted);
            this.bgkWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgkWorker_ProgressChanged);
            // 
            // pbInformation
            // 
            this.pbInformation.Location = new System.Drawing.Point(6, 9);
            this.pbInformation.Name = "pbInformation";
            this.pbInformation.Size = new System.Drawing.Size(32, 32);
            this.pbInformation.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbInformation.TabIndex = 7;
            this.pbInformation.TabStop = false;
            // 
            // lnkContact
            // 
            this.lnkContact.AutoSize = true;
            this.lnkContact.Location = new System.Drawing.Point(233, 314);
            this.lnkContact.Name = "lnkContact";
            this.lnkContact.Size = new System.Drawing.Size(53, 13);
            this.lnkContact.TabIndex = 17;
            this.lnkContact.TabStop = true;
            this.lnkContact.Text = "Contactar";
            this.tipProvider.SetToolTip(this.lnkContact, "Enviar un mail al creador.");
            this.lnkContact.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkContact_LinkClicked);
            // 
            // frmViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(295, 330);
            this.Controls.Add(this.lnkContact);
            this.Controls.Add(this.pnlWorking);
            this.Controls.Add(this.cmdUpgrade);
            this.Controls.Add(this.pnlErrors);
            this.Controls.Add(label1);
            this.Controls.Add(this.pbInformation);
            this.Controls.Add(this.dtpTargetDate);
            this.Controls.Add(this.pnlImages);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(311, 300);
            this.Name = "frmViewer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Tag = "";
            this.Text = "Bing Desktop Images";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmViewer_Load);
            this.Shown += new System.EventHandler(this.frmViewer_Shown);
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            this.pnlImages.ResumeLayout(false);
            this.pnlImages.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).EndInit();
            this.pnlWorking.ResumeLayout(false);
            this.pnlWorking.PerformLayout();
            this.pnlErrors.ResumeLayout(false);
            this.pnlErrors.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picError)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbInformation)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DateTimePicker dtpTargetDate;
        private System.Windows.Forms.PictureBox pbInformation;
        private System.Windows.Forms.Panel pnlImages;
        private System.Windows.Forms.PictureBox picImage;
        private System.Windows.Forms.ToolStripButton tsbRefresh;
        private System.Windows.Forms.ToolStripButton tsbImgPrev;
        private System.Windows.Forms.ToolStripButton tsbImgNext;
        private System.Windows.Forms.ToolStripButton tsbDelete;
        private System.Windows.Forms.ToolStripButton tsbSetWallPaper;
        private System.Windows.Forms.ToolStripLabel tslText;
        private System.Windows.Forms.Panel pnlWorking;
        private System.Windows.Forms.ProgressBar pgbStatus;
        private System.Windows.Forms.Label lblStepInfo;
        private System.Windows.Forms.Label lblMainStep;
        private System.Windows.Forms.ToolTip tipProvider;
        private System.Windows.Forms.Panel pnlErrors;
        private System.Windows.Forms.PictureBox picError;
        private System.Windows.Forms.Label label2;
        private System.ComponentModel.BackgroundWorker bgkWorker;
        private System.Windows.Forms.Button cmdUpgrade;
        private System.Windows.Forms.Label lblImageTitle;
        private System.Windows.Forms.ToolStripButton tsbPreview;
        private System.Windows.Forms.LinkLabel lnkContact;
    }
}
