/*
 * Renders rich text to bitmaps, one page at a time, and returns a single page, all pages stacked
 * into one image, or that image as BMP bytes. PrintToImageArrayList resets the render position and
 * calls GetImage repeatedly; each call draws from the character index stored in _lastChar and then
 * moves it forward. PrintToImage picks a page or joins the pages based on _pageNumber. The Crop
 * overloads trim the border colour, using the bottom-right pixel as that colour by default. Every
 * PrintToImage and PrintToByteArray overload writes its arguments into the instance fields, so
 * they stay in effect for later calls.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

using System.Collections;
using System.Security.Permissions;

class RTFConverter
{
    /// <summary>
    /// Index of the next character to render. It is shared between GetImage, which moves it
    /// forward, and PrintToImageArrayList, which resets it and loops until it reaches Text.Length.
    /// </summary>
    int _lastChar = 0;
    /// <summary>
    /// A value of 0 means all pages are returned as one stacked image; other values are 1-based
    /// page numbers.
    /// </summary>
    int _pageNumber = 0;
    public RichTextImager _Rtf = new RichTextImager();

    int _width = 640;
    int _height = 480;
    bool _autoCrop = true;

    public RTFConverter()
    {
    }

    public RTFConverter(int width, int height)
    {
        _width = width;
        _height = height;
    }

    public RTFConverter(string richText)
    {
        this.Rtf = richText;
    }

    public RTFConverter(string richText, int width, int height)
    {
        this.Rtf = richText;
        _width = width;
        _height = height;
    }

    public RTFConverter(string richText, int width, int height, int pageNumber)
    {
        this.Rtf = richText;
        _width = width;
        _height = height;
        _pageNumber = pageNumber;
    }

    public RTFConverter(string richText, int width, int height, int pageNumber, bool autoCrop)
    {
        this.Rtf = richText;
        _width = width;
        _height = height;
        _pageNumber = pageNumber;
        _autoCrop = autoCrop;
    }

    public string Text
    {
        get
        { return _Rtf.Text; }
        set
        { _Rtf.Text = value; }
    }
    public string Rtf
    {
        get
        {
            // The permission is asserted before the Rtf property of the RichTextImager is read or
            // written, in both the getter and the setter.
            System.Security.Permissions.UIPermission w = new UIPermission(PermissionState.Unrestricted);
            w.Assert(); //WAZNE
            return _Rtf.Rtf;
        }
        set
        {
            System.Security.Permissions.UIPermission w = new UIPermission(PermissionState.Unrestricted);
            w.Assert(); //WAZNE
            _Rtf.Rtf = value;
        }
    }
    public int Width
    {
        get { return _width; }
        set { _width = value; }
    }
    public int Height
    {
        get { return _height; }
        set { _height = value; }
    }
    public int PageNumber
    {
        get { return _pageNumber; }
        set { _pageNumber = value; }
    }
    public bool AutoCrop
    {
        get { return _autoCrop; }
        set { _autoCrop = value; }
    }

    public void LoadFile(string FilePath)
    {
        try
        {
            // Exceptions are logged and not rethrown, so the caller gets no signal that loading
            // failed.
            _Rtf.LoadFile(FilePath);
        }
        catch (Exception e)
        {
            Logger.WriteError("Problem z otwarciem RTF-a:\n" + e.Message);
        }

    }

    /// <summary>
    /// Renders one page of _width by _height, starting at _lastChar, into a new bitmap, and stores
    /// the index that Print returns as the start of the next page.
    /// </summary>
    private Image GetImage()
    {
        Image image = new Bitmap(_width, _height);
        Graphics g = Graphics.FromImage(image);
        try
        {
            int last = _Rtf.Print(_lastChar, Text.Length, g, new Rectangle(new Point(0, 0), new Size(_width, _height)));
            _lastChar = last;
        }
        catch (System.SystemException ex)
        {
            g.DrawString(String.Format("Unable to render text. {0}", ex.Message), new Font("Arial", 10), Brushes.Black, new Point(0, 0));
            // Jumping to the end of the text makes the paging loop in PrintToImageArrayList stop
            // after this error page instead of retrying the same position.
            _lastChar = Text.Length;
        }

        if (_autoCrop)
        {
            return Crop(image);
        }

        return image;
    }

    public ArrayList PrintToImageArrayList()
    {
        ArrayList images = new ArrayList();
        // Resets the position so that every call renders from the first character, even when the
        // instance has been used before.
        _lastChar = 0;

        // Empty text gives a list holding one 1x1 bitmap, so callers always get at least one
        // image.
        if (this.Text.Length < 1)
        {
            Image image;
            image = new Bitmap(1, 1);
            images.Add(image);
            return images;
        }

        Image imagen;
        imagen = GetImage();
        images.Add(imagen);
        // Each GetImage call renders one page, so the list ends up with one image per page.
        while (_lastChar < Text.Length)
        {
            imagen = GetImage();
            images.Add(imagen);
        }
        return images;
    }
    public Image PrintToImage()
    {
        ArrayList images = PrintToImageArrayList();
        if (_pageNumber == 0 && (images.Count == 1))
        {
            return (Image)images[0];
        }
        else if (_pageNumber == 0 && (images.Count > 1))
        {
            // The canvas is sized for full-height pages, but pages may be shorter after auto-crop.
            // For example, three pages cropped to 100 pixels are drawn at 0, 100 and 200 on a
            // canvas that is 3*_height tall, and the final Crop trims the unused space below them.
            Image fullImage = new Bitmap(_width, _height * images.Count);
            Graphics g = Graphics.FromImage(fullImage);
            int hpos = 0;
            foreach (Image imagePart in images)
            {
                g.DrawImageUnscaled(imagePart, new Point(0, hpos));
                hpos = hpos + imagePart.Height;
            }
            fullImage = Crop(fullImage);
            return fullImage;
        }
        else if (_pageNumber > images.Count)
        {
            // A page number above the page count is clamped to the last page, and the clamped
            // value is kept in _pageNumber.
            _pageNumber = images.Count;
            return (Image)images[_pageNumber - 1];
        }
        else
        {
            return (Image)images[_pageNumber - 1];
        }

    }
    public Image PrintToImage(string richText, int pageNumber)
    {
        Rtf = richText;
        _pageNumber = pageNumber;
        return PrintToImage();
    }
    public Image PrintToImage(int pageNumber)
    {
        _pageNumber = pageNumber;
        return PrintToImage();
    }
    public Image PrintToImage(int width, int height)
    {
        _width = width;
        _height = height;
        return PrintToImage();
    }
    public Image PrintToImage(string richText)
    {
        Rtf = richText;
        return PrintToImage();
    }
    public Image PrintToImage(string richText, int width, int height)
    {
        Rtf = richText;
        _width = width;
        _height = height;
        return PrintToImage();
    }
    public Image PrintToImage(string richText, int width, int height, int pageNumber)
    {
        Rtf = richText;
        _width = width;
        _height = height;
        _pageNumber = pageNumber;
        return PrintToImage();
    }
    public Image PrintToImage(string richText, int width, int height, int pageNumber, bool autoCrop)
    {
        Rtf = richText;
        _width = width;
        _height = height;
        _pageNumber = pageNumber;
        _autoCrop = autoCrop;
        return PrintToImage();
    }
    public static byte[] ConvertImageToByteArray(Image imageToConvert)
    {
        byte[] Ret;


        using (MemoryStream ms = new MemoryStream())
        {
            // ToArray returns the whole stream whatever its Position is, so the buffer holds the
            // complete BMP file, header included.
            imageToConvert.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
            ms.Position = 0;
            Ret = ms.ToArray();
        }


        return Ret;

    }
    public byte[] PrintToByteArray()
    {
        return ConvertImageToByteArray(this.PrintToImage());
    }
    public byte[] PrintToByteArray(int width, int height)
    {
        return ConvertImageToByteArray(this.PrintToImage(width, height));
    }
    public byte[] PrintToByteArray(string richText)
    {
        return ConvertImageToByteArray(this.PrintToImage(richText));
    }
    public byte[] PrintToByteArray(string richText, int width, int height)
    {
        return ConvertImageToByteArray(this.PrintToImage(richText, width, height));
    }
    public byte[] PrintToByteArray(string richText, int width, int height, int pageNumber)
    {
        return ConvertImageToByteArray(this.PrintToImage(richText, width, height, pageNumber));
    }
    public byte[] PrintToByteArray(string richText, int width, int height, int pageNumber, bool autoCrop)
    {
        return ConvertImageToByteArray(this.PrintToImage(richText, width, height, pageNumber, autoCrop));
    }
    public static Image Crop(Image img, int Top, int Left, int Width, int Height)
    {
        Bitmap cropBmp = new Bitmap(Width, Height);

        Graphics g = Graphics.FromImage(cropBmp);

        // The source is drawn shifted by minus Left and minus Top. With Top 10 and Left 5, the
        // source pixel at (5,10) lands at (0,0) and everything outside Width by Height is dropped.
        g.DrawImageUnscaled(img, Left * -1, Top * -1, cropBmp.Width, cropBmp.Height);

        return cropBmp;
    }
    public static Image Crop(Image img, int Width, int Height)
    {
        return Crop(img, 0, 0, Width, Height);
    }
    public static Image Crop(Image img, Color MaskColor)
    {
        Bitmap imgBmp = new Bitmap(img);
        Graphics g = Graphics.FromImage(imgBmp);
        Color temp = Color.White;
        Color mask = MaskColor;

        int leftPos = 0;
        int topPos = 0;
        int RightPos = imgBmp.Width;
        int bottomPos = imgBmp.Height;


        // Scans rows from the top. The first row that holds a pixel of a different colour from the
        // mask sets topPos, and the first such pixel in that row sets leftPos.
        for (int y = 0; y < imgBmp.Height; y++)
        {
            for (int x = 0; x < imgBmp.Width; x++)
            {
                temp = imgBmp.GetPixel(x, y);
                if (temp.ToArgb() != mask.ToArgb())
                {
                    leftPos = x;
                    break;
                }
            }
            if (temp.ToArgb() != mask.ToArgb())
            {
                topPos = y;
                break;
            }
        }

        // Later rows may have content further to the left, so each row from topPos on is checked
        // left of the current leftPos, which can only move leftPos to the left.
        for (int y = topPos; y < imgBmp.Height; y++)
        {
            for (int x = 0; x < leftPos; x++)
            {
                if (imgBmp.GetPixel(x, y).ToArgb() != mask.ToArgb())
                {
                    leftPos = x;
                    break;
                }
            }
        }

        // Despite the names, y walks columns from right to left and x walks rows from bottom to
        // top. The first column with content sets RightPos, and the lowest such pixel in that
        // column sets bottomPos, both exclusive.
        for (int y = imgBmp.Width - 1; y > 0; y--)
        {
            for (int x = imgBmp.Height - 1; x > 0; x--)
            {
                temp = imgBmp.GetPixel(y, x);
                if (temp.ToArgb() != mask.ToArgb())
                {
                    bottomPos = x + 1;
                    break;
                }
            }
            if (temp.ToArgb() != mask.ToArgb())
            {
                RightPos = y + 1;
                break;
            }
        }

        // Other columns may reach lower, so each column in the kept range is scanned upward from
        // the bottom row to the current bottomPos to push bottomPos down. If the image is entirely
        // mask colour, the bounds stay at the full image size and nothing is trimmed.
        for (int x = leftPos; x < RightPos; x++)
        {
            for (int y = imgBmp.Height - 1; y >= bottomPos; y--)
            {
                if (imgBmp.GetPixel(x, y).ToArgb() != mask.ToArgb())
                {
                    bottomPos = y + 1;
                    break;
                }
            }
        }

        return Crop(img, topPos, leftPos, RightPos - leftPos, bottomPos - topPos);
    }
    public static Image Crop(Image img)
    {
        Bitmap imgBmp = new Bitmap(img);
        // The bottom-right pixel is taken as the background colour to trim.
        Color mask = imgBmp.GetPixel(imgBmp.Width - 1, imgBmp.Height - 1);

        return Crop(img, mask);
    }
}
