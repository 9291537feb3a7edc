namespace Product_Info_Checker {
    partial class frmMain {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.txtBarcode = new System.Windows.Forms.TextBox();
            this.lblProductName = new System.Windows.Forms.Label();
            this.lblPrice = new System.Windows.Forms.Label();
            this.lblDepartmentTxt = new System.Windows.Forms.Label();
            this.lblCategoryTxt = new System.Windows.Forms.Label();
            this.lblBrandTxt = new System.Windows.Forms.Label();
            this.lblDepartment = new System.Windows.Forms.Label();
            this.lblCategory = new System.Windows.Forms.Label();
            this.lblBrand = new System.Windows.Forms.Label();
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.lblRPrice = new System.Windows.Forms.Label();
            this.lblWPrice = new System.Windows.Forms.Label();
            this.lblQty = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txtBarcode
            // 
            this.txtBarcode.BackColor = System.Drawing.Color.MediumBlue;
            this.txtBarcode.Font = new System.Drawing.Font("Segoe UI", 45F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBarcode.ForeColor = System.Drawing.SystemColors.Window;
            this.txtBarcode.Location = new System.Drawing.Point(-7, -4);
            this.txtBarcode.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtBarcode.MaxLength = 15;
            this.txtBarcode.Multiline = true;
            this.txtBarcode.Name = "txtBarcode";
            this.txtBarcode.Size = new System.Drawing.Size(915, 94);
            this.txtBarcode.TabIndex = 0;
            this.txtBarcode.Text = "Barcode";
            this.txtBarcode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtBarcode.Click += new System.EventHandler(this.txtBarcode_Click);
            this.txtBarcode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBarcode_KeyPress);
            // 
            // lblProductName
            // 
            this.lblProductName.BackColor = System.Drawing.Color.White;
            this.lblProductName.Font = new System.Drawing.Font("Segoe UI", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProductName.Location = new System.Drawing.Point(-9, 82);
            this.lblProductName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblProductName.Name = "lblProductName";
            this.lblProductName.Size = new System.Drawing.Size(919, 48);
            this.lblProductName.TabIndex = 1;
            this.lblProductName.Text = "Product Name";
            this.lblProductName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPrice
            // 
            this.lblPrice.BackColor = System.Drawing.Color.White;
            this.lblPrice.Font = new System.Drawing.Font("Tahoma", 50.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPrice.ForeColor = System.Drawing.Color.MediumBlue;
            this.lblPrice.Location = new System.Drawing.Point(-9, 130);
            this.lblPrice.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(919, 94);
            this.lblPrice.TabIndex = 2;
            this.lblPrice.Text = "P 1,000,000.00";
            this.lblPrice.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblDepartmentTxt
            // 
            this.lblDepartmentTxt.Font = new System.Drawing.Font("Segoe UI", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDepartmentTxt.Location = new System.Drawing.Point(16, 257);
            this.lblDepartmentTxt.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDepartmentTxt.Name = "lblDepartmentTxt";
            this.lblDepartmentTxt.Size = new System.Drawing.Size(269, 62);
            this.lblDepartmentTxt.TabIndex = 3;
            this.lblDepartmentTxt.Text = "Department:";
            // 
            // lblCategoryTxt
            // 
            this.lblCategoryTxt.Font = new System.Drawing.Font("Segoe UI", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCategoryTxt.Location = new System.Drawing.Point(16, 319);
            this.lblCategoryTxt.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCategoryTxt.Name = "lblCategoryTxt";
            this.lblCategoryTxt.Size = new System.Drawing.Size(269, 62);
            this.lblCategoryTxt.TabIndex = 4;
            this.lblCategoryTxt.Text = "Category:";
            // 
            // lblBrandTxt
            // 
            this.lblBrandTxt.Font = new System.Drawing.Font("Segoe UI", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBrandTxt.Location = new System.Drawing.Point(16, 380);
            this.lblBrandTxt.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBrandTxt.Name = "lblBrandTxt";
            this.lblBrandTxt.Size = new System.Drawing.Size(269, 62);
            this.lblBrandTxt.TabIndex = 5;
            this.lblBrandTxt.Text = "Brand:";
            // 
            // lblDepartment
            // 
            this.lblDepartment.Font = new System.Drawing.Font("Segoe UI", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDepartment.Location = new System.Drawing.Point(293, 257);
            this.lblDepartment.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDepartment.Name = "lblDepartment";
            this.lblDepartment.Size = new System.Drawing.Size(603, 62);
            this.lblDepartment.TabIndex = 6;
            this.lblDepartment.Text = "None";
            this.lblDepartment.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblCategory
            // 
            this.lblCategory.Font = new System.Drawing.Font("Segoe UI", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCategory.Location = new System.Drawing.Point(292, 319);
            this.lblCategory.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Size = new System.Drawing.Size(603, 62);
            this.lblCategory.TabIndex = 7;
            this.lblCategory.Text = "None";
            this.lblCategory.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblCategory.Click += new System.EventHandler(this.lblCategory_Click);
            // 
            // lblBrand
            // 
            this.lblBrand.Font = new System.Drawing.Font("Segoe UI", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBrand.Location = new System.Drawing.Point(292, 380);
            this.lblBrand.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBrand.Name = "lblBrand";
            this.lblBrand.Size = new System.Drawing.Size(603, 62);
            this.lblBrand.TabIndex = 8;
            this.lblBrand.Text = "None";
            this.lblBrand.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblBrand.Click += new System.EventHandler(this.lblBrand_Click);
            // 
            // pnlFooter
            // 
            this.pnlFooter.BackColor = System.Drawing.Color.MediumBlue;
            this.pnlFooter.Location = new System.Drawing.Point(-5, 446);
            this.pnlFooter.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(924, 32);
            this.pnlFooter.TabIndex = 9;
            // 
            // lblRPrice
            // 
            this.lblRPrice.BackColor = System.Drawing.Color.White;
            this.lblRPrice.Font = new System.Drawing.Font("Tahoma", 30F);
            this.lblRPrice.ForeColor = System.Drawing.Color.MediumBlue;
            this.lblRPrice.Location = new System.Drawing.Point(16, 119);
            this.lblRPrice.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRPrice.Name = "lblRPrice";
            this.lblRPrice.Size = new System.Drawing.Size(420, 138);
            this.lblRPrice.TabIndex = 11;
            this.lblRPrice.Text = "P 1,000,000.00";
            this.lblRPrice.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblWPrice
            // 
            this.lblWPrice.BackColor = System.Drawing.Color.White;
            this.lblWPrice.Font = new System.Drawing.Font("Tahoma", 30F);
            this.lblWPrice.ForeColor = System.Drawing.Color.MediumBlue;
            this.lblWPrice.Location = new System.Drawing.Point(477, 119);
            this.lblWPrice.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWPrice.Name = "lblWPrice";
            this.lblWPrice.Size = new System.Drawing.Size(420, 138);
            this.lblWPrice.TabIndex = 12;
            this.lblWPrice.Text = "P 1,000,000.00";
            this.lblWPrice.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblQty
            // 
            this.lblQty.BackColor = System.Drawing.Color.White;
            this.lblQty.Font = new System.Drawing.Font("Tahoma", 30F);
            this.lblQty.ForeColor = System.Drawing.Color.MediumBlue;
            this.lblQty.Location = new System.Drawing.Point(476, 186);
            this.lblQty.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblQty.Name = "lblQty";
            this.lblQty.Size = new System.Drawing.Size(420, 67);
            this.lblQty.TabIndex = 13;
            this.lblQty.Text = "[x] pcs up";
            this.lblQty.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(911, 473);
            this.Controls.Add(this.lblQty);
            this.Controls.Add(this.lblProductName);
            this.Controls.Add(this.lblWPrice);
            this.Controls.Add(this.lblRPrice);
            this.Controls.Add(this.pnlFooter);
            this.Controls.Add(this.lblPrice);
            this.Controls.Add(this.txtBarcode);
            this.Controls.Add(this.lblBrandTxt);
            this.Controls.Add(this.lblCategoryTxt);
            this.Controls.Add(this.lblDepartmentTxt);
            this.Controls.Add(this.lblBrand);
            this.Controls.Add(this.lblCategory);
            this.Controls.Add(this.lblDepartment);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MaximizeBox = false;
            this.Name = "frmMain";
            this.Text = "Product Info Checker";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMain_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox txtBarcode;
        private System.Windows.Forms.Label lblProductName;
        private System.Windows.Forms.Label lblPrice;
        private System.Windows.Forms.Label lblDepartmentTxt;
        private System.Windows.Forms.Label lblCategoryTxt;
        private System.Windows.Forms.Label lblBrandTxt;
        private System.Windows.Forms.Label lblDepartment;
        private System.Windows.Forms.Label lblCategory;
        private System.Windows.Forms.Label lblBrand;
        private System.Windows.Forms.Panel pnlFooter;
        private System.Windows.Forms.Label lblRPrice;
        private System.Windows.Forms.Label lblWPrice;
        private System.Windows.Forms.Label lblQty;
    }
}
