/*
 * A Windows Forms window that fills a label format with a running delivery number and the user's
 * name=value pairs, exports a PNG preview into a record folder, shows that preview and then prints
 * the label. Settings.Default holds the state shared across runs: the record folder, the next
 * delivery number and the splitter position. One BarTender application object lives as long as the
 * form and is quit when the form closes. Print moves to the next number only after both the export
 * and the print report success.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BarTender;
using Shipping_Management.Properties;

namespace Shipping_Management {
    public class MainForm : Form {
        internal SplitContainer split = new SplitContainer { Dock = DockStyle.Fill };
        internal TextBox format = new TextBox { Width = 170 };
        internal TextBox record = new TextBox { Width = 170 };
        internal TextBox values = new TextBox { Width = 170, Height = 120, Multiline = true };
        internal Button print = new Button { Text = "Print" };
        internal Label status = new Label { AutoSize = true };
        internal PictureBox preview = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom };
        /// <summary>
        /// Created with the form and reused by every Print; FormClosing releases it through Quit.
        /// </summary>
        BarTender.Application bt = new BarTender.Application();

        public MainForm() {
            Text = "Shipping Management";
            Size = new Size(640, 400);
            FlowLayoutPanel left = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false };
            left.Controls.AddRange(new Control[] {
                new Label { Text = "Format file", AutoSize = true }, format,
                new Label { Text = "Record folder", AutoSize = true }, record,
                new Label { Text = "Named substrings (name=value)", AutoSize = true }, values,
                print, status });
            split.Panel1.Controls.Add(left);
            split.Panel2.Controls.Add(preview);
            Controls.Add(split);
            // OnPropertyChanged writes record_path on every keystroke, so Print can read
            // Settings.Default.record_path and still see the text currently in the box.
            record.DataBindings.Add("Text", Settings.Default, "record_path", false, DataSourceUpdateMode.OnPropertyChanged);
            print.Click += Print;
            Load += delegate {
                split.SplitterDistance = Settings.Default.split_dis;
                ShowNumber();
            };
            FormClosing += delegate {
                Settings.Default.split_dis = split.SplitterDistance;
                Settings.Default.Save();
                // Quitting without saving closes any formats still open, so no filled-in values
                // are written back to format files.
                bt.Quit(BtSaveOptions.btDoNotSaveChanges);
            };
        }

        void ShowNumber() {
            status.Text = "Next delivery number: " + Settings.Default.delivery_num;
        }

        void Print(object sender, EventArgs e) {
            // Read once so the same number goes into the label, the image file name and the
            // increment.
            int num = Settings.Default.delivery_num;
            Format label = null;
            try {
                label = bt.Formats.Open(format.Text, false, "");
                label.SetNamedSubStringValue("delivery_num", num.ToString());
                // A bad format path or a name the format lacks raises a COMException, which skips
                // the print and only sets the status text.
                foreach (string line in values.Lines) {
                    int i = line.IndexOf('=');
                    // Requiring i > 0 skips lines with no '=' and lines that start with '='; only
                    // the first '=' splits, so "note=a=b" sets note to "a=b".
                    if (i > 0) {
                        label.SetNamedSubStringValue(line.Substring(0, i), line.Substring(i + 1));
                    }
                }
                // With delivery number 200175 the preview is saved as 200175.png inside the record
                // folder.
                string name = num + ".png";
                Messages messages;
                BtPrintResult result = label.ExportPrintPreviewToImage(Settings.Default.record_path, name, "PNG", BtColors.btColors24Bit, 96, 0xFFFFFF, BtSaveOptions.btDoNotSaveChanges, false, true, out messages);
                if (result == BtPrintResult.btSuccess) {
                    preview.Load(Path.Combine(Settings.Default.record_path, name));
                    // PrintOut returns an int and is cast back; if the export failed, the label is
                    // not printed and the failing result falls through to the check below.
                    result = (BtPrintResult)label.PrintOut(false, false);
                }
                if (result != BtPrintResult.btSuccess) {
                    status.Text = "Not printed: " + result;
                    return;
                }
                // Incremented and saved only after success, so a failed attempt leaves the same
                // number for the next try.
                Settings.Default.delivery_num = num + 1;
                Settings.Default.Save();
                ShowNumber();
            } catch (COMException ex) {
                status.Text = ex.Message;
            } finally {
                // Runs on the early return too; closing without saving keeps the substituted
                // values out of the format file.
                if (label != null) {
                    label.Close(BtSaveOptions.btDoNotSaveChanges);
                }
            }
        }
    }
}
