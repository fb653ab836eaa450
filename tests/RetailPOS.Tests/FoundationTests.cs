/*
 * Checks the till's start-up against the seeded database: the cutoff window, the main window's
 * title and permissions for user 1, and how the program's entry point handles an exception on the
 * UI thread. It also checks that the add product form refuses a blank selling price and saves the
 * product with its branch price. The constructor reloads settings and turns TestMode on before
 * each test. The entry point test turns TestMode off only for its run and restores it, together
 * with the Application handler, in a finally block.
 */
using RetailPOS;
using RetailPOS.cls;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace RetailPOS.Tests
{
    /// <summary>
    /// Runs against the seeded database that scripts/db.sh brings up.
    /// </summary>
    public class FoundationTests
    {
        public FoundationTests()
        {
            cls_globalvariables.Load();
            cls_globalvariables.TestMode = true;
        }

        [Fact]
        public void Start_loads_the_settings_and_opens_the_main_window_for_the_user()
        {
            // 0 and 86399 are the first and last second of a day (24 × 3600 − 1), so the seeded
            // cutoff gives a window spanning the whole day.
            cls_cutoffdata.refreshStartAndEndTime();
            Assert.Equal(0, cls_globalvariables.StartTime);
            Assert.Equal(86399, cls_globalvariables.EndTime);
            using (var main = new POSMain(new cls_user(1)))
            {
                Assert.Equal("RETAIL POS - Terminal 1 - Administrator", main.Text);
                // Permission code 100 must be among user 1's permissions.
                Assert.Contains(100, main.cur_cashier.getpermission());
            }
        }

        [Fact]
        public void Started_the_till_logs_and_alerts_an_error_on_the_windows_thread_and_stays_open()
        {
            // The private static ThreadException field is read by reflection, so the handler the
            // entry point adds can be removed afterwards.
            FieldInfo handlers = typeof(Application).GetField("ThreadException", BindingFlags.NonPublic | BindingFlags.Static);
            object before = handlers.GetValue(null);
            // With TestMode off, the alert appears as a MessageBoxForm window that the timer can
            // find and close.
            cls_globalvariables.TestMode = false;
            bool openWhenAlerted = false, openAfter = false;
            int ticks = 0;
            // A Windows Forms timer ticks on the UI thread, inside the message loop the entry
            // point runs. It fires every 100 ms.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                POSMain main = Application.OpenForms.OfType<POSMain>().FirstOrDefault();
                Form alert = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                // Ticks before the main window exists do nothing and are not counted.
                if (main == null)
                    return;
                // Records whether the main window was still visible when the alert came up, then
                // closes the alert.
                if (alert != null)
                {
                    openWhenAlerted = main.Visible;
                    alert.Close();
                }
                else if (++ticks == 5)
                {
                    // The till shown, a fault while its total paints, once.
                    Label total = main.Controls.OfType<Label>().Single();
                    PaintEventHandler fault = null;
                    // The handler unsubscribes itself before throwing, so only one paint fails.
                    // Without that, every repaint would throw again.
                    fault = (sender, paint) => { total.Paint -= fault; throw new InvalidOperationException("painting failed"); };
                    total.Paint += fault;
                    total.Invalidate();
                }
                else if (ticks == 20)
                {
                    timer.Dispose();
                    openAfter = main.Visible;
                    main.Close();
                }
            };
            timer.Start();
            try
            {
                // Runs the program's entry point on this thread with the argument "1", the same
                // user id the main window is built for elsewhere.
                typeof(POSMain).Assembly.EntryPoint.Invoke(null, new object[] { new[] { "1" } });
            }
            finally
            {
                // The handler the start set is taken off again.
                handlers.SetValue(null, before);
                cls_globalvariables.TestMode = true;
            }

            // Passes only if the main window was visible both when the alert showed and at tick
            // 20.
            Assert.True(openWhenAlerted && openAfter);
            Assert.Contains("System.InvalidOperationException: painting failed", File.ReadAllText(LOGS.logpath));
        }

        [Fact]
        public void Add_product_saves_the_product_and_refuses_a_blank_price()
        {
            using (var form = new frmAddProduct())
            {
                form.Show();
                // The form proposes its own barcode and stock number. The barcode must be one more
                // than the largest numeric barcode in the product table.
                string barcode = UI.Find<TextBox>(form, "txtboxBarcode").Text;
                string stockno = UI.Find<TextBox>(form, "txtboxStockNo").Text;
                Assert.Equal(mySQLFunc.getdb("SELECT MAX(CAST(barcode AS UNSIGNED)) + 1 FROM product").Rows[0][0].ToString(), barcode);
                UI.Find<TextBox>(form, "txtboxProductName").Text = "Test Soap";
                UI.Find<TextBox>(form, "txtboxClientBarcode").Text = "CB-1";
                UI.Find<TextBox>(form, "txtboxMemo").Text = "aisle 2";
                UI.Find<TextBox>(form, "txtboxPurchasePrice").Text = "7.25";

                // F1 with the selling price blank is refused and the refusal is logged. No product
                // row with the proposed barcode is written.
                form.F1();
                Assert.Contains("Purchase Price and Selling Price must not be blank!", File.ReadAllText(LOGS.logpath));
                Assert.Equal(0, mySQLFunc.getdb("SELECT * FROM product WHERE barcode = '" + barcode + "'").Rows.Count);

                UI.Find<TextBox>(form, "txtboxSellingPrice").Text = "10.50";
                form.F1();
                // Joins the branch price for branch 10, so the check also covers the price saved
                // per branch.
                DataTable saved = mySQLFunc.getdb("SELECT p.product, p.stockno, p.clientbarcode, p.memo, p.purchaseprice, b.price FROM product p JOIN branchprice b ON b.productid = p.wid AND b.branchid = 10 WHERE p.barcode = '" + barcode + "'");
                Assert.Equal(1, saved.Rows.Count);
                // The decimals must match the typed 7.25 and 10.50 as stored values.
                Assert.Equal(new object[] { "Test Soap", stockno, "CB-1", "aisle 2", 7.25m, 10.50m }, saved.Rows[0].ItemArray);
            }
        }
    }
}
