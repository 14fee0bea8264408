/*
 * Renders rich text into bitmap pages and returns them as images or BMP bytes.
 * PrintToImageArrayList resets _lastChar and calls GetImage until _lastChar reaches the text
 * length. Each call draws from _lastChar into a new _width x _height bitmap and stores Print's
 * return value as the next start. PrintToImage then returns the only page, stacks all pages when
 * _pageNumber is 0, or picks one page counting from 1. The PrintToImage and PrintToByteArray
 * overloads write their arguments into the fields, so those settings stay for later calls.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Security.Permissions;
using System.Windows.Forms;
using System.IO;
using System.Collections;

public class RTFConverter
{
    /// <summary>
    /// Start index in Text for the next page; only PrintToImageArrayList resets it, and each
    /// GetImage call moves it forward.
    /// </summary>
    private int _lastChar;
    /// <summary>
    /// 0 asks PrintToImage for all pages stacked into one image; a positive value picks that page,
    /// counting from 1.
    /// </summary>
    private int _pageNumber;
    public RichTextImager _Rtf = new RichTextImager();
    /// <summary>
    /// Page bitmap size in pixels, 640 by 480 unless a constructor, setter or overload changes it.
    /// </summary>
    private int _width = 640;
    private int _height = 480;
    private bool _autoCrop = true;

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
        Rtf = richText;
    }
    public RTFConverter(string richText, int width, int height)
    {
        Rtf = richText;
        _width = width;
        _height = height;
    }
    public RTFConverter(string richText, int width, int height, int pageNumber)
    {
        Rtf = richText;
        _width = width;
        _height = height;
        _pageNumber = pageNumber;
    }
    public RTFConverter(string richText, int width, int height, int pageNumber, bool autoCrop)
    {
        Rtf = richText;
        _width = width;
        _height = height;
        _pageNumber = pageNumber;
        _autoCrop = autoCrop;
    }

    public string Text
    {
        get { return _Rtf.Text; }
        set { _Rtf.Text = value; }
    }
    public string Rtf
    {
        get
        {
            // Asserts unrestricted UIPermission so that the access to _Rtf.Rtf is not blocked by a
            // code access security check of callers lacking that permission.
            new System.Security.Permissions.UIPermission(System.Security.Permissions.PermissionState.Unrestricted).Assert();
            return _Rtf.Rtf;
        }
        set
        {
            new System.Security.Permissions.UIPermission(System.Security.Permissions.PermissionState.Unrestricted).Assert();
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
        // The exception message goes to Logger.WriteError and is not rethrown, so callers get no
        // sign that the file failed to load.
        try
        {
            _Rtf.LoadFile(FilePath);
        }
        catch (Exception ex)
        {
            Logger.WriteError("Problem z otwarciem RTF-a:\n" + ex.Message);
        }
    }
    /// <summary>
    /// Each call renders one page, from _lastChar to the end of the text, into a fresh bitmap; the
    /// page is cropped only when _autoCrop is true.
    /// </summary>
    private Image GetImage()
    {
        Image i = new Bitmap(_width, _height);
        Graphics g = Graphics.FromImage(i);
        try
        {
            int charFitted = _Rtf.Print(_lastChar, Text.Length, g, new Rectangle(new Point(0, 0), new Size(_width, _height)));
            _lastChar = charFitted;
        }
        catch (SystemException Ex)
        {
            // On a rendering failure the error message is drawn into the page instead, and
            // _lastChar moves to the end of the text.
            g.DrawString(string.Format("Unable to render text. {0}", Ex.Message), new Font("Arial", 10f, FontStyle.Regular, GraphicsUnit.Point), Brushes.Black, new Point(0, 0));
            _lastChar = Text.Length;
        }
        if (_autoCrop)
        {
            return Crop(i);
        }
        else
        {
            return i;
        }
    }
    public ArrayList PrintToImageArrayList()
    {
        ArrayList Images = new ArrayList();
        Image i;
        // For empty text the list holds a single 1x1 bitmap, so it is never empty, which
        // PrintToImage relies on when it reads images[0].
        if (Text.Length < 1)
        {
            i = new Bitmap(1, 1);
            Images.Add(i);
            return Images;
        }
        // _lastChar is reset here, so every call on the same instance starts from the beginning
        // of the text.
        _lastChar = 0;
        // The first page is rendered before the loop test, so text that fits one page produces
        // exactly one image.
        i = this.GetImage();
        Images.Add(i);
        while (_lastChar < Text.Length)
        {
            i = this.GetImage();
            Images.Add(i);
        }
        return Images;
    }
    public Image PrintToImage()
    {
        ArrayList images = PrintToImageArrayList();
        if (_pageNumber == 0 && images.Count == 1)
        {
            return (Image)images[0];
        }
        else if (_pageNumber == 0 && images.Count > 1)
        {
            // The canvas is tall enough for every page at full height. The offset n advances by
            // each page's real height, so cropped pages sit with no gaps: pages 400, 480 and 120
            // pixels high land at y = 0, 400 and 880 on a 1440-pixel canvas.
            Image i = new Bitmap(_width, (_height * images.Count));
            Graphics g = Graphics.FromImage(i);

            int n = 0;
            foreach (Image img in images)
            {
                g.DrawImageUnscaled(img, new Point(0, n));
                n += img.Height;
            }
            // The stacked result is trimmed even when _autoCrop is false.
            i = Crop(i);
            return i;
        }
        else
        {
            // A page number past the last page is clamped and written back: asking for page 5 of 3
            // returns page 3 and leaves _pageNumber at 3.
            if (_pageNumber > images.Count)
            {
                _pageNumber = images.Count;
                return (Image)images[_pageNumber - 1];
            }
            else
            {
                return (Image)images[_pageNumber - 1];
            }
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
    /// <summary>
    /// Encodes the image as BMP in memory; ToArray copies the whole stream content.
    /// </summary>
    public static byte[] ConvertImageToByteArray(Image imageToConvert)
    {
        byte[] ret;
        using (MemoryStream ms = new MemoryStream())
        {
            imageToConvert.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
            ms.Position = 0;
            ret = ms.ToArray();
        }
        return ret;
    }
    public byte[] PrintToByteArray()
    {
        return ConvertImageToByteArray(PrintToImage());
    }
    public byte[] PrintToByteArray(int width, int height)
    {
        return ConvertImageToByteArray(PrintToImage(width, height));
    }
    public byte[] PrintToByteArray(string richText)
    {
        return ConvertImageToByteArray(PrintToImage(richText));
    }
    public byte[] PrintToByteArray(string richText, int width, int height)
    {
        return ConvertImageToByteArray(PrintToImage(richText, width, height));
    }
    public byte[] PrintToByteArray(string richText, int width, int height, int pageNumber)
    {
        return ConvertImageToByteArray(PrintToImage(richText, width, height, pageNumber));
    }
    public byte[] PrintToByteArray(string richText, int width, int height, int pageNumber, bool autoCrop)
    {
        return ConvertImageToByteArray(PrintToImage(richText, width, height, pageNumber, autoCrop));
    }
    /// <summary>
    /// Note the order Top before Left. The source is drawn shifted by (-Left, -Top), so the pixel
    /// at (Left, Top) lands at the origin and anything outside the Width x Height window is
    /// dropped. A zero or negative Width or Height makes the Bitmap constructor throw.
    /// </summary>
    public static Image Crop(Image img, int Top, int Left, int Width, int Height)
    {
        Bitmap bmp = new Bitmap(Width, Height);
        Graphics g = Graphics.FromImage(bmp);
        g.DrawImageUnscaled(img, Left * -1, Top * -1, bmp.Width, bmp.Height);
        return bmp;
    }
    public static Image Crop(Image img, int Width, int Height)
    {
        return Crop(img, 0, 0, Width, Height);
    }
    /// <summary>
    /// Returns the smallest region holding every pixel whose ARGB differs from MaskColor. The first
    /// pass sets Top to the first row with content and Left from that row. The second scans columns
    /// from the right, each from the bottom up, for Right and Bottom. If every pixel matches, no
    /// bound moves and a full-size copy is returned.
    /// </summary>
    public static Image Crop(Image img, Color MaskColor)
    {
        Bitmap bmp = new Bitmap(img);
        Graphics g = Graphics.FromImage(bmp);
        Color ClipColor = Color.White;
        Color MColor = MaskColor;
        int Top = 0;
        int Left = 0;
        int Right = bmp.Width;
        int Bottom = bmp.Height;
        for (int v = 0; v < bmp.Height; v++)
        {
            for (int h = 0; h < bmp.Width; h++)
            {
                // GetPixel takes (x, y); v runs over the height and h over the width.
                ClipColor = bmp.GetPixel(h, v);
                if (ClipColor.ToArgb() != MColor.ToArgb())
                {
                    Left = h;
                    break;
                }
            }
            if (ClipColor.ToArgb() != MColor.ToArgb())
            {
                Top = v; break;
            }
        }
        for (int v = bmp.Width - 1; v > 0; v += -1)
        {
            for (int h = bmp.Height - 1; h > 0; h += -1)
            {
                ClipColor = bmp.GetPixel(v, h);
                if (ClipColor.ToArgb() != MColor.ToArgb())
                {
                    Bottom = h + 1;
                    break;
                }
            }
            if (ClipColor.ToArgb() != MColor.ToArgb())
            {
                Right = v + 1;
                break;
            }
        }
        // Left and Bottom above come from one row and one column; content further left or lower
        // in other rows and columns widens them.
        for (int v = Top; v < bmp.Height; v++)
        {
            for (int h = 0; h < Left; h++)
            {
                if (bmp.GetPixel(h, v).ToArgb() != MColor.ToArgb())
                {
                    Left = h;
                    break;
                }
            }
        }
        // Only rows below the current Bottom are checked, from the bottom up, so the first hit in
        // a column is its lowest content pixel.
        for (int h = Left; h < Right; h++)
        {
            for (int v = bmp.Height - 1; v >= Bottom; v--)
            {
                if (bmp.GetPixel(h, v).ToArgb() != MColor.ToArgb())
                {
                    Bottom = v + 1;
                    break;
                }
            }
        }
        // Example on a 10x10 image with content at (3,2), (1,5) and (7,8): the passes give Top 2,
        // Left 3, Right 8 and Bottom 9, then Left drops to 1, giving Crop(img, 2, 1, 7, 7).
        return Crop(img, Top, Left, Right - Left, Bottom - Top);
    }
    public static Image Crop(Image img)
    {
        Bitmap bmp = new Bitmap(img);
        // The bottom-right pixel is taken as the background, so if that corner holds content, the
        // image is trimmed against that content's color.
        Color color = bmp.GetPixel(bmp.Width - 1, bmp.Height - 1);
        return Crop(img, color);
    }
}
