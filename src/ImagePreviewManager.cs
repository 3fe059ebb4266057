/*
 * Opens a borderless black modal window at four fifths of the primary screen's working area, with
 * the image zoomed to fit. It returns only after a click on the image or Escape closes the window.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BingDesktopChanger
{
    /// <summary>
    /// Shows an image large, in a window of its own over the owner, closed by a click or Escape.
    /// </summary>
    static class ImagePreviewManager
    {
        public static void ShowImage(IWin32Window owner, string imagePath)
        {
            using (Form preview = new Form())
            using (PictureBox picture = new PictureBox())
            {
                Rectangle area = Screen.PrimaryScreen.WorkingArea;
                preview.FormBorderStyle = FormBorderStyle.None;
                preview.StartPosition = FormStartPosition.CenterScreen;
                // Integer arithmetic: a 1920 by 1040 working area gives 1536 by 832.
                preview.Size = new Size(area.Width * 4 / 5, area.Height * 4 / 5);
                preview.ShowInTaskbar = false;
                // Lets the form see Escape before any focused child control.
                preview.KeyPreview = true;
                preview.BackColor = Color.Black;
                preview.KeyDown += delegate(object sender, KeyEventArgs e)
                {
                    if (e.KeyCode == Keys.Escape)
                    {
                        preview.Close();
                    }
                };

                picture.Dock = DockStyle.Fill;
                picture.SizeMode = PictureBoxSizeMode.Zoom;
                picture.Load(imagePath);
                picture.Click += delegate { preview.Close(); };
                preview.Controls.Add(picture);

                preview.ShowDialog(owner);
                // The loaded bitmap is released once the dialog has returned.
                picture.Image.Dispose();
            }
        }
    }
}
