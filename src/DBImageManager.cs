/*
 * Keeps one DAY_IMAGES row per day and image file name, with an optional title, while the
 * FileImageManager it is given writes and removes the files. Lookups by name ignore the day, so an
 * image recorded under several days counts as existing and shares its title. Deleting a day drops
 * its rows but leaves the files on disk.
 */
using System;
using System.Data;
using System.IO;
using FirebirdSql.Data.FirebirdClient;

namespace BingDesktopChanger
{
    /// <summary>
    /// Records which images each day has, with their titles, in the database; the files themselves go
    /// through the FileImageManager.
    /// </summary>
    class DBImageManager : IImageManager
    {
        private readonly FileImageManager fileManager;

        private readonly DataContext dataContext = new DataContext();

        public DBImageManager(FileImageManager fileManager)
        {
            this.fileManager = fileManager;
        }

        public void SaveImage(Stream imageStream, DateTime day, string realImageName, string title)
        {
            // A null stream records the row alone, since the file is taken to be in the Images
            // folder already.
            if (imageStream != null)
            {
                fileManager.SaveImage(imageStream, realImageName);
            }
            // MATCHING on day and name makes a repeat save of the same image for the same day
            // overwrite its title instead of adding a row; the same name on another day gets a row
            // of its own.
            dataContext.ExecuteScalar("UPDATE OR INSERT INTO DAY_IMAGES (IMAGE_DAY, IMAGE_NAME, IMAGE_TITLE) VALUES (@day, @name, @title) MATCHING (IMAGE_DAY, IMAGE_NAME)",
                DayParameter(day), NameParameter(realImageName), new FbParameter("@title", (object)title ?? DBNull.Value));
        }

        public bool ExistsImage(string realImageName)
        {
            return Convert.ToInt32(dataContext.ExecuteScalar("SELECT COUNT(*) FROM DAY_IMAGES WHERE IMAGE_NAME = @name", NameParameter(realImageName))) > 0;
        }

        public string ReadImageTitle(string realImageName)
        {
            // Any row of that name with a non-null title serves; with no such row the scalar is
            // not a string, and the result is null.
            return dataContext.ExecuteScalar("SELECT FIRST 1 IMAGE_TITLE FROM DAY_IMAGES WHERE IMAGE_NAME = @name AND IMAGE_TITLE IS NOT NULL", NameParameter(realImageName)) as string;
        }

        public void DeleteImages(DateTime day)
        {
            dataContext.ExecuteScalar("DELETE FROM DAY_IMAGES WHERE IMAGE_DAY = @day", DayParameter(day));
        }

        public bool ExistsDayImages(DateTime day)
        {
            return Convert.ToInt32(dataContext.ExecuteScalar("SELECT COUNT(*) FROM DAY_IMAGES WHERE IMAGE_DAY = @day", DayParameter(day))) > 0;
        }

        public ImageInfo[] GetImageList(DateTime day)
        {
            DataTable table = dataContext.ExecuteDataTable("SELECT IMAGE_NAME, IMAGE_TITLE FROM DAY_IMAGES WHERE IMAGE_DAY = @day ORDER BY IMAGE_NAME", DayParameter(day));
            ImageInfo[] images = new ImageInfo[table.Rows.Count];
            for (int i = 0; i < images.Length; i++)
            {
                images[i] = new ImageInfo((string)table.Rows[i]["IMAGE_NAME"]);
                // A NULL title comes back as DBNull, which the cast with as turns into null.
                images[i].ImageTitle = table.Rows[i]["IMAGE_TITLE"] as string;
                images[i].ExistsInDataBase = true;
            }
            return images;
        }

        public void DeleteImage(string imageFullPath)
        {
            // Removes the name's rows for every day before deleting the file.
            dataContext.ExecuteScalar("DELETE FROM DAY_IMAGES WHERE IMAGE_NAME = @name", NameParameter(Path.GetFileName(imageFullPath)));
            fileManager.DeleteImage(imageFullPath);
        }

        private static FbParameter DayParameter(DateTime day)
        {
            return new FbParameter("@day", Helper.DateToDbFormat(day));
        }

        private static FbParameter NameParameter(string realImageName)
        {
            return new FbParameter("@name", realImageName);
        }
    }
}
