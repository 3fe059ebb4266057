/*
 * Carries a reader's progress to its listeners: a status code, the image position and name, and
 * for ProcessingDay the day. StatusText gives the Spanish line to show for each code.
 */
using System;

namespace BingDesktopChanger
{
    delegate void NotifyStatusDelegate(object sender, StatusNotificationEventArgs e);

    enum StatusCode
    {
        ReadingIndexDocument,
        AnalizingIndexDocument,
        GettingImage,
        ProcessingDay
    }

    class StatusNotificationEventArgs : EventArgs
    {
        private readonly DateTime day;

        public StatusNotificationEventArgs(StatusCode statusCode)
        {
            this.StatusCode = statusCode;
        }

        /// <summary>
        /// The only way to set the day; an instance built through the other constructor keeps the
        /// default value.
        /// </summary>
        public StatusNotificationEventArgs(DateTime day)
            : this(StatusCode.ProcessingDay)
        {
            this.day = day;
        }

        public StatusCode StatusCode { get; private set; }

        public int CurrentImageIndex { get; set; }

        public string CurrentImageName { get; set; }

        public int ImagesCount { get; set; }

        public string StatusText
        {
            get
            {
                switch (StatusCode)
                {
                    case StatusCode.ReadingIndexDocument:
                        return "Leyendo el índice de imágenes...";
                    case StatusCode.AnalizingIndexDocument:
                        return "Analizando el índice de imágenes...";
                    case StatusCode.GettingImage:
                        return "Obteniendo imágenes...";
                    default:
                        // Reached by ProcessingDay; the slashes in the format become the culture's
                        // date separator.
                        return "Procesando el día " + day.ToString("dd/MM/yyyy");
                }
            }
        }
    }
}
