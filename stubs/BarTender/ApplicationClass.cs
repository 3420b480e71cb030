// Stand-in for the BarTender label application, which needs Windows and COM.
// A format file holds one named substring a line, name=value; printing writes
// the filled label's values to standard output.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

namespace BarTender {
    public class ApplicationClass : Application, Formats {
        List<Format> open = new List<Format>();

        public Formats Formats {
            get {
                return this;
            }
        }

        public Format Open(string FileName, bool CloseOutFirstFormat, string UsePrinter) {
            Format format;
            try {
                format = new FormatClass { app = this, file = FileName, lines = File.ReadAllLines(FileName) };
            } catch (Exception e) {
                throw new COMException("Cannot open the format '" + FileName + "': " + e.Message);
            }
            open.Add(format);
            return format;
        }

        public IEnumerator GetEnumerator() {
            return open.GetEnumerator();
        }

        public void Quit(BtSaveOptions SaveChanges) {
            foreach (Format format in open.ToArray()) {
                format.Close(SaveChanges);
            }
        }

        class Empty : PrintSetup, Messages {
        }

        class FormatClass : Format {
            public ApplicationClass app;
            public string file;
            public string[] lines;

            /// <summary>
            /// This stub returns an object with no members, whereas BarTender's print setup exposes
            /// settings such as the printer and the number of copies.
            /// </summary>
            public PrintSetup PrintSetup {
                get {
                    return new Empty();
                }
            }

            public void SetNamedSubStringValue(string SubStringName, string Value) {
                int i = Array.FindIndex(lines, line => line.StartsWith(SubStringName + "="));
                if (i < 0) {
                    throw new COMException("The format has no named substring '" + SubStringName + "'");
                }
                lines[i] = SubStringName + "=" + Value;
            }

            string[] Values() {
                return Array.ConvertAll(lines, line => line.Substring(line.IndexOf('=') + 1));
            }

            public int PrintOut(bool ShowStatusWindow, bool ShowPrintDialog) {
                foreach (string value in Values()) {
                    Console.WriteLine(value);
                }
                return (int)BtPrintResult.btSuccess;
            }

            /// <summary>
            /// This stub ignores the colour depth, margin, border and save options and draws the
            /// values as plain text on a fixed 4 by 2 inch image, whereas BarTender renders the
            /// label's own design.
            /// </summary>
            public BtPrintResult ExportPrintPreviewToImage(string Directory, string FileNameTemplate, string FileType, BtColors Colors, int dpi, int backgroundColor, BtSaveOptions SaveOpts, bool IncludeMargins, bool IncludeBorder, out Messages Messages) {
                Messages = new Empty();
                if (!System.IO.Directory.Exists(Directory)) {
                    return BtPrintResult.btFailure;
                }
                using (Bitmap image = new Bitmap(4 * dpi, 2 * dpi)) {
                    image.SetResolution(dpi, dpi);
                    using (Graphics g = Graphics.FromImage(image))
                    using (Font font = new Font(FontFamily.GenericSansSerif, 12)) {
                        g.Clear(Color.FromArgb(255, Color.FromArgb(backgroundColor)));
                        g.DrawString(string.Join("\n", Values()), font, Brushes.Black, dpi / 8, dpi / 8);
                    }
                    ImageFormat format = (ImageFormat)new ImageFormatConverter().ConvertFromString(FileType);
                    image.Save(Path.Combine(Directory, FileNameTemplate), format);
                }
                return BtPrintResult.btSuccess;
            }

            public void Close(BtSaveOptions SaveChanges) {
                if (SaveChanges == BtSaveOptions.btPromptSave) {
                    throw new COMException("Nobody is there to answer the save prompt for '" + file + "'");
                }
                if (SaveChanges == BtSaveOptions.btSaveChanges) {
                    File.WriteAllLines(file, lines);
                }
                app.open.Remove(this);
            }
        }
    }
}
