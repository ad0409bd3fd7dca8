// Stand-in for iTextSharp 5 (not served by any registry): only the members Export.cs calls, drawing
// with PDFsharp 6. Coordinates are iTextSharp's: points from the page's bottom-left corner, y up.
using System;
using System.Collections.Generic;
using System.IO;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;
using iTextSharp.text.pdf;

namespace iTextSharp.text
{
    public class Rectangle
    {
        internal Rectangle(float width, float height)
        {
            Width = width;
            Height = height;
        }

        public float Width { get; }
        internal float Height { get; }
    }

    public static class PageSize
    {
        public static readonly Rectangle A4 = new Rectangle(595, 842);
    }

    public class BaseColor
    {
        public static readonly BaseColor RED = new BaseColor(255, 0, 0);
        public static readonly BaseColor BLACK = new BaseColor(0, 0, 0);
        public static readonly BaseColor BLUE = new BaseColor(0, 0, 255);

        public BaseColor(int r, int g, int b)
        {
            Color = XColor.FromArgb(r, g, b);
        }

        internal XColor Color { get; }
    }

    /// <summary>
    /// A link text. Export only creates it; it draws nothing.
    /// </summary>
    public class Anchor
    {
        public Anchor(string text)
        {
        }

        public string Reference { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// A PNG image. Its default size is its pixel size in points.
    /// </summary>
    public class Image
    {
        private readonly XImage image;
        private float width;
        private float height;
        private float x;
        private float y;

        private Image(XImage image)
        {
            this.image = image;
            width = image.PixelWidth;
            height = image.PixelHeight;
        }

        public static Image GetInstance(string path)
        {
            return new Image(XImage.FromFile(path));
        }

        public static Image GetInstance(System.Drawing.Image image, System.Drawing.Imaging.ImageFormat format)
        {
            MemoryStream ms = new MemoryStream();
            image.Save(ms, format);
            ms.Position = 0;
            return new Image(XImage.FromStream(ms));
        }

        /// <summary>
        /// Transparent pixels take the given colour.
        /// </summary>
        public static Image GetInstance(System.Drawing.Image image, BaseColor color)
        {
            using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(image.Width, image.Height))
            {
                using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bitmap))
                {
                    g.Clear(System.Drawing.Color.FromArgb(color.Color.R, color.Color.G, color.Color.B));
                    g.DrawImage(image, new System.Drawing.Rectangle(0, 0, image.Width, image.Height));
                }
                return GetInstance(bitmap, System.Drawing.Imaging.ImageFormat.Png);
            }
        }

        /// <summary>
        /// Scales the image to the largest size that fits in w x h, keeping its aspect ratio.
        /// </summary>
        public void ScaleToFit(float w, float h)
        {
            float scale = Math.Min(w / image.PixelWidth, h / image.PixelHeight);
            width = image.PixelWidth * scale;
            height = image.PixelHeight * scale;
        }

        public void ScaleAbsolute(float w, float h)
        {
            width = w;
            height = h;
        }

        /// <summary>
        /// Places the image's lower-left corner.
        /// </summary>
        public void SetAbsolutePosition(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        internal void Draw(XGraphics gfx, double pageHeight)
        {
            gfx.DrawImage(image, x, pageHeight - y - height, width, height);
        }
    }

    /// <summary>
    /// A document of fixed-size pages. A page is only made when something is drawn on it, so
    /// NewPage after an empty page adds nothing. Close saves to the writer's stream and closes it.
    /// </summary>
    public class Document
    {
        internal readonly PdfDocument pdf = new PdfDocument();
        internal readonly Rectangle pageSize;
        internal PdfWriter writer;
        private XGraphics gfx;
        private bool closed;

        public Document(Rectangle pageSize)
        {
            this.pageSize = pageSize;
        }

        /// <summary>
        /// Nothing to do: pages are made on first use, and PDFsharp applies the security
        /// settings when it saves.
        /// </summary>
        public void Open()
        {
        }

