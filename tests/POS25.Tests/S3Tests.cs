using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using OutsideServices;
using POS2_5;
using POS2_5.Customers;
using RT2_5.Models;
using Xunit;

namespace POS25.Tests
{
    [Collection("Program")]
    public class S3Tests
    {
        // A picture chosen on the customer screen goes to the image store the settings name, under
        // the key the program builds from the company and customer; the screen shows it back from
        // the store, and saving the customer keeps its address.
        [Fact]
        public void ACustomersPictureIsStoredUnderItsKeyAndShownFromTheStore()
        {
            GlobalPM global = TestSession.StartBehindLicence();
            Assert.True(LoginTests.LogIn(new Login(global.CompanyCode.ToString()), "clerk", "clerk1"));
            string folder = Path.Combine(Path.GetTempPath(), "s3-" + Guid.NewGuid().ToString("N"));
            string picture = Path.Combine(folder, "picture.png");
            Directory.CreateDirectory(folder);
            using (Bitmap bitmap = new Bitmap(40, 30))
            {
                bitmap.Save(picture, ImageFormat.Png);
            }

            int port = TestSession.FreePort();
            S3Service store = new S3Service(Path.Combine(folder, "s3"));
            store.Start(port);
            try
            {
                POS2_5.Properties.Settings.Default["S3ServiceUrl"] = "http://127.0.0.1:" + port;
                RdbQuery query = new RdbQuery(typeof(Customer));
                query.AddClause(CustomerDataRow.CustomerCodeEntityColumn, EntityQueryOp.EQ, 1L);
                AddOrUpdateCustomer form = new AddOrUpdateCustomer(global.GetEntity<Customer>(query), false, false);
                form.Show();
                PictureBox shown = TestSession.Field<PictureBox>(form, "pictureBox1");
                Image placeholder = shown.Image;

                ChooseFile(picture);
                Click(form, "btnAddImage_Click");
                Stopwatch wait = Stopwatch.StartNew();
                while ((shown.Image == placeholder || shown.Image == shown.InitialImage) && wait.Elapsed.TotalSeconds < 30)
                {
                    Application.DoEvents();
                }

                string stored = Assert.Single(Directory.GetFiles(Path.Combine(folder, "s3", "pos25-images")));
                Assert.Matches(@"^1_1_\d{14}_\.png$", Path.GetFileName(stored));
                Assert.Equal(new Size(40, 30), shown.Image.Size);
                Assert.EndsWith("/pos25-images/" + Path.GetFileName(stored), shown.ImageLocation);

                Click(form, "btnSave_Click");
                Assert.Equal(shown.ImageLocation, TestSession.Reconnect().GetEntity<Customer>(query, QueryStrategy.DataSourceOnly).ImageUrl);
                form.Close();
            }
            finally
            {
                store.Stop();
            }
        }

        // The button's handler, as a click on it runs it (PerformClick needs the button on screen).
        private static void Click(Form form, string handler)
        {
            typeof(AddOrUpdateCustomer).GetMethod(handler, TestSession.Private).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        // Types the file's path into the open-file dialog and presses Open, from inside its own loop.
        // The picture's folder is not the one the dialog shows: Mono's dialog can stall on Open while
        // it still makes thumbnails of the pictures it shows.
        private static void ChooseFile(string path)
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().FullName.StartsWith("System.Windows.Forms.CommonDialog"));
                if (dialog != null)
                {
                    timer.Dispose();
                    dialog.Controls.OfType<ComboBox>().Last(c => c.GetType() == typeof(ComboBox)).Text = path;
                    dialog.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
                }
            };
            timer.Start();
        }
    }
}
