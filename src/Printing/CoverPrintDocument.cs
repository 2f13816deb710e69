using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using Un4seen.Bass.AddOn.Tags;
using CDBurnerXP.Controls;
using CDBurnerXP.Tools;

namespace CDBurnerXP.Printing
{
    /// <summary>
    /// includes all the needed values
    /// </summary>
    public class CoverPrintDocument : PrintDocument
    {

        /// <summary>
        /// contains the type of cover to create
        /// </summary>
        private CoverType m_CoverType;

        /// <summary>
        /// Ths path if the cover image
        /// </summary>
        private string m_ImagePath;

        /// <summary>
        /// Path of the cover image for the inside
        /// </summary>
        private string m_ImageInsidePath;

        /// <summary>
        /// Use ID3-Tags instead of file names
        /// </summary>
        private bool m_UseAudioTags = false;

        /// <summary>
        /// This number will be printed on thecase
        /// </summary>
        private int m_Number = 0;

        /// <summary>
        /// Loaded Image object using the m_ImagePath
        /// </summary>
        private Image m_Image = null;

        /// <summary>
        /// Loaded Image object using the m_ImageInsidePath
        /// </summary>
        private Image m_ImageInside = null;


        private bool useCoverImage;
        public bool UseCoverImage
        {
            get { return useCoverImage; }
            set { useCoverImage = value; }
        }


        /// <summary>
        /// Format of filenames is needed for audio cd
        /// </summary>
        public string DisplayFormat
        {
            get
            {
                return m_DisplayFormat;
            }
            set
            {
                m_DisplayFormat = value;
            }
        }

        public bool UseAudioTags
        {
            get
            {
                return m_UseAudioTags;
            }
            set
            {
                m_UseAudioTags = value;
            }
        }

        /// <summary>
        /// setting a new path disposes the loaded image
        /// </summary>
        public string ImagePath
        {
            get
            {
                return m_ImagePath;
            }
            set
            {
                // Only a changed path drops the loaded image, so assigning the same path again
                // keeps it.
                if (this.m_ImagePath != value)
                {
                    this.m_ImagePath = value;

                    if (m_Image != null)
                        m_Image.Dispose();

                    m_Image = null;
                }
            }
        }

        /// <summary>
        /// setting a new path disposes the loaded image
        /// </summary>
        public string ImageInsidePath
        {
            get
            {
                return m_ImageInsidePath;
            }
            set
            {
                if (this.m_ImageInsidePath != value)
                {
                    this.m_ImageInsidePath = value;

                    if (m_ImageInside != null)
                        m_ImageInside.Dispose();

                    m_ImageInside = null;
                }
            }
        }

