/*
 * Writes and deletes image files in an Images folder resolved once, against the working directory
 * at construction, so later directory changes do not move it.
 */
using System.IO;

namespace BingDesktopChanger
{
    /// <summary>
    /// The image files, in the Images folder under the working directory.
    /// </summary>
    class FileImageManager
    {
        private readonly string imagesFolder = Path.GetFullPath("Images");

        public string GenerateImageFullPath(string realImageName)
        {
            return Path.Combine(imagesFolder, realImageName);
        }

        public void SaveImage(Stream imageStream, string realImageName)
        {
            Directory.CreateDirectory(imagesFolder);
            // Disposes the caller's stream as well as the file once the copy is done; an existing
            // file of that name is overwritten.
            using (imageStream)
            using (FileStream file = File.Create(GenerateImageFullPath(realImageName)))
            {
                imageStream.CopyTo(file);
            }
        }

        public void DeleteImage(string imageFullPath)
        {
            File.Delete(imageFullPath);
        }
    }
}
