/*
 * Shows details for a scanned barcode in a borderless window that fills the screen. The
 * constructor loads settings and tests the database connection. The Load handler closes the window
 * if either step failed; otherwise it checks for updates, stretches the window over the primary
 * screen, and rescales each control and font by the ratio of the new size to the designed size.
 * Pressing Enter in the barcode box calls ProductSearch, which resolves the barcode through
 * GetProductWid, fills the labels, and then fills the promo quantity with the v4 or v5 query
 * chosen from possettings. GlobalVariable flags set at startup decide which price labels are
 * visible.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Product_Info_Checker {
    public partial class frmMain : Form {
        /// <summary>
        /// Designed window size, captured before going full screen. The multipliers below are the
        /// full-screen size divided by these values, and ResizeControl reads them.
        /// </summary>
        decimal origFormWidth;
        decimal origFormHeight;
        decimal width_multiplier;
        decimal height_multiplier;
        /// <summary>
        /// False when settings or the database connection failed in the constructor, so
        /// frmMain_Load closes the window before doing anything else.
        /// </summary>
        bool loadsuccess;

        #region Default

        public frmMain()
        {
            InitializeComponent();
            loadsuccess = GlobalFunction.GetXMLConnectionSetting();

            if (!loadsuccess) 
            {
                return;
            }

            // Reached only after the settings were copied, so the connection test uses the
            // configured server and credentials.
            loadsuccess = MySQLFunction.hasconnection();
        }

        ~frmMain()
        {
        }

        private void frmMain_Load(object sender, EventArgs e)

        {
            if (!loadsuccess) {
                Close();
                return;
            }
            
            // The update check blocks until its loading screen closes, so measuring and rescaling
            // only start afterwards.
            GlobalFunction.CheckForUpdates(this);

            // The designer removes the border, so Size equals the designed 911×473 client area.
            // Storing it as decimal keeps the ratios fractional: on a 1920×1080 screen, 1920 / 911
            // ≈ 2.1076 and 1080 / 473 ≈ 2.2833.
            origFormWidth   = Size.Width;
            origFormHeight  = Size.Height;

            GoFullscreen(true);

            /* Template related */
            width_multiplier    = Size.Width / origFormWidth;
            height_multiplier   = Size.Height / origFormHeight;
            
            if (!GlobalVariable.showbothprice) {
                lblRPrice.Visible = false;
                lblWPrice.Visible = false;
                lblPrice.Visible = true;
            }
            else {
                lblRPrice.Visible = true;
                lblWPrice.Visible = true;
                lblPrice.Visible = false;
            }

            // The promo quantity layout needs the two side-by-side price labels, so turning it on
            // overrides the single-price choice made just above.
            if (GlobalVariable.showpromoqty) {
                lblRPrice.Visible = true;
                lblWPrice.Visible = true;
                lblPrice.Visible = false;
                lblQty.Visible = true;
            }
            else {
                lblQty.Visible = false;
            };

            // Each control is moved and stretched first, and then its font is fitted to the
            // stretched box; in the reverse order the fonts would be sized for the designed
            // dimensions.
            foreach (Control control in Controls) {
                ResizeControl(control);
                FitControlFont(control);
            }
        }

        private void frmMain_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so Escape reaches the form even while the barcode box has focus.
            if (e.KeyCode == Keys.Escape) {
                Close();
            }
        }

        #endregion


        #region txtBarcode

        private void txtBarcode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and control characters get into the box. Enter counts as a control
            // character, so it passes this filter and is swallowed separately below, which keeps
            // the multiline box from adding a line break.
            e.Handled = ! (char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar));

            if (e.KeyChar == (char)Keys.Enter) {
                e.Handled = true;
            }

            // A search starts only on Enter with a non-empty box. The text is passed as typed and
            // is limited by the box's 15-character maximum.
            if (e.KeyChar == (char)Keys.Enter && string.IsNullOrEmpty(txtBarcode.Text) == false) {
                ProductSearch(txtBarcode.Text);
            }
        }

        private void txtBarcode_Click(object sender, EventArgs e)
        {
            // With all text selected, the next scan replaces the previous barcode instead of being
            // appended to it.
            txtBarcode.SelectAll();
        }

        #endregion



        #region Function
        public void ProductSearch(string Barcode)
        {
            long wid = GetProductWid(Barcode);

            // Looks up the product with this branch's price row. A wid of 0 from an unmatched
            // barcode is still sent to this query, and only the first returned row is used.
            DataTable productdt = MySQLFunction.getdb (
                @"SELECT P.`product` AS `Product`, BP.`sellingprice` AS `Selling Price`, BP.`wholesaleprice` AS `Wholesale Price`,
                            D.`name` AS `Department Name`, C.`name` AS `Category Name`, B.`name` AS `Brand Name`
                            FROM `product` AS P
                            LEFT JOIN `branchprice` AS BP ON BP.`productid` = P.`wid`
                            LEFT JOIN `department` AS D ON D.`wid` = P.`departmentid`
                            LEFT JOIN `category` AS C ON C.`wid` = P.`categoryid`
                            LEFT JOIN `brand` AS B ON B.`wid` = P.`brandid`
                            WHERE P.`wid` = '" + wid.ToString() + "' AND BP.`branchid` = @branchid",
                new List<string> { "branchid" },
                new List<string> { GlobalVariable.branchid });

            if (productdt != null && productdt.Rows.Count > 0) {
                SetInfoLabels(productdt);

                if (GlobalVariable.showpromoqty) {
                    // Looks in the configured schema for a usewebapi column in possettings, so
                    // that setting is only read where the column exists.
                    string installed_db_query = @"
                        SELECT A.COL
                                            FROM (SELECT COLUMN_NAME as COL FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = @database AND TABLE_NAME = 'possettings') as A WHERE A.COL = 'usewebapi'";
                    DataTable installed_db = MySQLFunction.getdb(installed_db_query,
                        new List<string> { "database" },
                        new List<string> { GlobalVariable.database });
                    if (installed_db.Rows.Count > 0) {
                        string settings_query = "SELECT usewebapi FROM possettings";
                        DataTable dt = MySQLFunction.getdb(settings_query);

                        // If possettings exists but has no rows, usewebapi counts as 0.
                        if (dt.Rows.Count > 0) {
                            // A usewebapi value of 1 selects the stricter v5 promo query; any
                            // other value, or a missing column, uses v4.
                            if (Convert.ToInt32(dt.Rows[0]["usewebapi"]) == 1) {
                                GetPromotQtyv5(wid);
                            }
                            else {
                                GetPromotQtyv4(wid);
                            }
                        }
                        else {
                            GetPromotQtyv4(wid);
                        }
                    }
                    else {
                        GetPromotQtyv4(wid);
                    }
                }
            }
            else {
                NoProductFound();
            }
        }

        /// <summary>
        /// Reads the product's promo row for this branch that is marked to be shown. With no promo,
        /// the quantity label is hidden when both prices are shown; otherwise the wholesale label
        /// shows dashes and the quantity label says there is no promo.
        /// </summary>
        public void GetPromotQtyv4(long wid)
        {
            DataTable haspromo = MySQLFunction.getdb (
                @"SELECT MIN(wid) AS WID, `qty` AS `Promo Qty`, `price` AS `Promo Price`
                                    FROM `promoqty`
                                    WHERE `productid` = '" + wid.ToString() + "' AND `forbranchid` = @branchid AND `show` = 1 GROUP BY WID",
                new List<string> { "branchid" },
                new List<string> { GlobalVariable.branchid });

            if (haspromo.Rows.Count > 0) {
                SetLabelsPromoQty(haspromo);
            }
            else {
                if (GlobalVariable.showbothprice) {
                    lblQty.Visible = false;
                }
                else {
                    lblWPrice.Text = "--";
                    lblQty.Text = "No promo qty";
                }
            }
        }

        /// <summary>
        /// Same lookup as GetPromotQtyv4, but it also requires status 1, type 1 or 2, and a dateto
        /// later than the database's current UTC time.
        /// </summary>
        public void GetPromotQtyv5(long wid)
        {
            DataTable haspromo = MySQLFunction.getdb (
                @"SELECT MIN(wid) AS WID, `qty` AS `Promo Qty`, `price` AS `Promo Price`
                                    FROM `promoqty`
                                    WHERE `productid` = '" + wid.ToString() + "' AND `forbranchid` = @branchid AND `status` = 1 AND `show` = 1 AND (`type` = 2 OR `type` = 1) AND `dateto` > UTC_TIMESTAMP()" + "GROUP BY WID",
                new List<string> { "branchid" },
                new List<string> { GlobalVariable.branchid });

            if (haspromo.Rows.Count > 0) {
                SetLabelsPromoQty(haspromo);
            }
            else {
                if (GlobalVariable.showbothprice) {
                    lblQty.Visible = false;
                }
                else {
                    lblWPrice.Text = "--";
                    lblQty.Text = "No promo qty";
                }
            }
        }

        public void SetInfoLabels(DataTable productdt)
        {
            lblProductName.Text = productdt.Rows[0]["Product"].ToString();
            // Shows the wholesale price for a wholesale setup and the selling price otherwise. N2
            // adds group separators and two decimals, so 1234.5 becomes P1,234.50, with the
            // separators following the current culture.
            lblPrice.Text = GlobalVariable.iswholesale ? "P" + Convert.ToDecimal(productdt.Rows[0]["Wholesale Price"]).ToString("N2") : "P" + Convert.ToDecimal(productdt.Rows[0]["Selling Price"]).ToString("N2");

            // The two side-by-side labels always get both prices, with a second line naming each
            // one, whichever layout is visible.
            lblRPrice.Text = "P" + Convert.ToDecimal(productdt.Rows[0]["Selling Price"]).ToString("N2") + "\nRP";
            lblWPrice.Text = "P" + Convert.ToDecimal(productdt.Rows[0]["Wholesale Price"]).ToString("N2") + "\nWSP";
            lblDepartment.Text = productdt.Rows[0]["Department Name"].ToString();
            lblCategory.Text = productdt.Rows[0]["Category Name"].ToString();
            lblBrand.Text = productdt.Rows[0]["Brand Name"].ToString();

            txtBarcode.SelectAll();
        }

        /// <summary>
        /// Resets every label so the previous product's details never stay next to the not-found
        /// message.
        /// </summary>
        public void NoProductFound()
        {
            txtBarcode.SelectAll();
            lblProductName.Text = "No Product Found.";
            lblPrice.Text = "-----";
            lblRPrice.Text = "-----";
            lblWPrice.Text = "-----";
            lblQty.Text = "--";
            lblDepartment.Text = "";
            lblCategory.Text = "";
            lblBrand.Text = "";
        }

        /// <summary>
        /// Writes the promo into the wholesale price label. In per-piece mode, qty 3 at 25.50 shows
        /// P25.50 and "3 pcs up"; otherwise it shows the bundle total, 3 × 25.50 = P76.50, with
        /// "For 3 pcs".
        /// </summary>
        public void SetLabelsPromoQty(DataTable haspromodt)
        {
            // Shows the quantity label again after an earlier no-promo result hid it, but only
            // when promo quantities are turned on.
            if (!(lblQty.Visible))
                if (GlobalVariable.showpromoqty)
                    lblQty.Visible = true;

            decimal promoqty = Convert.ToDecimal(haspromodt.Rows[0]["Promo Qty"]);
            if (GlobalVariable.promoqtypp) {

                lblWPrice.Text = "P" + Convert.ToDecimal(haspromodt.Rows[0]["Promo Price"]).ToString("N2");
                lblQty.Text = promoqty.ToString("N0") + " pcs up";
            }
            else {
                decimal promoprice = Convert.ToDecimal(haspromodt.Rows[0]["Promo Price"]);

                lblWPrice.Text = "P" + (promoqty * promoprice).ToString("N2");
                lblQty.Text = "For " + promoqty.ToString("N0") + " pcs";

            }
        }

        /// <summary>
        /// Tries looser and looser matches and returns the first wid found, or 0 when none match.
        /// Every query requires show = 1 and status = 1, and a barcode under 12 characters only
        /// gets the exact client barcode match.
        /// </summary>
        private long GetProductWid(string barcode_d)
        {
            long WID = 0;
            barcode_d = barcode_d.Trim().Replace("'", "''");
            DataTable productdt = MySQLFunction.getdb (
                                  @"SELECT `wid` FROM `product` 
                            WHERE `show` = 1 AND `status` = 1 
                                AND ( `clientbarcode` = @barcode_d OR `clientbarcode2` = @barcode_d ) ",
                new List<string> { "barcode_d"},
                new List<string> { barcode_d });

            // A failed connection was already shown; the product query then shows it as not found.
            if (productdt == null) {
                return WID;
            }

            if (productdt.Rows.Count > 0) {
                WID = Convert.ToInt64(productdt.Rows[0]["wid"]);
                return WID;
            }

            // For 14 digits 12345678901234, the order is: exact barcode or client barcode, then
            // this branch's package barcodes, then 123456789012 as a barcode or package prefix,
            // and last 012345678901 as a barcode prefix. A 12- or 13-digit barcode skips the two
            // exact tries inside the next block.
            if (barcode_d.Length >= 12) {
                if (barcode_d.Length > 13) {
                    productdt = MySQLFunction.getdb (
                                @"SELECT `wid` FROM `product` 
                            WHERE `show` = 1 AND `status` = 1 
                                AND ( `barcode` = @barcode_d 
                                    OR `clientbarcode` = @barcode_d OR `clientbarcode2` = @barcode_d ) ", new List<string> { "barcode_d"},
                  new List<string> { barcode_d });

                    if (productdt.Rows.Count > 0) {
                        WID = Convert.ToInt64(productdt.Rows[0]["wid"]);
                        return WID;
                    }

                    // A package barcode only counts when this branch's price row for the product
                    // is marked as a package.
                    productdt = MySQLFunction.getdb (
                                @"SELECT P.`wid` FROM `product` AS P, `branchprice` AS B 
                            WHERE P.`show` = 1 AND P.`status` = 1 AND P.`wid` = B.`productid` 
                                AND B.`ispackage` = 1 AND B.`branchid` = @branchid
                                AND ( P.`packbarcode` = @barcode_d 
                                    OR P.`packbarcode2` = @barcode_d )", new List<string> { "barcode_d", "branchid"},
                  new List<string> { barcode_d, GlobalVariable.branchid });

                    if (productdt.Rows.Count > 0) {
                        WID = Convert.ToInt64(productdt.Rows[0]["wid"]);
                        return WID;
                    }
                }

                barcode_d = barcode_d.Substring(0, 12);
                productdt = MySQLFunction.getdb (
                            @"SELECT `wid` FROM `product` 
                            WHERE `show` = 1 AND `status` = 1 
                                AND ( `barcode` LIKE @barcode_d_like 
                                    OR `clientbarcode` = @barcode_d OR `clientbarcode2` = @barcode_d ) ", new List<string> { "barcode_d", "barcode_d_like"},
                  new List<string> { barcode_d, barcode_d + "%" });

                if (productdt.Rows.Count > 0) {
                    WID = Convert.ToInt64(productdt.Rows[0]["wid"]);
                    return WID;
                }

                productdt = MySQLFunction.getdb (
                            @"SELECT P.`wid` FROM `product` AS P, `branchprice` AS B 
                            WHERE P.`show` = 1 AND P.`status` = 1 AND P.`wid` = B.`productid` 
                                AND B.`ispackage` = 1 AND B.`branchid` = @branchid
                                AND ( P.`packbarcode` LIKE @barcode_d_like 
                                    OR P.`packbarcode2` LIKE @barcode_d_like )", new List<string> { "barcode_d_like", "branchid"},
                  new List<string> { barcode_d + "%", GlobalVariable.branchid });

                if (productdt.Rows.Count > 0) {
                    WID = Convert.ToInt64(productdt.Rows[0]["wid"]);
                    return WID;
                }

                barcode_d = "0" + barcode_d.Substring(0, 11);
                productdt = MySQLFunction.getdb (
                            @"SELECT `wid` FROM `product` 
                            WHERE `show` = 1 AND `status` = 1 
                                AND ( `barcode` LIKE @barcode_d_like 
                                    OR `clientbarcode` = @barcode_d OR `clientbarcode2` = @barcode_d ) ", new List<string> { "barcode_d", "barcode_d_like"},
                  new List<string> { barcode_d, barcode_d + "%" });

                if (productdt.Rows.Count > 0) {
                    WID = Convert.ToInt64(productdt.Rows[0]["wid"]);
                }
            }
            return WID;
        }

        /// <summary>
        /// Setting Normal first lets the explicit Bounds take effect, so the borderless window
        /// covers the whole primary screen.
        /// </summary>
        private void GoFullscreen(bool fullscreen)
        {
            if (fullscreen) {
                this.WindowState = FormWindowState.Normal;
                this.FormBorderStyle = FormBorderStyle.None;
                this.Bounds = Screen.PrimaryScreen.Bounds;
            }
            else {
                this.WindowState = FormWindowState.Maximized;
                this.FormBorderStyle = FormBorderStyle.Sizable;
            }
        }

        /// <summary>
        /// Scales position and size by the multipliers from frmMain_Load. With a 911×473 design on
        /// a 1920×1080 screen, lblPrice at (-9, 130) sized 919×94 moves to (-19, 297) and becomes
        /// 1937×215.
        /// </summary>
        void ResizeControl(Control control)
        {
            int newX = Convert.ToInt32(width_multiplier * control.Location.X);
            int newY = Convert.ToInt32(height_multiplier * control.Location.Y);
            control.Location = new Point(newX, newY);
            control.Width = Convert.ToInt32(control.Width * width_multiplier);
            control.Height = Convert.ToInt32(control.Height * height_multiplier);
        }

        void FitControlFont(Control control)
        {
            // Controls without text, such as the footer panel, keep their font.
            if (control.Text.Length == 0) {
                return;
            }

            // Any exception while measuring or setting the font leaves the control's font
            // unchanged.
            try {

                Font currentFont = control.Font;
                Graphics grp = control.CreateGraphics();
                SizeF realsize = grp.MeasureString(control.Text, control.Font);
                grp.Dispose();


                float widthFactor = control.Width / realsize.Width;
                float heightFactor = control.Height / realsize.Height;

                // Taking the smaller ratio makes the text fit both ways: a 1937×215 label whose
                // text measures 600×50 gets min(3.23, 4.3) = 3.23.
                float factor = widthFactor > heightFactor ? heightFactor : widthFactor;

                // The two side-by-side price labels are measured but keep their designed font.
                if (control.Name == "lblRPrice" || control.Name == "lblWPrice") {
                    return;
                }

                // Off the UI thread, the font is scaled through Invoke; on it, 1.10 points are
                // subtracted from the current size before scaling.
                if (control.InvokeRequired) {
                    control.Invoke((MethodInvoker)delegate () {
                        control.Font = new Font(currentFont.Name,
                            currentFont.SizeInPoints * factor);
                    });
                }
                else {
                    control.Font = new Font(currentFont.Name,
                        (currentFont.SizeInPoints - 1.10f) * factor);
                }
            }
            catch (Exception) {
            }
        }
        #endregion

        private void lblCategory_Click(object sender, EventArgs e)
        {
        }

        private void lblBrand_Click(object sender, EventArgs e)
        {
        }
    }
}