        protected Image ImageInside
        {
            get
            {
                // A null or empty path means no inside image. A file that fails to load also
                // yields null, so drawing just leaves that area empty.
                if (string.IsNullOrEmpty(m_ImageInsidePath))
                    return null;

                if (m_ImageInside != null)
                    return m_ImageInside;

                try
                {
                    return m_ImageInside = Image.FromFile(m_ImageInsidePath);
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        protected Image Image
        {
            get
            {
                // A null or empty path means no image. A load failure yields null instead of
                // stopping the print.
                if (string.IsNullOrEmpty(m_ImagePath))
                    return null;

                if (m_Image != null)
                    return m_Image;

                try
                {
                    return m_Image = Image.FromFile(m_ImagePath);
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        public string Title
        {
            get
            {
                return m_Title;
            }
            set
            {
                m_Title = value;
            }
        }

        public int Number
        {
            get
            {
                return m_Number;
            }
            set
            {
                m_Number = value;
            }
        }

        public DateTime Date
        {
            get
            {
                return m_Date;
            }
            set
            {
                m_Date = value;
            }
        }

        public CoverType CoverType
        {
            get
            {
                return m_CoverType;
            }
            set
            {
                m_CoverType = value;
            }
        }


        /// <summary>
        /// Callers replace the label prefixes through this live dictionary. The draw methods index
        /// all three keys, so removing one makes the indexer throw.
        /// </summary>
        public Dictionary<Translations, String> Translation
        {
            get
            {
                return this.m_Translation;
            }
        }

        private SizeF DVD_SIZE = new SizeF(1074.8f, 722.47f);
        private SizeF MINI_SIZE = new SizeF(631.92f, 341.58f);
        private SizeF CD_SIZE = new SizeF(952.76f, 470.44f);
        private SizeF CD_BACK_SIZE = new SizeF(590.55f, 460.63f);
        private Font m_HeaderFont = new Font("Tahoma", 8, FontStyle.Bold);
        private Dictionary<Translations, string> m_Translation = new Dictionary<Translations, string>();

        /// <summary>
        /// Filenames or ID3-Tags
        /// </summary>
        private List<CoverListItem> m_FilesAndFolders = new List<CoverListItem>();
        /// <summary>
        /// Format of the displayed file entries
        /// </summary>
        private string m_DisplayFormat = String.Empty;
        /// <summary>
        /// The title of the cover
        /// </summary>
        private string m_Title = "";
        /// <summary>
        /// The date attached to the cover
        /// </summary>
        private DateTime m_Date = DateTime.Now;


        /// <summary>
        /// Constructor sets the default values
        /// </summary>
        public CoverPrintDocument()
        {
            // set translations
            Translation[Translations.Date] = "Date: ";
            // Each label is followed directly by its value, so the trailing space is its
            // separator.
            Translation[Translations.No] = "No.: ";
            Translation[Translations.Title] = "Title: ";

            // OriginAtMargins false puts the graphics origin at the printable area, and
            // BoundingRectangle offsets by the hard margins to match.
            DefaultPageSettings.Landscape = true;
            OriginAtMargins = false;
        }

        public List<CoverListItem> FilesAndFolders
        {
            get
            {
                return m_FilesAndFolders;
            }
        }


        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);
            // Set before any drawing so all text on the page is anti-aliased.
            e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;  
            

            // SlimCD shares the standard layout. Any value not listed draws nothing, although
            // BoundingRectangle falls back to CD_SIZE.
            switch (this.CoverType)
            {
                case CoverType.DVD:
                    this.DrawDvdCase(e.Graphics);
                    break;
                case CoverType.SlimCD:
                case CoverType.Standard:
                    this.DrawStandardCase(e.Graphics);
                    break;
                case CoverType.StandardBack:
                    this.DrawStandardCaseBack(e.Graphics);
                    break;
                case CoverType.MiniDisc:
                    this.DrawMiniCase(e.Graphics);
                    break;
            }
        }

        protected override void OnQueryPageSettings(QueryPageSettingsEventArgs e)
        {
            base.OnQueryPageSettings(e);
            // Every page is forced to landscape whatever the print dialog chose, because all case
            // sizes assume it.
            e.PageSettings.Landscape = true;
        }

        public enum Translations : int
        {
            Title = 0,
            No = 1,
            Date = 2
        }

        protected RectangleF BoundingRectangle
        {
            get
            {
                SizeF tempSize;
                switch(CoverType)
                {
                    case CoverType.DVD :
                        tempSize = DVD_SIZE;
                        break;
                    case CoverType.MiniDisc :
                        tempSize = MINI_SIZE;
                        break;
                    case CoverType.StandardBack :
                        tempSize = CD_BACK_SIZE;
                        break;
                    case CoverType.SlimCD :
                    case CoverType.Standard :
                    default :
                        tempSize = CD_SIZE;
                        break;
                }
                
                float left, top;
                // Bounds reflect the Landscape flag set in the constructor, so Width is the long
                // side the case sizes are laid out for.
                Rectangle x = DefaultPageSettings.Bounds;

                // Centres the case on the full page and then subtracts the hard margin, because
                // with OriginAtMargins false the graphics origin is the printable area's corner.
                // Example: bounds 1100 wide, CD_SIZE 952.76, hard margin 25: (1100 - 952.76) / 2 -
                // 25 = 48.62.
                left = (x.Width - tempSize.Width) / 2;
                left -= DefaultPageSettings.HardMarginX;

                top = (DefaultPageSettings.Bounds.Height - tempSize.Height) / 2;
                top -= DefaultPageSettings.HardMarginY;

                return new RectangleF(left, top, tempSize.Width, tempSize.Height);

            }
        }
        

        /// <summary>
        /// draws a dvd case into the specified graphics object
        /// </summary>
        /// <param name="g"></param>
        private void DrawDvdCase(Graphics g)
        {
            if (useCoverImage && Image != null)
            {
                // With a cover image, it alone fills the whole case area, and no border, text or
                // file list is printed.
                g.DrawImage(Image, BoundingRectangle);
                return;
            }

            Font ver_fnt = new Font("Tahoma", 12, FontStyle.Bold);
            Pen border = new Pen(Color.Gray, 0.8f);
            Pen line = new Pen(Color.LightGray, 0.8f);
            RectangleF print = BoundingRectangle;

            // draw case border
            g.DrawRectangle(border, print.X, print.Y, print.Width, print.Height);
            // draw case header and footer information
            g.DrawString(Translation[Translations.Title] + Title, this.m_HeaderFont, Brushes.Black, print.X + 3.82f, print.Y + 7.82f);
            // Zero or negative numbers are left off the cover.
            if (Number > 0)
                g.DrawString(Translation[Translations.No] + Number.ToString(), this.m_HeaderFont, Brushes.Black, print.X + 448.82f, print.Y + 7.82f);
            g.DrawString(Translation[Translations.Date] + Date.ToShortDateString(), this.m_HeaderFont, Brushes.Black, print.X + 3.82f, print.Y + 26.82f);
            // draw middle seperator
            g.DrawLine(border, print.X + 5.82f, print.Y + 42.82f, print.X + 502.82f, print.Y + 42.82f);

            // draw case side information rotated for vertical reading while case is closed
            g.DrawRectangle(border, print.X + 509.87f, print.Y, 55.12f, 722.47f);
            g.RotateTransform(90);
            if (Number > 0)
                g.DrawString(Number.ToString(), ver_fnt, Brushes.Black, print.Y + 10, -print.Right + print.Width / 2 - 10);
            g.DrawString(Title, ver_fnt, Brushes.Black, print.Y + 50, -print.Right + print.Width / 2 - 10);
            g.DrawString(Date.ToShortDateString(), ver_fnt, Brushes.Black, print.Y + 600, -print.Right + print.Width / 2 - 10);
            // reset the transformation
            g.ResetTransform();
            
            // draw the case front information
            float height = g.MeasureString(Title, ver_fnt).Height;
            // The title box is one line of the spine font high and 483 wide. NoWrap keeps a long
            // title on that line.
            RectangleF textrect = new RectangleF(print.X + 578.82f, print.Y + 527.64f, 483, height);
            g.DrawRectangle(line, textrect.X, textrect.Y, textrect.Width, textrect.Height);
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.FormatFlags = StringFormatFlags.NoWrap;
            g.DrawString(Title, ver_fnt, Brushes.Black, textrect, format);

            // draw the case front image
            Rectangle image_rect = new Rectangle((int)print.X + 579, (int)print.Y + 29, 476, 470);
            if (Image != null)
                g.DrawImage(Image, image_rect);

            border.Dispose();
            line.Dispose();
            format.Dispose();
            ver_fnt.Dispose();

            // draw the file info
            // first 45 use 8, from 45 to 52 use 7, from 52 on use 6 as font size
            DrawCaseInfo(g, 6.82f, 45.82f, 385, 675f, 0, m_FilesAndFolders.Count <= 45 ? 8 : m_FilesAndFolders.Count <= 52 ? 7 : 6);
        }

        /// <summary>
        /// Draws the list of files into the specified graphics object
        /// </summary>
        /// <param name="g">graphics</param>
        /// <param name="leftOffset">x-offset of text regions</param>
        /// <param name="topOffset">y-offset of text regions</param>
        /// <param name="fileInfoWidth">width file-name area</param>
        /// <param name="fileInfoHeight">calculated height of file-name area</param>
        /// <param name="startIndex">where to start with the files</param>
        /// <param name="fontSize">fontSize to be used</param>
        /// <returns>number of entries gone through, drawn or not</returns>
        private int DrawCaseInfo(Graphics g, float leftOffset, float topOffset, float fileInfoWidth, float fileInfoHeight, int startIndex, float fontSize)
        {
            // One font size for all rows, chosen by the caller from the entry count.
            Font fnt = new Font("Tahoma", fontSize, FontStyle.Regular);
            float heigth = g.MeasureString("0", fnt).Height;
            StringFormat format = new StringFormat();
            format.FormatFlags = StringFormatFlags.NoWrap;
            RectangleF print = BoundingRectangle;
            // Lines that fit are floor(area height / line height). Example: 675 / 14 gives 48.
            // When startIndex is past the end, linesToPrint goes negative and nothing is drawn.
            int numberOfLines = (int)Math.Floor((fileInfoHeight) / heigth);
            int linesToPrint = Math.Min(numberOfLines, m_FilesAndFolders.Count - startIndex);

            // text print area
            RectangleF textrect = new RectangleF(print.X + leftOffset, print.Y + topOffset, 20, heigth);

            // print file-name and additional information for all files in print span
            for (int i = startIndex; i < (startIndex + linesToPrint); i++)
            {
                // draw number
                if (!string.IsNullOrEmpty(m_FilesAndFolders[i].DisplayName))
                {
                    g.DrawString((i + 1).ToString(), fnt, Brushes.Black, textrect, format);
                    textrect.X += 22;
                    // prepare display string
                    // use tags or filenames to be printed and store it into tmpDisplayName
                    // use formatstring m_DisplayFormat to format the output string with the values 
                    // from ID3-Tags OR with default (as a fallback)
                    textrect.Width = fileInfoWidth;
                    TAG_INFO audioTags = null;
                    string tmpDisplayName = m_FilesAndFolders[i].DisplayName;
                    if (UseAudioTags)
                    {
                        audioTags = BassTags.BASS_TAG_GetFromFile(m_FilesAndFolders[i].FullPath);
                        string tmpTag = AudioTrack.FormatAudioTags(audioTags);

                        if (!string.IsNullOrEmpty(tmpTag))
                            tmpDisplayName = tmpTag;
                    }
                    // When the format is empty the display name is used unchanged. Tag
                    // placeholders are replaced only when tags were read, and otherwise stay as
                    // literal text.
                    string display = m_DisplayFormat;
                    if (!string.IsNullOrEmpty(m_DisplayFormat))
                    {
                        // "{default}" and "{filename}" get the tag text when tags were found.
                        // "{filenameWithoutExtension}" and "{extension}" always come from
                        // DisplayName.
                        display = display.Replace("{default}", tmpDisplayName);
                        display = display.Replace("{filename}", tmpDisplayName);
                        display = display.Replace("{filenameWithoutExtension}", Path.GetFileNameWithoutExtension(m_FilesAndFolders[i].DisplayName));
                        display = display.Replace("{fullPath}", m_FilesAndFolders[i].FullPath);
                        display = display.Replace("{extension}", Path.GetExtension(m_FilesAndFolders[i].DisplayName).TrimStart('.'));

                        if (audioTags != null)
                        {
                            // A null tag value passed to Replace removes the placeholder.
                            display = display.Replace("{album}", audioTags.album);
                            // CD-Text title and artist on the track take precedence over the
                            // file's tags.
                            if (m_FilesAndFolders[i].Track != null && !string.IsNullOrEmpty(m_FilesAndFolders[i].Track.CDTextTitle))
                                display = display.Replace("{title}", m_FilesAndFolders[i].Track.CDTextTitle);
                            else
                                display = display.Replace("{title}", audioTags.title);
                            if (m_FilesAndFolders[i].Track != null && !string.IsNullOrEmpty(m_FilesAndFolders[i].Track.CDTextArtist))
                                display = display.Replace("{artist}", m_FilesAndFolders[i].Track.CDTextArtist);
                            else
                                display = display.Replace("{artist}", audioTags.artist);
                            display = display.Replace("{trackNo}", audioTags.track);
                            display = display.Replace("{genre}", audioTags.genre);

                        }
                        // A format that reduces to an empty string falls back to the name chosen
                        // above.
                        tmpDisplayName = string.IsNullOrEmpty(display) ? tmpDisplayName : display;
                    }

                    // draw filename
                    g.DrawString(tmpDisplayName, fnt, Brushes.Black, textrect, format);
                    // Net shift is fileInfoWidth - 8, and the 100-wide box is right-aligned, so
                    // the extra info ends 92 past the name area.
                    textrect.X += fileInfoWidth + 2;
                    textrect.Width = 100;
                    textrect.X -= 10;
                    format.Alignment = StringAlignment.Far;
                    // print additional info
                    g.DrawString(m_FilesAndFolders[i].AdditionalInfo, fnt, Brushes.Black, textrect, format);
                    // The same StringFormat is reused for the next number and name, so it must go
                    // back to left alignment.
                    format.Alignment = StringAlignment.Near;
                    // Only drawn entries advance Y, and X returns to the column start for the next
                    // row.
                    textrect.Y += heigth;
                    textrect.X = print.X + leftOffset;
                }
            }
            fnt.Dispose();
            format.Dispose();
            // Counts the loop steps, entries with empty names too, so the next column starts
            // after them.
            return linesToPrint;
        }
        
        /// <summary>
        /// draws the back of a standard case into the specified graphics object
        /// </summary>
        /// <param name="g"></param>
        private void DrawStandardCaseBack(Graphics g)
        {
            if (useCoverImage && Image != null)
            {
                g.DrawImage(this.Image, BoundingRectangle);
                return;
            }

            // print casing area
            Pen border = new Pen(Color.Gray, 0.8f);
            RectangleF print = BoundingRectangle;
            g.DrawRectangle(border, print.X, print.Y, print.Width, print.Height);
            g.DrawRectangle(border, print.X + 23.62f, print.Y, 543.31f, 460.63f);

            // print header and footer information
            g.RotateTransform(90);
            if (Number > 0)
                g.DrawString(Number.ToString(), m_HeaderFont, Brushes.Black, print.Y + 5, -print.Right + print.Width - 20);
            g.DrawString(Title, m_HeaderFont, Brushes.Black, print.Y + 50, -print.Right + print.Width - 20);
            g.DrawString(Date.ToShortDateString(), m_HeaderFont, Brushes.Black, print.Y + 380, -print.Right + print.Width - 20);

            if (Number > 0)
                g.DrawString(Number.ToString(), m_HeaderFont, Brushes.Black, print.Y + 5, -print.Right + 5);
            g.DrawString(Title, m_HeaderFont, Brushes.Black, print.Y + 50, -print.Right + 5);
            g.DrawString(Date.ToShortDateString(), m_HeaderFont, Brushes.Black, print.Y + 380, -print.Right + 5);
            
            g.ResetTransform();
            border.Dispose();

            // draw the file info
            // first 30 use 8, from 30 to 34 use 7, from 34 on use 6 as font size
            DrawCaseInfo(g, 30, 8f, 415, 450, 0, m_FilesAndFolders.Count <= 30 ? 8 : m_FilesAndFolders.Count <= 34 ? 7 : 6);
        }

        /// <summary>
        /// draws a mini disc case into the specified graphics object
        /// </summary>
        /// <param name="g"></param>
        private void DrawMiniCase(Graphics g)
        {
            RectangleF print = BoundingRectangle;
            // Unlike the non-image branch, no border is drawn here and the file list is skipped.
            if (useCoverImage)
            {
                if (Image != null)
                {
                    // The front image fills the right half and the inside image the left half.
                    // Each is slightly larger than the half so the two meet without a gap.
                    g.DrawImage(Image, new RectangleF(print.X + print.Width / 2, print.Y, print.Width / 2 + 2, print.Bottom - print.Y + 1));
                }
                if (ImageInside != null)
                {
                    g.DrawImage(this.ImageInside, new RectangleF(print.X, print.Y, print.Width / 2, print.Bottom - print.Y + 1));
                }
            }
            else
            {
                Pen border = new Pen(Color.Gray, 0.8f);
                g.DrawRectangle(border, print.X, print.Y, print.Width, print.Height);
                // draw header
                g.DrawString(Translation[Translations.Title] + Title, this.m_HeaderFont, Brushes.Black, print.X + 7.09f, print.Y + 6.78f);
                if (Number > 0)
                    g.DrawString(Translation[Translations.No] + Number, this.m_HeaderFont, Brushes.Black, print.X + 260, print.Y + 6.78f);
                g.DrawString(Translation[Translations.Date] + Date.ToShortDateString(), this.m_HeaderFont, Brushes.Black, print.X + 7.09f, print.Y + 21.78f);

                // draw middle seperator
                g.DrawLine(border, print.X + 8.09f, print.Y + 35.78f, print.X + 8.09f + 297, print.Y + 35.78f);
                
                // draw image
                g.DrawLine(border, print.X + print.Width / 2, print.Y, print.X + print.Width / 2, print.Y + print.Height);
                if (Image != null)
                    g.DrawImage(Image, new RectangleF(print.X + print.Width / 2, print.Y, print.Width / 2, print.Height));
                border.Dispose();

                // draw the file info
                // first 20 use 8, from 20 to 23 use 7, from 23 on use 6 as font size
                DrawCaseInfo(g, 10, 40, 180, 300, 0, m_FilesAndFolders.Count <= 20 ? 8 : m_FilesAndFolders.Count <= 23 ? 7 : 6);
            }
        }

        /// <summary>
        /// draws a standard case into the specified graphics object
        /// </summary>
        /// <param name="g"></param>
        private void DrawStandardCase(Graphics g)
        {
            RectangleF print = BoundingRectangle;

            Pen border = new Pen(Color.Gray, 0.8f);
            // The getters call Image.FromFile whenever no image is held, so each is read once here
            // to test and draw the same instance.
            Image coverImage = Image, coverImageInside = ImageInside;
            if (useCoverImage)
            {
                if (coverImage != null)
                {
                    g.DrawImage(coverImage, new RectangleF(print.X + print.Width / 2, print.Y, print.Width / 2 + 2, print.Bottom - print.Y + 1));
                }
                if (coverImageInside != null)
                {
                    g.DrawImage(coverImageInside, new RectangleF(print.X, print.Y, print.Width / 2, print.Bottom - print.Y + 1));
                }
                g.DrawRectangle(border, print.X, print.Y, print.Width, print.Height);
                return;
            }
            // draw case border
            g.DrawRectangle(border, print.X, print.Y, print.Width, print.Height);
            // draw header
            g.DrawString(Translation[Translations.Title] + Title, this.m_HeaderFont, Brushes.Black, print.X + 11.81f, print.Y + 11.81f);
            if (Number > 0)
                g.DrawString(Translation[Translations.No] + Number, this.m_HeaderFont, Brushes.Black, print.X + 411.95f, print.Y + 11.81f);
            g.DrawString(Translation[Translations.Date] + Date.ToShortDateString(), this.m_HeaderFont, Brushes.Black, print.X + 11.81f, print.Y + 31.49f);

            // draw middle seperator
            g.DrawLine(border, print.X + 11.81f, print.Y + 46.49f, print.X + 11.81f + 450, print.Y + 46.49f);
            
            // draw separator between back and front
            g.DrawLine(border, print.X + 476.38f, print.Y, print.X + 476.38f, print.Bottom);
            
            border.Dispose();
            
            // draw the cover of the standard cd
            RectangleF coverRect = new RectangleF(print.X + 476.38f, print.Y, print.Width / 2 + 2, print.Bottom - print.Y + 1);
            if (coverImage != null)
            {
                // if there is a cover image, use standard font size and max number of files to display
                g.DrawImage(coverImage, coverRect);
                DrawCaseInfo(g, 15, 50f, 330, 420, 0, m_FilesAndFolders.Count <= 28 ? 8 : m_FilesAndFolders.Count <= 32 ? 7 : 6);
            }
            else
            {
                float fontSize;
                int filesDrawn;
                // if there is no cover image use smaller fonts, because there is more space
                if (m_FilesAndFolders.Count > 37)
                {
                    // Past 37 entries the list is split into two columns. The second call
                    // continues at the index returned by the first.
                    fontSize = m_FilesAndFolders.Count <= 59 ? 8 : m_FilesAndFolders.Count <= 67 ? 7 : 6;
                    // we don't care about the bottom border, let the lines go outside the printing zone(are not visible)
                    filesDrawn = DrawCaseInfo(g, 400, 8f, 360, print.Height - 8, 0, fontSize);
                    DrawCaseInfo(g, 15, 50f, 360, print.Height - 50, filesDrawn, fontSize);
                }
                else
                {
                    DrawCaseInfo(g, 15, 50f, 330, print.Height - 50, 0, m_FilesAndFolders.Count <= 28 ? 8 : m_FilesAndFolders.Count <= 32 ? 7 : 6);
                }
            }
        }
    }
}
