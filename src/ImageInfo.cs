namespace BingDesktopChanger
{
    /// <summary>
    /// An image as a reader found it: a bare file name or a full address.
    /// </summary>
    class ImageInfo
    {
        private readonly string imageName;

        public ImageInfo(string imageName)
        {
            this.imageName = imageName;
        }

        public string ImageNameForUrl
        {
            get { return imageName; }
        }

        /// <summary>
        /// The file name alone, the image's key on disk and in the database.
        /// </summary>
        public string RealImageName
        {
            get { return imageName.Substring(imageName.LastIndexOf('/') + 1); }
        }

        public string ImageTitle { get; set; }

        public bool ExistsInDataBase { get; set; }
    }
}
