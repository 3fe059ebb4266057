using System;
using System.IO;

namespace BingDesktopChanger
{
    interface IImageManager
    {
        /// <summary>
        /// Records the image for the day; a null stream means the file is stored already.
        /// </summary>
        void SaveImage(Stream imageStream, DateTime day, string realImageName, string title);

        bool ExistsImage(string realImageName);

        string ReadImageTitle(string realImageName);

        void DeleteImages(DateTime day);

        bool ExistsDayImages(DateTime day);

        ImageInfo[] GetImageList(DateTime day);

        void DeleteImage(string imageFullPath);
    }
}
