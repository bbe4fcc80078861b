/*
 * Renders rich text into an image and returns it as BMP bytes. Convert loads the text into a
 * RichTextImager. GetImage prints the text page by page onto 120 by 50 bitmaps, with _lastChar
 * tracking where the next page starts, and each page is cropped to its content. One page is
 * returned as it is; several are stacked top to bottom on one bitmap, cropped again and saved.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Security.Permissions;
using System.Windows.Forms;

namespace Reports.Models.HoleCatalog.RtfReportConversion
{
    internal class ConvertRtf2Image
    {
        private readonly RichTextImager _rtf;
        private int _width = 120;
        private int _height = 50;
        
        /// <summary>
        /// Index of the next character to print; each GetImage call advances it, and
        /// PrintToImageArrayList reads it to know when the text is used up.
        /// </summary>
        private int _lastChar;
        
        public ConvertRtf2Image()
        {
            _rtf = new RichTextImager();
        }

        private string Text
        {
            get => _rtf.Text;
            set => _rtf.Text = value;
        }

        /// <summary>
        /// Asserting an unrestricted UIPermission stops the code access check at this frame when
        /// the Rtf property is read or set.
        /// </summary>
        private string Rtf
        {
            get
            {
                var perm = new UIPermission(PermissionState.Unrestricted);
                perm.Assert();
                return _rtf.Rtf;
            }
            set
            {
                var perm = new UIPermission(PermissionState.Unrestricted);
                perm.Assert();
                _rtf.Rtf = value;
            }
        }

        public byte[] Convert(string richText)
        {
            return (ConvertImageToByteArray(PrintToImage(richText)));
        }

        private Image PrintToImage(string richText)
        {
            Rtf = richText;
            var images = PrintToImageArrayList();
            
            if (images.Count == 1)
            {
                return (Image) images[0];
            }
            
            // The canvas is sized for full 50-pixel pages, but the pages are already cropped and
            // are stacked by their real heights. The unused bottom band is removed by the final
            // Crop. Example: three pages cropped to 40, 45 and 30 rows fill 115 of 150 rows.
            Image result = new Bitmap(_width, _height * images.Count);
            var tmpw = 0;

            if (images.Count > 1)
            {
                var g = Graphics.FromImage(result);
                var tmph = 0;
                foreach (Image image in images)
                {
                    g.DrawImageUnscaled(image, new Point(tmpw, tmph));
                    tmph += image.Height;
                }
                result = Crop(result);
            }
            return result;
        }

        public ArrayList PrintToImageArrayList()
        {
            var result = new ArrayList();

            // Empty text yields one 1 by 1 bitmap, which PrintToImage returns directly.
            if (Text.Length < 1)
            {
                Image tmp = new Bitmap(1, 1);
                result.Add(tmp);
                return result;
            }
            var line = GetImage();
            result.Add(line);
            while (_lastChar < Text.Length)
            {
                line = GetImage();
                result.Add(line);
            }
            return result;
        }
        
        private Image GetImage()
        {
            Image result = new Bitmap(_width, _height);
            var g = Graphics.FromImage(result);

            try
            {
                var charfit = _rtf.Print(_lastChar, Text.Length, g,
                    new Rectangle(new Point(0, 0), new Size(_width, _height)));
                // Jumping to the end when Print reports no progress keeps the loop from printing
                // the same page forever. Example: with 300 characters, a page that fits up to 120
                // sets 120; a later call that returns 120 again sets 300 and ends the loop.
                _lastChar = charfit > _lastChar ? charfit : Text.Length;
            }
            catch (SystemException ex)
            {
                // On a rendering error, the rest of the text is skipped and the page shows the
                // message instead.
                _lastChar = Text.Length;
                g.DrawString(
                        $"Unable to render text. {ex.Message}",
                        new Font("Arial", 10),
                        Brushes.Black,
                        new Point(0, 0));
            }
            return Crop(result);
        }

        private byte[] ConvertImageToByteArray(Image imageToConvert)
        {
            byte[] result;
            using (var ms = new MemoryStream())
            {
                // ToArray copies the whole stream whatever Position is.
                imageToConvert.Save(ms, ImageFormat.Bmp);
                ms.Position = 0;
                result = ms.ToArray();
            }
            return result;
        }

        /// <summary>
        /// Trims the border whose color matches the bottom-right pixel, which is taken as the
        /// background. A top-down row scan gives top and a first left; left then moves to the first
        /// column with content at or below top. A right-to-left column scan gives right and a first
        /// bottom; bottom then moves to the lowest content row left of right. Example: content in
        /// columns 5 to 60 and rows 3 to 20 of a 120 by 50 page gives a 56 by 18 bitmap cut from
        /// (5, 3). An all-background image keeps its full size.
        /// </summary>
        private static Image Crop(Image img)
        {
            var bmp = new Bitmap(img);
            Graphics.FromImage(bmp);

            var color = Color.White;
            var background = bmp.GetPixel(bmp.Width - 1, bmp.Height - 1);
            var top = 0;
            var left = 0;
            var right = bmp.Width;
            var bottom = bmp.Height;

            // Scans rows top-down; the first row with a differing pixel sets top, and left starts
            // at the column of that first pixel.
            for (var i = 0; i < bmp.Height; i++)
            {
                for (var j = 0; j < bmp.Width; j++)
                {
                    color = bmp.GetPixel(j, i);
                    if (color.ToArgb() != background.ToArgb())
                    {
                        left = j;
                        break;
                    }
                }
                if (color.ToArgb() != background.ToArgb())
                {
                    top = i;
                    break;
                }
            }
            for (var j = 0; j < left; j++)
            {
                var found = false;
                for (var i = top; i < bmp.Height && !found; i++)
                    found = bmp.GetPixel(j, i).ToArgb() != background.ToArgb();
                if (found)
                {
                    left = j;
                    break;
                }
            }

            for (var i = bmp.Width - 1; i > 0; i += -1)
            {
                for (var j = bmp.Height - 1; j > 0; j+= -1)
                {
                    color = bmp.GetPixel(i, j);
                    if (color.ToArgb() != background.ToArgb())
                    {
                        bottom = j + 1;
                        break;
                    }
                }
                if (color.ToArgb() != background.ToArgb())
                {
                    right = i + 1;
                    break;
                }
            }
            for (var j = bmp.Height - 1; j >= bottom; j--)
            {
                var found = false;
                for (var i = 0; i < right && !found; i++)
                    found = bmp.GetPixel(i, j).ToArgb() != background.ToArgb();
                if (found)
                {
                    bottom = j + 1;
                    break;
                }
            }

            // Drawing the source at (-left, -top) copies only the kept area into the new bitmap.
            var result = new Bitmap(right - left, bottom - top);

            Graphics.FromImage(result)
                .DrawImageUnscaled(img, left * -1, top * -1, result.Width, result.Height);

            return result;
        }
    }
}
