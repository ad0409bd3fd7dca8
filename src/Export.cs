/*
 * Writes one logger recording, kept in public static fields (group, alarm configurations, records,
 * chart bitmap), to a PDF, CSV or TXT file picked with one of three image buttons. Export_Shown
 * must run first, because it derives the date pattern, stop-mode label, time zone, unit, alarm
 * limits and in-range count that every exporter reads. The PDF path draws a summary page at
 * absolute coordinates and adds the chart. It then passes records 720 per page to DataPager or
 * DataPagerCN, which fill six 120-row columns through CreatePart and finish with CreateFooter.
 * CheckValueIsNormal flags readings outside the limits, and the language setting picks the Chinese
 * or English variant.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;
using Sunny.UI.Demo.App_Code;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.Caching;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace Sunny.UI.Demo
{
    /// <summary>
    /// Modal edit form from the UI library. pnlBtm, btnOK and btnCancel are inherited from
    /// UIEditForm, so InitializeComponent restyles them without creating them. The real actions are
    /// the three image buttons. Each opens a save dialog and calls the exporter that matches the
    /// current language.
    /// </summary>
    public class Export : UIEditForm
    {
        System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Releases the designer container, when one exists, before the base form disposes its own
        /// controls. The null check keeps disposal from failing when no components were registered.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The three export buttons, as wired by their Click handlers in InitializeComponent:
        /// uiImageButton1 starts the PDF export, uiImageButton2 the CSV export and uiImageButton3
        /// the TXT export.
        /// </summary>
        UIImageButton uiImageButton1;
        UIImageButton uiImageButton2;
        UIImageButton uiImageButton3;
        /// <summary>
        /// Designer-style setup. Layout is suspended while the inherited bottom panel and buttons
        /// are recoloured and the three 64-pixel image buttons are placed across the dialog, then
        /// resumed once. It also wires the Load handler, which applies translated captions, and the
        /// Shown handler, which derives every format and limit the exporters rely on. The BeginInit
        /// and EndInit calls must stay paired, as must SuspendLayout and ResumeLayout.
        /// </summary>
        void InitializeComponent()
        {
            this.uiImageButton3 = new Sunny.UI.UIImageButton();
            this.uiImageButton2 = new Sunny.UI.UIImageButton();
            this.uiImageButton1 = new Sunny.UI.UIImageButton();
            this.pnlBtm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiImageButton3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiImageButton2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiImageButton1)).BeginInit();
            this.SuspendLayout();

            // 
            // pnlBtm
            // 
            this.pnlBtm.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(251)))), ((int)(((byte)(250)))));
            this.pnlBtm.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(251)))), ((int)(((byte)(250)))));
            this.pnlBtm.Location = new System.Drawing.Point(1, 221);
            this.pnlBtm.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.pnlBtm.Size = new System.Drawing.Size(487, 55);
            this.pnlBtm.Style = Sunny.UI.UIStyle.Colorful;
            // 
            // btnCancel
            // 
            this.btnCancel.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.btnCancel.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.btnCancel.FillHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(203)))), ((int)(((byte)(189)))));
            this.btnCancel.FillPressColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(152)))), ((int)(((byte)(138)))));
            this.btnCancel.FillSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(152)))), ((int)(((byte)(138)))));
            this.btnCancel.Location = new System.Drawing.Point(359, 12);
            this.btnCancel.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.btnCancel.RectHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(203)))), ((int)(((byte)(189)))));
            this.btnCancel.RectPressColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(152)))), ((int)(((byte)(138)))));
            this.btnCancel.RectSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(152)))), ((int)(((byte)(138)))));
            this.btnCancel.Style = Sunny.UI.UIStyle.Colorful;
            // 
            // btnOK
            // 
            this.btnOK.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.btnOK.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.btnOK.FillHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(203)))), ((int)(((byte)(189)))));
            this.btnOK.FillPressColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(152)))), ((int)(((byte)(138)))));
            this.btnOK.FillSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(152)))), ((int)(((byte)(138)))));
            this.btnOK.Location = new System.Drawing.Point(244, 12);
            this.btnOK.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.btnOK.RectHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(203)))), ((int)(((byte)(189)))));
            this.btnOK.RectPressColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(152)))), ((int)(((byte)(138)))));
            this.btnOK.RectSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(152)))), ((int)(((byte)(138)))));
            this.btnOK.Style = Sunny.UI.UIStyle.Colorful;
            // 
            // uiImageButton3
            // 
            this.uiImageButton3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiImageButton3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiImageButton3.Image = global::Sunny.UI.Demo.Properties.Resources.export_txt;
            this.uiImageButton3.Location = new System.Drawing.Point(343, 96);
            this.uiImageButton3.Name = "uiImageButton3";
            this.uiImageButton3.Size = new System.Drawing.Size(64, 64);
            this.uiImageButton3.TabIndex = 2;
            this.uiImageButton3.TabStop = false;
            this.uiImageButton3.Text = null;
            this.uiImageButton3.Style = Sunny.UI.UIStyle.Colorful;
            this.uiImageButton3.Click += new System.EventHandler(this.uiImageButton3_Click);
            // 
            // uiImageButton2
            // 
            this.uiImageButton2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiImageButton2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiImageButton2.Image = global::Sunny.UI.Demo.Properties.Resources.export_csv;
            this.uiImageButton2.Location = new System.Drawing.Point(215, 96);
            this.uiImageButton2.Name = "uiImageButton2";
            this.uiImageButton2.Size = new System.Drawing.Size(64, 64);
            this.uiImageButton2.TabIndex = 2;
            this.uiImageButton2.TabStop = false;
            this.uiImageButton2.Text = null;
            this.uiImageButton2.Style = Sunny.UI.UIStyle.Colorful;
            this.uiImageButton2.Click += new System.EventHandler(this.uiImageButton2_Click);
            // 
            // uiImageButton1
            // 
            this.uiImageButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiImageButton1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiImageButton1.Image = global::Sunny.UI.Demo.Properties.Resources.export_pdf;
            this.uiImageButton1.Location = new System.Drawing.Point(77, 96);
            this.uiImageButton1.Name = "uiImageButton1";
            this.uiImageButton1.Size = new System.Drawing.Size(64, 64);
            this.uiImageButton1.TabIndex = 2;
            this.uiImageButton1.TabStop = false;
            this.uiImageButton1.Text = null;
            this.uiImageButton1.Style = Sunny.UI.UIStyle.Colorful;
            this.uiImageButton1.Click += new System.EventHandler(this.uiImageButton1_Click);
            // 
            // Export
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(489, 279);
            this.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.Style = Sunny.UI.UIStyle.Colorful;
            this.Text = "Export";
            this.Load += new EventHandler(this.Export_Load);
            this.Shown += new EventHandler(this.Export_Shown);
            this.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(190)))), ((int)(((byte)(172)))));
            this.Controls.Add(this.uiImageButton3);
            this.Controls.Add(this.uiImageButton2);
            this.Controls.Add(this.uiImageButton1);
            this.Controls.SetChildIndex(this.pnlBtm, 0);
            this.Controls.SetChildIndex(this.uiImageButton1, 0);
            this.Controls.SetChildIndex(this.uiImageButton2, 0);
            this.Controls.SetChildIndex(this.uiImageButton3, 0);
            this.Name = "Export";
            this.pnlBtm.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiImageButton3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiImageButton2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiImageButton1)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Default blue for normal readings. CreatePart builds the same RGB values inline for
        /// humidity cells that are inside their limits.
        /// </summary>
        public static Color colorNormal = Color.FromArgb(0, 153, 230);
        /// <summary>
        /// Sentinel readings. A Temperature or Humidity exactly equal to pauseVal prints as PAUSE,
        /// and one equal to wrongVal prints as ERROR, instead of a number. The tests use float
        /// equality, so stored values must carry exactly these floats to be recognised.
        /// CheckValueIsNormal returns 2 for either.
        /// </summary>
        public static float pauseVal = 2222.2f;
        public static float wrongVal = 1111.1f;
        /// <summary>
        /// Embedded font path, used only when the language is zh-CN. It is built from
        /// Environment.CurrentDirectory, so it depends on the process working directory. The image
        /// paths in the PDF exporters depend on it in the same way.
        /// </summary>
        private static string fontpath = Environment.CurrentDirectory + "//Fonts//SimSun.ttf";

        /// <summary>
        /// Standard Helvetica fonts in the CP1252 encoding, not embedded. They cover Latin text
        /// only, so the constructor replaces bfNormal and bfBold with the embedded font for Chinese
        /// output. bfBold2 is never replaced. CreatePart uses it for the mark asterisk and the bold
        /// date cells, so those cells must hold only characters this encoding contains.
        /// </summary>
        private BaseFont bfNormal = BaseFont.CreateFont("Helvetica", BaseFont.CP1252, false);
        private BaseFont bfBold = BaseFont.CreateFont("Helvetica-Bold", BaseFont.CP1252, false);
        private BaseFont bfBold2 = BaseFont.CreateFont("Helvetica-Bold", BaseFont.CP1252, false);

        /// <summary>
        /// Inputs shared by every instance, filled by the caller before the form is shown. group
        /// supplies summary values and settings, alarmConfigList the alarm rows and limits, and
        /// recordList the readings. Readings print in list order; nothing here sorts them.
        /// </summary>
        public static Models.RecordGroup group = new Models.RecordGroup();
        public static List<Models.AlarmConfig> alarmConfigList = new List<Models.AlarmConfig>();
        public static List<Models.RecordModel4Export> recordList = new List<Models.RecordModel4Export>();
        public static bool isScreened = false;

        /// <summary>
        /// Unit suffixes appended to printed values. Export_Shown copies TempUnit1 or TempUnit2
        /// into currTempUnit depending on group.TemperatureUnit.
        /// </summary>
        public static string TempUnit1 = "°C";
        public static string TempUnit2 = "°F";
        public static string HumiUnit = "%";

        /// <summary>
        /// Per-instance display strings filled by Export_Shown. They are empty until the form is
        /// shown, so an exporter running earlier prints a blank unit, time zone and stop mode.
        /// shortDate also carries state between CreatePart calls: it holds the date of the last
        /// printed record so a change of day can be detected.
        /// </summary>
        private string currTempUnit = "";
        public string currTimeZone = "";
        public string shortDate = "";
        public string stopMode = "";
        /// <summary>
        /// Shared date-time pattern, rewritten by Export_Shown from group.DateTimeFormat. Exporters
        /// split it on its single space into a date pattern and a time pattern, so it must keep
        /// that shape: "dd/MM/yy HH:mm:ss" splits into "dd/MM/yy" and "HH:mm:ss".
        /// </summary>
        public static string currDateTimeFormat = "dd/MM/yy HH:mm:ss";
        /// <summary>
        /// Chart bitmap drawn on the PDF summary page; the caller must set it before a PDF export.
        /// It is read inside the try block, so any failure there sends the export to the catch
        /// path, which deletes the file.
        /// </summary>
        public static Bitmap theChartImg;//折线图


        /// <summary>
        /// Alarm limits derived in Export_Shown: thVal and tlVal for temperature, hhVal and hlVal
        /// for humidity. Null means no limit on that side, and CheckValueIsNormal then skips that
        /// comparison.
        /// </summary>
        private int? thVal = null;
        private int? tlVal = null;
        private int? hhVal = null;
        private int? hlVal = null;
        /// <summary>
        /// Number of records whose temperature lies strictly inside the temperature limits.
        /// Export_Shown computes it, and the PDF summary page turns it into the Ideal Region time.
        /// </summary>
        private int normalCount = 0;

        /// <summary>
        /// Total number of PDF pages. It is static so the footer can print "page/total", and each
        /// PDF exporter sets it before its first CreateFooter call.
        /// </summary>
        public static double PageCount = 0;

        /// <summary>
        /// Hides the inherited OK button, because each image button performs its export directly.
        /// For zh-CN the regular and bold fonts are replaced by the embedded font file with
        /// Identity-H encoding, so Chinese labels can be drawn. Both use the same file, so bold
        /// headings look like regular text in Chinese output.
        /// </summary>
        public Export()
        {
            InitializeComponent();
            btnOK.Visible = false;
            if (FMain.CurrLanguage == "zh-CN")
            {
                bfNormal = BaseFont.CreateFont(fontpath, BaseFont.IDENTITY_H, true);
                bfBold = BaseFont.CreateFont(fontpath, BaseFont.IDENTITY_H, true);
            }
        }

        /// <summary>
        /// Builds the English PDF report. The document, FileStream and writer are created before
        /// the try block, so a failure to open the target file reaches the click handler instead of
        /// the catch below. Inside the try, page one is drawn at absolute coordinates on the
        /// writer's direct content, then the records follow on data pages. On success the document
        /// and writer are closed and a localized success message is shown.
        /// </summary>
        private void ExportPDF(string fileName, string PdfSavePath)
        {
            Document document = new Document(PageSize.A4);
            FileStream fs = new FileStream(PdfSavePath, FileMode.Create);
            PdfWriter pdfWriter = PdfWriter.GetInstance(document, fs);
            try
            {
                // Start mode label: StartUpMode 2 shows Software, 4 shows Timed Start, and any
                // other value falls back to Button.
                string startMode = "Button";
                if (group.StartUpMode == 2) startMode = "Software";
                else if (group.StartUpMode == 4) startMode = "Timed Start";
                string startDelay = group.StartUpDelayed.ToString() + " min";
                // RecordInterval is in seconds and shown in minutes, which can be fractional: 600
                // gives "10 min" and 90 gives "1.5 min".
                string logInterval = TimeSpan.FromSeconds(group.RecordInterval).TotalMinutes.ToString() + " min";
                string startTime = group.StartTime.ToString(currDateTimeFormat);
                string endTime = group.EndTime.ToString(currDateTimeFormat);
                TimeSpan tp = TimeSpan.FromSeconds(group.RecordPeriods);
                // Elapsed time as days, hours and minutes, each zero-padded to two digits; a day
                // count above 99 simply prints wider. For RecordPeriods of 200000 seconds the
                // TimeSpan is 2 d 7 h 33 m 20 s, which gives "02d07h33m". Seconds are dropped
                // unless SecondEnable is set.
                string runTime = (tp.Days < 10 ? tp.Days.ToString().PadLeft(2, '0') : tp.Days.ToString()) + "d"
                        + tp.Hours.ToString().PadLeft(2, '0') + "h"
                        + tp.Minutes.ToString().PadLeft(2, '0') + "m";
                // With second resolution enabled, both strings switch to seconds: an interval of
                // 30 shows "30 sec", and the 200000-second example becomes "02d07h33m20s".
                if (group.SecondEnable == 1)
                {
                    logInterval = TimeSpan.FromSeconds(group.RecordInterval).TotalSeconds.ToString() + " sec";
                    runTime = (tp.Days < 10 ? tp.Days.ToString().PadLeft(2, '0') : tp.Days.ToString()) + "d"
                            + tp.Hours.ToString().PadLeft(2, '0') + "h"
                            + tp.Minutes.ToString().PadLeft(2, '0') + "m" + tp.Seconds.ToString().PadLeft(2, '0') + "s";
                }
                // Encryption is configured before document.Open, which iText requires. The group
                // password becomes the user password and no owner password is passed. Readers may
                // only print and copy.
                if (!string.IsNullOrEmpty(group.Password))
                {
                    pdfWriter.SetEncryption(true, group.Password, null, PdfWriter.ALLOW_PRINTING | PdfWriter.ALLOW_COPY);
                }
                document.Open();
                document.AddTitle("Obnelor");

                // All page-one content goes straight onto the content stream, in points measured
                // from the bottom-left corner of the 595 by 842 A4 page. Text calls are valid only
                // between BeginText and EndText, and images and line paths are added outside those
                // blocks. That is why the title block closes before the logos are placed.
                PdfContentByte cb = pdfWriter.DirectContent;
                cb.BeginText();
                cb.SetFontAndSize(bfBold, 34);
                cb.SetTextMatrix(37, 775);
                cb.ShowText("Data Report");
                cb.EndText();

                // The logo and status icon are read from the Resources folder under the working
                // directory. A missing file throws, and the export ends in the catch block with
                // the partial file deleted.
                string imageUrl = Environment.CurrentDirectory + "/Resources/xjlogo.png";
                iTextSharp.text.Image img2 = iTextSharp.text.Image.GetInstance(imageUrl);
                img2.ScaleToFit(100, 76);//　大小
                img2.SetAbsolutePosition(450, 750);//位置
                cb.AddImage(img2);

                string imageUrl2 = Environment.CurrentDirectory + "/Resources/xjalarm.png";
                // The status icon shows the normal image only when IsAlarm is exactly 0; any other
                // value selects the alarm image.
                if (group.IsAlarm == 0) imageUrl2 = Environment.CurrentDirectory + "/Resources/xjnormal.png";
                iTextSharp.text.Image img3 = iTextSharp.text.Image.GetInstance(imageUrl2);
                img3.ScaleToFit(50, 50);//　大小
                img3.SetAbsolutePosition(508, 685);//位置
                cb.AddImage(img3);

                // One text block runs from the creation stamp down to the ideal-region time. It
                // stays open through the mark, configuration, temperature, humidity and alarm
                // sections and closes just before the dividing lines are drawn.
                cb.BeginText();
                cb.SetFontAndSize(bfNormal, 7);
                cb.SetTextMatrix(42, 740);
                cb.ShowText("File Created At:");

                cb.SetTextMatrix(110, 740);
                cb.ShowText(DateTime.Now.ToString(currDateTimeFormat));

                cb.SetTextMatrix(200, 740);
                // The pattern is shown upper-cased as a legend, so "dd/MM/yy HH:mm:ss" prints as
                // "[DD/MM/YY HH:MM:SS]".
                cb.ShowText("[" + currDateTimeFormat.ToUpper() + "]");

                cb.SetTextMatrix(380, 740);
                cb.ShowText("Usage Counter: " + group.UsageCounter.ToString());

                cb.SetFontAndSize(bfBold, 12);
                cb.SetTextMatrix(45, 720);
                cb.ShowText("Device Information");

                cb.SetFontAndSize(bfNormal, 8);
                cb.SetTextMatrix(45, 705);
                cb.ShowText("Device Name");
                cb.SetTextMatrix(115, 705);
                cb.ShowText(group.DeviceType);

                cb.SetTextMatrix(220, 705);
                cb.ShowText("Probe Type");
                cb.SetTextMatrix(290, 705);
                // SensorType 1 prints INNER; any other value prints EXTERNAL.
                cb.ShowText(group.SensorType == 1 ? "INNER" : "EXTERNAL");

                cb.SetTextMatrix(393, 705);
                cb.ShowText("Firmware Version  V2.0");

                cb.SetTextMatrix(45, 695);
                cb.ShowText("Serial Number");
                cb.SetTextMatrix(115, 695);
                cb.ShowText(group.DeviceNo);

                cb.SetTextMatrix(220, 695);
                cb.ShowText("Trip Description");
                cb.SetTextMatrix(290, 695);
                cb.ShowText(group.TripDes);

                cb.SetFontAndSize(bfBold, 12);
                cb.SetTextMatrix(45, 670);
                cb.ShowText("Mark Event");
                cb.SetFontAndSize(bfNormal, 8);

                // group.Mark lists marked record IDs separated by commas, and a -1 entry ends the
                // list early. Every entry before -1 must parse as an integer; otherwise int.Parse
                // throws and the whole export goes to the catch block. IDs with no matching record
                // are skipped, but they still use up a slot number and position.
                string[] mArr = group.Mark.Split(',');
                for (int i = 0; i < mArr.Length; i++)
                {
                    int mID = int.Parse(mArr[i]);
                    if (mID == -1)
                    {
                        break;
                    }
                    // IDs are compared as strings, so the parsed number is turned back into text.
                    // An entry "007" parses to 7 and then matches only a record whose ID is
                    // exactly "7".
                    List<string> ids = recordList.Select(r => r.ID).ToList<string>();
                    if (ids.Contains(mID.ToString()))
                    {
                        Models.RecordModel4Export model = recordList.Find(r => r.ID == mID.ToString());
                        string c = (i + 1).ToString();
                        // Marks fill columns of three rows, 10 points apart, with the columns 165
                        // points apart. Slot 0 sits at (45, 658), slot 2 at (45, 638), and slot 3
                        // starts the next column at (210, 658). The printed number is the slot
                        // plus one.
                        cb.SetTextMatrix(45 + i / 3 * 165, 658 - i % 3 * 10);

                        // Paused or failed readings print a word instead of values. The test looks
                        // only at Temperature, so no humidity is shown for these rows.
                        if (model.Temperature == pauseVal)
                        {
                            cb.ShowText(c + ": " + model.TheTime.ToString(currDateTimeFormat) + "  PAUSE");
                        }
                        else if (model.Temperature == wrongVal)
                        {
                            cb.ShowText(c + ": " + model.TheTime.ToString(currDateTimeFormat) + "  ERROR");
                        }
                        else
                        {
                            // CollectionType 0 prints temperature alone, 1 prints humidity alone,
                            // and any other value prints both.
                            if (group.CollectionType == 0)
                            {
                                cb.ShowText(c + ": " + model.TheTime.ToString(currDateTimeFormat) + "  " + model.Temperature + currTempUnit);
                            }
                            else if (group.CollectionType == 1)
                            {
                                cb.ShowText(c + ": " + model.TheTime.ToString(currDateTimeFormat) + "  " + model.Humidity + HumiUnit);
                            }
                            else
                            {
                                cb.ShowText(c + ": " + model.TheTime.ToString(currDateTimeFormat) + "  " + model.Temperature + currTempUnit + "  " + model.Humidity + HumiUnit);
                            }
                        }
                    }
                }
                cb.SetFontAndSize(bfBold, 10);
                cb.SetTextMatrix(45, 615);
                cb.ShowText("Configuration Information");
                cb.SetFontAndSize(bfNormal, 8);
                cb.SetTextMatrix(45, 605);
                cb.ShowText("Start Mode");
                cb.SetTextMatrix(45, 595);
                cb.ShowText("Start Delay");
                cb.SetTextMatrix(45, 585);
                cb.ShowText("Time Zone");
                cb.SetTextMatrix(45, 575);
                cb.ShowText("Log Interval");
                cb.SetTextMatrix(45, 565);
                cb.ShowText("Stop Mode");
                cb.SetTextMatrix(45, 555);
                cb.ShowText("Start Time");
                cb.SetTextMatrix(45, 545);
                cb.ShowText("Stop Time");
                cb.SetTextMatrix(45, 535);
                cb.ShowText("Elapsed Time");
                cb.SetTextMatrix(115, 605);
                cb.ShowText(startMode);
                cb.SetTextMatrix(115, 595);
                cb.ShowText(startDelay);
                cb.SetTextMatrix(115, 585);
                cb.ShowText(currTimeZone);
                cb.SetTextMatrix(115, 575);
                cb.ShowText(logInterval);
                cb.SetTextMatrix(115, 565);
                cb.ShowText(stopMode);
                cb.SetTextMatrix(115, 555);
                cb.ShowText(startTime);
                cb.SetTextMatrix(115, 545);
                cb.ShowText(endTime);
                cb.SetTextMatrix(115, 535);
                cb.ShowText(runTime);

                cb.SetFontAndSize(bfBold, 10);
                cb.SetTextMatrix(220, 615);
                cb.ShowText("Temperature Information");
                cb.SetFontAndSize(bfNormal, 8);

                // Each summary flag picks the fill colour: 0 or 2 makes the line red, and 2 also
                // replaces the value with ERR. A fill colour stays in force for all later text
                // until changed, so every line sets it again. The colour is reset to black after
                // the MKT line.
                if (group.MaxTempIsNormal == 0 || group.MaxTempIsNormal == 2) cb.SetColorFill(BaseColor.RED);
                else cb.SetColorFill(BaseColor.BLACK);
                cb.SetTextMatrix(220, 605);
                cb.ShowText("Highest");
                cb.SetTextMatrix(280, 605);
                if (group.MaxTempIsNormal == 2) cb.ShowText("ERR");
                else cb.ShowText(Common.StringHelper.GetStrValue(group.MaxTemperature) + currTempUnit);
                if (group.MinTempIsNormal == 0 || group.MinTempIsNormal == 2) cb.SetColorFill(BaseColor.RED);
                else cb.SetColorFill(BaseColor.BLACK);
                cb.SetTextMatrix(220, 595);
                cb.ShowText("Lowest");
                cb.SetTextMatrix(280, 595);
                if (group.MinTempIsNormal == 2) cb.ShowText("ERR");
                else cb.ShowText(Common.StringHelper.GetStrValue(group.MinTemperature) + currTempUnit);
                if (group.AvgTempIsNormal == 0 || group.AvgTempIsNormal == 2) cb.SetColorFill(BaseColor.RED);
                else cb.SetColorFill(BaseColor.BLACK);
                cb.SetTextMatrix(220, 585);
                cb.ShowText("Average");
                cb.SetTextMatrix(280, 585);
                if (group.AvgTempIsNormal == 2) cb.ShowText("ERR");
                else cb.ShowText(Common.StringHelper.GetStrValue(group.AvgTemperature) + currTempUnit);
                if (group.AvgKTempIsNormal == 0 || group.AvgKTempIsNormal == 2) cb.SetColorFill(BaseColor.RED);
                else cb.SetColorFill(BaseColor.BLACK);
                cb.SetTextMatrix(220, 575);
                cb.ShowText("MKT");
                cb.SetTextMatrix(280, 575);
                if (group.AvgKTempIsNormal == 2) cb.ShowText("ERR");
                else cb.ShowText(Common.StringHelper.GetStrValue(group.AvgKinticTemperature) + currTempUnit);

                cb.SetColorFill(BaseColor.BLACK);
                cb.SetTextMatrix(220, 565);
                cb.ShowText("Alarm At");

                // The first alarm time is the start time plus whole record intervals. With
                // RecordInterval 300 and TempFirstOverLimit 12, it prints the time 3600 seconds
                // after StartTime. Values below 0 leave the cell empty.
                if (group.TempFirstOverLimit > -1)
                {
                    cb.SetTextMatrix(280, 565);
                    cb.ShowText(group.StartTime.AddSeconds(group.RecordInterval * group.TempFirstOverLimit).ToString(currDateTimeFormat));
                }
                cb.SetTextMatrix(220, 555);
                cb.ShowText("Data Points");
                cb.SetTextMatrix(280, 555);
                cb.ShowText(group.RecordCount.ToString());
                // The humidity column at x 393 appears only when CollectionType is above zero. It
                // mirrors the temperature column with the humidity flags and repeats the same data
                // point count.
                if (group.CollectionType >0)
                {
                    cb.SetFontAndSize(bfBold, 10);
                    cb.SetTextMatrix(393, 615);
                    cb.ShowText("Humidity Information");
                    cb.SetFontAndSize(bfNormal, 8);

                    if (group.MaxHumiIsNormal == 0 || group.MaxHumiIsNormal == 2) cb.SetColorFill(BaseColor.RED);
                    else cb.SetColorFill(BaseColor.BLACK);
                    cb.SetTextMatrix(393, 605);
                    cb.ShowText("Highest");
                    cb.SetTextMatrix(453, 605);
                    // Humidity ERR cells keep the percent sign, unlike the temperature ERR cells.
                    if (group.MaxHumiIsNormal == 2) cb.ShowText("ERR" + HumiUnit);
                    else cb.ShowText(Common.StringHelper.GetStrValue(group.MaxHumidity) + HumiUnit);
                    if (group.MinHumiIsNormal == 0 || group.MinHumiIsNormal == 2) cb.SetColorFill(BaseColor.RED);
                    else cb.SetColorFill(BaseColor.BLACK);
                    cb.SetTextMatrix(393, 595);
                    cb.ShowText("Lowest");
                    cb.SetTextMatrix(453, 595);
                    if (group.MinHumiIsNormal == 2) cb.ShowText("ERR" + HumiUnit);
                    else cb.ShowText(Common.StringHelper.GetStrValue(group.MinHumidity) + HumiUnit);
                    if (group.AvgHumiIsNormal == 0 || group.AvgHumiIsNormal == 2) cb.SetColorFill(BaseColor.RED);
                    else cb.SetColorFill(BaseColor.BLACK);
                    cb.SetTextMatrix(393, 585);
                    cb.ShowText("Average");
                    cb.SetTextMatrix(453, 585);
                    if (group.AvgHumiIsNormal == 2) cb.ShowText("ERR" + HumiUnit);
                    else cb.ShowText(Common.StringHelper.GetStrValue(group.AvgHumidity) + HumiUnit);

                    cb.SetColorFill(BaseColor.BLACK);
                    cb.SetTextMatrix(393, 575);
                    cb.ShowText("Alarm At");

                    if (group.HumiFirstOverLimit > -1)
                    {
                        cb.SetTextMatrix(453, 575);
                        cb.ShowText(group.StartTime.AddSeconds(group.RecordInterval * group.HumiFirstOverLimit).ToString(currDateTimeFormat));
                    }
                    cb.SetTextMatrix(393, 565);
                    cb.ShowText("Data Points");
                    cb.SetTextMatrix(453, 565);
                    cb.ShowText(group.RecordCount.ToString());
                }
                // Alarm table layout: one header line at y 510, then seven fixed rows 10 points
                // apart from y 500 to 440, labelled H3, H2, H1, Ideal Region, L1, L2 and L3. The
                // code below places rows at 500 - a * 10, where a runs from 0 for H3 to 6 for L3.
                cb.SetFontAndSize(bfBold, 8);
                cb.SetTextMatrix(45, 510);
                cb.ShowText("Alarm Zone");
                cb.SetTextMatrix(125, 510);
                cb.ShowText("Alarm Limits");
                cb.SetTextMatrix(195, 510);
                cb.ShowText("Alarm Delay");
                cb.SetTextMatrix(265, 510);
                cb.ShowText("Alarm Type");
                cb.SetTextMatrix(335, 510);
                cb.ShowText("Total Time");
                cb.SetTextMatrix(405, 510);
                cb.ShowText("Violations");
                cb.SetTextMatrix(475, 510);
                cb.ShowText("Status");
                cb.SetFontAndSize(bfNormal, 8);
                cb.SetTextMatrix(45, 500);
                cb.ShowText("H3");
                cb.SetTextMatrix(45, 490);
                cb.ShowText("H2");
                cb.SetTextMatrix(45, 480);
                cb.ShowText("H1");
                cb.SetTextMatrix(45, 470);
                cb.ShowText("Ideal Region");
                cb.SetTextMatrix(45, 460);
                cb.ShowText("L1");
                cb.SetTextMatrix(45, 450);
                cb.ShowText("L2");
                cb.SetTextMatrix(45, 440);
                cb.ShowText("L3");

                // High-side alarms, in Index order, fill the rows next to the ideal region. Three
                // configs take H3, H2 and H1 (a = 0, 1, 2), two take H2 and H1, and one takes H1
                // alone. Any other count leaves the high rows empty.
                List<Models.AlarmConfig> hAlarmconfigs = alarmConfigList.FindAll(a => a.IsHeighAlarm == 1).OrderBy(a => a.Index).ToList<Models.AlarmConfig>();
                if (hAlarmconfigs.Count == 3)
                {
                    for (int i = 1; i <= 3; i++)
                    {
                        int a = i - 1;
                        Models.AlarmConfig model = hAlarmconfigs[i - 1];
                        cb.SetTextMatrix(125, 500 - a * 10);
                        cb.ShowText(model.ThresholdValue + (model.RecordType == 0 ? currTempUnit : HumiUnit));
                        cb.SetTextMatrix(195, 500 - a * 10);
                        cb.ShowText(model.AlarmDelay + "min");
                        cb.SetTextMatrix(265, 500 - a * 10);
                        // AlarmType 16 prints the single-time label; any other value prints the
                        // cumulative label.
                        cb.ShowText(model.AlarmType == 16 ? "Single Time" : "Cumulative");
                        // Only a triggered alarm (AlarmStatus 1) is drawn in red, with its total
                        // over-limit time and violation count. Otherwise those two cells stay
                        // blank and the row is black.
                        if (model.AlarmStatus == 1)
                        {
                            cb.SetColorFill(BaseColor.RED);
                            cb.SetTextMatrix(335, 500 - a * 10);
                            TimeSpan tempTime = TimeSpan.FromSeconds(model.OverLimitDuration);
                            // The over-limit duration in seconds is shown as days, hours, minutes
                            // and seconds: 3725 seconds prints "00d01h02m05s".
                            string ssResult = (tempTime.Days < 10 ? tempTime.Days.ToString().PadLeft(2, '0') : tempTime.Days.ToString()) + "d"
                                                   + tempTime.Hours.ToString().PadLeft(2, '0') + "h"
                                                   + tempTime.Minutes.ToString().PadLeft(2, '0') + "m"
                                                   + tempTime.Seconds.ToString().PadLeft(2, '0') + "s";
                            cb.ShowText(ssResult);
                            cb.SetTextMatrix(405, 500 - a * 10);
                            cb.ShowText(model.OverLimitTimes.ToString());
                        }
                        else cb.SetColorFill(BaseColor.BLACK);
                        cb.SetTextMatrix(475, 500 - a * 10);
                        cb.ShowText(model.AlarmStatus == 1 ? "Alarm" : "OK");
                        // Resetting to black keeps the next row's threshold text from inheriting
                        // the red fill.
                        cb.SetColorFill(BaseColor.BLACK);
                    }
                }
                else if (hAlarmconfigs.Count == 2)
                {
                    // With two high configs, i = 2 and 3 give a = 1 and 2 (rows H2 at y 490 and H1
                    // at y 480) and list indexes 0 and 1.
                    for (int i = 2; i <= 3; i++)
                    {
                        int a = i - 1;
                        Models.AlarmConfig model = hAlarmconfigs[i - 2];
                        cb.SetTextMatrix(125, 500 - a * 10);
                        cb.ShowText(model.ThresholdValue + (model.RecordType == 0 ? currTempUnit : HumiUnit));
                        cb.SetTextMatrix(195, 500 - a * 10);
                        cb.ShowText(model.AlarmDelay + "min");
                        cb.SetTextMatrix(265, 500 - a * 10);
                        cb.ShowText(model.AlarmType == 16 ? "Single Time" : "Cumulative");
                        if (model.AlarmStatus == 1)
                        {
                            cb.SetColorFill(BaseColor.RED);
                            cb.SetTextMatrix(335, 500 - a * 10);
                            TimeSpan tempTime = TimeSpan.FromSeconds(model.OverLimitDuration);
                            string ssResult = (tempTime.Days < 10 ? tempTime.Days.ToString().PadLeft(2, '0') : tempTime.Days.ToString()) + "d"
                                                   + tempTime.Hours.ToString().PadLeft(2, '0') + "h"
                                                   + tempTime.Minutes.ToString().PadLeft(2, '0') + "m"
                                                   + tempTime.Seconds.ToString().PadLeft(2, '0') + "s";
                            cb.ShowText(ssResult);
                            cb.SetTextMatrix(405, 500 - a * 10);
                            cb.ShowText(model.OverLimitTimes.ToString());
                        }
                        else cb.SetColorFill(BaseColor.BLACK);
                        cb.SetTextMatrix(475, 500 - a * 10);
                        cb.ShowText(model.AlarmStatus == 1 ? "Alarm" : "OK");
                        cb.SetColorFill(BaseColor.BLACK);
                    }
                }
                else if (hAlarmconfigs.Count == 1)
                {
                    // A single high config always lands on row H1 at y 480.
                    int a = 2;
                    Models.AlarmConfig model = hAlarmconfigs[0];
                    cb.SetTextMatrix(125, 500 - a * 10);
                    cb.ShowText(model.ThresholdValue + (model.RecordType == 0 ? currTempUnit : HumiUnit));
                    cb.SetTextMatrix(195, 500 - a * 10);
                    cb.ShowText(model.AlarmDelay + "min");
                    cb.SetTextMatrix(265, 500 - a * 10);
                    cb.ShowText(model.AlarmType == 16 ? "Single Time" : "Cumulative");
                    if (model.AlarmStatus == 1)
                    {
                        cb.SetColorFill(BaseColor.RED);
                        cb.SetTextMatrix(335, 500 - a * 10);
                        TimeSpan tempTime = TimeSpan.FromSeconds(model.OverLimitDuration);
                        string ssResult = (tempTime.Days < 10 ? tempTime.Days.ToString().PadLeft(2, '0') : tempTime.Days.ToString()) + "d"
                                               + tempTime.Hours.ToString().PadLeft(2, '0') + "h"
                                               + tempTime.Minutes.ToString().PadLeft(2, '0') + "m"
                                               + tempTime.Seconds.ToString().PadLeft(2, '0') + "s";
                        cb.ShowText(ssResult);
                        cb.SetTextMatrix(405, 500 - a * 10);
                        cb.ShowText(model.OverLimitTimes.ToString());
                    }
                    else cb.SetColorFill(BaseColor.BLACK);
                    cb.SetTextMatrix(475, 500 - a * 10);
                    cb.ShowText(model.AlarmStatus == 1 ? "Alarm" : "OK");
                    cb.SetColorFill(BaseColor.BLACK);
                }

                // Low-side alarms fill downward from the ideal region. Three configs take L1, L2
                // and L3 (a = 4, 5, 6, y 460 to 440), two take L1 and L2, and one takes L1.
                // Configs whose IsHeighAlarm is neither 0 nor 1 appear in neither list.
                List<Models.AlarmConfig> lAlarmconfigs = alarmConfigList.FindAll(a => a.IsHeighAlarm == 0).OrderBy(a => a.Index).ToList<Models.AlarmConfig>();
                if (lAlarmconfigs.Count == 3)
                {
                    for (int i = 1; i <= 3; i++)
                    {
                        int a = i + 3;
                        Models.AlarmConfig model = lAlarmconfigs[i - 1];
                        cb.SetTextMatrix(125, 500 - a * 10);
                        cb.ShowText(model.ThresholdValue + (model.RecordType == 0 ? currTempUnit : HumiUnit));
                        cb.SetTextMatrix(195, 500 - a * 10);
                        cb.ShowText(model.AlarmDelay + "min");
                        cb.SetTextMatrix(265, 500 - a * 10);
                        cb.ShowText(model.AlarmType == 16 ? "Single Time" : "Cumulative");
                        if (model.AlarmStatus == 1)
                        {
                            cb.SetColorFill(BaseColor.RED);
                            cb.SetTextMatrix(335, 500 - a * 10);
                            TimeSpan tempTime = TimeSpan.FromSeconds(model.OverLimitDuration);
                            string ssResult = (tempTime.Days < 10 ? tempTime.Days.ToString().PadLeft(2, '0') : tempTime.Days.ToString()) + "d"
                                                   + tempTime.Hours.ToString().PadLeft(2, '0') + "h"
                                                   + tempTime.Minutes.ToString().PadLeft(2, '0') + "m"
                                                   + tempTime.Seconds.ToString().PadLeft(2, '0') + "s";
                            cb.ShowText(ssResult);
                            cb.SetTextMatrix(405, 500 - a * 10);
                            cb.ShowText(model.OverLimitTimes.ToString());
                        }
                        else cb.SetColorFill(BaseColor.BLACK);
                        cb.SetTextMatrix(475, 500 - a * 10);
                        cb.ShowText(model.AlarmStatus == 1 ? "Alarm" : "OK");
                        cb.SetColorFill(BaseColor.BLACK);
                    }
                }
                else if (lAlarmconfigs.Count == 2)
                {
                    for (int i = 2; i <= 3; i++)
                    {
                        // With two low configs, i = 2 and 3 give a = 4 and 5, which are rows L1 at
                        // y 460 and L2 at y 450.
                        int a = i + 2;
                        Models.AlarmConfig model = lAlarmconfigs[i - 2];
                        cb.SetTextMatrix(125, 500 - a * 10);
                        cb.ShowText(model.ThresholdValue + (model.RecordType == 0 ? currTempUnit : HumiUnit));
                        cb.SetTextMatrix(195, 500 - a * 10);
                        cb.ShowText(model.AlarmDelay + "min");
                        cb.SetTextMatrix(265, 500 - a * 10);
                        cb.ShowText(model.AlarmType == 16 ? "Single Time" : "Cumulative");
                        if (model.AlarmStatus == 1)
                        {
                            cb.SetColorFill(BaseColor.RED);
                            cb.SetTextMatrix(335, 500 - a * 10);
                            TimeSpan tempTime = TimeSpan.FromSeconds(model.OverLimitDuration);
                            string ssResult = (tempTime.Days < 10 ? tempTime.Days.ToString().PadLeft(2, '0') : tempTime.Days.ToString()) + "d"
                                                   + tempTime.Hours.ToString().PadLeft(2, '0') + "h"
                                                   + tempTime.Minutes.ToString().PadLeft(2, '0') + "m"
                                                   + tempTime.Seconds.ToString().PadLeft(2, '0') + "s";
                            cb.ShowText(ssResult);
                            cb.SetTextMatrix(405, 500 - a * 10);
                            cb.ShowText(model.OverLimitTimes.ToString());
                        }
                        else cb.SetColorFill(BaseColor.BLACK);
                        cb.SetTextMatrix(475, 500 - a * 10);
                        cb.ShowText(model.AlarmStatus == 1 ? "Alarm" : "OK");
                        cb.SetColorFill(BaseColor.BLACK);

                    }
                }
                else if (lAlarmconfigs.Count == 1)
                {
                    // A single low config sits on row L1 at y 460.
                    int a = 4;
                    Models.AlarmConfig model = lAlarmconfigs[0];
                    cb.SetTextMatrix(125, 500 - a * 10);
                    cb.ShowText(model.ThresholdValue + (model.RecordType == 0 ? currTempUnit : HumiUnit));
                    cb.SetTextMatrix(195, 500 - a * 10);
                    cb.ShowText(model.AlarmDelay + "min");
                    cb.SetTextMatrix(265, 500 - a * 10);
                    cb.ShowText(model.AlarmType == 16 ? "Single Time" : "Cumulative");
                    if (model.AlarmStatus == 1)
                    {
                        cb.SetColorFill(BaseColor.RED);
                        cb.SetTextMatrix(335, 500 - a * 10);
                        TimeSpan tempTime = TimeSpan.FromSeconds(model.OverLimitDuration);
                        string ssResult = (tempTime.Days < 10 ? tempTime.Days.ToString().PadLeft(2, '0') : tempTime.Days.ToString()) + "d"
                                               + tempTime.Hours.ToString().PadLeft(2, '0') + "h"
                                               + tempTime.Minutes.ToString().PadLeft(2, '0') + "m"
                                               + tempTime.Seconds.ToString().PadLeft(2, '0') + "s";
                        cb.ShowText(ssResult);
                        cb.SetTextMatrix(405, 500 - a * 10);
                        cb.ShowText(model.OverLimitTimes.ToString());
                    }
                    else cb.SetColorFill(BaseColor.BLACK);
                    cb.SetTextMatrix(475, 500 - a * 10);
                    cb.ShowText(model.AlarmStatus == 1 ? "Alarm" : "OK");
                    cb.SetColorFill(BaseColor.BLACK);

                }

                // Ideal-region time counts the gaps between in-range samples, so it multiplies one
                // less than normalCount by the interval. 100 normal records at 60 seconds give
                // 5940 seconds, printed as "00d01h39m00s" in the Total Time column of the Ideal
                // Region row. Zero normal records give zero.
                long normalTime = (normalCount == 0 ? 0 : (normalCount - 1)) * group.RecordInterval;
                TimeSpan normalTimeSpan = TimeSpan.FromSeconds(normalTime);
                string normalTimeStr = (normalTimeSpan.Days < 10 ? normalTimeSpan.Days.ToString().PadLeft(2, '0') : normalTimeSpan.Days.ToString()) + "d"
                                                   + normalTimeSpan.Hours.ToString().PadLeft(2, '0') + "h"
                                                   + normalTimeSpan.Minutes.ToString().PadLeft(2, '0') + "m"
                                                   + normalTimeSpan.Seconds.ToString().PadLeft(2, '0') + "s";

                cb.SetColorFill(BaseColor.BLACK);
                cb.SetTextMatrix(335, 470);
                cb.ShowText(normalTimeStr);
                // Closes the summary text block; the path operations below are not allowed inside
                // it.
                cb.EndText();


                // Dashed frame, 3 points on and 2 off. It is a box from x 37 to 558 and y 430 to
                // 735, with horizontal rules at 685, 630 and 525 between the header, marks,
                // information and alarm sections. Two vertical rules at x 210 and 383 split the
                // three information columns. All segments form one path, drawn by a single Stroke.
                cb.SetLineWidth(1);
                cb.SetLineDash(3, 2, 0);
                Point sp1 = new Point(37, 735);
                Point sp2 = new Point(37, 685);
                Point sp3 = new Point(37, 630);
                Point sp4 = new Point(37, 525);
                Point sp5 = new Point(37, 430);
                Point ep1 = new Point(558, 735);
                Point ep2 = new Point(558, 685);
                Point ep3 = new Point(558, 630);
                Point ep4 = new Point(558, 525);
                Point ep5 = new Point(558, 430);
                Point cep1 = new Point(210, 630);
                Point cep2 = new Point(210, 525);
                Point cep3 = new Point(383, 630);
                Point cep4 = new Point(383, 525);
                cb.MoveTo(sp1.X, sp1.Y);
                cb.LineTo(ep1.X, ep1.Y);
                cb.MoveTo(sp1.X, sp1.Y);
                cb.LineTo(sp5.X, sp5.Y);
                cb.MoveTo(ep1.X, ep1.Y);
                cb.LineTo(ep5.X, ep5.Y);
                cb.MoveTo(sp5.X, sp5.Y);
                cb.LineTo(ep5.X, ep5.Y);
                cb.MoveTo(sp2.X, sp2.Y);
                cb.LineTo(ep2.X, ep2.Y);
                cb.MoveTo(sp3.X, sp3.Y);
                cb.LineTo(ep3.X, ep3.Y);
                cb.MoveTo(sp4.X, sp4.Y);
                cb.LineTo(ep4.X, ep4.Y);
                cb.MoveTo(cep1.X, cep1.Y);
                cb.LineTo(cep2.X, cep2.Y);
                cb.MoveTo(cep3.X, cep3.Y);
                cb.LineTo(cep4.X, cep4.Y);
                cb.Stroke();

                // The chart is stretched to the page width less 30 points by 270 points tall and
                // placed at (15, 135), so it fills y 135 to 405, below the frame bottom at 430.
                // document.Add with an absolute position puts it on the current page.
                iTextSharp.text.Image image = iTextSharp.text.Image.GetInstance(theChartImg, ImageFormat.Png);
                image.ScaleAbsolute(PageSize.A4.Width - 30, 270);//大小
                image.SetAbsolutePosition(15, 135);//位置
                document.Add(image);

                // The page total is the summary page plus one page per 720 records, rounded up.
                // 1500 records give ceil(2.08) = 3, so 4 pages in all; an empty list gives 1. It
                // must be set before the first footer, which prints it.
                PageCount = Math.Ceiling(recordList.Count / 720f) + 1;

                // Footer and page break for page one; data pages follow only when records exist.
                CreateFooter(cb, bfNormal, 1);
                document.NewPage();
                List<Models.RecordModel4Export> tempList = new List<Models.RecordModel4Export>();
                // Records are batched 720 per page, and the same batch list is reused. A full
                // batch gets page number (i + 1) / 720 + 1, so the batch ending at i 719 is page 2
                // and the one ending at 1439 is page 3. DataPager is done with the list before it
                // is cleared.
                for (int i = 0; i < recordList.Count; i++)
                {
                    tempList.Add(recordList[i]);
                    if (tempList.Count == 720)
                    {
                        int pageIndex = (i + 1) / 720 + 1;
                        DataPager(cb, bfNormal, tempList, pageIndex);
                        document.NewPage();
                        tempList.Clear();
                    }
                }
                // The partial batch left over is always the last page, so it takes PageCount as
                // its number: for 1500 records, the last 60 go on page 4. When the count is an
                // exact multiple of 720, nothing is left and the loop has already filled every
                // page.
                if (tempList.Count > 0)
                {
                    DataPager(cb, bfNormal, tempList, PageCount);
                    document.NewPage();
                    tempList.Clear();
                }
                // Closing the document writes the final page; the writer is closed after it.
                document.Close();
                pdfWriter.Close();
                UIMessageBox.ShowSuccess(Common.LanguageHelper.GetPageTxt(FMain.CurrLanguage, "ExportTxt", "ExportResult"), false, false);
            }
            catch (Exception ex)
            {
                LoggerAdvance.AddLog(ex.Message, "Exception", "", false);
                UIMessageBox.ShowError(Common.LanguageHelper.GetPageTxt(FMain.CurrLanguage, "ExportTxt", "ExportResultF"), false, false);
                // Closing first releases the file so the partial PDF can be deleted. A failed
                // export removes what it had written. An exception inside an open text block
                // makes the close throw on unbalanced text operators, so the stream is closed
                // here as well.
                try
                {
                    document.Close();
                    pdfWriter.Close();
                }
                catch (Exception) { }
                fs.Close();
                if (File.Exists(PdfSavePath)) File.Delete(PdfSavePath);
            }
        }
        /// <summary>
        /// Chinese counterpart of ExportPDF, drawn with the embedded font set by the constructor.
        /// Layout, coordinates, paging and failure cleanup are the same. It differs in its Chinese
        /// labels, a different logo placed at y 780 instead of 750, a legend built by ENToCN, and
        /// DataPagerCN for the data pages. Start and stop mode texts, probe type and sentinel words
        /// stay English. Layout changes must be made in both methods to keep the two reports
        /// matching.
        /// </summary>
        private void ExportCNPDF(string fileName, string PdfSavePath)
        {
            Document document = new Document(PageSize.A4);
            FileStream fs = new FileStream(PdfSavePath, FileMode.Create);
            PdfWriter pdfWriter = PdfWriter.GetInstance(document, fs);
            try
            {
                string startMode = "Button";
                if (group.StartUpMode == 2) startMode = "Software";
                else if (group.StartUpMode == 4) startMode = "Timed Start";
                string startDelay = group.StartUpDelayed.ToString() + " min";
                string logInterval = TimeSpan.FromSeconds(group.RecordInterval).TotalMinutes.ToString() + " min";
                string startTime = group.StartTime.ToString(currDateTimeFormat);
                string endTime = group.EndTime.ToString(currDateTimeFormat);
                TimeSpan tp = TimeSpan.FromSeconds(group.RecordPeriods);
                string runTime = (tp.Days < 10 ? tp.Days.ToString().PadLeft(2, '0') : tp.Days.ToString()) + "d"
                        + tp.Hours.ToString().PadLeft(2, '0') + "h"
                        + tp.Minutes.ToString().PadLeft(2, '0') + "m";
                if (group.SecondEnable == 1)
                {
                    logInterval = TimeSpan.FromSeconds(group.RecordInterval).TotalSeconds.ToString() + " sec";
                    runTime = (tp.Days < 10 ? tp.Days.ToString().PadLeft(2, '0') : tp.Days.ToString()) + "d"
                            + tp.Hours.ToString().PadLeft(2, '0') + "h"
                            + tp.Minutes.ToString().PadLeft(2, '0') + "m" + tp.Seconds.ToString().PadLeft(2, '0') + "s";
                }
                if (!string.IsNullOrEmpty(group.Password))
                {
                    pdfWriter.SetEncryption(true, group.Password, null, PdfWriter.ALLOW_PRINTING | PdfWriter.ALLOW_COPY);
                }
                document.Open();
                document.AddTitle("Obnelor");

                PdfContentByte cb = pdfWriter.DirectContent;
                cb.BeginText();
                cb.SetFontAndSize(bfBold, 34);
                cb.SetTextMatrix(37, 775);
                cb.ShowText("数据报告");
                cb.EndText();

                string imageUrl = Environment.CurrentDirectory + "/Resources/pdflogocn.png";
                iTextSharp.text.Image img2 = iTextSharp.text.Image.GetInstance(imageUrl);
                img2.ScaleToFit(100, 76);//　大小
                img2.SetAbsolutePosition(450, 780);//位置
                cb.AddImage(img2);

                string imageUrl2 = Environment.CurrentDirectory + "/Resources/xjalarm.png";
                if (group.IsAlarm == 0) imageUrl2 = Environment.CurrentDirectory + "/Resources/xjnormal.png";
                iTextSharp.text.Image img3 = iTextSharp.text.Image.GetInstance(imageUrl2);
                img3.ScaleToFit(50, 50);//　大小
                img3.SetAbsolutePosition(508, 685);//位置
                cb.AddImage(img3);

                cb.BeginText();
                cb.SetFontAndSize(bfNormal, 7);
                cb.SetTextMatrix(42, 740);
                cb.ShowText("文件创建于:");

                cb.SetTextMatrix(110, 740);
                cb.ShowText(DateTime.Now.ToString(currDateTimeFormat));

                cb.SetTextMatrix(200, 740);
                // This legend translates the pattern letters instead of upper-casing them:
                // "dd/MM/yy HH:mm:ss" becomes "日/月/年 时:分:秒".
                cb.ShowText("[" + ENToCN(currDateTimeFormat) + "]");

                cb.SetTextMatrix(380, 740);
                cb.ShowText("使用次数: " + group.UsageCounter.ToString());

                cb.SetFontAndSize(bfBold, 12);
                cb.SetTextMatrix(45, 720);
                cb.ShowText("设备信息");

                cb.SetFontAndSize(bfNormal, 8);
                cb.SetTextMatrix(45, 705);
                cb.ShowText("设备名称");
                cb.SetTextMatrix(115, 705);
                cb.ShowText(group.DeviceType);

                cb.SetTextMatrix(220, 705);
                cb.ShowText("探头类型");
                cb.SetTextMatrix(290, 705);
                cb.ShowText(group.SensorType == 1 ? "INNER" : "EXTERNAL");

                cb.SetTextMatrix(393, 705);
                cb.ShowText("固件版本  V2.0");

                cb.SetTextMatrix(45, 695);
                cb.ShowText("设备ID");
                cb.SetTextMatrix(115, 695);
                cb.ShowText(group.DeviceNo);

                cb.SetTextMatrix(220, 695);
                cb.ShowText("行程编码");
                cb.SetTextMatrix(290, 695);
                cb.ShowText(group.TripDes);

                cb.SetFontAndSize(bfBold, 12);
                cb.SetTextMatrix(45, 670);
                cb.ShowText("标记事件");
                cb.SetFontAndSize(bfNormal, 8);

                string[] mArr = group.Mark.Split(',');
                for (int i = 0; i < mArr.Length; i++)
                {
                    int mID = int.Parse(mArr[i]);
                    if (mID == -1)
                    {
                        break;
                    }
                    List<string> ids = recordList.Select(r => r.ID).ToList<string>();
                    if (ids.Contains(mID.ToString()))
                    {
                        Models.RecordModel4Export model = recordList.Find(r => r.ID == mID.ToString());
                        string c = (i + 1).ToString();
                        cb.SetTextMatrix(45 + i / 3 * 165, 658 - i % 3 * 10);

                        if (model.Temperature == pauseVal)
                        {
                            cb.ShowText(c + ": " + model.TheTime.ToString(currDateTimeFormat) + "  PAUSE");
                        }
                        else if (model.Temperature == wrongVal)
                        {
                            cb.ShowText(c + ": " + model.TheTime.ToString(currDateTimeFormat) + "  ERROR");
                        }
                        else
                        {
                            if (group.CollectionType == 0)
                            {
                                cb.ShowText(c + ": " + model.TheTime.ToString(currDateTimeFormat) + "  " + model.Temperature + currTempUnit);
                            }
                            else if (group.CollectionType == 1)
                            {
                                cb.ShowText(c + ": " + model.TheTime.ToString(currDateTimeFormat) + "  " + model.Humidity + HumiUnit);
                            }
                            else
                            {
                                cb.ShowText(c + ": " + model.TheTime.ToString(currDateTimeFormat) + "  " + model.Temperature + currTempUnit + "  " + model.Humidity + HumiUnit);
                            }
                        }
                    }
                }
                cb.SetFontAndSize(bfBold, 10);
                cb.SetTextMatrix(45, 615);
                cb.ShowText("配置信息");
                cb.SetFontAndSize(bfNormal, 8);
                cb.SetTextMatrix(45, 605);
                cb.ShowText("开启模式");
                cb.SetTextMatrix(45, 595);
                cb.ShowText("开启延时");
                cb.SetTextMatrix(45, 585);
                cb.ShowText("时区");
                cb.SetTextMatrix(45, 575);
                cb.ShowText("记录间隔");
                cb.SetTextMatrix(45, 565);
                cb.ShowText("停止模式");
                cb.SetTextMatrix(45, 555);
                cb.ShowText("开启时间");
                cb.SetTextMatrix(45, 545);
                cb.ShowText("停止时间");
                cb.SetTextMatrix(45, 535);
                cb.ShowText("记录时长");
                cb.SetTextMatrix(115, 605);
                cb.ShowText(startMode);
                cb.SetTextMatrix(115, 595);
                cb.ShowText(startDelay);
                cb.SetTextMatrix(115, 585);
                cb.ShowText(currTimeZone);
                cb.SetTextMatrix(115, 575);
                cb.ShowText(logInterval);
                cb.SetTextMatrix(115, 565);
                cb.ShowText(stopMode);
                cb.SetTextMatrix(115, 555);
                cb.ShowText(startTime);
                cb.SetTextMatrix(115, 545);
                cb.ShowText(endTime);
                cb.SetTextMatrix(115, 535);
                cb.ShowText(runTime);

                cb.SetFontAndSize(bfBold, 10);
                cb.SetTextMatrix(220, 615);
                cb.ShowText("温度信息");
                cb.SetFontAndSize(bfNormal, 8);

                if (group.MaxTempIsNormal == 0 || group.MaxTempIsNormal == 2) cb.SetColorFill(BaseColor.RED);
                else cb.SetColorFill(BaseColor.BLACK);
                cb.SetTextMatrix(220, 605);
                cb.ShowText("最大值");
                cb.SetTextMatrix(280, 605);
                if (group.MaxTempIsNormal == 2) cb.ShowText("ERR");
                else cb.ShowText(Common.StringHelper.GetStrValue(group.MaxTemperature) + currTempUnit);
                if (group.MinTempIsNormal == 0 || group.MinTempIsNormal == 2) cb.SetColorFill(BaseColor.RED);
                else cb.SetColorFill(BaseColor.BLACK);
                cb.SetTextMatrix(220, 595);
                cb.ShowText("最小值");
                cb.SetTextMatrix(280, 595);
                if (group.MinTempIsNormal == 2) cb.ShowText("ERR");
                else cb.ShowText(Common.StringHelper.GetStrValue(group.MinTemperature) + currTempUnit);
                if (group.AvgTempIsNormal == 0 || group.AvgTempIsNormal == 2) cb.SetColorFill(BaseColor.RED);
                else cb.SetColorFill(BaseColor.BLACK);
                cb.SetTextMatrix(220, 585);
                cb.ShowText("平均值");
                cb.SetTextMatrix(280, 585);
                if (group.AvgTempIsNormal == 2) cb.ShowText("ERR");
                else cb.ShowText(Common.StringHelper.GetStrValue(group.AvgTemperature) + currTempUnit);
                if (group.AvgKTempIsNormal == 0 || group.AvgKTempIsNormal == 2) cb.SetColorFill(BaseColor.RED);
                else cb.SetColorFill(BaseColor.BLACK);
                cb.SetTextMatrix(220, 575);
                cb.ShowText("平均动力学温度");
                cb.SetTextMatrix(280, 575);
                if (group.AvgKTempIsNormal == 2) cb.ShowText("ERR");
                else cb.ShowText(Common.StringHelper.GetStrValue(group.AvgKinticTemperature) + currTempUnit);

                cb.SetColorFill(BaseColor.BLACK);
                cb.SetTextMatrix(220, 565);
                cb.ShowText("报警时间");

                if (group.TempFirstOverLimit > -1)
                {
                    cb.SetTextMatrix(280, 565);
                    cb.ShowText(group.StartTime.AddSeconds(group.RecordInterval * group.TempFirstOverLimit).ToString(currDateTimeFormat));
                }
                cb.SetTextMatrix(220, 555);
                cb.ShowText("数据点数");
                cb.SetTextMatrix(280, 555);
                cb.ShowText(group.RecordCount.ToString());
                if (group.CollectionType > 0)
                {
                    cb.SetFontAndSize(bfBold, 10);
                    cb.SetTextMatrix(393, 615);
                    cb.ShowText("湿度信息");
                    cb.SetFontAndSize(bfNormal, 8);

                    if (group.MaxHumiIsNormal == 0 || group.MaxHumiIsNormal == 2) cb.SetColorFill(BaseColor.RED);
                    else cb.SetColorFill(BaseColor.BLACK);
                    cb.SetTextMatrix(393, 605);
                    cb.ShowText("最大值");
                    cb.SetTextMatrix(453, 605);
                    if (group.MaxHumiIsNormal == 2) cb.ShowText("ERR" + HumiUnit);
                    else cb.ShowText(Common.StringHelper.GetStrValue(group.MaxHumidity) + HumiUnit);
                    if (group.MinHumiIsNormal == 0 || group.MinHumiIsNormal == 2) cb.SetColorFill(BaseColor.RED);
                    else cb.SetColorFill(BaseColor.BLACK);
                    cb.SetTextMatrix(393, 595);
                    cb.ShowText("最小值");
                    cb.SetTextMatrix(453, 595);
                    if (group.MinHumiIsNormal == 2) cb.ShowText("ERR" + HumiUnit);
                    else cb.ShowText(Common.StringHelper.GetStrValue(group.MinHumidity) + HumiUnit);
                    if (group.AvgHumiIsNormal == 0 || group.AvgHumiIsNormal == 2) cb.SetColorFill(BaseColor.RED);
                    else cb.SetColorFill(BaseColor.BLACK);
                    cb.SetTextMatrix(393, 585);
                    cb.ShowText("平均值");
                    cb.SetTextMatrix(453, 585);
                    if (group.AvgHumiIsNormal == 2) cb.ShowText("ERR" + HumiUnit);
                    else cb.ShowText(Common.StringHelper.GetStrValue(group.AvgHumidity) + HumiUnit);

                    cb.SetColorFill(BaseColor.BLACK);
                    cb.SetTextMatrix(393, 575);
                    cb.ShowText("报警时间");

                    if (group.HumiFirstOverLimit > -1)
                    {
                        cb.SetTextMatrix(453, 575);
                        cb.ShowText(group.StartTime.AddSeconds(group.RecordInterval * group.HumiFirstOverLimit).ToString(currDateTimeFormat));
                    }
                    cb.SetTextMatrix(393, 565);
                    cb.ShowText("数据点数");
                    cb.SetTextMatrix(453, 565);
                    cb.ShowText(group.RecordCount.ToString());
                }
                cb.SetFontAndSize(bfBold, 8);
                cb.SetTextMatrix(45, 510);
                cb.ShowText("报警阈值");
                cb.SetTextMatrix(125, 510);
                cb.ShowText("报警点");
                cb.SetTextMatrix(195, 510);
                cb.ShowText("报警延迟");
                cb.SetTextMatrix(265, 510);
                cb.ShowText("报警类型");
                cb.SetTextMatrix(335, 510);
                cb.ShowText("超限时长");
                cb.SetTextMatrix(405, 510);
                cb.ShowText("超限次数");
                cb.SetTextMatrix(475, 510);
                cb.ShowText("报警状态");
                cb.SetFontAndSize(bfNormal, 8);
                cb.SetTextMatrix(45, 500);
                cb.ShowText("H3");
                cb.SetTextMatrix(45, 490);
                cb.ShowText("H2");
                cb.SetTextMatrix(45, 480);
                cb.ShowText("H1");
                cb.SetTextMatrix(45, 470);
                cb.ShowText("理想区间");
                cb.SetTextMatrix(45, 460);
                cb.ShowText("L1");
                cb.SetTextMatrix(45, 450);
                cb.ShowText("L2");
                cb.SetTextMatrix(45, 440);
                cb.ShowText("L3");

                List<Models.AlarmConfig> hAlarmconfigs = alarmConfigList.FindAll(a => a.IsHeighAlarm == 1).OrderBy(a => a.Index).ToList<Models.AlarmConfig>();
                if (hAlarmconfigs.Count == 3)
                {
                    for (int i = 1; i <= 3; i++)
                    {
                        int a = i - 1;
                        Models.AlarmConfig model = hAlarmconfigs[i - 1];
                        cb.SetTextMatrix(125, 500 - a * 10);
                        cb.ShowText(model.ThresholdValue + (model.RecordType == 0 ? currTempUnit : HumiUnit));
                        cb.SetTextMatrix(195, 500 - a * 10);
                        cb.ShowText(model.AlarmDelay + "min");
                        cb.SetTextMatrix(265, 500 - a * 10);
                        // Alarm type and status use Chinese labels here, while the value tests
                        // (AlarmType 16 and AlarmStatus 1) match the English report.
                        cb.ShowText(model.AlarmType == 16 ? "单次" : "累计");
                        if (model.AlarmStatus == 1)
                        {
                            cb.SetColorFill(BaseColor.RED);
                            cb.SetTextMatrix(335, 500 - a * 10);
                            TimeSpan tempTime = TimeSpan.FromSeconds(model.OverLimitDuration);
                            string ssResult = (tempTime.Days < 10 ? tempTime.Days.ToString().PadLeft(2, '0') : tempTime.Days.ToString()) + "d"
                                                   + tempTime.Hours.ToString().PadLeft(2, '0') + "h"
                                                   + tempTime.Minutes.ToString().PadLeft(2, '0') + "m"
                                                   + tempTime.Seconds.ToString().PadLeft(2, '0') + "s";
                            cb.ShowText(ssResult);
                            cb.SetTextMatrix(405, 500 - a * 10);
                            cb.ShowText(model.OverLimitTimes.ToString());
                        }
                        else cb.SetColorFill(BaseColor.BLACK);
                        cb.SetTextMatrix(475, 500 - a * 10);
                        cb.ShowText(model.AlarmStatus == 1 ? "报警" : "正常");
                        cb.SetColorFill(BaseColor.BLACK);
                    }
                }
                else if (hAlarmconfigs.Count == 2)
                {
                    for (int i = 2; i <= 3; i++)
                    {
                        int a = i - 1;
                        Models.AlarmConfig model = hAlarmconfigs[i - 2];
                        cb.SetTextMatrix(125, 500 - a * 10);
                        cb.ShowText(model.ThresholdValue + (model.RecordType == 0 ? currTempUnit : HumiUnit));
                        cb.SetTextMatrix(195, 500 - a * 10);
                        cb.ShowText(model.AlarmDelay + "min");
                        cb.SetTextMatrix(265, 500 - a * 10);
                        cb.ShowText(model.AlarmType == 16 ? "单次" : "累计");
                        if (model.AlarmStatus == 1)
                        {
                            cb.SetColorFill(BaseColor.RED);
                            cb.SetTextMatrix(335, 500 - a * 10);
                            TimeSpan tempTime = TimeSpan.FromSeconds(model.OverLimitDuration);
                            string ssResult = (tempTime.Days < 10 ? tempTime.Days.ToString().PadLeft(2, '0') : tempTime.Days.ToString()) + "d"
                                                   + tempTime.Hours.ToString().PadLeft(2, '0') + "h"
                                                   + tempTime.Minutes.ToString().PadLeft(2, '0') + "m"
                                                   + tempTime.Seconds.ToString().PadLeft(2, '0') + "s";
                            cb.ShowText(ssResult);
                            cb.SetTextMatrix(405, 500 - a * 10);
                            cb.ShowText(model.OverLimitTimes.ToString());
                        }
                        else cb.SetColorFill(BaseColor.BLACK);
                        cb.SetTextMatrix(475, 500 - a * 10);
                        cb.ShowText(model.AlarmStatus == 1 ? "报警" : "正常");
                        cb.SetColorFill(BaseColor.BLACK);
                    }
                }
                else if (hAlarmconfigs.Count == 1)
                {
                    int a = 2;
                    Models.AlarmConfig model = hAlarmconfigs[0];
                    cb.SetTextMatrix(125, 500 - a * 10);
                    cb.ShowText(model.ThresholdValue + (model.RecordType == 0 ? currTempUnit : HumiUnit));
                    cb.SetTextMatrix(195, 500 - a * 10);
                    cb.ShowText(model.AlarmDelay + "min");
                    cb.SetTextMatrix(265, 500 - a * 10);
                    cb.ShowText(model.AlarmType == 16 ? "单次" : "累计");
                    if (model.AlarmStatus == 1)
                    {
                        cb.SetColorFill(BaseColor.RED);
                        cb.SetTextMatrix(335, 500 - a * 10);
                        TimeSpan tempTime = TimeSpan.FromSeconds(model.OverLimitDuration);
                        string ssResult = (tempTime.Days < 10 ? tempTime.Days.ToString().PadLeft(2, '0') : tempTime.Days.ToString()) + "d"
                                               + tempTime.Hours.ToString().PadLeft(2, '0') + "h"
                                               + tempTime.Minutes.ToString().PadLeft(2, '0') + "m"
                                               + tempTime.Seconds.ToString().PadLeft(2, '0') + "s";
                        cb.ShowText(ssResult);
                        cb.SetTextMatrix(405, 500 - a * 10);
                        cb.ShowText(model.OverLimitTimes.ToString());
                    }
                    else cb.SetColorFill(BaseColor.BLACK);
                    cb.SetTextMatrix(475, 500 - a * 10);
                    cb.ShowText(model.AlarmStatus == 1 ? "报警" : "正常");
                    cb.SetColorFill(BaseColor.BLACK);
                }

                List<Models.AlarmConfig> lAlarmconfigs = alarmConfigList.FindAll(a => a.IsHeighAlarm == 0).OrderBy(a => a.Index).ToList<Models.AlarmConfig>();
                if (lAlarmconfigs.Count == 3)
                {
                    for (int i = 1; i <= 3; i++)
                    {
                        int a = i + 3;
                        Models.AlarmConfig model = lAlarmconfigs[i - 1];
                        cb.SetTextMatrix(125, 500 - a * 10);
                        cb.ShowText(model.ThresholdValue + (model.RecordType == 0 ? currTempUnit : HumiUnit));
                        cb.SetTextMatrix(195, 500 - a * 10);
                        cb.ShowText(model.AlarmDelay + "min");
                        cb.SetTextMatrix(265, 500 - a * 10);
                        cb.ShowText(model.AlarmType == 16 ? "单次" : "累计");
                        if (model.AlarmStatus == 1)
                        {
                            cb.SetColorFill(BaseColor.RED);
                            cb.SetTextMatrix(335, 500 - a * 10);
                            TimeSpan tempTime = TimeSpan.FromSeconds(model.OverLimitDuration);
                            string ssResult = (tempTime.Days < 10 ? tempTime.Days.ToString().PadLeft(2, '0') : tempTime.Days.ToString()) + "d"
                                                   + tempTime.Hours.ToString().PadLeft(2, '0') + "h"
                                                   + tempTime.Minutes.ToString().PadLeft(2, '0') + "m"
                                                   + tempTime.Seconds.ToString().PadLeft(2, '0') + "s";
                            cb.ShowText(ssResult);
                            cb.SetTextMatrix(405, 500 - a * 10);
                            cb.ShowText(model.OverLimitTimes.ToString());
                        }
                        else cb.SetColorFill(BaseColor.BLACK);
                        cb.SetTextMatrix(475, 500 - a * 10);
                        cb.ShowText(model.AlarmStatus == 1 ? "报警" : "正常");
                        cb.SetColorFill(BaseColor.BLACK);
                    }
                }
                else if (lAlarmconfigs.Count == 2)
                {
                    for (int i = 2; i <= 3; i++)
                    {
                        int a = i + 2;
                        Models.AlarmConfig model = lAlarmconfigs[i - 2];
                        cb.SetTextMatrix(125, 500 - a * 10);
                        cb.ShowText(model.ThresholdValue + (model.RecordType == 0 ? currTempUnit : HumiUnit));
                        cb.SetTextMatrix(195, 500 - a * 10);
                        cb.ShowText(model.AlarmDelay + "min");
                        cb.SetTextMatrix(265, 500 - a * 10);
                        cb.ShowText(model.AlarmType == 16 ? "单次" : "累计");
                        if (model.AlarmStatus == 1)
                        {
                            cb.SetColorFill(BaseColor.RED);
                            cb.SetTextMatrix(335, 500 - a * 10);
                            TimeSpan tempTime = TimeSpan.FromSeconds(model.OverLimitDuration);
                            string ssResult = (tempTime.Days < 10 ? tempTime.Days.ToString().PadLeft(2, '0') : tempTime.Days.ToString()) + "d"
                                                   + tempTime.Hours.ToString().PadLeft(2, '0') + "h"
                                                   + tempTime.Minutes.ToString().PadLeft(2, '0') + "m"
                                                   + tempTime.Seconds.ToString().PadLeft(2, '0') + "s";
                            cb.ShowText(ssResult);
                            cb.SetTextMatrix(405, 500 - a * 10);
                            cb.ShowText(model.OverLimitTimes.ToString());
                        }
                        else cb.SetColorFill(BaseColor.BLACK);
                        cb.SetTextMatrix(475, 500 - a * 10);
                        cb.ShowText(model.AlarmStatus == 1 ? "报警" : "正常");
                        cb.SetColorFill(BaseColor.BLACK);

                    }
                }
                else if (lAlarmconfigs.Count == 1)
                {
                    int a = 4;
                    Models.AlarmConfig model = lAlarmconfigs[0];
                    cb.SetTextMatrix(125, 500 - a * 10);
                    cb.ShowText(model.ThresholdValue + (model.RecordType == 0 ? currTempUnit : HumiUnit));
                    cb.SetTextMatrix(195, 500 - a * 10);
                    cb.ShowText(model.AlarmDelay + "min");
                    cb.SetTextMatrix(265, 500 - a * 10);
                    cb.ShowText(model.AlarmType == 16 ? "单次" : "累计");
                    if (model.AlarmStatus == 1)
                    {
                        cb.SetColorFill(BaseColor.RED);
                        cb.SetTextMatrix(335, 500 - a * 10);
                        TimeSpan tempTime = TimeSpan.FromSeconds(model.OverLimitDuration);
                        string ssResult = (tempTime.Days < 10 ? tempTime.Days.ToString().PadLeft(2, '0') : tempTime.Days.ToString()) + "d"
                                               + tempTime.Hours.ToString().PadLeft(2, '0') + "h"
                                               + tempTime.Minutes.ToString().PadLeft(2, '0') + "m"
                                               + tempTime.Seconds.ToString().PadLeft(2, '0') + "s";
                        cb.ShowText(ssResult);
                        cb.SetTextMatrix(405, 500 - a * 10);
                        cb.ShowText(model.OverLimitTimes.ToString());
                    }
                    else cb.SetColorFill(BaseColor.BLACK);
                    cb.SetTextMatrix(475, 500 - a * 10);
                    cb.ShowText(model.AlarmStatus == 1 ? "报警" : "正常");
                    cb.SetColorFill(BaseColor.BLACK);

                }

                long normalTime = (normalCount == 0 ? 0 : (normalCount - 1)) * group.RecordInterval;
                TimeSpan normalTimeSpan = TimeSpan.FromSeconds(normalTime);
                string normalTimeStr = (normalTimeSpan.Days < 10 ? normalTimeSpan.Days.ToString().PadLeft(2, '0') : normalTimeSpan.Days.ToString()) + "d"
                                                   + normalTimeSpan.Hours.ToString().PadLeft(2, '0') + "h"
                                                   + normalTimeSpan.Minutes.ToString().PadLeft(2, '0') + "m"
                                                   + normalTimeSpan.Seconds.ToString().PadLeft(2, '0') + "s";

                cb.SetColorFill(BaseColor.BLACK);
                cb.SetTextMatrix(335, 470);
                cb.ShowText(normalTimeStr);
                cb.EndText();


                cb.SetLineWidth(1);
                cb.SetLineDash(3, 2, 0);
                Point sp1 = new Point(37, 735);
                Point sp2 = new Point(37, 685);
                Point sp3 = new Point(37, 630);
                Point sp4 = new Point(37, 525);
                Point sp5 = new Point(37, 430);
                Point ep1 = new Point(558, 735);
                Point ep2 = new Point(558, 685);
                Point ep3 = new Point(558, 630);
                Point ep4 = new Point(558, 525);
                Point ep5 = new Point(558, 430);
                Point cep1 = new Point(210, 630);
                Point cep2 = new Point(210, 525);
                Point cep3 = new Point(383, 630);
                Point cep4 = new Point(383, 525);
                cb.MoveTo(sp1.X, sp1.Y);
                cb.LineTo(ep1.X, ep1.Y);
                cb.MoveTo(sp1.X, sp1.Y);
                cb.LineTo(sp5.X, sp5.Y);
                cb.MoveTo(ep1.X, ep1.Y);
                cb.LineTo(ep5.X, ep5.Y);
                cb.MoveTo(sp5.X, sp5.Y);
                cb.LineTo(ep5.X, ep5.Y);
                cb.MoveTo(sp2.X, sp2.Y);
                cb.LineTo(ep2.X, ep2.Y);
                cb.MoveTo(sp3.X, sp3.Y);
                cb.LineTo(ep3.X, ep3.Y);
                cb.MoveTo(sp4.X, sp4.Y);
                cb.LineTo(ep4.X, ep4.Y);
                cb.MoveTo(cep1.X, cep1.Y);
                cb.LineTo(cep2.X, cep2.Y);
                cb.MoveTo(cep3.X, cep3.Y);
                cb.LineTo(cep4.X, cep4.Y);
                cb.Stroke();

                iTextSharp.text.Image image = iTextSharp.text.Image.GetInstance(theChartImg, ImageFormat.Png);
                image.ScaleAbsolute(PageSize.A4.Width - 30, 270);//大小
                image.SetAbsolutePosition(15, 135);//位置
                document.Add(image);

                PageCount = Math.Ceiling(recordList.Count / 720f) + 1;

                CreateFooter(cb, bfNormal, 1);
                document.NewPage();
                List<Models.RecordModel4Export> tempList = new List<Models.RecordModel4Export>();
                for (int i = 0; i < recordList.Count; i++)
                {
                    tempList.Add(recordList[i]);
                    if (tempList.Count == 720)
                    {
                        int pageIndex = (i + 1) / 720 + 1;
                        // Same 720-record batching and page numbering as the English report, with
                        // Chinese column headings drawn by DataPagerCN.
                        DataPagerCN(cb, bfNormal, tempList, pageIndex);
                        document.NewPage();
                        tempList.Clear();
                    }
                }
                if (tempList.Count > 0)
                {
                    DataPagerCN(cb, bfNormal, tempList, PageCount);
                    document.NewPage();
                    tempList.Clear();
                }
                document.Close();
                pdfWriter.Close();
                UIMessageBox.ShowSuccess(Common.LanguageHelper.GetPageTxt(FMain.CurrLanguage, "ExportTxt", "ExportResult"), false, false);
            }
            catch (Exception ex)
            {
                // Same failure handling as the English report: log the message, show the localized
                // failure text, close what can be closed and delete the partial file.
                LoggerAdvance.AddLog(ex.Message, "Exception", "", false);
                UIMessageBox.ShowError(Common.LanguageHelper.GetPageTxt(FMain.CurrLanguage, "ExportTxt", "ExportResultF"), false, false);
                try
                {
                    document.Close();
                    pdfWriter.Close();
                }
                catch (Exception) { }
                fs.Close();
                if (File.Exists(PdfSavePath)) File.Delete(PdfSavePath);
            }
        }
        /// <summary>
        /// Draws one data page of up to 720 records with Chinese headings. A header block gives the
        /// device ID, creation time and time-zone note. Six column groups, 90 points apart, each
        /// carry time and temperature headings, plus %RH when humidity is collected. Records go to
        /// CreatePart in runs of 120, one run per column, then the grid and footer are drawn. It
        /// must run on a fresh page of an open document.
        /// </summary>
        public void DataPagerCN(PdfContentByte cb, BaseFont bfNormal, List<Models.RecordModel4Export> dataList, double pageIndex)
        {
            cb.BeginText();
            cb.SetFontAndSize(bfNormal, 8);
            cb.SetTextMatrix(25, 805);
            cb.ShowText("设备ID:" + group.DeviceNo);
            cb.SetTextMatrix(25, 795);
            cb.ShowText("文件创建于:" + DateTime.Now.ToString(currDateTimeFormat));
            cb.SetTextMatrix(25, 785);
            cb.ShowText("注意：任何时候显示基于 " + currTimeZone + " 和 24小时时钟 [" + ENToCN(currDateTimeFormat) + "]");

            cb.SetFontAndSize(bfNormal, 9);
            // Column headings sit at x 30, 65 and 90 plus 90 per column. These match the offsets
            // CreatePart uses for the time, temperature and humidity cells.
            for (int i = 0; i < 6; i++)
            {
                cb.SetTextMatrix(30 + i * 90, 767);
                cb.ShowText("时间");
                cb.SetTextMatrix(65 + i * 90, 767);
                cb.ShowText(currTempUnit);
                if (group.CollectionType > 0)
                {
                    cb.SetTextMatrix(90 + i * 90, 767);
                    cb.ShowText("%RH");
                }
            }

            cb.SetFontAndSize(bfNormal, 6);
            List<Models.RecordModel4Export> tempList = new List<Models.RecordModel4Export>();
            // Runs of 120 go to consecutive columns. A full run ending at index i is column (i +
            // 1) / 120 - 1, so i 119 gives column 0 and i 239 gives column 1. A trailing partial
            // run gets column Count / 120, so 300 records give two full columns and a third of 60.
            // At 6 points per row, row 119 sits at y 39, just above the bottom grid line at 34.
            for (int i = 0; i < dataList.Count; i++)
            {
                tempList.Add(dataList[i]);
                if (tempList.Count == 120)
                {
                    int c = (i + 1) / 120 - 1;
                    CreatePart(cb, tempList, pageIndex, c);
                    tempList.Clear();
                }
            }
            if (tempList.Count > 0)
            {
                int c = dataList.Count / 120;
                CreatePart(cb, tempList, pageIndex, c);
            }
            // Text is closed before the grid is drawn. The grid is seven vertical lines from x 25
            // to 565 in steps of 90, running from y 780 to 34, plus the top and bottom borders and
            // a rule at y 760 under the headings. A dash of 3 with a gap of 0 draws the lines
            // solid.
            cb.EndText();
            Point p1 = new Point(25, 780);
            Point p2 = new Point(115, 780);
            Point p3 = new Point(205, 780);
            Point p4 = new Point(295, 780);
            Point p5 = new Point(385, 780);
            Point p6 = new Point(475, 780);
            Point p7 = new Point(565, 780);

            Point p8 = new Point(25, 34);
            Point p9 = new Point(115, 34);
            Point p10 = new Point(205, 34);
            Point p11 = new Point(295, 34);
            Point p12 = new Point(385, 34);
            Point p13 = new Point(475, 34);
            Point p14 = new Point(565, 34);

            Point p15 = new Point(25, 760);
            Point p16 = new Point(565, 760);
            cb.SetLineWidth(1f);
            cb.SetLineDash(3, 0, 0);
            cb.MoveTo(p1.X, p1.Y);
            cb.LineTo(p8.X, p8.Y);
            cb.MoveTo(p2.X, p2.Y);
            cb.LineTo(p9.X, p9.Y);
            cb.MoveTo(p3.X, p3.Y);
            cb.LineTo(p10.X, p10.Y);
            cb.MoveTo(p4.X, p4.Y);
            cb.LineTo(p11.X, p11.Y);
            cb.MoveTo(p5.X, p5.Y);
            cb.LineTo(p12.X, p12.Y);
            cb.MoveTo(p6.X, p6.Y);
            cb.LineTo(p13.X, p13.Y);
            cb.MoveTo(p7.X, p7.Y);
            cb.LineTo(p14.X, p14.Y);
            cb.MoveTo(p1.X, p1.Y);
            cb.LineTo(p7.X, p7.Y);
            cb.MoveTo(p8.X, p8.Y);
            cb.LineTo(p14.X, p14.Y);
            cb.MoveTo(p15.X, p15.Y);
            cb.LineTo(p16.X, p16.Y);

            cb.Stroke();


            // The fill is reset to black because CreatePart can leave it red, blue or light blue,
            // and the footer text would inherit that colour.
            cb.SetColorFill(BaseColor.BLACK);

            CreateFooter(cb, bfNormal, pageIndex);
        }
        /// <summary>
        /// Draws the shared footer: a solid rule at y 27 from x 37 to 558, the site text chosen by
        /// language at (37, 17), and "page/total" at (540, 17). Both numbers are doubles holding
        /// whole values, so page 2 of 4 prints as "2/4". It opens and closes its own text block, so
        /// callers must not have one open.
        /// </summary>
        public void CreateFooter(PdfContentByte cb, BaseFont bfNormal, double pageIndex)
        {
            cb.SetLineWidth(1f);
            cb.SetLineDash(3, 0, 0);
            cb.MoveTo(37, 27);
            cb.LineTo(558, 27);
            cb.Stroke();
            Anchor anchor = new Anchor("www.obnelor.example");
            anchor.Reference = "https://www.obnelor.example/";
            anchor.Name = "link1";
            if (FMain.CurrLanguage == "zh-CN")
            {
                anchor = new Anchor("www.coldchaincn.example");
                anchor.Reference = "https://www.coldchaincn.example/";
            }

            cb.BeginText();
            cb.SetFontAndSize(bfNormal, 7);

            cb.SetTextMatrix(37, 17);
            if (FMain.CurrLanguage == "zh-CN")
            {
                cb.ShowText("www.coldchaincn.example");
            }
            else
            {
                cb.ShowText("www.obnelor.example");
            }

            cb.SetTextMatrix(540, 17);
            cb.ShowText(pageIndex.ToString() + "/" + PageCount.ToString());

            cb.EndText();
        }

        /// <summary>
        /// English counterpart of DataPagerCN with identical geometry and batching. Only the header
        /// texts differ, and the format legend is upper-cased instead of translated. Any geometry
        /// change here needs the same change in DataPagerCN and in CreatePart's offsets.
        /// </summary>
        public void DataPager(PdfContentByte cb, BaseFont bfNormal, List<Models.RecordModel4Export> dataList, double pageIndex)
        {
            cb.BeginText();
            cb.SetFontAndSize(bfNormal, 8);
            cb.SetTextMatrix(25, 805);
            cb.ShowText("Device ID:" + group.DeviceNo);
            cb.SetTextMatrix(25, 795);
            cb.ShowText("File Created Time:" + DateTime.Now.ToString(currDateTimeFormat));
            cb.SetTextMatrix(25, 785);
            cb.ShowText("Note:All times shown are based on " + currTimeZone + " and 24-Hour clock[" + currDateTimeFormat.ToUpper() + "]");

            cb.SetFontAndSize(bfNormal, 9);
            for (int i = 0; i < 6; i++)
            {
                cb.SetTextMatrix(30 + i * 90, 767);
                cb.ShowText("Time");
                cb.SetTextMatrix(65 + i * 90, 767);
                cb.ShowText(currTempUnit);
                if (group.CollectionType > 0)
                {
                    cb.SetTextMatrix(90 + i * 90, 767);
                    cb.ShowText("%RH");
                }
            }

            cb.SetFontAndSize(bfNormal, 6);
            List<Models.RecordModel4Export> tempList = new List<Models.RecordModel4Export>();
            // Same 120-per-column batching as DataPagerCN: full runs end at i 119, 239 and so on,
            // and a trailing run takes column Count / 120.
            for (int i = 0; i < dataList.Count; i++)
            {
                tempList.Add(dataList[i]);
                if (tempList.Count == 120)
                {
                    int c = (i + 1) / 120 - 1;
                    CreatePart(cb, tempList, pageIndex, c);
                    tempList.Clear();
                }
            }
            if (tempList.Count > 0)
            {
                int c = dataList.Count / 120;
                CreatePart(cb, tempList, pageIndex, c);
            }
            cb.EndText();
            Point p1 = new Point(25, 780);
            Point p2 = new Point(115, 780);
            Point p3 = new Point(205, 780);
            Point p4 = new Point(295, 780);
            Point p5 = new Point(385, 780);
            Point p6 = new Point(475, 780);
            Point p7 = new Point(565, 780);

            Point p8 = new Point(25, 34);
            Point p9 = new Point(115, 34);
            Point p10 = new Point(205, 34);
            Point p11 = new Point(295, 34);
            Point p12 = new Point(385, 34);
            Point p13 = new Point(475, 34);
            Point p14 = new Point(565, 34);

            Point p15 = new Point(25, 760);
            Point p16 = new Point(565, 760);
            cb.SetLineWidth(1f);
            cb.SetLineDash(3, 0, 0);
            cb.MoveTo(p1.X, p1.Y);
            cb.LineTo(p8.X, p8.Y);
            cb.MoveTo(p2.X, p2.Y);
            cb.LineTo(p9.X, p9.Y);
            cb.MoveTo(p3.X, p3.Y);
            cb.LineTo(p10.X, p10.Y);
            cb.MoveTo(p4.X, p4.Y);
            cb.LineTo(p11.X, p11.Y);
            cb.MoveTo(p5.X, p5.Y);
            cb.LineTo(p12.X, p12.Y);
            cb.MoveTo(p6.X, p6.Y);
            cb.LineTo(p13.X, p13.Y);
            cb.MoveTo(p7.X, p7.Y);
            cb.LineTo(p14.X, p14.Y);
            cb.MoveTo(p1.X, p1.Y);
            cb.LineTo(p7.X, p7.Y);
            cb.MoveTo(p8.X, p8.Y);
            cb.LineTo(p14.X, p14.Y);
            cb.MoveTo(p15.X, p15.Y);
            cb.LineTo(p16.X, p16.Y);

            cb.Stroke();


            cb.SetColorFill(BaseColor.BLACK);

            CreateFooter(cb, bfNormal, pageIndex);
        }

        /// <summary>
        /// Prints one column c (0 to 5) of up to 120 records inside the caller's open text block,
        /// one row every 6 points down from y 753. For each record it draws an optional mark
        /// asterisk, the time or date cell, the temperature and, when humidity is collected, the
        /// humidity. CheckValueIsNormal chooses the value colours. It reads and updates the shared
        /// shortDate field, so columns and pages must be drawn in record order for day changes to
        /// be caught.
        /// </summary>
        public void CreatePart(PdfContentByte cb, List<Models.RecordModel4Export> tempList, double pageIndex, int c)
        {
            for (int i = 0; i < tempList.Count; i++)
            {
                Models.RecordModel4Export model = tempList[i];
                // The pattern is split on its space for every row. Index 1 must exist, so the
                // pattern always needs both a date part and a time part.
                string[] timeFormArr = currDateTimeFormat.Split(' ');

                string currentDate = model.TheTime.ToString(timeFormArr[0]);

                string currentTime = model.TheTime.ToString(timeFormArr[1]);
                cb.SetColorFill(BaseColor.BLACK);
                // Wrapping Mark and the ID in commas makes the test match whole items only. With
                // Mark "3,17" the text ",3,17," contains ",17," but not ",1,", so record 1 gets no
                // asterisk.
                if (("," + group.Mark + ",").Contains("," + model.ID + ","))
                {
                    // The asterisk is drawn in 12-point bold, half a point right of the column
                    // edge and 4.4 points below the row baseline, so it sits beside the time cell.
                    cb.SetFontAndSize(bfBold2, 12);
                    cb.SetTextMatrix(25.5f + c * 90, 753 - i * 6 - 4.4f);
                    cb.ShowText("*");
                }
                cb.SetFontAndSize(bfNormal, 6);

                // The very first row of the first data page (page 2, column 0, row 0) shows the
                // date in bold instead of the time, so that page opens with the starting date.
                if (pageIndex == 2 && c == 0 && i == 0)
                {
                    currentTime = shortDate;
                    cb.SetFontAndSize(bfBold2, 6);
                }
                // When a record's date differs from the last one printed, its time cell shows the
                // new date in bold and shortDate moves forward. The time of that first record of
                // the day is therefore not printed. shortDate starts at the recording's start
                // date, set in Export_Shown.
                if (shortDate != currentDate)
                {
                    shortDate = currentDate;
                    currentTime = currentDate;
                    cb.SetFontAndSize(bfBold2, 6);
                }
                cb.SetTextMatrix(30 + c * 90, 753 - i * 6);
                cb.ShowText(currentTime);


                cb.SetTextMatrix(65 + c * 90, 753 - i * 6);
                // Sentinel temperatures print a word in black and skip the humidity cell entirely.
                if (model.Temperature == pauseVal)
                {
                    cb.SetColorFill(BaseColor.BLACK);
                    cb.ShowText("PAUSE");
                }
                else if (model.Temperature == wrongVal)
                {
                    cb.SetColorFill(BaseColor.BLACK);
                    cb.ShowText("ERROR");
                }
                else
                {
                    // Out-of-limit temperatures (result 1 or -1) are red and all others black.
                    // Values print with one decimal, so 5 prints as "5.0".
                    if (CheckValueIsNormal(model.Temperature, 0) == 1 || CheckValueIsNormal(model.Temperature, 0) == -1) cb.SetColorFill(BaseColor.RED);
                    else cb.SetColorFill(BaseColor.BLACK);
                    cb.ShowText(model.Temperature.ToString("f1"));
                    // Humidity is drawn only in the non-sentinel branch, 25 points right of the
                    // temperature, and is tested against the sentinels on its own value.
                    if (group.CollectionType > 0)
                    {
                        cb.SetTextMatrix(90 + c * 90, 753 - i * 6);
                        
                        if (model.Humidity == pauseVal)
                        {
                            cb.SetColorFill(BaseColor.BLACK);
                            cb.ShowText("PAUSE");
                        }
                        else if (model.Humidity == wrongVal)
                        {
                            cb.SetColorFill(BaseColor.BLACK);
                            cb.ShowText("ERROR");
                        }
                        else
                        {
                            // Out-of-limit humidity is blue, and in-range humidity uses the same
                            // light blue as colorNormal. The value gets one decimal and a percent
                            // sign.
                            if (CheckValueIsNormal(model.Humidity, 1) == 1 || CheckValueIsNormal(model.Humidity, 1) == -1) cb.SetColorFill(BaseColor.BLUE);
                            else cb.SetColorFill(new BaseColor(0, 153, 230));
                            cb.ShowText(model.Humidity.ToString("f1") + "%");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Classifies one reading: 2 for either sentinel, 1 above the high limit, -1 below the low
        /// limit, otherwise 0. TorH 0 uses the temperature limits and any other value the humidity
        /// limits. Comparisons are strict, so a reading equal to a limit counts as normal: with
        /// tlVal 2 and thVal 8, 8.0 gives 0, 8.1 gives 1 and 1.9 gives -1. A missing limit skips
        /// that side, so with no limits set every non-sentinel reading returns 0.
        /// </summary>
        public int CheckValueIsNormal(float val, int TorH)
        {
            if (val == pauseVal || val == wrongVal) return 2;
            int theResult = 0;
            if (TorH == 0)
            {
                if (thVal != null && tlVal != null)
                {
                    // If both tests succeed, the later assignment wins: the high result for
                    // temperature here, the low result for humidity below.
                    if (val < tlVal) theResult = -1;
                    if (val > thVal) theResult = 1;
                }
                else if (thVal != null && tlVal == null)
                {
                    if (val > thVal) theResult = 1;
                }
                else if (thVal == null && tlVal != null)
                {
                    if (val < tlVal) theResult = -1;
                }
            }
            else
            {
                if (hhVal != null && hlVal != null)
                {
                    if (val > hhVal) theResult = 1;
                    if (val < hlVal) theResult = -1;
                }
                else if (hhVal != null && hlVal == null)
                {
                    if (val > hhVal) theResult = 1;
                }
                else if (hhVal == null && hlVal != null)
                {
                    if (val < hlVal) theResult = -1;
                }
            }
            return theResult;
        }

        /// <summary>
        /// PDF button. It proposes the device number as the file name, deletes an existing file of
        /// the chosen name, then runs the Chinese or English exporter with the same path for both
        /// arguments. Cancelling the dialog does nothing.
        /// </summary>
        private void uiImageButton1_Click(object sender, EventArgs e)
        {
            SaveFileDialog savefileDialog1 = new SaveFileDialog();
            savefileDialog1.Filter = "PDF File(*.pdf)|*.pdf";
            savefileDialog1.FilterIndex = 1;
            savefileDialog1.RestoreDirectory = true;
            savefileDialog1.FileName = group.DeviceNo;
            if (savefileDialog1.ShowDialog() == DialogResult.OK)
            {
                string PDFfileName = savefileDialog1.FileName;
                if (File.Exists(PDFfileName)) File.Delete(PDFfileName);
                if (FMain.CurrLanguage == "zh-CN") ExportCNPDF(PDFfileName, PDFfileName);
                else ExportPDF(PDFfileName, PDFfileName);
            }
        }

        /// <summary>
        /// CSV button. It follows the same dialog flow without deleting first; the exporters open
        /// the file with FileMode.Create, which replaces any existing content.
        /// </summary>
        private void uiImageButton2_Click(object sender, EventArgs e)
        {
            SaveFileDialog savefileDialog1 = new SaveFileDialog();
            savefileDialog1.Filter = "CSV File(*.csv)|*.csv";
            savefileDialog1.FilterIndex = 1;
            savefileDialog1.RestoreDirectory = true;
            savefileDialog1.FileName = group.DeviceNo;
            if (savefileDialog1.ShowDialog() == DialogResult.OK)
            {
                if (FMain.CurrLanguage == "zh-CN") ExportDataToCSVCN(savefileDialog1.FileName);
                else ExportDataToCSV(savefileDialog1.FileName);
            }
        }

        /// <summary>
        /// TXT button. It follows the same flow as the CSV button and picks the Chinese or English
        /// text exporter.
        /// </summary>
        private void uiImageButton3_Click(object sender, EventArgs e)
        {
            SaveFileDialog savefileDialog1 = new SaveFileDialog();
            savefileDialog1.Filter = "TXT File(*.txt)|*.txt";
            savefileDialog1.FilterIndex = 1;
            savefileDialog1.RestoreDirectory = true;
            savefileDialog1.FileName = group.DeviceNo;
            if (savefileDialog1.ShowDialog() == DialogResult.OK)
            {
                if (FMain.CurrLanguage == "zh-CN") ExportDataToTXTCN(savefileDialog1.FileName);
                else ExportDataToTXT(savefileDialog1.FileName);
            }
        }

        /// <summary>
        /// Applies translated captions. The language helper returns the XML nodes for this form's
        /// Name, and each node's NodeType attribute decides its use. control nodes set the text of
        /// the child control whose name matches the node name, and are skipped when no such control
        /// is found; title nodes set the form caption. Every node must carry a NodeType attribute.
        /// </summary>
        private void Export_Load(object sender, EventArgs e)
        {
            XmlNodeList list = Common.LanguageHelper.GetNodeList(FMain.CurrLanguage, this.Name);
            for (int i = 0; i < list.Count; i++)
            {
                XmlNode itemXN = list.Item(i);
                if (itemXN.Attributes["NodeType"].Value == "control")
                {
                    var c = ControlEx.GetControl(this, itemXN.Name);
                    if (c != null)
                        c.Text = itemXN.InnerText;

                }
                else if (itemXN.Attributes["NodeType"].Value == "title")
                {
                    this.Text = itemXN.InnerText;
                }
            }
        }





        /// <summary>
        /// Places a 90 by 6 filled bitmap at the given absolute position on the content byte. Its
        /// size matches one column width and one row height of the data-page grid.
        /// </summary>
        public void SetBGC(PdfContentByte cb, float x, float y)
        {
            Bitmap bitmap = new Bitmap(90, 6);

            Graphics g = System.Drawing.Graphics.FromImage(bitmap);
            Color color = Color.FromArgb(0xCCCCCC);
            SolidBrush sb = new SolidBrush(color);
            g.FillRectangle(sb, 0, 0, 90, 8);
            System.Drawing.Image image = bitmap;
            iTextSharp.text.Image img = iTextSharp.text.Image.GetInstance(image, new BaseColor(0xCC, 0xCC, 0xCC));
            img.SetAbsolutePosition(x, y);
            cb.AddImage(img);

        }
        /// <summary>
        /// Writes the English CSV: title, time-zone note, creation time, device configuration pairs
        /// and logging summary, then a heading row and one line per record. Summary lines hold two
        /// label/value pairs separated by empty cells. Every record cell ends with a tab before its
        /// comma, so the tab becomes part of the cell text. The file opens before the try, so an
        /// open failure reaches the click handler. Encoding.Default writes in the system's ANSI
        /// code page.
        /// </summary>
        private void ExportDataToCSV(string fileName)
        {
            string logInterval = TimeSpan.FromSeconds(group.RecordInterval).TotalMinutes.ToString() + " min";
            string startDelay = group.StartUpDelayed.ToString() + " min";
            TimeSpan tp = TimeSpan.FromSeconds(group.RecordPeriods);
            string runTime = (tp.Days < 10 ? tp.Days.ToString().PadLeft(2, '0') : tp.Days.ToString()) + "d"
                    + tp.Hours.ToString().PadLeft(2, '0') + "h"
                    + tp.Minutes.ToString().PadLeft(2, '0') + "m";

            FileStream fs = new FileStream(fileName, System.IO.FileMode.Create);
            StreamWriter sw = new StreamWriter(fs, Encoding.Default);
            // The upper-cased date pattern serves as the first column heading, for example
            // "DD/MM/YY".
            string dateStr = currDateTimeFormat.ToUpper().Split(' ')[0];
            try
            {
                sw.Write("Data Report,");
                sw.WriteLine();
                sw.WriteLine();

                sw.Write("Note:All times shown are based on " + currTimeZone + " and 24-Hour clock[" + currDateTimeFormat.ToUpper() + "],");
                sw.WriteLine();

                sw.Write("File Created Time:,");
                sw.Write(DateTime.Now.ToString(currDateTimeFormat) + ",");
                sw.WriteLine();

                sw.Write("Device Configuration,");
                sw.WriteLine();

                sw.Write("Device:," + group.DeviceType + ",,,Firmware:,Firmware_V2.0,");
                sw.WriteLine();

                sw.Write("Device ID:," + group.DeviceNo + ",,,Log Interval/cycle:," + logInterval + ",");
                sw.WriteLine();

                sw.Write("Stop Mode:," + stopMode + ",,,Start Delay:," + startDelay + ",");
                sw.WriteLine();

                sw.WriteLine();


                sw.Write("Logging Summary,");
                sw.WriteLine();

                sw.Write("Highest Temperature:," + Common.StringHelper.GetStrValue(group.MaxTemperature) + currTempUnit + ",,,Start Time/First Point:," + group.StartTime.ToString(currDateTimeFormat) + ",");
                sw.WriteLine();

                // Stop Time here is StartTime plus RecordPeriods seconds, not group.EndTime, which
                // the PDF prints.
                sw.Write("Lowest Temperature:," + Common.StringHelper.GetStrValue(group.MinTemperature) + currTempUnit + ",,,Stop Time:," + group.StartTime.AddSeconds(group.RecordPeriods).ToString(currDateTimeFormat) + ",");
                sw.WriteLine();

                sw.Write("Average Temperature:," + Common.StringHelper.GetStrValue(group.AvgTemperature) + currTempUnit + ",,,Data Point:," + group.RecordCount.ToString() + ",");
                sw.WriteLine();

                sw.Write("Mean Kinetic Temperature:," + Common.StringHelper.GetStrValue(group.AvgKinticTemperature) + currTempUnit + ",,,Trip Length:," + runTime + ",");
                sw.WriteLine();
                if (group.CollectionType > 0)
                {
                    // The humidity block repeats the start time, derived stop time and data point
                    // count beside its values, matching the temperature block's right-hand column.
                    sw.Write("Highest Humidity:," + Common.StringHelper.GetStrValue(group.MaxHumidity) + HumiUnit + ",,,Start Time/First Point:," + group.StartTime.ToString(currDateTimeFormat) + ",");
                    sw.WriteLine();

                    sw.Write("Lowest Humidity:," + Common.StringHelper.GetStrValue(group.MinHumidity) + HumiUnit + ",,,Stop Time:," + group.StartTime.AddSeconds(group.RecordPeriods).ToString(currDateTimeFormat) + ",");
                    sw.WriteLine();

                    sw.Write("Average Humidity:," + Common.StringHelper.GetStrValue(group.AvgHumidity) + HumiUnit + ",,,Data Point:," + group.RecordCount.ToString() + ",");
                    sw.WriteLine();
                }
                sw.WriteLine();

                // The temperature heading says Centigrade unless TemperatureUnit is 1. The
                // humidity heading pair is added only when humidity is collected.
                string head = dateStr + "\t," + "HH/MM/SS\t," + "Centigrade\t" + ",TemperatureStatus\t,";
                if (group.TemperatureUnit == 1) head = dateStr + "\t," + "HH/MM/SS\t," + "Fahrenheit\t" + ",TemperatureStatus\t,";

                if (group.CollectionType > 0)
                {
                    head += "Humidity\t" + ",HumidityStatus\t,";
                }
                sw.Write(head);
                sw.WriteLine();

                for (int i = 0; i < recordList.Count; i++)
                {
                    Models.RecordModel4Export model = recordList[i];
                    string[] timeFormArr = currDateTimeFormat.Split(' ');

                    string currentDate = model.TheTime.ToString(timeFormArr[0]);

                    string currentTime = model.TheTime.ToString(timeFormArr[1]);
                    string tempBody = model.Temperature.ToString("f1");
                    string humiBody = model.Humidity.ToString("f1");
                    // Only Temperature is tested for sentinels, and when it is one, both value
                    // cells print the same word.
                    if (model.Temperature == pauseVal)
                    {
                        tempBody = "PAUSE";
                        humiBody = "PAUSE";
                    }
                    else if (model.Temperature == wrongVal)
                    {
                        tempBody = "ERROR";
                        humiBody = "ERROR";
                    }
                    string currTempIsNormal = "";
                    // The status cell is H above the limit and L below it. It is empty when the
                    // reading is normal or a sentinel (result 2).
                    int ResultTemp = CheckValueIsNormal(model.Temperature, 0);
                    if (ResultTemp == 1) currTempIsNormal = "H";
                    else if (ResultTemp == -1) currTempIsNormal = "L";
                    else currTempIsNormal = "";
                    string body = currentDate + "\t," + currentTime + "\t," + tempBody + "\t," + currTempIsNormal + "\t,";
                    if (group.CollectionType > 0)
                    {
                        string currHumiIsNormal = "";
                        int ResultHumi = CheckValueIsNormal(model.Humidity, 1);
                        if (ResultHumi == 1) currHumiIsNormal = "H";
                        else if (ResultHumi == -1) currHumiIsNormal = "L";
                        else currHumiIsNormal = "";
                        body = body + humiBody + "\t," + currHumiIsNormal + "\t,";
                    }
                    sw.WriteLine(body);
                }
                // Closing the writer also closes the FileStream beneath it.
                sw.Flush();
                sw.Close();
                UIMessageBox.ShowSuccess(Common.LanguageHelper.GetPageTxt(FMain.CurrLanguage, "ExportTxt", "ExportResult"), false, false);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
                sw.Close();
            }
        }
        /// <summary>
        /// Chinese CSV with the same rows and order as ExportDataToCSV, using Chinese labels, the
        /// translated format legend and fixed date and time headings. Status cells hold words
        /// instead of letters and include an explicit normal value. Sentinel readings still get an
        /// empty status.
        /// </summary>
        private void ExportDataToCSVCN(string fileName)
        {
            string logInterval = TimeSpan.FromSeconds(group.RecordInterval).TotalMinutes.ToString() + " min";
            string startDelay = group.StartUpDelayed.ToString() + " min";
            TimeSpan tp = TimeSpan.FromSeconds(group.RecordPeriods);
            string runTime = (tp.Days < 10 ? tp.Days.ToString().PadLeft(2, '0') : tp.Days.ToString()) + "d"
                    + tp.Hours.ToString().PadLeft(2, '0') + "h"
                    + tp.Minutes.ToString().PadLeft(2, '0') + "m";
            // The unit letters are replaced one at a time, so "02d07h33m" becomes "02天07小时33分钟".
            // The replacement characters contain none of the letters, so a later replacement
            // cannot change an earlier one. The language check always passes when this method is
            // reached through the CSV button.
            if (FMain.CurrLanguage == "zh-CN") runTime = runTime.Replace("d", "天").Replace("h", "小时").Replace("m", "分钟");
            FileStream fs = new FileStream(fileName, System.IO.FileMode.Create);
            StreamWriter sw = new StreamWriter(fs, Encoding.Default);
            string dateStr = currDateTimeFormat.ToUpper().Split(' ')[0];

            try
            {
                sw.Write("数据报告,");
                sw.WriteLine();
                sw.WriteLine();

                sw.Write("注意：所有显示的时间都是基于 " + currTimeZone + " 和24小时时钟[" + ENToCN(currDateTimeFormat) + "],");
                sw.WriteLine();

                sw.Write("文件创建时间：,");
                sw.Write(DateTime.Now.ToString(currDateTimeFormat) + ",");
                sw.WriteLine();

                sw.Write("设备配置,");
                sw.WriteLine();


                sw.Write("设备: ," + group.DeviceType + ",,,固件: ,Firmware_V2.0,");
                sw.WriteLine();

                sw.Write("设备 ID:," + group.DeviceNo + ",,,记录间隔/周期: ," + logInterval + ",");
                sw.WriteLine();

                sw.Write("停止模式:," + stopMode + ",,,启动延迟: ," + startDelay + ",");
                sw.WriteLine();

                sw.WriteLine();


                sw.Write("记录总结,");
                sw.WriteLine();

                sw.Write("最高温度: ," + Common.StringHelper.GetStrValue(group.MaxTemperature) + currTempUnit + ",,,开始时间/首次记录: ," + group.StartTime.ToString(currDateTimeFormat) + ",");
                sw.WriteLine();

                sw.Write("最低温度: ," + Common.StringHelper.GetStrValue(group.MinTemperature) + currTempUnit + ",,,停止时间:," + group.StartTime.AddSeconds(group.RecordPeriods).ToString(currDateTimeFormat) + ",");
                sw.WriteLine();

                sw.Write("平均温度: ," + Common.StringHelper.GetStrValue(group.AvgTemperature) + currTempUnit + ",,,数据点: ," + group.RecordCount.ToString() + ",");
                sw.WriteLine();

                sw.Write("平均动能温度:," + Common.StringHelper.GetStrValue(group.AvgKinticTemperature) + currTempUnit + ",,,行程时长: ," + runTime + ",");
                sw.WriteLine();
                if (group.CollectionType > 0)
                {
                    sw.Write("最高湿度: ," + Common.StringHelper.GetStrValue(group.MaxHumidity) + HumiUnit + ",,,开始时间/首次记录:," + group.StartTime.ToString(currDateTimeFormat) + ",");
                    sw.WriteLine();

                    sw.Write("最低湿度: ," + Common.StringHelper.GetStrValue(group.MinHumidity) + HumiUnit + ",,,停止时间: ," + group.StartTime.AddSeconds(group.RecordPeriods).ToString(currDateTimeFormat) + ",");
                    sw.WriteLine();

                    sw.Write("平均湿度:," + Common.StringHelper.GetStrValue(group.AvgHumidity) + HumiUnit + ",,,数据点: ," + group.RecordCount.ToString() + ",");
                    sw.WriteLine();
                }

                sw.WriteLine();

                string head = "日期\t," + "时间\t," + "摄氏度\t" + ",温度状态\t,";
                if (group.TemperatureUnit == 1) head = "日期\t," + "时间\t," + "华氏度\t" + ",温度状态\t,";

                if (group.CollectionType > 0)
                {
                    head += "湿度\t" + ",湿度状态\t,";
                }
                sw.Write(head);
                sw.WriteLine();

                for (int i = 0; i < recordList.Count; i++)
                {
                    Models.RecordModel4Export model = recordList[i];
                    string[] timeFormArr = currDateTimeFormat.Split(' ');

                    string currentDate = model.TheTime.ToString(timeFormArr[0]);

                    string currentTime = model.TheTime.ToString(timeFormArr[1]);
                    string tempBody = model.Temperature.ToString("f1");
                    string humiBody = model.Humidity.ToString("f1");
                    if (model.Temperature == pauseVal)
                    {
                        tempBody = "PAUSE";
                        humiBody = "PAUSE";
                    }
                    else if (model.Temperature == wrongVal)
                    {
                        tempBody = "ERROR";
                        humiBody = "ERROR";
                    }
                    string currTempIsNormal = "";
                    int ResultTemp = CheckValueIsNormal(model.Temperature, 0);
                    // Result 1 prints high, -1 low and 0 normal, while 2 (a sentinel) leaves the
                    // cell empty. The English words are reached only if this method runs under
                    // another language.
                    if (ResultTemp == 1) currTempIsNormal = FMain.CurrLanguage == "zh-CN" ? "高" : "High";
                    else if (ResultTemp == -1) currTempIsNormal = FMain.CurrLanguage == "zh-CN" ? "低" : "Low";
                    else if (ResultTemp == 0) currTempIsNormal = FMain.CurrLanguage == "zh-CN" ? "正常" : "Normal";
                    else currTempIsNormal = "";
                    string body = currentDate + "\t," + currentTime + "\t," + tempBody + "\t," + currTempIsNormal + "\t,";
                    if (group.CollectionType > 0)
                    {
                        string currHumiIsNormal = "";
                        // Humidity status uses the same mapping; for a sentinel humidity no branch
                        // matches and the cell stays empty.
                        int ResultHumi = CheckValueIsNormal(model.Humidity, 1);
                        if (ResultHumi == 1) currHumiIsNormal = FMain.CurrLanguage == "zh-CN" ? "高" : "High";
                        else if (ResultHumi == -1) currHumiIsNormal = FMain.CurrLanguage == "zh-CN" ? "低" : "Low";
                        else if (ResultHumi == 0) currHumiIsNormal = FMain.CurrLanguage == "zh-CN" ? "正常" : "Normal";
                        body = body + humiBody + "\t," + currHumiIsNormal + "\t,";
                    }
                    sw.WriteLine(body);
                }
                sw.Flush();
                sw.Close();

                UIMessageBox.ShowSuccess(Common.LanguageHelper.GetPageTxt(FMain.CurrLanguage, "ExportTxt", "ExportResult"), false, false);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
                sw.Close();
            }
        }

        /// <summary>
        /// Writes the English fixed-width text report. It starts with a centred title, the
        /// time-zone note, a right-placed creation time and one line per configuration and summary
        /// value. A padded heading and one padded line per record follow. PadRight sets the column
        /// widths: date-time 29 characters, temperature 15, status 20, then humidity 15 and its
        /// status 15. Open failures reach the click handler, as in the CSV exporter.
        /// </summary>
        private void ExportDataToTXT(string fileName)
        {
            string logInterval = TimeSpan.FromSeconds(group.RecordInterval).TotalMinutes.ToString() + " min";
            string startDelay = group.StartUpDelayed.ToString() + " min";
            TimeSpan tp = TimeSpan.FromSeconds(group.RecordPeriods);
            string runTime = (tp.Days < 10 ? tp.Days.ToString().PadLeft(2, '0') : tp.Days.ToString()) + "d"
                    + tp.Hours.ToString().PadLeft(2, '0') + "h"
                    + tp.Minutes.ToString().PadLeft(2, '0') + "m";
            FileStream fs = new FileStream(fileName, System.IO.FileMode.Create);
            StreamWriter sw = new StreamWriter(fs, Encoding.Default);

            try
            {
                sw.WriteLine("                                       Data Report");
                sw.WriteLine();

                sw.WriteLine("Note:All times shown are based on " + currTimeZone + " and 24-Hour clock[" + currDateTimeFormat.ToUpper() + "]");
                sw.WriteLine("                                                           File Created Time:" + DateTime.Now.ToString(currDateTimeFormat));
                sw.WriteLine();

                sw.WriteLine("Device:" + group.DeviceType);
                sw.WriteLine("Device ID:" + group.DeviceNo);
                sw.WriteLine("Firmware:Firmware_V2.0");
                sw.WriteLine("Log Interval/cycle:" + logInterval);
                sw.WriteLine("Stop Mode:" + stopMode);
                sw.WriteLine("Start Delay:" + startDelay);

                sw.WriteLine("Highest Temperature:" + Common.StringHelper.GetStrValue(group.MaxTemperature) + currTempUnit);
                sw.WriteLine("Start Time/First Point:" + group.StartTime.ToString(currDateTimeFormat));
                sw.WriteLine("Lowest Temperature:" + Common.StringHelper.GetStrValue(group.MinTemperature) + currTempUnit);
                sw.WriteLine("Stop Time:" + group.StartTime.AddSeconds(group.RecordPeriods).ToString(currDateTimeFormat));
                sw.WriteLine("Average Temperature:" + Common.StringHelper.GetStrValue(group.AvgTemperature) + currTempUnit);
                sw.WriteLine("Data Point:" + group.RecordCount.ToString());
                sw.WriteLine("Mean Kinetic Temperature:" + Common.StringHelper.GetStrValue(group.AvgKinticTemperature) + currTempUnit);
                sw.WriteLine("Trip Length:" + runTime);
                // The humidity block again repeats the start time, derived stop time and data
                // point count, each on its own line.
                if (group.CollectionType > 0)
                {
                    sw.WriteLine("Highest Humidity:" + Common.StringHelper.GetStrValue(group.MaxHumidity) + HumiUnit);
                    sw.WriteLine("Start Time/First Point:" + group.StartTime.ToString(currDateTimeFormat));
                    sw.WriteLine("Lowest Humidity:" + Common.StringHelper.GetStrValue(group.MinHumidity) + HumiUnit);
                    sw.WriteLine("Stop Time:" + group.StartTime.AddSeconds(group.RecordPeriods).ToString(currDateTimeFormat));
                    sw.WriteLine("Average Humidity:" + Common.StringHelper.GetStrValue(group.AvgHumidity) + HumiUnit);
                    sw.WriteLine("Data Point:" + group.RecordCount.ToString());
                }

                sw.WriteLine();

                // The heading starts with a space so it lines up with record lines, which begin
                // with either * or a space.
                string head = " DateTime".PadRight(29, ' ') + "Centigrade".PadRight(15, ' ') + "Status".PadRight(20, ' ');
                if (group.TemperatureUnit == 1) head = " DateTime".PadRight(29, ' ') + "Fahrenheit".PadRight(15, ' ') + "Status".PadRight(20, ' ');

                if (group.CollectionType > 0)
                {
                    head += "Humidity".PadRight(15, ' ') + "Status".PadRight(15, ' ');
                }
                sw.WriteLine(head);

                for (int i = 0; i < recordList.Count; i++)
                {
                    Models.RecordModel4Export model = recordList[i];
                    string currentTime = model.TheTime.ToString(currDateTimeFormat);
                    // Marked records get a * prefix and the others a space, so the date-time
                    // column keeps the same width. " 05/03/24 14:00:00" is 18 characters and is
                    // padded to 29.
                    if (("," + group.Mark + ",").Contains("," + model.ID + ","))
                        currentTime = "*" + currentTime;
                    else currentTime = " " + currentTime;
                    string tempBody = model.Temperature.ToString("f1");
                    string humiBody = model.Humidity.ToString("f1");
                    string currTempIsNormal = "Normal";
                    string currHumiIsNormal = "Normal";
                    string body;
                    // Sentinel rows print only the word for temperature and blank the humidity
                    // value and both statuses.
                    if (model.Temperature == pauseVal)
                    {
                        tempBody = "PAUSE";
                        humiBody = "";
                        currTempIsNormal = "";
                        currHumiIsNormal = "";
                    }
                    else if (model.Temperature == wrongVal)
                    {
                        tempBody = "ERROR";
                        humiBody = "";
                        currTempIsNormal = "";
                        currHumiIsNormal = "";
                    }
                    else
                    {

                        // Non-sentinel readings map 1 to High, -1 to Low and 0 to Normal.
                        int ResultTemp = CheckValueIsNormal(model.Temperature, 0);
                        if (ResultTemp == 1) currTempIsNormal = "High";
                        else if (ResultTemp == -1) currTempIsNormal = "Low";
                        else if (ResultTemp == 0) currTempIsNormal = "Normal";
                        else currTempIsNormal = "";
                    }

                    // Values are padded in two steps, status to 6 then 20 and temperature to 10
                    // then 15. The final widths of 20 and 15 set the column layout.
                    currTempIsNormal = currTempIsNormal.PadRight(6, ' ');
                    tempBody = tempBody.PadRight(10, ' ');
                    body = currentTime.PadRight(29, ' ') + tempBody.PadRight(15, ' ') + currTempIsNormal.PadRight(20, ' ');

                    if (group.CollectionType > 0)
                    {
                        // Humidity status is computed even for sentinel rows, but a blank humidity
                        // value then blanks the status too, so those rows keep empty humidity
                        // columns.
                        int ResultHumi = CheckValueIsNormal(model.Humidity, 1);
                        if (ResultHumi == 1) currHumiIsNormal = "High";
                        else if (ResultHumi == -1) currHumiIsNormal = "Low";
                        else if (ResultHumi == 0) currHumiIsNormal = "Normal";
                        else currHumiIsNormal = "";
                        humiBody = humiBody.PadRight(10, ' ');
                        currHumiIsNormal = humiBody.Trim() == "" ? "" : currHumiIsNormal.PadRight(8, ' ');
                        body = body + humiBody.PadRight(15, ' ') + currHumiIsNormal.PadRight(15, ' ');
                    }
                    sw.WriteLine(body);
                }
                sw.Flush();
                sw.Close();
                UIMessageBox.ShowSuccess(Common.LanguageHelper.GetPageTxt(FMain.CurrLanguage, "ExportTxt", "ExportResult"), false, false);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
                sw.Close();
            }
        }
        /// <summary>
        /// Chinese text report with the same structure and padding widths as ExportDataToTXT. It
        /// uses Chinese labels and headings, the translated format legend, and status words chosen
        /// by the language check. PadRight counts characters, so the widths are the same character
        /// counts as in the English report.
        /// </summary>
        private void ExportDataToTXTCN(string fileName)
        {
            string logInterval = TimeSpan.FromSeconds(group.RecordInterval).TotalMinutes.ToString() + " min";
            string startDelay = group.StartUpDelayed.ToString() + " min";
            TimeSpan tp = TimeSpan.FromSeconds(group.RecordPeriods);
            string runTime = (tp.Days < 10 ? tp.Days.ToString().PadLeft(2, '0') : tp.Days.ToString()) + "d"
                    + tp.Hours.ToString().PadLeft(2, '0') + "h"
                    + tp.Minutes.ToString().PadLeft(2, '0') + "m";
            FileStream fs = new FileStream(fileName, System.IO.FileMode.Create);
            StreamWriter sw = new StreamWriter(fs, Encoding.Default);

            try
            {
                sw.WriteLine("                                       数据报告");
                sw.WriteLine();

                sw.WriteLine("注意：所有显示的时间都是基于 " + currTimeZone + " 和24小时时钟[" + ENToCN(currDateTimeFormat) + "]");
                sw.WriteLine("                                                           文件创建时间：" + DateTime.Now.ToString(currDateTimeFormat));
                sw.WriteLine();

                sw.WriteLine("设备:" + group.DeviceType);
                sw.WriteLine("设备 ID:" + group.DeviceNo);
                sw.WriteLine("固件: Firmware_V2.0");
                sw.WriteLine("记录间隔/周期:" + logInterval);
                sw.WriteLine("停止模式:" + stopMode);
                sw.WriteLine("启动延迟:" + startDelay);

                sw.WriteLine("最高温度:" + Common.StringHelper.GetStrValue(group.MaxTemperature) + currTempUnit);
                sw.WriteLine("开始时间/首次记录:" + group.StartTime.ToString(currDateTimeFormat));
                sw.WriteLine("最低温度:" + Common.StringHelper.GetStrValue(group.MinTemperature) + currTempUnit);
                sw.WriteLine("停止时间:" + group.StartTime.AddSeconds(group.RecordPeriods).ToString(currDateTimeFormat));
                sw.WriteLine("平均温度:" + Common.StringHelper.GetStrValue(group.AvgTemperature) + currTempUnit);
                sw.WriteLine("数据点:" + group.RecordCount.ToString());
                sw.WriteLine("平均动能温度:" + Common.StringHelper.GetStrValue(group.AvgKinticTemperature) + currTempUnit);
                sw.WriteLine("行程时长:" + runTime);
                if (group.CollectionType > 0)
                {
                    sw.WriteLine("最高湿度: " + Common.StringHelper.GetStrValue(group.MaxHumidity) + HumiUnit);
                    sw.WriteLine("开始时间/首次记录:" + group.StartTime.ToString(currDateTimeFormat));
                    sw.WriteLine("最低湿度:" + Common.StringHelper.GetStrValue(group.MinHumidity) + HumiUnit);
                    sw.WriteLine("停止时间:" + group.StartTime.AddSeconds(group.RecordPeriods).ToString(currDateTimeFormat));
                    sw.WriteLine("平均湿度:" + Common.StringHelper.GetStrValue(group.AvgHumidity) + HumiUnit);
                    sw.WriteLine("数据点:" + group.RecordCount.ToString());
                }

                sw.WriteLine();

                string head = " 日期时间".PadRight(29, ' ') + "摄氏度".PadRight(15, ' ') + "状态".PadRight(20, ' ');
                if (group.TemperatureUnit == 1) head = " 日期时间".PadRight(29, ' ') + "华氏度".PadRight(15, ' ') + "状态".PadRight(20, ' ');

                if (group.CollectionType > 0)
                {
                    head += "湿度".PadRight(15, ' ') + "状态".PadRight(15, ' ');
                }
                sw.WriteLine(head);

                for (int i = 0; i < recordList.Count; i++)
                {
                    Models.RecordModel4Export model = recordList[i];
                    string currentTime = model.TheTime.ToString(currDateTimeFormat);
                    if (("," + group.Mark + ",").Contains("," + model.ID + ","))
                        currentTime = "*" + currentTime;
                    else currentTime = " " + currentTime;
                    string tempBody = model.Temperature.ToString("f1");
                    string humiBody = model.Humidity.ToString("f1");
                    // The status defaults are the normal word. Sentinel rows clear them, and other
                    // rows overwrite them from CheckValueIsNormal.
                    string currTempIsNormal = FMain.CurrLanguage == "zh-CN" ? "正常" : "Normal";
                    string currHumiIsNormal = FMain.CurrLanguage == "zh-CN" ? "正常" : "Normal";
                    string body;
                    if (model.Temperature == pauseVal)
                    {
                        tempBody = "PAUSE";
                        humiBody = "";
                        currTempIsNormal = "";
                        currHumiIsNormal = "";
                    }
                    else if (model.Temperature == wrongVal)
                    {
                        tempBody = "ERROR";
                        humiBody = "";
                        currTempIsNormal = "";
                        currHumiIsNormal = "";
                    }
                    else
                    {

                        int ResultTemp = CheckValueIsNormal(model.Temperature, 0);
                        if (ResultTemp == 1) currTempIsNormal = FMain.CurrLanguage == "zh-CN" ? "高" : "High";
                        else if (ResultTemp == -1) currTempIsNormal = FMain.CurrLanguage == "zh-CN" ? "低" : "Low";
                        else if (ResultTemp == 0) currTempIsNormal = FMain.CurrLanguage == "zh-CN" ? "正常" : "Normal";
                        else currTempIsNormal = "";
                    }

                    currTempIsNormal = currTempIsNormal.PadRight(6, ' ');
                    tempBody = tempBody.PadRight(10, ' ');
                    body = currentTime.PadRight(29, ' ') + tempBody.PadRight(15, ' ') + currTempIsNormal.PadRight(20, ' ');

                    if (group.CollectionType > 0)
                    {
                        int ResultHumi = CheckValueIsNormal(model.Humidity, 1);
                        if (ResultHumi == 1) currHumiIsNormal = FMain.CurrLanguage == "zh-CN" ? "高" : "High";
                        else if (ResultHumi == -1) currHumiIsNormal = FMain.CurrLanguage == "zh-CN" ? "低" : "Low";
                        else if (ResultHumi == 0) currHumiIsNormal = FMain.CurrLanguage == "zh-CN" ? "正常" : "Normal";
                        else currHumiIsNormal = "";
                        humiBody = humiBody.PadRight(10, ' ');
                        currHumiIsNormal = humiBody.Trim() == "" ? "" : currHumiIsNormal.PadRight(8, ' ');
                        body = body + humiBody.PadRight(15, ' ') + currHumiIsNormal.PadRight(15, ' ');
                    }
                    sw.WriteLine(body);
                }
                sw.Flush();
                sw.Close();
                UIMessageBox.ShowSuccess(Common.LanguageHelper.GetPageTxt(FMain.CurrLanguage, "ExportTxt", "ExportResult"), false, false);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
                sw.Close();
            }
        }





        /// <summary>
        /// Runs when the form is shown and must precede any export. It sets the shared pattern,
        /// stop-mode label, time zone text, start date, unit and the four limits, so the static
        /// inputs must be filled before the form is shown. It then counts normal temperatures:
        /// strictly between both limits, or beyond the single limit present, or all records when
        /// there is none. With limits 2 and 8, readings 1, 5, 8 and 3 count 2.
        /// </summary>
        private void Export_Shown(object sender, EventArgs e)
        {
            // DateTimeFormat 0 gives month first, 1 gives day first, and any other value gives
            // year first. All three keep the single space the exporters split on.
            if (group.DateTimeFormat == 0) currDateTimeFormat = "MM/dd/yy HH:mm:ss";
            else if (group.DateTimeFormat == 1) currDateTimeFormat = "dd/MM/yy HH:mm:ss";
            else currDateTimeFormat = "yy/MM/dd HH:mm:ss";
            // ShutDownMode 1 is Button, 2 or 252 is Temporary, 3 is Automatic and 4 is Software;
            // any other value prints WARNING.
            if (group.ShutDownMode == 1) stopMode = "Button";
            else if (group.ShutDownMode == 2 || group.ShutDownMode == 252) stopMode = "Temporary";
            else if (group.ShutDownMode == 3) stopMode = "Automatic";
            else if (group.ShutDownMode == 4) stopMode = "Software";
            else stopMode = "WARNING";

            // The time zone code is formatted as two upper-case hex digits, so 8 gives "08" and 20
            // gives "14", and then looked up in the helper's time zone list.
            currTimeZone = ControlsHelper.GetTxt(group.TimeZone.ToString("X2"), ControlsHelper.GetAllTimeZone());
            // Seeds the day tracker with the start date. CreatePart then prints a date only when a
            // record's day differs from the start day or from the previous record's day.
            shortDate = group.StartTime.ToString(currDateTimeFormat.Split(' ')[0]);
            currTempUnit = group.TemperatureUnit == 0 ? TempUnit1 : TempUnit2;
            //温度
            List<Models.AlarmConfig> hList1 = alarmConfigList.FindAll(ws => ws.IsHeighAlarm == 1 && ws.RecordType == 0);
            // With several high alarms the lowest threshold becomes the limit, and with several
            // low alarms the highest one. Highs 8, 10 and 12 give thVal 8, and lows 2, 0 and -2
            // give tlVal 2, so the band is the tightest of the configured levels. Only configs
            // with RecordType 0 feed the temperature limits.
            if (hList1.Count > 0) thVal = hList1.OrderBy(th => th.ThresholdValue).FirstOrDefault().ThresholdValue;
            List<Models.AlarmConfig> lList1 = alarmConfigList.FindAll(ws => ws.IsHeighAlarm == 0 && ws.RecordType == 0);
            if (lList1.Count > 0) tlVal = lList1.OrderBy(th => th.ThresholdValue).LastOrDefault().ThresholdValue;
            // Humidity limits are derived only when humidity is collected. Otherwise they stay
            // null and every humidity reading classifies as normal.
            if (group.CollectionType > 0)
            {
                //湿度
                List<Models.AlarmConfig> hList2 = alarmConfigList.FindAll(ws => ws.IsHeighAlarm == 1 && ws.RecordType == 1);
                if (hList2.Count > 0) hhVal = hList2.OrderBy(th => th.ThresholdValue).FirstOrDefault().ThresholdValue;
                List<Models.AlarmConfig> lList2 = alarmConfigList.FindAll(ws => ws.IsHeighAlarm == 0 && ws.RecordType == 1);
                if (lList2.Count > 0) hlVal = lList2.OrderBy(th => th.ThresholdValue).LastOrDefault().ThresholdValue;
            }


            //温度
            if (thVal != null && tlVal != null)
                normalCount = recordList.FindAll(r => r.Temperature < thVal && r.Temperature > tlVal).Count;
            else if (thVal != null && tlVal == null)
                normalCount = recordList.FindAll(r => r.Temperature < thVal).Count;
            else if (thVal == null && tlVal != null)
                normalCount = recordList.FindAll(r => r.Temperature > tlVal).Count;
            else normalCount = recordList.Count;
        }

        /// <summary>
        /// Turns a .NET date pattern into Chinese unit characters for display legends. Replacements
        /// are case-sensitive, so MM becomes 月 while mm becomes 分, and "dd/MM/yy HH:mm:ss" yields
        /// "日/月/年 时:分:秒". Single-letter patterns such as "d" are left unchanged.
        /// </summary>
        private static string ENToCN(string enFormat)
        {
            return enFormat.Replace("dd", "日").Replace("MM", "月").Replace("yy", "年").Replace("HH", "时").Replace("mm", "分").Replace("ss", "秒");
        }
    }
}
