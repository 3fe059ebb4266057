/*
 * Base for readers that fetch one day's images. ReadDayImages reports status, calls the subclass's
 * ReadIndexDocument to fill the shared document field, then AnalizeIndexDocument to turn it into
 * dayImageList, and finally DownloadImages to hand each image to the IImageManager. Subclasses set
 * targetDay, which DownloadImages passes to the manager with every image.
 */
using System;
using System.Net;
using System.IO;

namespace BingDesktopChanger
{
    abstract class ImageReader
    {
        #region Instance members

        /* Miembros protegidos */
        /* ------------------- */

        protected NotifyStatusDelegate notifyStatusEvent;
        protected IImageManager manager;
        protected WebClient client;
        protected DateTime targetDay;
        protected abstract void ReadIndexDocument();
        protected abstract void AnalizeIndexDocument();

        protected void OnNotifyStatus(StatusCode statusCode)
        {
            if (notifyStatusEvent != null)
            {
                notifyStatusEvent(this, new StatusNotificationEventArgs(statusCode));
            }
        }

        protected void OnNotifyStatus(int currentImageIndex, string currentImageName, int imagesCount)
        {
            if (notifyStatusEvent != null)
            {
                StatusNotificationEventArgs e = new StatusNotificationEventArgs(StatusCode.GettingImage);
                e.CurrentImageIndex = currentImageIndex;
                e.CurrentImageName = currentImageName;
                e.ImagesCount = imagesCount;
                notifyStatusEvent(this, e);
            }
        }

        protected String document = String.Empty;
        protected ImageInfo[] dayImageList;

        /* Eventos */
        /* ------- */

        internal event NotifyStatusDelegate StatusChanged
        {
            // Adding a handler replaces any earlier one, and removing clears it whatever handler
            // is given, so at most one listener receives notifications.
            add { notifyStatusEvent = value; }
            remove { notifyStatusEvent = null; }
        }

        /* Metodos pubicos */
        /* --------------- */

        public ImageReader(IImageManager manager)
        {
            this.manager = manager;
            client = new WebClient();
            client.UseDefaultCredentials = true;
        }

        /// <summary>
        /// Any exception from reading or analysing the index is logged and reported as false.
        /// </summary>
        public virtual bool ReadDayImages(DateTime targetDay)
        {
            try
            {
                /* Notificar estado */
                this.OnNotifyStatus(StatusCode.ReadingIndexDocument);
                ReadIndexDocument();

                this.OnNotifyStatus(StatusCode.AnalizingIndexDocument);
                AnalizeIndexDocument();

                return DownloadImages();
            }
            catch (Exception exc)
            {
                Helper.LogException(exc);
            }
            return false;
        }

        /// <summary>
        /// Reports progress with a 1-based index, so three images give notifications 1/3, 2/3 and
        /// 3/3. The first image that fails stops the loop and returns false, leaving later images
        /// unprocessed.
        /// </summary>
        protected bool DownloadImages()
        {
            int index = 0;
            foreach (ImageInfo info in dayImageList)
            {
                try
                {
                    this.OnNotifyStatus(++index, info.RealImageName, dayImageList.Length);

                    // Images the manager already has are saved with a null stream, so nothing is
                    // downloaded for them.
                    if (info.ExistsInDataBase)
                    {
                        manager.SaveImage(null, targetDay, info.RealImageName, info.ImageTitle);
                    }
                    else
                    {
                        string imageUrl = info.ImageNameForUrl.StartsWith("http://") ? info.ImageNameForUrl : CommonConfig.Default.ImageBaseUrl + info.ImageNameForUrl;

                        Stream imageStream = client.OpenRead(imageUrl);
                        manager.SaveImage(imageStream, targetDay, info.RealImageName, info.ImageTitle);
                    }
                }
                catch (Exception exc)
                {
                    Helper.LogException(exc);
                    return false;
                }
            }
            return true;
        }

        #endregion
    }
}
