/*
 * Drives MainForm through its controls while the stubbed BarTender runs underneath, capturing
 * console output to see what was printed. Each test gets fresh default settings and a new
 * temporary folder. That folder holds a two-substring format file and also serves as the record
 * folder. Dispose restores the console, closes the form so FormClosing runs, and deletes the
 * folder.
 */
using System;
using System.IO;
using Shipping_Management.Properties;
using Xunit;

namespace Shipping_Management.Tests {
    public class MainFormTests : IDisposable {
        string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        string file;
        StringWriter printed = new StringWriter();
        TextWriter stdout = Console.Out;
        MainForm form;

        public MainFormTests() {
            // Restores the defaults, so each test starts at delivery number 200175, which the
            // assertions expect.
            Settings.Default.Reset();
            form = new MainForm();
            Directory.CreateDirectory(dir);
            file = Path.Combine(dir, "label.txt");
            File.WriteAllText(file, "delivery_num=0\ncustomer=nobody\n");
            // Showing the form raises Load, which applies the splitter setting.
            form.Show();
            form.format.Text = file;
            form.record.Text = dir;
            Console.SetOut(printed);
        }

        public void Dispose() {
            Console.SetOut(stdout);
            form.Close();
            Directory.Delete(dir, true);
        }

        [Fact]
        public void PrintsLabelsInARowAndKeepsEachRecord() {
            form.values.Text = "customer=ACME Ltd";
            form.print.PerformClick();
            form.print.PerformClick();
            // The first click sets delivery_num to 200175 and customer to ACME Ltd, and the stub
            // prints each line's text after '='. The second click repeats this with 200176.
            Assert.Equal("200175\nACME Ltd\n200176\nACME Ltd\n", printed.ToString().Replace("\r", ""));
            Assert.True(File.Exists(Path.Combine(dir, "200175.png")));
            Assert.True(File.Exists(Path.Combine(dir, "200176.png")));
            // Reload re-reads the saved settings, proving Print called Save rather than only
            // changing memory.
            Settings.Default.Reload();
            Assert.Equal(200177, Settings.Default.delivery_num);
            // The format file is unchanged because Print closes the label with btDoNotSaveChanges.
            Assert.Equal("delivery_num=0\ncustomer=nobody\n", File.ReadAllText(file));
        }

        [Fact]
        public void UnknownSubstringStopsThePrint() {
            // The format has no weight substring, so setting it throws and the COMException
            // message reaches the status label.
            form.values.Text = "weight=2kg";
            form.print.PerformClick();
            Assert.Contains("weight", form.status.Text);
            Assert.Equal("", printed.ToString());
            Assert.Equal(200175, Settings.Default.delivery_num);
        }

        [Fact]
        public void MissingRecordFolderStopsThePrint() {
            // Export returns btFailure for a folder that does not exist, so the status reads "Not
            // printed: btFailure" and nothing is printed.
            form.record.Text = Path.Combine(dir, "missing");
            form.print.PerformClick();
            Assert.Contains("btFailure", form.status.Text);
            Assert.Equal("", printed.ToString());
            Assert.Equal(200175, Settings.Default.delivery_num);
        }

        [Fact]
        public void ClosingSavesTheSplitter() {
            form.split.SplitterDistance = 250;
            // FormClosing saves the splitter distance; after Reload, the new form's Load applies
            // it when shown.
            form.Close();
            Settings.Default.Reload();
            form = new MainForm();
            form.Show();
            Assert.Equal(250, form.split.SplitterDistance);
        }
    }
}