        public void AddTitle(string title)
        {
            pdf.Info.Title = title;
        }

        public void Add(Image image)
        {
            image.Draw(Graphics, pageSize.Height);
        }

        public void NewPage()
        {
            if (gfx == null) return;
            gfx.Dispose();
            gfx = null;
            writer.DirectContent.Reset();
        }

        public void Close()
        {
            if (closed) return;
            closed = true;
            try
            {
                if (gfx != null) gfx.Dispose();
                if (pdf.PageCount > 0) pdf.Save(writer.stream, false);
            }
            finally
            {
                writer.stream.Close();
            }
        }

        /// <summary>
        /// The graphics of the current page, which is added on first use.
        /// </summary>
        internal XGraphics Graphics
        {
            get
            {
                if (gfx == null)
                {
                    PdfPage page = pdf.AddPage();
                    page.Width = XUnit.FromPoint(pageSize.Width);
                    page.Height = XUnit.FromPoint(pageSize.Height);
                    gfx = XGraphics.FromPdfPage(page);
                }
                return gfx;
            }
        }
    }
}

namespace iTextSharp.text.pdf
{
    public class PdfWriter
    {
        public const int ALLOW_PRINTING = 4 | 2048;
        public const int ALLOW_COPY = 16;

        private readonly Document document;
        internal readonly Stream stream;

        private PdfWriter(Document document, Stream stream)
        {
            this.document = document;
            this.stream = stream;
            DirectContent = new PdfContentByte(document);
        }

        public static PdfWriter GetInstance(Document document, Stream stream)
        {
            PdfWriter writer = new PdfWriter(document, stream);
            document.writer = writer;
            return writer;
        }

        public PdfContentByte DirectContent { get; }

        /// <summary>
        /// Encrypts with RC4, 128-bit when strength is true, else 40-bit. A null owner password
        /// gets a random one, so the user password grants only the given permissions.
        /// </summary>
        public void SetEncryption(bool strength, string userPassword, string ownerPassword, int permissions)
        {
            var settings = document.pdf.SecuritySettings;
            if (strength) document.pdf.SecurityHandler.SetEncryptionToV2With128Bits();
            else document.pdf.SecurityHandler.SetEncryptionToV1();
            settings.UserPassword = userPassword;
            settings.OwnerPassword = ownerPassword ?? Guid.NewGuid().ToString("N");
            settings.PermitPrint = (permissions & 4) != 0;
            settings.PermitFullQualityPrint = (permissions & 2048) != 0;
            settings.PermitExtractContent = (permissions & ALLOW_COPY) != 0;
            settings.PermitModifyDocument = false;
            settings.PermitAnnotations = false;
            settings.PermitFormsFill = false;
            settings.PermitAssembleDocument = false;
        }

        public void Close()
        {
            document.Close();
        }
    }

    /// <summary>
    /// Draws on the document's current page. The state (fill colour, line width and dash) goes
    /// back to the PDF defaults on each new page.
    /// </summary>
    public class PdfContentByte
    {
        private readonly Document document;
        private readonly Dictionary<string, XFont> fonts = new Dictionary<string, XFont>();
        private XFont font;
        private XSolidBrush fill;
        private double lineWidth;
        private double dashOn;
        private double dashOff;
        private double dashPhase;
        private double textX;
        private double textY;
        private List<List<XPoint>> path = new List<List<XPoint>>();

        internal PdfContentByte(Document document)
        {
            this.document = document;
            Reset();
        }

        internal void Reset()
        {
            fill = new XSolidBrush(XColors.Black);
            lineWidth = 1;
            dashOff = 0;
            path = new List<List<XPoint>>();
        }

        private double Top(double y)
        {
            return document.pageSize.Height - y;
        }

        /// <summary>
        /// Text needs no begin or end in PDFsharp.
        /// </summary>
        public void BeginText()
        {
        }

        public void EndText()
        {
        }

