/*
 * Drives frmMain's product search against a MySQL test database and checks the results in the
 * form's labels. The constructor writes a settings file, loads it into GlobalVariable, empties the
 * tables, seeds one product, and builds a fresh form. Tests then set static flags or add rows
 * before calling ProductSearch. They run one at a time because they share the database and static
 * state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Product_Info_Checker.Tests {
    /// <summary>
    /// Runs the program's own classes against the test database productinfo_test, made from
    /// src/schema.sql. Each test starts from empty tables and makes its own rows.
    /// </summary>
    public class frmMainTests : IDisposable {
        readonly frmMain form;

        public frmMainTests()
        {
            // The file gives only connection values; every display setting is left out of it.
            File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UserSettings.xml"),
                "<UserSettings><Server>localhost</Server><Database>productinfo_test</Database>" +
                "<UserID>productinfo</UserID><Password>productinfo</Password><BranchID>1</BranchID></UserSettings>");
            GlobalFunction.GetXMLConnectionSetting();
            foreach (string table in new[] { "product", "branchprice", "department", "category", "brand", "promoqty" }) {
                // Table names are joined into the SQL text because identifiers can't be bound as
                // parameters. Emptying every listed table keeps rows from earlier tests from
                // matching.
                Sql("DELETE FROM `" + table + "`");
            }
            // Each test starts with usewebapi off; PromoQuery_FollowsUseWebApi shows that turning
            // it on changes which promotions appear.
            Sql("UPDATE `possettings` SET `usewebapi` = 0");
            Sql("INSERT INTO `department` VALUES (1, 'Grocery'); INSERT INTO `category` VALUES (1, 'Canned'); INSERT INTO `brand` VALUES (1, 'Acme')");
            Product(1, "Corned Beef", "4801234567890", "1001", "");
            form = new frmMain();
        }

        public void Dispose()
        {
            form.Dispose();
        }

        static void Sql(string sql, params object[] values)
        {
            var names = new List<string>();
            var texts = new List<string>();
            // Each value binds in order to @p0, @p1 and so on, passed as text from ToString. The
            // assert on setdb makes a failed statement fail the test.
            for (int i = 0; i < values.Length; i++) {
                names.Add("p" + i);
                texts.Add(values[i].ToString());
            }
            Assert.True(MySQLFunction.setdb(sql, names, texts));
        }

        static void Product(int wid, string name, string barcode, string clientbarcode, string packbarcode, int ispackage = 0)
        {
            Sql("INSERT INTO `product` (`wid`, `product`, `barcode`, `clientbarcode`, `packbarcode`, `departmentid`, `categoryid`, `brandid`) VALUES (@p0, @p1, @p2, @p3, @p4, 1, 1, 1)",
                wid, name, barcode, clientbarcode, packbarcode);
            // Each product gets a branch 1 row (retail 45.50, wholesale 42.00, package flag) and a
            // branch 2 row at 99.00 and 88.00. Showing 45.50 therefore proves the search used
            // branch 1.
            Sql("INSERT INTO `branchprice` VALUES (@p0, 1, 45.50, 42.00, @p1), (@p0, 2, 99.00, 88.00, 0)", wid, ispackage);
        }

        string Text(string control)
        {
            // The Controls indexer looks only at the form's direct children, so the named labels
            // must sit on the form itself.
            return form.Controls[control].Text;
        }

        #region Screen

        [Fact]
        public void Start_ReadsSettingsFileAndConnects()
        {
            Assert.Equal("productinfo_test", GlobalVariable.database);
            Assert.Equal("1", GlobalVariable.branchid);
            Assert.True(MySQLFunction.hasconnection());
        }

        [Fact]
        public void ProductSearch_ShowsProductForBranch()
        {
            form.ProductSearch("1001");
            Assert.Equal("Corned Beef", Text("lblProductName"));
            Assert.Equal("P45.50", Text("lblPrice"));
            Assert.Equal("P45.50\nRP", Text("lblRPrice"));
            Assert.Equal("P42.00\nWSP", Text("lblWPrice"));
            Assert.Equal("Grocery|Canned|Acme", Text("lblDepartment") + "|" + Text("lblCategory") + "|" + Text("lblBrand"));

            GlobalVariable.iswholesale = true;
            form.ProductSearch("1001");
            Assert.Equal("P42.00", Text("lblPrice"));

            form.ProductSearch("1002");
            Assert.Equal("No Product Found.", Text("lblProductName"));

            form.ProductSearch("1001");
            GlobalVariable.password = "wrong";
            // A WinForms timer ticks on the UI thread while a modal message box pumps messages.
            // This lets it close the boxes the failing query raises, so ProductSearch can return.
            using (var closeMessageBoxes = new Timer { Interval = 200, Enabled = true }) {
                closeMessageBoxes.Tick += (sender, e) => {
                    foreach (Form open in Application.OpenForms) {
                        if (open.Modal) {
                            open.Close();
                            break;
                        }
                    }
                };
                form.ProductSearch("1001");
            }
            Assert.Equal("No Product Found.", Text("lblProductName"));
        }

        [Fact]
        public void ProductSearch_ShowsQuantityPromotion()
        {
            GlobalVariable.showpromoqty = true;
            // The branch 2 promotion of 3 at 5 must not appear. The branch 1 row of 6 pieces at 10
            // each shows as 6 × 10 = P60.00.
            Sql("INSERT INTO `promoqty` (`productid`, `forbranchid`, `qty`, `price`) VALUES (1, 1, 6, 10), (1, 2, 3, 5)");
            form.ProductSearch("1001");
            Assert.Equal("P60.00", Text("lblWPrice"));
            Assert.Equal("For 6 pcs", Text("lblQty"));

            GlobalVariable.promoqtypp = true;
            form.ProductSearch("1001");
            Assert.Equal("P10.00", Text("lblWPrice"));
            Assert.Equal("6 pcs up", Text("lblQty"));
        }

        [Fact]
        public void BarcodeBox_TakesDigitsAndSearchesOnEnter()
        {
            // The private key handler is called through reflection. The returned Handled flag
            // shows that digits pass through, letters are swallowed, and Enter is consumed after
            // it searches the box's text.
            MethodInfo keyPress = typeof(frmMain).GetMethod("txtBarcode_KeyPress", BindingFlags.NonPublic | BindingFlags.Instance);
            Func<char, bool> press = key => {
                var e = new KeyPressEventArgs(key);
                keyPress.Invoke(form, new object[] { form.Controls["txtBarcode"], e });
                return e.Handled;
            };
            Assert.False(press('7'));
            Assert.True(press('a'));

            form.Controls["txtBarcode"].Text = "1001";
            Assert.True(press('\r'));
            Assert.Equal("Corned Beef", Text("lblProductName"));
        }

        #endregion

        #region Queries

        /// <summary>
        /// Each case pins one lookup rule. An exact 14-digit match wins over product 2, which
        /// shares its first 12 digits. A package code counts only when the branch row is flagged as
        /// a package. A 13-digit scan differing only in its last digit finds Corned Beef. A
        /// 12-digit scan matches a package code's first 12 digits or a barcode with a leading zero.
        /// A 10-digit scan finds nothing, even though product 8 has exactly that barcode.
        /// </summary>
        [Theory]
        [InlineData("12345678901234", "Exact")]
        [InlineData("77777777777777", "Package")]
        [InlineData("66666666666666", "No Product Found.")]
        [InlineData("4801234567899", "Corned Beef")]
        [InlineData("555555555555", "Package prefix")]
        [InlineData("312345678901", "Leading zero")]
        [InlineData("1234567890", "No Product Found.")]
        public void GetProductWid_MatchCascade(string scan, string expected)
        {
            Product(2, "Prefix", "1234567890120", "", "");
            Product(3, "Exact", "12345678901234", "", "");
            Product(4, "Package", "", "", "77777777777777", 1);
            Product(5, "Not a package here", "", "", "66666666666666");
            Product(6, "Package prefix", "", "", "5555555555559", 1);
            Product(7, "Leading zero", "0312345678901", "", "");
            Product(8, "Short barcode", "1234567890", "", "");
            form.ProductSearch(scan);
            Assert.Equal(expected, Text("lblProductName"));
        }

        [Fact]
        public void PromoQuery_FollowsUseWebApi()
        {
            GlobalVariable.showpromoqty = true;
            // The promotion's end date is long past, yet with usewebapi off it still shows.
            Sql("INSERT INTO `promoqty` (`productid`, `forbranchid`, `qty`, `price`, `dateto`) VALUES (1, 1, 6, 10, '2000-01-01')");
            form.ProductSearch("1001");
            Assert.Equal("For 6 pcs", Text("lblQty"));

            // With usewebapi on, the same promotion is not shown and the labels fall back to their
            // no-promo text.
            Sql("UPDATE `possettings` SET `usewebapi` = 1");
            form.ProductSearch("1001");
            Assert.Equal("--", Text("lblWPrice"));
            Assert.Equal("No promo qty", Text("lblQty"));
        }

        #endregion
    }
}