        public void SetFontAndSize(BaseFont bf, float size)
        {
            string key = bf.FamilyName + "|" + size;
            if (!fonts.TryGetValue(key, out font))
            {
                font = new XFont(bf.FamilyName, size, XFontStyleEx.Regular, new XPdfFontOptions(bf.Encoding));
                fonts[key] = font;
            }
        }

        public void SetTextMatrix(float x, float y)
        {
            textX = x;
            textY = y;
        }

        /// <summary>
        /// Draws the text with its baseline starting at the text point, which then moves past it.
        /// </summary>
        public void ShowText(string text)
        {
            XGraphics gfx = document.Graphics;
            gfx.DrawString(text, font, fill, textX, Top(textY), XStringFormats.BaseLineLeft);
            textX += gfx.MeasureString(text, font).Width;
        }

        public void SetColorFill(BaseColor color)
        {
            fill = new XSolidBrush(color.Color);
        }

        public void SetLineWidth(float w)
        {
            lineWidth = w;
        }

        /// <summary>
        /// An off length of 0 gives a solid line.
        /// </summary>
        public void SetLineDash(float on, float off, float phase)
        {
            dashOn = on;
            dashOff = off;
            dashPhase = phase;
        }

        public void MoveTo(float x, float y)
        {
            path.Add(new List<XPoint> { new XPoint(x, Top(y)) });
        }

        public void LineTo(float x, float y)
        {
            path[path.Count - 1].Add(new XPoint(x, Top(y)));
        }

        /// <summary>
        /// Strokes the lines since the last Stroke in black with the current width and dash.
        /// </summary>
        public void Stroke()
        {
            XPen pen = new XPen(XColors.Black, lineWidth);
            if (dashOff > 0)
            {
                // PDFsharp measures dashes in line widths.
                pen.DashStyle = XDashStyle.Custom;
                pen.DashPattern = new[] { dashOn / lineWidth, dashOff / lineWidth };
                pen.DashOffset = dashPhase / lineWidth;
            }
            foreach (List<XPoint> line in path)
            {
                if (line.Count > 1) document.Graphics.DrawLines(pen, line.ToArray());
            }
            path = new List<List<XPoint>>();
        }

        public void AddImage(Image image)
        {
            image.Draw(document.Graphics, document.pageSize.Height);
        }
    }

    /// <summary>
    /// A font for PDFsharp: "Helvetica" and "Helvetica-Bold" are Liberation Sans, and any other
    /// name is a font file path, embedded with Unicode (Identity-H) encoding.
    /// </summary>
    public class BaseFont
    {
        public const string CP1252 = "Cp1252";
        public const string IDENTITY_H = "Identity-H";

        private static readonly FileFontResolver resolver = new FileFontResolver();

        private BaseFont(string familyName, PdfFontEncoding encoding)
        {
            FamilyName = familyName;
            Encoding = encoding;
        }

        internal string FamilyName { get; }
        internal PdfFontEncoding Encoding { get; }

        public static BaseFont CreateFont(string name, string encoding, bool embedded)
        {
            string file = name;
            if (name == "Helvetica") file = "/usr/share/fonts/truetype/liberation2/LiberationSans-Regular.ttf";
            else if (name == "Helvetica-Bold") file = "/usr/share/fonts/truetype/liberation2/LiberationSans-Bold.ttf";
            if (GlobalFontSettings.FontResolver == null) GlobalFontSettings.FontResolver = resolver;
            resolver.files[name] = file;
            return new BaseFont(name, encoding == IDENTITY_H ? PdfFontEncoding.Unicode : PdfFontEncoding.WinAnsi);
        }

        /// <summary>
        /// Serves each font file under the name it was created with.
        /// </summary>
        private class FileFontResolver : IFontResolver
        {
            internal readonly Dictionary<string, string> files = new Dictionary<string, string>();

            public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
            {
                return files.ContainsKey(familyName) ? new FontResolverInfo(familyName) : null;
            }

            public byte[] GetFont(string faceName)
            {
                return File.ReadAllBytes(files[faceName]);
            }
        }
    }
}
