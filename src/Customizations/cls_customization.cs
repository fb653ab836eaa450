/*
 * Lays out three kinds of printed POS output. The first is a narrow receipt drawn with GDI+ from a
 * cls_POSTransaction. The second is an X or Z reading, written as text lines into a
 * ReceiptPrinterHelper from a summary row and a cash-flow row. The third is a multi-page sales
 * invoice for the lq310 path. Each drawing routine fills small DataTables with labelled values,
 * pairs each table with lists of column rectangles, fonts and string formats, and stacks the
 * blocks by feeding the y returned from one block into the rectangles of the next. For the
 * invoice, the Measure helpers size rows without drawing, so DrawStringDataTablePaginated can
 * split tables across pages stacked pageSize apart on one Graphics; the static pages field carries
 * the page count between those calls and the final loop that draws each page's header and footer.
 */
using RetailPOS.cls;
using RetailPOS.fnc;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;

namespace RetailPOS.Customizations
{
    /// <summary>
    /// Holds only static members; pages is its single field, and it is shared by every call.
    /// </summary>
    class cls_customization
    {
        /// <summary>
        /// Page counter for the invoice layout: printpage_receipt_lq310 zeroes it,
        /// DrawStringDataTablePaginated advances it as it opens pages, and the per-page loop reads
        /// it both for its bound and for the "Page i of n" line.
        /// </summary>
        static int pages;
        /// <summary>
        /// Lays out the receipt as a column of blocks, each placed at the running y_offset and most
        /// followed by a 5-unit gap, a full-width rule and another gap. It returns the Graphics it
        /// drew on; on the bitmap path that is one created here, which this method does not
        /// dispose. e must be non-null whenever bmp is null.
        /// </summary>
        public static Graphics JNF57mm_printpage_receipt(object sender, PrintPageEventArgs e, Bitmap bmp, cls_POSTransaction tran, bool isvoid, bool isreprint)
        {
            Graphics g;

            // A null bmp means drawing straight onto the printer page supplied by the PrintPage
            // event.
            if (bmp == null)
            {
                g = e.Graphics;
            }
            else
            {
                // For a preview the receipt is drawn into the bitmap through a Graphics created
                // here, and that Graphics is what the method returns.
                g = Graphics.FromImage(bmp);
                // In preview, previewmul 2 only stretches the rules, which then end at 180 * 2 =
                // 360; text rectangles keep receipt_width. previewmul is set back to 1 before
                // returning.
                cls_globalvariables.previewmul = 2;
            }


            // Receipt width in the Graphics' page units; every full-width rectangle and rule below
            // is sized from it, and the multi-column width lists further down add up to it.
            int receipt_width = 180;


            // Two 90-wide columns fill receipt_width 180.
            int[] col_widths = { 90, 90 };


            DateTime trandate = tran.getdatetime();

            trandate.ToString("MM/dd/yyyy");
            trandate.ToString("HH:mm:ss");
            tran.getclerk().getfullname();
            tran.getclerk().getwid().ToString();
            tran.getclerk().getusercode().ToString();

            tran.getchecker().getfullname();
            tran.getchecker().getwid().ToString();
            tran.getchecker().getusercode().ToString();

            tran.getcustomer().getfullname();
            tran.getcustomer().getCode().ToString();
            tran.getcustomer().getwid().ToString();

            tran.getmember().getfullname();
            tran.getmember().getcardid();

            tran.getsenior().get_fullname();
            tran.getsenior().get_idnumber();

            tran.get_productlist().get_isnonvat();

            // dt_items and dt_prodnames are filled in the same loop, so row i of each belongs to the
            // same product; JNF57mm_DrawStringDataTable pairs them by index.
            DataTable dt_items = new DataTable();
            dt_items.Columns.Add();
            dt_items.Columns.Add();
            dt_items.Columns.Add();

            DataTable dt_prodnames = new DataTable();
            dt_prodnames.Columns.Add();
            foreach (cls_product product in tran.get_productlist().get_productlist())
            {
                string prod_name = product.getProductName();
                // Quantity goes in unformatted, while price and amount use N2: two decimals with
                // group separators, so 1234.5 becomes 1,234.50 under an en-US culture.
                dt_items.Rows.Add(product.getQty(), product.getPrice().ToString("N2"), product.getAmount().ToString("N2"));
                dt_prodnames.Rows.Add(prod_name);
            }


            decimal NONVATSALE = tran.get_productlist().get_nonvatsale();
            decimal NONVATRETURN = tran.get_productlist().get_nonvatreturn();

            decimal SENIORSALE = tran.get_productlist().get_seniorsale();
            decimal SENIORRETURN = tran.get_productlist().get_seniorreturn();
            decimal SENIORDISC = tran.get_productlist().get_seniordiscount();
            decimal SUBTOTAL_NONVAT = tran.get_productlist().get_subtotal_nonvat();

            decimal VATABLESALE = tran.get_productlist().get_vatablesale();
            decimal VATABLERETURN = tran.get_productlist().get_vatablereturn();


            decimal SUBTOTAL_VAT = tran.get_productlist().get_subtotal_vat();
            // SUBTOTAL_PRE_VAT is printed twice in the sales breakdown, as AMOUNT OF SALES and as
            // Vatable.
            decimal SUBTOTAL_PRE_VAT = tran.get_productlist().get_subtotal_pre_vat();

            decimal VAT = tran.get_productlist().get_vat();
            // TOTALAMOUNT is the figure shown as both SUBTOTAL and Amount Due.
            decimal TOTALAMOUNT = tran.get_productlist().get_totalamount();


            decimal HEADDISC_ADJUST = tran.get_productlist().getTransDisc().get_all_discount_amount_of_type(cls_globalvariables.dchead_adjusttype);
            decimal HEADDISC_MEMBER = tran.get_productlist().getTransDisc().get_all_discount_amount_of_type(cls_globalvariables.dchead_membertype);
            decimal HEADDISC_PROMO = tran.get_productlist().getTransDisc().get_all_discount_amount_of_type(cls_globalvariables.dchead_pospromotype);
            decimal HEADDISC_CUSTOM = tran.get_productlist().getTransDisc().get_all_discount_amount_of_type(cls_globalvariables.dchead_customdiscounttype);


            decimal GROSSSALE = tran.get_productlist().get_totalamount_gross();

            // Everything taken off the gross: with gross 500.00 and total 450.00 this is 50.00,
            // printed as TOTAL DISCOUNT.
            decimal TOTALDISCOUNT = GROSSSALE - TOTALAMOUNT;

            // Line-level share only: if the total before head discounts is 470.00, then 500.00 -
            // 470.00 = 30.00.
            decimal TOTALDISCOUNT_LINES = GROSSSALE - tran.get_productlist().get_totalamount_no_head_discount();

            // Remaining head-level share; continuing the example, 50.00 - 30.00 = 20.00.
            decimal TOTALDISCOUNT_TOTAL = TOTALDISCOUNT - TOTALDISCOUNT_LINES;

            decimal CASH = tran.getpayments().get_cash();
            decimal CREDITCARD = tran.getpayments().get_creditamount();
            decimal DEBITCARD = tran.getpayments().get_debitamount();
            // Gift cheques come from two separate sources and are shown as one summed amount.
            decimal GIFTCHEQUE = tran.getpayments().get_giftchequeamount() + tran.getpayments().get_giftchequenewamount();
            decimal BANKCHEQUE = tran.getpayments().get_bankchequeamount();
            decimal POINTS = tran.getpayments().get_points();
            decimal EPLUS = tran.getpayments().get_eplus();
            decimal SMAC = tran.getpayments().get_smac();
            decimal ONLINEDEAL = tran.getpayments().get_onlinedeal();
            decimal COUPONS = tran.getpayments().get_coupons();
            decimal DEBT = tran.getpayments().get_debt();
            decimal TOTALPAYMENT = tran.getpayments().get_totalamount();
            // Change is drawn as its own line under the total paid, not in the tender list.
            decimal CHANGE = tran.get_changeamount();

            // Tender lines, label then N2 amount, in the fixed order of the checks below; only
            // methods that were used get a row.
            DataTable dt_payments = new DataTable();
            dt_payments.Columns.Add();
            dt_payments.Columns.Add();

            int pcounter = 0;
            // Zero amounts are left off, but a negative amount still gets a row because the test
            // is != 0.
            if (CASH != 0)
            {
                dt_payments.Rows.Add("Cash:", CASH.ToString("N2"));
                pcounter += 1;
            }

            // Cards and gift cheques also get a row when entries exist even if their summed amount
            // is zero, so a 0.00 line can appear for them.
            if (CREDITCARD != 0 || tran.getpayments().get_creditcard().Count > 0)
            {
                dt_payments.Rows.Add("Credit Card:", CREDITCARD.ToString("N2"));
                pcounter += 1;
                pcounter += 1;
            }

            if (DEBITCARD != 0 || tran.getpayments().get_debitcard().Count > 0)
            {
                dt_payments.Rows.Add("Debit Card:", DEBITCARD.ToString("N2"));
                pcounter += 1;
            }

            if (GIFTCHEQUE != 0 || tran.getpayments().get_giftcheque().Count + tran.getpayments().get_giftchequenew().Count > 0)
            {
                dt_payments.Rows.Add("Gift Cheque:", GIFTCHEQUE.ToString("N2"));
                pcounter += 1;
            }

            if (BANKCHEQUE != 0)
            {
                dt_payments.Rows.Add("Bank Cheque:", BANKCHEQUE.ToString("N2"));
                pcounter += 1;
            }

            if (POINTS != 0)
            {
                dt_payments.Rows.Add("Mem. Pts:", POINTS.ToString("N2"));
                pcounter += 1;
            }

            if (EPLUS != 0)
            {
                dt_payments.Rows.Add("E-plus:", EPLUS.ToString("N2"));
                pcounter += 1;
            }

            if (SMAC != 0)
            {
                dt_payments.Rows.Add("SMAC:", SMAC.ToString("N2"));
                pcounter += 1;
            }

            if (ONLINEDEAL != 0)
            {
                dt_payments.Rows.Add("Online Deals:", ONLINEDEAL.ToString("N2"));
                pcounter += 1;
            }

            if (COUPONS != 0)
            {
                dt_payments.Rows.Add("Coupons:", COUPONS.ToString("N2"));
                pcounter += 1;
            }

            // Debt uses > 0, unlike the other tenders, so a zero or negative debt never prints.
            if (DEBT > 0)
            {
                dt_payments.Rows.Add("Debt:", DEBT.ToString("N2"));
                pcounter += 1;
            }


            DataTable dt_change = new DataTable();
            dt_change.Columns.Add();
            dt_change.Columns.Add();
            dt_change.Rows.Add("Change:", CHANGE.ToString("N2"));


            DataTable dt_points = new DataTable();
            dt_points.Columns.Add();
            dt_points.Columns.Add();
            dt_points.Rows.Add("Previous points:", tran.getmember().getPreviousPoints().ToString("N2"));
            dt_points.Rows.Add("Points use:", tran.getpayments().get_points().ToString("N2"));
            dt_points.Rows.Add("Points earned:", tran.get_memberpoint_earn().ToString("N2"));
            // Running points balance: previous 100.00, 20.00 used as payment and 5.00 earned give
            // 100.00 - 20.00 + 5.00 = 85.00.
            dt_points.Rows.Add("Total Points:", (tran.getmember().getPreviousPoints() - tran.getpayments().get_points() + tran.get_memberpoint_earn()).ToString("N2"));


            // Footer lines from the store settings, drawn last in one full-width column; all four
            // rows are added even when a setting is empty.
            DataTable dt_orfoot = new DataTable();
            dt_orfoot.Columns.Add();
            dt_orfoot.Rows.Add(cls_globalvariables.OrFooter1);
            dt_orfoot.Rows.Add(cls_globalvariables.OrFooter2);
            dt_orfoot.Rows.Add(cls_globalvariables.OrFooter3);
            dt_orfoot.Rows.Add(cls_globalvariables.OrFooter4);

            // A sale carrying debt adds spacing, a signature line and its caption after the
            // footers, in the same column.
            if (DEBT > 0)
            {
                dt_orfoot.Rows.Add(" ");
                dt_orfoot.Rows.Add(" ");
                dt_orfoot.Rows.Add("_________________________________");
                dt_orfoot.Rows.Add("CUSTOMER SIGNATURE");
                dt_orfoot.Rows.Add(" ");
            }


            int y_offset = 0;
            int x_offset = 0;

            ////////////PRINT HEADER HERE///////////
            Rectangle title_rect = new Rectangle(x_offset, y_offset, receipt_width, 10);
            // DrawString is used as returning the height it took, so it is added to y_offset,
            // whereas the table helpers' results are assigned straight to y_offset as absolute
            // positions.
            y_offset = y_offset + fncHardware.DrawString(g, cls_globalvariables.BusinessName, fncHardware.font_Title, title_rect, fncHardware.brush_Black, fncHardware.format_center());


            // Store identity lines, one per row under the business name.
            DataTable dt_info = new DataTable();
            dt_info.Columns.Add();
            dt_info.Rows.Add(cls_globalvariables.Address);
            dt_info.Rows.Add(cls_globalvariables.Serial);
            dt_info.Rows.Add(cls_globalvariables.MIN);
            dt_info.Rows.Add(cls_globalvariables.Acc);
            dt_info.Rows.Add(cls_globalvariables.PermitNo);
            dt_info.Rows.Add(cls_globalvariables.TIN);

            // One rectangle the full receipt width, starting at the current y; the table helper
            // works down row by row from there.
            List<Rectangle> rect_list = fncHardware.create_rect_list(x_offset, y_offset, receipt_width);
            List<StringFormat> sformats = fncHardware.create_stringformat_list(2);
            List<Font> fonts = fncHardware.create_font_list(3);
            y_offset = fncHardware.DrawStringDataTable(g, dt_info, fonts, rect_list, fncHardware.brush_Black, sformats);

            y_offset = y_offset + 5;
            // The rule's end is scaled by previewmul, so it spans 180 on paper and 360 in preview,
            // while the text columns stay within 180.
            g.DrawLine(new Pen(fncHardware.brush_Black), x_offset, y_offset, receipt_width * cls_globalvariables.previewmul, y_offset);
            y_offset = y_offset + 5;


            DataTable dt_itemheader = new DataTable();
            dt_itemheader.Columns.Add();
            dt_itemheader.Columns.Add();
            dt_itemheader.Columns.Add();


            dt_itemheader.Rows.Add("DESCRIPTION", "PRICE", "AMOUNT");
            // Heading widths 80 + 50 + 50 = 180, one rectangle per column of dt_itemheader.
            List<Rectangle> rect_list_itemheader = fncHardware.create_rect_list(x_offset, y_offset, 80, 50, 50);
            List<StringFormat> sformats_itemheader = fncHardware.create_stringformat_list(1, 2, 3);
            List<Font> fonts_itemheader = fncHardware.create_font_list(3, 3, 3);
            y_offset = fncHardware.DrawStringDataTable(g, dt_itemheader, fonts_itemheader, rect_list_itemheader, fncHardware.brush_Black, sformats_itemheader);
            y_offset = y_offset + 5;
            g.DrawLine(new Pen(fncHardware.brush_Black), x_offset, y_offset, receipt_width * cls_globalvariables.previewmul, y_offset);
            y_offset = y_offset + 5;


            //list of rect about to be printed
            List<Rectangle> rect_list_items = fncHardware.create_rect_list(x_offset, y_offset, 40, 70, 70);
            // The value line under each product name uses the widths 40 + 70 + 70 = 180 from
            // rect_list_items above, for qty, price and amount.
            List<StringFormat> sformats_items = fncHardware.create_stringformat_list(3, 3, 3);
            List<Font> fonts_items = fncHardware.create_font_list(3, 3, 3);


            //items
            List<Rectangle> rect_list_prodname = fncHardware.create_rect_list(x_offset, y_offset, 180); //just to determine y offset position of string so it doesnt print below 2nd datatable
            // Each product takes a full-width name line followed by its qty, price and amount
            // line; the returned y is absolute, counted from the rectangles' starting y.
            y_offset = JNF57mm_DrawStringDataTable(g, dt_items, dt_prodnames, fonts_items, rect_list_items, rect_list_prodname, fncHardware.brush_Black, sformats_items);
            y_offset = y_offset + 5;
            g.DrawLine(new Pen(fncHardware.brush_Black), x_offset, y_offset, receipt_width * cls_globalvariables.previewmul, y_offset);
            y_offset = y_offset + 5;


            //item count
            List<Rectangle> rect_list_itemcount = fncHardware.create_rect_list(x_offset, y_offset, 90, 90);
            List<StringFormat> sformats_itemcount = fncHardware.create_stringformat_list(1, 1);
            List<Font> fonts_itemcount = fncHardware.create_font_list(3, 3);


            DataTable dt_itemcount = new DataTable();
            dt_itemcount.Columns.Add();
            dt_itemcount.Columns.Add();
            // ITEM is the number of entries in the product list and QTY comes from get_totalqty,
            // so two entries with quantity 3 each show ITEM = 2.
            dt_itemcount.Rows.Add("ITEM = " + tran.get_productlist().get_productlist().Count, "QTY = " + tran.get_productlist().get_totalqty());
            y_offset = fncHardware.DrawStringDataTable(g, dt_itemcount, fonts_itemcount, rect_list_itemcount, fncHardware.brush_Black, sformats_itemcount);

            y_offset = y_offset + 5;
            g.DrawLine(new Pen(fncHardware.brush_Black), x_offset, y_offset, receipt_width * cls_globalvariables.previewmul, y_offset);
            y_offset = y_offset + 5;



            DataTable dt_subtotal = new DataTable();
            dt_subtotal.Columns.Add();
            dt_subtotal.Columns.Add();
            // SUBTOTAL shows TOTALAMOUNT, the amount after discounts, not GROSSSALE.
            dt_subtotal.Rows.Add("SUBTOTAL", TOTALAMOUNT.ToString("N2"));
            List<Rectangle> rect_list_subtotal = fncHardware.create_rect_list(x_offset, y_offset, 90, 90);
            List<Font> fonts_subtotal = fncHardware.create_font_list(3, 3);
            List<StringFormat> sformats_subtotal = fncHardware.create_stringformat_list(1, 3);
            y_offset = fncHardware.DrawStringDataTable(g, dt_subtotal, fonts_subtotal, rect_list_subtotal, fncHardware.brush_Black, sformats_subtotal);
            y_offset = y_offset + 5;
            g.DrawLine(new Pen(fncHardware.brush_Black), x_offset, y_offset, receipt_width * cls_globalvariables.previewmul, y_offset);
            y_offset = y_offset + 5;


            DataTable dt_sales = new DataTable();
            dt_sales.Columns.Add();
            dt_sales.Columns.Add();
            // VAT Zero-Rated and OTHER TAX + below are fixed "0.00" text, not computed values.
            dt_sales.Rows.Add("AMOUNT OF SALES", SUBTOTAL_PRE_VAT.ToString("N2"));
            dt_sales.Rows.Add("TOTAL DISCOUNT", TOTALDISCOUNT.ToString("N2"));
            // A blank spacer row between the discount and the VAT breakdown.
            dt_sales.Rows.Add(" ", " ");
            dt_sales.Rows.Add("Vatable:", SUBTOTAL_PRE_VAT.ToString("N2"));
            dt_sales.Rows.Add("VAT-Exempt:", SUBTOTAL_NONVAT.ToString("N2"));
            dt_sales.Rows.Add("VAT Zero-Rated:", "0.00");
            dt_sales.Rows.Add("VAT:", VAT.ToString("N2"));
            dt_sales.Rows.Add("OTHER TAX +:", "0.00");
            // 110 + 70 = 180 gives the longer captions a wider label column; fonts_subtotal and
            // sformats_subtotal are reused because they also have two entries.
            List<Rectangle> rect_list_sales = fncHardware.create_rect_list(x_offset, y_offset, 110, 70);
            y_offset = fncHardware.DrawStringDataTable(g, dt_sales, fonts_subtotal, rect_list_sales, fncHardware.brush_Black, sformats_subtotal);
            y_offset = y_offset + 5;
            // A double rule, 3 units apart, closes the sales breakdown; the same pattern closes
            // Amount Due.
            g.DrawLine(new Pen(fncHardware.brush_Black), x_offset, y_offset, receipt_width * cls_globalvariables.previewmul, y_offset);
            y_offset = y_offset + 3;
            g.DrawLine(new Pen(fncHardware.brush_Black), x_offset, y_offset, receipt_width * cls_globalvariables.previewmul, y_offset);
            y_offset = y_offset + 5;


            DataTable dt_amountdue = new DataTable();
            dt_amountdue.Columns.Add();
            dt_amountdue.Columns.Add();
            dt_amountdue.Rows.Add("Amount Due:", TOTALAMOUNT.ToString("N2"));
            // col_widths splits the width into two equal halves of 90.
            List<Rectangle> rect_list_amountdue = fncHardware.create_rect_list(x_offset, y_offset, col_widths);
            List<Font> fonts_amountdue = fncHardware.create_font_list(3, 3);
            y_offset = fncHardware.DrawStringDataTable(g, dt_amountdue, fonts_amountdue, rect_list_amountdue, fncHardware.brush_Black, sformats_subtotal);
            y_offset = y_offset + 5;
            g.DrawLine(new Pen(fncHardware.brush_Black), x_offset, y_offset, receipt_width * cls_globalvariables.previewmul, y_offset);
            y_offset = y_offset + 3;
            g.DrawLine(new Pen(fncHardware.brush_Black), x_offset, y_offset, receipt_width * cls_globalvariables.previewmul, y_offset);
            y_offset = y_offset + 5;


            DataTable dt_payheader = new DataTable();
            dt_payheader.Columns.Add();
            dt_payheader.Columns.Add();
            dt_payheader.Rows.Add("PAYMENT DESC", "AMT TENDERED");
            List<Rectangle> rect_list_payheader = fncHardware.create_rect_list(x_offset, y_offset, 90, 90);
            List<Font> fonts_payheader = fncHardware.create_font_list(3, 3);
            y_offset = fncHardware.DrawStringDataTable(g, dt_payheader, fonts_payheader, rect_list_payheader, fncHardware.brush_Black, sformats_subtotal);
            y_offset = y_offset + 5;
            g.DrawLine(new Pen(fncHardware.brush_Black), x_offset, y_offset, receipt_width * cls_globalvariables.previewmul, y_offset);
            y_offset = y_offset + 5;


            // Tender rows use the same 110/70 split as the sales breakdown.
            List<Rectangle> rect_list_payments = fncHardware.create_rect_list(x_offset, y_offset, 110, 70);
            List<Font> fonts_payments = fncHardware.create_font_list(3, 3);
            y_offset = fncHardware.DrawStringDataTable(g, dt_payments, fonts_payments, rect_list_payments, fncHardware.brush_Black, sformats_subtotal);
            y_offset = y_offset + 5;
            g.DrawLine(new Pen(fncHardware.brush_Black), x_offset, y_offset, receipt_width * cls_globalvariables.previewmul, y_offset);
            y_offset = y_offset + 5;


            DataTable dt_totalpaid = new DataTable();
            dt_totalpaid.Columns.Add();
            dt_totalpaid.Columns.Add();
            dt_totalpaid.Rows.Add("TOTAL AMOUNT PAID", TOTALPAYMENT.ToString("N2"));
            List<Rectangle> rect_list_totalpaid = fncHardware.create_rect_list(x_offset, y_offset, col_widths);
            List<Font> fonts_totalpaid = fncHardware.create_font_list(3, 3);
            // No rule separates total paid from change; the change block starts where this one
            // ended.
            y_offset = fncHardware.DrawStringDataTable(g, dt_totalpaid, fonts_totalpaid, rect_list_totalpaid, fncHardware.brush_Black, sformats_subtotal);

            List<Rectangle> rect_list_change = fncHardware.create_rect_list(x_offset, y_offset, col_widths);
            // Code 2 fonts for the change line; the same list is reused for the cashier block.
            List<Font> fonts_change = fncHardware.create_font_list(2, 2);
            y_offset = fncHardware.DrawStringDataTable(g, dt_change, fonts_change, rect_list_change, fncHardware.brush_Black, sformats_subtotal);


            Rectangle datetime_rect = new Rectangle(x_offset, y_offset, receipt_width, 10);
            // The printed date and time come from DateTime.Now at rendering, not from the
            // transaction's own timestamp, so a reprint shows when it was reprinted.
            y_offset = y_offset + fncHardware.DrawString(g, "DATE TIME : " + DateTime.Now.ToString("MM-dd-yyyy HH:mm:ss"), fncHardware.font_Content, datetime_rect, fncHardware.brush_Black, fncHardware.format_left());
            Rectangle si_rect = new Rectangle(x_offset, y_offset, receipt_width, 10);
            y_offset = y_offset + fncHardware.DrawString(g, "S.I. NO. : " + tran.getORnumber(), fncHardware.font_Content, si_rect, fncHardware.brush_Black, fncHardware.format_left());


            DataTable dt_cashier = new DataTable();
            dt_cashier.Columns.Add();
            dt_cashier.Columns.Add();
            dt_cashier.Rows.Add("CASHIER:", tran.getclerk().getfullname());
            dt_cashier.Rows.Add("TERMINAL: ", cls_globalvariables.Terminal);
            List<Rectangle> rect_list_cashier = fncHardware.create_rect_list(x_offset, y_offset, col_widths);
            y_offset = fncHardware.DrawStringDataTable(g, dt_cashier, fonts_change, rect_list_cashier, fncHardware.brush_Black, sformats_subtotal);


            // Zero, one or two status lines: a receipt that is both voided and reprinted shows
            // both, the void line first.
            DataTable dt_status = new DataTable();
            dt_status.Columns.Add();
            if (isvoid)
            {
                dt_status.Rows.Add("VOIDED RECEIPT!");
            }
            if (isreprint)
            {
                dt_status.Rows.Add("REPRINTED RECEIPT!");
            }
            List<StringFormat> sformats_status = fncHardware.create_stringformat_list(2);
            List<Rectangle> rect_list_status = fncHardware.create_rect_list(0, y_offset, receipt_width);
            List<Font> fonts_status = fncHardware.create_font_list(4);
            y_offset = fncHardware.DrawStringDataTable(g, dt_status, fonts_status, rect_list_status, fncHardware.brush_Black, sformats_status);
            y_offset = y_offset + 5;
            g.DrawLine(new Pen(fncHardware.brush_Black), x_offset, y_offset, receipt_width * cls_globalvariables.previewmul, y_offset);
            y_offset = y_offset + 5;


            List<Rectangle> rect_list_foot = fncHardware.create_rect_list(x_offset, y_offset, receipt_width);
            List<StringFormat> sformats_foot = fncHardware.create_stringformat_list(2);
            List<Font> fonts_foot = fncHardware.create_font_list(3);
            y_offset = fncHardware.DrawStringDataTable(g, dt_orfoot, fonts_foot, rect_list_foot, fncHardware.brush_Black, sformats_foot);

            // Reset on the way out, so a later printed receipt does not inherit the doubled rule
            // length from a preview.
            cls_globalvariables.previewmul = 1;
            return g;
        }



        /// <summary>
        /// An X-read when type is 1 and a Z-read for any other value, built with
        /// ReceiptPrinterHelper: drawn on e's page or into bmp when one is given; otherwise
        /// printed, the paper cut, and null returned.
        /// </summary>
        public static Graphics JNF57mm_render_reading(PrintPageEventArgs e, Bitmap bmp, int type,
                                                                    DateTime readdate,
                                                                    DataRow dr_summary, DataRow dr_cashflow)
        {
            // Every summary field is read by column name. A missing column throws, and a DBNull
            // value makes Convert.ToDecimal throw an InvalidCastException.
            string readcount = dr_summary["readcount"].ToString();

            // startor and endor stay strings here and are parsed with Convert.ToInt64 further
            // down, so they must hold integer text.
            string startor = dr_summary["startor"].ToString();
            string endor = dr_summary["endor"].ToString();

            decimal newgrandtotal = Convert.ToDecimal(dr_summary["newgrandtotal"]);
            decimal oldgrandtotal = Convert.ToDecimal(dr_summary["oldgrandtotal"]);


            // The helper is constructed with 42; the settings below may override its widths and
            // line spacing.
            ReceiptPrinterHelper p = new ReceiptPrinterHelper(42);


            // Each global setting replaces the helper's value only when it is non-zero; a zero
            // leaves the helper's own value in place.
            if (cls_globalvariables.PrintReceiptBuffer != 0) { p.StringBufferWidth = cls_globalvariables.PrintReceiptBuffer; }
            if (cls_globalvariables.PrintReceiptActual != 0) { p.StringFullWidth = cls_globalvariables.PrintReceiptActual; }
            if (cls_globalvariables.PrintReceiptLimit != 0) { p.StringWidth = cls_globalvariables.PrintReceiptLimit; }
            if (cls_globalvariables.PrintReceiptLinespacing != 0) { p.LineSpacing = cls_globalvariables.PrintReceiptLinespacing; }


            // Large font only for the business name, then back to the normal font; CPI12 is sent
            // again after each font change.
            p.LargeFont();
            p.CPI12();
            p.WriteLines(cls_globalvariables.BusinessName);
            p.NormalFont();
            p.CPI12();

            // dt_info and dt_day are only filled here. Their place in the output follows the
            // WriteTable calls further down, after the first dashed rule.
            DataTable dt_info = new DataTable();
            dt_info.Columns.Add();
            dt_info.Rows.Add(cls_globalvariables.Address);
            dt_info.Rows.Add(cls_globalvariables.Serial);
            dt_info.Rows.Add(cls_globalvariables.MIN);
            dt_info.Rows.Add(cls_globalvariables.Acc);
            dt_info.Rows.Add(cls_globalvariables.PermitNo);

            DataTable dt_day = new DataTable();
            dt_day.Columns.Add();
            dt_day.Rows.Add("For the day of " + readdate.ToString("MM-dd-yyyy"));
            dt_day.Rows.Add("Running day: " + readdate.ToString("MM-dd-yyyy HH:mm:ss"));
            dt_day.Rows.Add("TERMINAL: " + cls_globalvariables.Terminal);

            // This rule comes right after the business name and before the store info written
            // further down.
            p.WriteRepeatingCharacterLine('-');


            decimal vatablesale = Convert.ToDecimal(dr_summary["vatable_sale"]);
            decimal vatablereturn = Convert.ToDecimal(dr_summary["vatable_return"]);
            decimal nonvatsale = Convert.ToDecimal(dr_summary["nonvat_sale"]);
            decimal nonvatreturn = Convert.ToDecimal(dr_summary["nonvat_return"]);
            decimal senior_sale = Convert.ToDecimal(dr_summary["senior_sale"]);
            decimal senior_return = Convert.ToDecimal(dr_summary["senior_return"]);
            // The summary's total_discount feeds every discount figure on this reading.
            decimal headlevel_adjust = Convert.ToDecimal(dr_summary["total_discount"]);

            decimal totalqty = Convert.ToDecimal(dr_summary["total_qty"]);
            decimal totalrtnqty = Convert.ToDecimal(dr_summary["total_return_qty"]);

            // Returns are summed as magnitudes, whatever their sign: -100.00 and -20.00 give
            // 120.00.
            decimal refundamount = (Math.Abs(vatablereturn) + Math.Abs(nonvatreturn));
            // Sales plus the discount: 1000.00 vatable, 200.00 non-VAT and 50.00 discount give
            // 1250.00, printed as SUBTOTAL and GROSS SALES.
            decimal newgrossamount = vatablesale + nonvatsale + headlevel_adjust;
            // Takes the discount back out, 1250.00 - 50.00 = 1200.00, printed as TOTAL(A).
            decimal newgrossamount_exdiscount = newgrossamount - headlevel_adjust;
            // Continuing the example, 1200.00 less 120.00 of refunds is 1080.00.
            decimal netsales = newgrossamount_exdiscount - refundamount;

            // Vatable sale plus vatable return as stored, so a negative return reduces it: 1000.00
            // + -100.00 = 900.00.
            decimal newvsaleinc = vatablesale + vatablereturn;
            // VAT contained in a VAT-inclusive amount: with vat at 0.12, 900.00 * 0.12 / 1.12
            // prints as 96.43.
            decimal newvatinc = newvsaleinc * cls_globalvariables.vat / (1.0M + cls_globalvariables.vat);
            // 900.00 - 96.43 = 803.57 net of VAT, shown as both AMOUNT OF SALES and Vatable.
            decimal newvsaleexc = newvsaleinc - newvatinc;
            // VAT-exempt sales are the remainder of net sales: 1080.00 - 803.57 - 96.43 = 180.00.
            decimal newnvsaleexc = netsales - newvsaleexc - newvatinc;

            decimal seniorsaleinc = (senior_sale + senior_return);
            // Grosses the senior amount back up and takes the discount share: with senior at 0.20
            // and 800.00, 800.00 / 0.80 * 0.20 = 200.00. A senior rate of exactly 1 would throw
            // DivideByZeroException.
            decimal seniordisc = (seniorsaleinc / (1.0M - cls_globalvariables.senior)) * cls_globalvariables.senior;

            // PAYMENTS SUMMARY
            decimal cash = Convert.ToDecimal(dr_summary["cash"]);
            decimal bankcheque = Convert.ToDecimal(dr_summary["bankcheque"]);
            decimal creditcard = Convert.ToDecimal(dr_summary["creditcard"]);
            decimal debitcard = Convert.ToDecimal(dr_summary["debitcard"]);
            decimal giftcheque = Convert.ToDecimal(dr_summary["giftcheque"]);

            // The cash-flow row must have end, pickup and begin columns, under the same conversion
            // rules as the summary.
            decimal endcash = Convert.ToDecimal(dr_cashflow["end"]);
            decimal pickup = Convert.ToDecimal(dr_cashflow["pickup"]);
            decimal begincash = Convert.ToDecimal(dr_cashflow["begin"]);


            // Cash over or short: 5000.00 end + 2000.00 pickup - 1000.00 begin - 6000.00 cash
            // sales = 0.00.
            decimal cashdiff = (endcash + pickup) - begincash - cash;


            decimal totalvoidcount = Convert.ToDecimal(dr_summary["total_void_qty"]);
            decimal totalvoidamount = Convert.ToDecimal(dr_summary["total_void_amount"]);

            long numtrans = 0;
            // A start OR of 0 or below leaves the count at 0; otherwise both ends are counted, so
            // ORs 101 to 150 give 50.
            if (Convert.ToInt64(startor) > 0)
            {
                numtrans = Convert.ToInt64(endor) - Convert.ToInt64(startor) + 1;
            }

            long successtran = Convert.ToInt64(dr_summary["success_trans"]);


            // Store info centred across the full StringWidth.
            p.WriteTable(dt_info, new StringAlignment[] { StringAlignment.Center }, new int[] { p.StringWidth });


            // new StringAlignment[1] holds one default element, StringAlignment.Near, so the day
            // lines are left-aligned.
            p.WriteTable(dt_day, new StringAlignment[1], new int[] { p.StringWidth });

            p.WriteRepeatingCharacterLine('-');

            string readtype = type == 1 ? "X" : "Z";
            p.WriteLines(readtype + "-Read");

            DataTable dt_revenue = new DataTable();
            dt_revenue.Columns.Add();
            dt_revenue.Columns.Add();
            dt_revenue.Rows.Add("REVENUE", "");
            dt_revenue.Rows.Add("SUBTOTAL", newgrossamount.ToString("N2"));
            dt_revenue.Rows.Add("AMOUNT OF SALES", newvsaleexc.ToString("N2"));
            dt_revenue.Rows.Add("TOTAL DISCOUNT", headlevel_adjust.ToString("N2"));
            dt_revenue.Rows.Add(" Senior Cit.", seniordisc.ToString("N2"));
            // Other Disc. is the total discount minus the computed senior discount.
            dt_revenue.Rows.Add(" Other Disc.", (headlevel_adjust - seniordisc).ToString("N2"));
            dt_revenue.Rows.Add("Vatable", newvsaleexc.ToString("N2"));
            dt_revenue.Rows.Add("VAT-Exempt", newnvsaleexc.ToString("N2"));
            dt_revenue.Rows.Add("VAT Zero-Rated", "0.00");
            dt_revenue.Rows.Add("VAT", newvatinc.ToString("N2"));
            dt_revenue.Rows.Add("OTHER TAX", "0.00");
            dt_revenue.Rows.Add("SERVICE CHARGE", "0.00");
            dt_revenue.Rows.Add(" ", " ");
            dt_revenue.Rows.Add("     TOTAL(A)", newgrossamount_exdiscount.ToString("N2"));
            dt_revenue.Rows.Add("GROSS SALES", newgrossamount.ToString("N2"));
            // Two columns of StringWidth / 2; integer division drops a position on an odd width,
            // so 41 gives 20 + 20.
            p.WriteTable(dt_revenue, new StringAlignment[] { StringAlignment.Near, StringAlignment.Far }, new int[] { p.StringWidth / 2, p.StringWidth / 2 });
            p.WriteRepeatingCharacterLine('-');

            DataTable dt_collection = new DataTable();
            dt_collection.Columns.Add();
            dt_collection.Columns.Add();
            dt_collection.Rows.Add("COLLECTION:", "  ");
            // Only tenders with a non-zero total get a row, but TOTAL(B) below adds all five.
            if (cash != 0)
            {
                dt_collection.Rows.Add("CASH", cash.ToString("N2"));
            }
            if (creditcard != 0)
            {
                dt_collection.Rows.Add("CREDIT CARD", creditcard.ToString("N2"));
            }
            if (debitcard != 0)
            {
                dt_collection.Rows.Add("DEBIT CARD", debitcard.ToString("N2"));
            }
            if (bankcheque != 0)
            {
                dt_collection.Rows.Add("BANK CHEQUE", bankcheque.ToString("N2"));
            }
            if (giftcheque != 0)
            {
                dt_collection.Rows.Add("GIFT CHEQUE", giftcheque.ToString("N2"));
            }
            decimal totalcollection = cash + creditcard + debitcard + bankcheque + giftcheque;
            dt_collection.Rows.Add("     TOTAL(B)", totalcollection.ToString("N2"));
            p.WriteTable(dt_collection, new StringAlignment[] { StringAlignment.Near, StringAlignment.Far }, new int[] { p.StringWidth / 2, p.StringWidth / 2 });
            p.WriteRepeatingCharacterLine('-');

            DataTable dt_totals = new DataTable();
            dt_totals.Columns.Add();
            dt_totals.Columns.Add();
            dt_totals.Rows.Add("REFUNDS", refundamount.ToString("N2"));
            dt_totals.Rows.Add(" ", " ");
            // NET SALES and TOTAL both print netsales; DISCOUNT between them repeats the summary's
            // total discount.
            dt_totals.Rows.Add("NET SALES", netsales.ToString("N2"));
            dt_totals.Rows.Add("DISCOUNT", headlevel_adjust.ToString("N2"));
            dt_totals.Rows.Add("TOTAL", netsales.ToString("N2"));
            dt_totals.Rows.Add(" ", " ");
            // The count and the OR numbers are passed as numbers rather than N2 strings, so they
            // print without decimals.
            dt_totals.Rows.Add("TRANS COUNT", numtrans);
            dt_totals.Rows.Add("START OR", Convert.ToInt64(startor));
            // endor is parsed here even when startor was 0 or less and the count skipped it.
            dt_totals.Rows.Add("END NO", Convert.ToInt64(endor));
            dt_totals.Rows.Add(" ", " ");
            dt_totals.Rows.Add("OLD GRAND TTL", oldgrandtotal.ToString("N2"));
            dt_totals.Rows.Add("NEW GRAND TTL", newgrandtotal.ToString("N2"));
            p.WriteTable(dt_totals, new StringAlignment[] { StringAlignment.Near, StringAlignment.Far }, new int[] { p.StringWidth / 2, p.StringWidth / 2 });

            DataTable dt_footer = new DataTable();

            dt_footer.Columns.Add();
            dt_footer.Rows.Add(" ");
            dt_footer.Rows.Add(cls_globalvariables.OrFooter1);
            dt_footer.Rows.Add(cls_globalvariables.OrFooter2);
            dt_footer.Rows.Add(cls_globalvariables.OrFooter3);
            dt_footer.Rows.Add(cls_globalvariables.OrFooter4);
            dt_footer.Rows.Add(" ");
            dt_footer.Rows.Add("***End of report***");
            p.WriteTable(dt_footer, new StringAlignment[] { StringAlignment.Center }, new int[] { p.StringWidth });

            cls_globalvariables.previewmul = 1;
            // When a page or bitmap is given, the content is handed to fncHardware.draw and its
            // Graphics is returned; nothing is sent to the printer on that path.
            if (e != null || bmp != null)
                return fncHardware.draw(e, bmp, p);
            // Prints first and cuts afterwards, so the cut comes after the last line.
            p.Print();
            p.ActivateCutter();

            return null;
        }


        /// <summary>
        /// Draws each row of dt as two lines. First comes the dt_names row with the same index, across
        /// rect_prodname[0] using font_list[0]; then dt's cells side by side, with that line as
        /// tall as its tallest cell. dt_names needs at least as many rows as dt. Returns the absolute y
        /// below the last row.
        /// </summary>
        public static int JNF57mm_DrawStringDataTable(Graphics g,
                                                        DataTable dt, DataTable dt_names, List<Font> font_list,
                                                       List<Rectangle> rect_list,
                                                       List<Rectangle> rect_prodname,
                                                       SolidBrush sb, List<StringFormat> sf_list)
        {
            // Names always use format code 1, whatever sf_list holds; sf_list applies only to the
            // value cells.
            List<StringFormat> sf_name = fncHardware.create_stringformat_list(1);


            int col_count = rect_list.Count;
            // Drawing starts at the caller's y, taken from the first column rectangle.
            int y_offset = rect_list[0].Y;
            int cell_height = 0;
            int row_height = 0;
            // Index into dt_names, advanced in step with dt's rows; once dt_names runs out of
            // rows, the lookup throws IndexOutOfRangeException.
            int name_row = 0;
            foreach (DataRow dr in dt.Rows)
            {
                cell_height = 0;
                row_height = 0;
                // Rectangle is a struct, so this copy can take the current y without changing the
                // caller's list.
                Rectangle rect_name = rect_prodname[0];
                rect_name.Y = y_offset;
                // The name's drawn height moves y down before the values, so a name that wraps
                // onto several lines pushes its value line lower.
                y_offset = y_offset + fncHardware.DrawString(g, dt_names.Rows[name_row][0].ToString(), font_list[0], rect_name, sb, sf_name[0]);
                name_row += 1;

                // col_count comes from rect_list, so font_list and sf_list need at least that many
                // entries, and dt at least that many columns.
                for (int i = 0; i < col_count; i++)
                {
                    Rectangle rect = rect_list[i];
                    rect.Y = y_offset;
                    cell_height = fncHardware.DrawString(g, dr[i].ToString(), font_list[i], rect, sb, sf_list[i]);
                    if (cell_height > row_height)
                    {
                        row_height = cell_height;
                    }
                }
                // Example: a 12-unit name and value cells of 10, 14 and 10 move y down by 12 + 14
                // = 26.
                y_offset += row_height;
            }
            return y_offset;
        }

        /// <summary>
        /// Lays out the sales invoice on e.Graphics as pages stacked pageSize units apart.
        /// DrawStringDataTablePaginated places the items, the VAT summary and the payments; a loop
        /// then draws each page's header, customer block and footer at that page's offset. It
        /// returns null, unlike the 57mm receipt.
        /// </summary>
        public static Graphics printpage_receipt_lq310(object sender, System.Drawing.Printing.PrintPageEventArgs e, Bitmap bmp, cls_POSTransaction tran, bool isvoid, bool isreprint)
        {
            // pageSize is the vertical step from one page to the next, while pageWidth serves as
            // the full line width for column splits and rules.
            int pageSize = 550;
            // Reset before any pagination, since the counter is static and would otherwise carry
            // over from the previous invoice.
            pages = 0;
            int pageWidth = 760;
            int x = 0;
            int y = 0;

            Font font = new Font(FontFamily.GenericSerif, 12);

            Graphics g = e.Graphics;

            #region " TABLE 1 "

            DataTable dt = new DataTable();

            dt.Columns.Add("");
            dt.Columns.Add("");
            dt.Columns.Add("");

            // Customer block columns of 9/24, 7/24 and 8/24 of 760: 285 + 221 + 253 = 759 after
            // integer division.
            List<Rectangle> rect_list = fncHardware.create_rect_list(x, y, pageWidth * 9 / 24, pageWidth * 7 / 24, pageWidth * 8 / 24).ToList();

            // This is the class's own create_font_list, where code 3 is the 8-point regular
            // monospace font.
            List<Font> fonts = create_font_list(3, 3, 3);

            List<StringFormat> sformats = fncHardware.create_stringformat_list(1, 1, 1).ToList();

            string name = "";
            string address = "";
            string tel = "";
            string tin = "";
            // Sold To prefers a member (non-zero wid), then a senior with a non-empty name, then a
            // customer; with none of them it stays empty.
            if (tran.getmember().getwid() != 0)
            {
                name = tran.getmember().getfullname();
            }
            else if (tran.getsenior().get_fullname() != "")
            {
                name = tran.getsenior().get_fullname();
            }
            else if (tran.getcustomer().getwid() != 0)
            {
                name = tran.getcustomer().getfullname();
            }


            // Address follows the same order without the senior step.
            if (tran.getmember().getwid() != 0)
            {
                address = tran.getmember().getaddress();
            }
            else if (tran.getcustomer().getwid() != 0)
            {
                address = tran.getcustomer().getAddress();
            }

            // A member's record holds no telephone number, so with a member the field stays blank.
            if (tran.getmember().getwid() != 0)
            {
                tel = "";
            }
            else if (tran.getcustomer().getwid() != 0)
            {
                tel = tran.getcustomer().getTelNo();
            }


            // TIN only ever comes from a customer.
            if (tran.getcustomer().getwid() != 0)
            {
                tin = tran.getcustomer().getTinNo();
            }


            // These four rows match the block redrawn on every page in the loop below, so the
            // height measured here matches the height drawn there.
            dt.Rows.Add(
                "Sold To : " + name,
                "Cashier  : " + tran.getclerk().getfullname(),
                "Date     : " + tran.getdatetime().ToShortDateString() + " " + tran.getdatetime().ToLongTimeString()
            );

            dt.Rows.Add(
                "Tel #   : " + tel,
                "Terms    : ",
                "Trans #  : " + fncHardware.format_transactionno(tran.gettransactionno())
            );
            dt.Rows.Add(
                "Address : " + address,
                "Salesman : " + tran.getsalesman().getfullname(),
                "Terminal : " + cls_globalvariables.Terminal
            );
            dt.Rows.Add(
                "TIN     : " + tin,
                "",
                ""
            );

            // Draws the block once at y 0 only to learn its height.
            int customerHeight = fncHardware.DrawStringDataTable(g, dt, fonts, rect_list, fncHardware.brush_Black, sformats) - y;
            // Clear wipes the whole surface, erasing that trial draw; nothing else has been drawn
            // yet, and the block is drawn again for each page later.
            e.Graphics.Clear(Color.White);


            // The item heading starts a fixed 103 units below the page top plus the customer
            // block's height.
            y = 103 + customerHeight;


            dt = new DataTable();

            dt.Columns.Add();
            dt.Columns.Add();
            dt.Columns.Add();
            dt.Columns.Add();

            // Item columns of 760/12, 4/6 and 3/12: 63 + 506 + 190 = 759.
            rect_list = fncHardware.create_rect_list(x, y, pageWidth / 12, pageWidth * 4 / 6, pageWidth * 3 / 12).ToList();
            fonts = create_font_list(2, 2, 2);
            sformats = fncHardware.create_stringformat_list(1, 1, 3).ToList();

            // The heading row is drawn directly, outside pagination, so it appears on the first
            // page only.
            dt.Rows.Add("QTY", "DESCRIPTION", "AMOUNT");

            y = fncHardware.DrawStringDataTable(g, dt, fonts, rect_list, fncHardware.brush_Black, sformats);

            // Clear drops the heading row but keeps the four columns, so the item rows reuse the
            // table.
            dt.Clear();

            fonts = create_font_list(3, 3, 3);

            foreach (cls_product product in tran.get_productlist().get_productlist())
            {
                string prod_desc = product.getProductName();

                // Products with wid 1 or 2 print their name alone, without the per-unit price.
                if (product.getWid() != 1 && product.getWid() != 2)
                {
                    prod_desc = prod_desc + " @P" + product.getPrice().ToString("N2") + "ea";
                }

                dt.Rows.Add(
                   product.getQty().ToString("G29"),
                   prod_desc,
                   product.getAmount().ToString("N2")
               );

                // A discount detail row is added when the price differs from a non-zero original
                // price and the setting is on; the zero check keeps the division from failing. A
                // price of 80.00 on an original 100.00 prints (P100.00 - 20.00%).
                if (product.getPrice() != product.getOrigPrice() && product.getOrigPrice() != 0 && cls_globalvariables.DiscountDetails)
                {//DISC DETAIL
                    dt.Rows.Add(
                        "",
                        "(P" + product.getOrigPrice().ToString("N2") + " - " + ((1 - (product.getPrice() / product.getOrigPrice())) * 100).ToString("N2") + "%)",
                        ""
                    );
                }

                // A negative quantity marks a returned item: one extra ITEM REFUND! row and one
                // log entry for each such product.
                if (product.getQty() < 0)
                {
                    dt.Rows.Add("", "ITEM REFUND!", "");
                    //LOG 17 -- ITEM REFUND PRINTED
                    cls.LOGS.LOG_PRINT(moduletest.mt.logprint_itemrefunded);
                }
            }//next each item


            // Page-relative top of the item area. Every paginated block below uses it as
            // pageOffset, so rows continued on later pages start at the same height.
            int bodyTop = y;
            // Body height per page. With y = 103 + customerHeight and a limit of 269 -
            // customerHeight, customerHeight cancels out. Item rows therefore end at most 372 units
            // plus the heading row below the page top, above the fixed rule at 390.
            int bodyHeight = (269 - customerHeight);

            // char length: 5, 20, 12
            rect_list = fncHardware.create_rect_list(x, bodyTop, pageWidth / 12, pageWidth * 4 / 6, pageWidth * 3 / 12).ToList();
            // Passing bodyTop as both pageOffset and initialPageOffset sends every item through
            // the fresh-page branch, starting at page index 0; for a non-empty list, pages
            // afterwards holds how many pages the items filled.
            y = DrawStringDataTablePaginated(g, dt, fonts, rect_list, fncHardware.brush_Black, sformats, x, bodyTop,
                            new int[] { pageWidth / 12, pageWidth * 4 / 6, pageWidth * 3 / 12 },
                            bodyHeight, pageSize, bodyTop);

            // char length: 5, 35, 20
            rect_list = fncHardware.create_rect_list(x, y, pageWidth / 12, pageWidth * 7 / 12, pageWidth * 4 / 12).ToList();

            fonts = create_font_list(2, 2, 2);

            dt.Clear();
            // PadLeft(12) pads the amount text on the left to 12 characters, so 1,234.50 gets four
            // leading spaces.
            dt.Rows.Add(tran.get_productlist().get_totalqty().ToString("G29"), " ***** NOTHING FOLLOWS *****",
                "AMOUNT DUE: " + tran.get_productlist().get_totalsale().ToString("N2").PadLeft(12));

            // Turns the absolute y into a y within the last page: y 1200 with pages 3 gives 1200 -
            // 2 * 550 = 100.
            int lastPageY = y - ((pages - 1) * pageSize);
            // This uses the same pageOffset bodyTop as the items, so any overflow from this row lands
            // at the same body top on the next page.
            y = DrawStringDataTablePaginated(g, dt, fonts, rect_list, fncHardware.brush_Black, sformats, x, bodyTop,
                     new int[] { pageWidth / 12, pageWidth * 7 / 12, pageWidth * 4 / 12 },
                    bodyHeight, pageSize, lastPageY);

            // totalsY is absolute; both summary columns below start from the y within the last
            // page derived from it.
            int totalsY = y;
            int totalsX = 0;



            #endregion

            #region " TABLE 2 "

            dt = new DataTable();
            dt.Columns.Add();
            dt.Columns.Add();

            // The VAT summary sits at the left margin in two 152-unit columns, beside the
            // payments.
            List<Rectangle> rect_list_totals = fncHardware.create_rect_list(totalsX, totalsY, pageWidth / 5, pageWidth / 5).ToList();
            List<Font> fonts_totals = create_font_list(3, 3);
            List<StringFormat> sformats_totals = fncHardware.create_stringformat_list(1, 3);

            // Net of VAT, rounded to cents with halves away from zero: 1120.00 / 1.12 = 1000.00.
            decimal vatableSaleNet = Math.Round((tran.get_productlist().get_vatablesale() / (1.0M + cls_globalvariables.vat)), 2, MidpointRounding.AwayFromZero);

            decimal vatableReturnNet = Math.Round((tran.get_productlist().get_vatablereturn() / (1.0M + cls_globalvariables.vat)), 2, MidpointRounding.AwayFromZero);

            // Sale and return nets are rounded separately before being added.
            decimal vatableNet = vatableSaleNet + vatableReturnNet;

            dt.Rows.Add("Vatable Sales :", vatableNet.ToString("N2"));
            dt.Rows.Add("Vat-Exempt Sales :", tran.get_productlist().get_subtotal_nonvat().ToString("N2"));
            dt.Rows.Add("Zero-Rated Sales :", tran.get_productlist().get_zeroratedsale().ToString("N2"));
            // VAT is what remains of the VAT subtotal after the net: 1120.00 - 1000.00 = 120.00.
            dt.Rows.Add("12% VAT :", (tran.get_productlist().get_subtotal_vat() - vatableNet).ToString("N2"));

            // Payments start halfway across, at x 380, in two 190-unit columns.
            int paymentsX = pageWidth / 2;

            List<Rectangle> rect_list_payments = fncHardware.create_rect_list(paymentsX, totalsY, pageWidth / 4, pageWidth / 4).ToList();
            List<Font> fonts_payments = create_font_list(3, 3);
            List<StringFormat> sformats_payments = fncHardware.create_stringformat_list(1, 3);


            decimal pymtCash = tran.getpayments().get_cash();
            decimal pymtCreditAmt = tran.getpayments().get_creditamount();
            decimal pymtDebitAmt = tran.getpayments().get_debitamount();
            decimal pymtCheque = tran.getpayments().get_giftchequeamount() + tran.getpayments().get_giftchequenewamount();
            decimal pymtBankCheque = tran.getpayments().get_bankchequeamount();
            decimal pymtPoints = tran.getpayments().get_points();
            decimal pymtEPlus = tran.getpayments().get_eplus();
            decimal pymtSMAC = tran.getpayments().get_smac();
            decimal pymtOnlineDeal = tran.getpayments().get_onlinedeal();
            decimal pymtCoupons = tran.getpayments().get_coupons();
            decimal pymtCustomPayments = tran.getpayments().get_custompaymentamount();
            decimal pymtDebt = tran.getpayments().get_debt();
            decimal pymtTotal = tran.getpayments().get_totalamount();

            decimal change = tran.get_changeamount();


            DataTable dt_payments = new DataTable();

            dt_payments.Columns.Add();
            dt_payments.Columns.Add();

            // Decides whether the Total Tendered row appears. It gets one count up front; each
            // card, gift cheque or custom payment block adds two and every other method one, so a
            // cash-only sale stays at 1 and prints no total.
            int lineItemCount = 0;


            // The heading sits inside the table, so it paginates with the payment rows.
            dt_payments.Rows.Add("-----PAYMENTS-----", "");
            if (pymtCash != 0)
            {
                dt_payments.Rows.Add("Cash:", pymtCash.ToString("N2"));
            }
            lineItemCount++;
            if (pymtCreditAmt != 0 || tran.getpayments().get_creditcard().Count > 0)
            {
                dt_payments.Rows.Add("Credit Card(s):", pymtCreditAmt.ToString("N2"));
                lineItemCount++;
                // Each card adds five rows and writes one log entry.
                foreach (cls_cardinfo ccardinfo in tran.getpayments().get_creditcard())
                {
                    dt_payments.Rows.Add(ccardinfo.getcardname().ToString(), ccardinfo.getamount().ToString("N2"));
                    dt_payments.Rows.Add("    Card Holder: ", ccardinfo.getname().ToString());
                    dt_payments.Rows.Add("    Card No: ", ccardinfo.getcardno().ToString());
                    dt_payments.Rows.Add("    Expiry Date: ", ccardinfo.getexpdate().ToString("MM-yyyy"));
                    dt_payments.Rows.Add("    Approval Code: ", ccardinfo.getapprovalcode().ToString());

                    //LOG 18 -- CARD INFO
                    cls.LOGS.LOG_PRINT(moduletest.mt.logprint_cardinfoprinted);
                }
                lineItemCount++;
            }
            if (pymtDebitAmt != 0 || tran.getpayments().get_debitcard().Count > 0)
            {
                dt_payments.Rows.Add("Debit Card(s):", pymtDebitAmt.ToString("N2"));
                lineItemCount++;
                foreach (cls_cardinfo dcardinfo in tran.getpayments().get_debitcard())
                {
                    dt_payments.Rows.Add(dcardinfo.getcardname().ToString(), dcardinfo.getamount().ToString("N2"));
                    dt_payments.Rows.Add("    Card Holder: ", dcardinfo.getname().ToString());
                    dt_payments.Rows.Add("    Card No: ", dcardinfo.getcardno().ToString());
                    dt_payments.Rows.Add("    Expiry Date: ", dcardinfo.getexpdate().ToString("MM-yyyy"));
                    dt_payments.Rows.Add("    Approval Code: ", dcardinfo.getapprovalcode().ToString());

                    //LOG 18 -- CARD INFO
                    cls.LOGS.LOG_PRINT(moduletest.mt.logprint_cardinfoprinted);
                }
                lineItemCount++;
            }
            if (pymtCheque != 0 || tran.getpayments().get_giftcheque().Count + tran.getpayments().get_giftchequenew().Count > 0)
            {
                dt_payments.Rows.Add("Gift Cheque:", pymtCheque.ToString("N2"));
                lineItemCount++;

                // Detail rows are listed only for get_giftchequenew entries; get_giftcheque
                // entries count toward the test above but are not itemised.
                foreach (cls_otherpaymentinfo giftcheque in tran.getpayments().get_giftchequenew())
                {
                    dt_payments.Rows.Add(giftcheque.get_referenceno().ToString(), giftcheque.getamount().ToString("N2"));
                    dt_payments.Rows.Add("    Expiry Date: ", giftcheque.getexpdate().ToString("MM-yyyy"));
                    dt_payments.Rows.Add("    Memo: ", giftcheque.get_memo().ToString());
                }
                lineItemCount++;
            }
            if (pymtBankCheque != 0)
            {
                dt_payments.Rows.Add("Bank Cheque:", pymtBankCheque.ToString("N2"));
                lineItemCount++;
            }
            if (pymtPoints != 0)
            {
                dt_payments.Rows.Add("Mem. Pts:", pymtPoints.ToString("N2"));
                lineItemCount++;
            }
            if (pymtEPlus != 0)
            {
                dt_payments.Rows.Add("E-plus:", pymtEPlus.ToString("N2"));
                lineItemCount++;
            }
            if (pymtSMAC != 0)
            {
                dt_payments.Rows.Add("SMAC:", pymtSMAC.ToString("N2"));
                lineItemCount++;
            }
            if (pymtOnlineDeal != 0)
            {
                dt_payments.Rows.Add("Online Deals:", pymtOnlineDeal.ToString("N2"));
                lineItemCount++;
            }
            if (pymtCoupons != 0)
            {
                dt_payments.Rows.Add("Coupons:", pymtCoupons.ToString("N2"));
                lineItemCount++;
            }
            if (pymtCustomPayments != 0 || tran.getpayments().get_custompayments().Count > 0)
            {
                dt_payments.Rows.Add("Custom Payments:", pymtCustomPayments.ToString("N2"));
                lineItemCount++;
                // Each custom payment gets an indented row under the summed line.
                foreach (cls_CustomPaymentsInfo custpaymentinfo in tran.getpayments().get_custompayments())
                {
                    dt_payments.Rows.Add("    " + custpaymentinfo.get_paymentname(), custpaymentinfo.get_amount().ToString("N2"));
                }
                lineItemCount++;
            }
            if (pymtDebt > 0)
            {
                dt_payments.Rows.Add("Debt:", pymtDebt.ToString("N2"));
                lineItemCount++;
            }
            if (lineItemCount >= 2)
            {
                dt_payments.Rows.Add("Total Tendered:", pymtTotal.ToString("N2"));
            }


            // Both summary columns start on the page where the item block ended, at the same
            // page-relative y.
            lastPageY = y - ((pages - 1) * pageSize);
            // pages is saved so the payments table paginates from the same starting count as the
            // VAT table.
            int pagesBefore = pages;

            // The VAT table's returned y is not kept; only the page count it reaches matters, for
            // the page loop.
            DrawStringDataTablePaginated(g, dt, fonts_totals, rect_list_totals, fncHardware.brush_Black, sformats_totals, totalsX, bodyTop,
                      new int[] { pageWidth / 5, pageWidth / 5 },
                     bodyHeight, pageSize, lastPageY);

            int pagesAfterVat = pages;
            // Restored so the payments table opens pages from the same count as the VAT table.
            pages = pagesBefore;

            // The payments column sets y, so CHANGE DUE goes under the payments and not under the
            // VAT table.
            y = DrawStringDataTablePaginated(g, dt_payments, fonts_payments, rect_list_payments, fncHardware.brush_Black, sformats_payments, paymentsX, bodyTop,
                       new int[] { pageWidth / 4, pageWidth / 4 },
                      bodyHeight, pageSize, lastPageY);


            dt.Clear();

            // CHANGE DUE is drawn in the payments column.
            totalsX = paymentsX;

            rect_list_totals = fncHardware.create_rect_list(totalsX, y, pageWidth / 4, pageWidth / 4).ToList();
            fonts_totals = create_font_list(2, 2);
            sformats_totals = fncHardware.create_stringformat_list(1, 3).ToList();

            dt.Rows.Add("CHANGE DUE:", change.ToString("N2"));

            // Recomputed because the payments may have opened new pages.
            lastPageY = y - ((pages - 1) * pageSize);
            y = DrawStringDataTablePaginated(g, dt, fonts_totals, rect_list_totals, fncHardware.brush_Black, sformats_totals, totalsX, bodyTop,
                       new int[] { pageWidth / 4, pageWidth / 4 },
                      bodyHeight, pageSize, lastPageY);


            // Keeps the larger page count of the two columns, so every page either column reached
            // gets its header and footer.
            if (pages < pagesAfterVat)
            {
                pages = pagesAfterVat;
            }


            string accDateLine = "";
            string issuedDateLine = "";
            // Validity text is appended only when GetValidUntilDate returns a non-empty string.
            if (cls_globalvariables.AccDate != "")
            {
                accDateLine = "Date Acc.: " + cls_globalvariables.AccDate;
                string validuntil = fncHardware.GetValidUntilDate(true);
                if (validuntil != "") { accDateLine += " Valid Until: " + validuntil; }
            }

            if (cls_globalvariables.ApprovalDate != "")
            {
                issuedDateLine = "Date Issued: " + cls_globalvariables.ApprovalDate;
                string validuntil = fncHardware.GetValidUntilDate(false);
                if (validuntil != "") { issuedDateLine += " Valid Until: " + validuntil; }
            }

            #endregion

            // One pass per page: y restarts at that page's top, 550 * i, and the header and footer
            // are drawn around the body that pagination already placed.
            for (int i = 0; i < pages; i++)
            {
                x = 0;
                y = pageSize * i;
                dt = new DataTable();
                dt.Columns.Add();
                dt.Columns.Add();

                rect_list = fncHardware.create_rect_list(x, y, pageWidth).ToList();
                fonts = create_font_list(1);
                sformats = fncHardware.create_stringformat_list(3).ToList();

                dt.Rows.Add("SALES INVOICE");
                dt.Rows.Add(fncHardware.format_ornumber(tran.getORnumber()));

                // Its returned y is discarded, so the business name below starts at the same y,
                // with another string format in the same full-width rectangle.
                fncHardware.DrawStringDataTable(g, dt, fonts, rect_list, fncHardware.brush_Black, sformats);

                x = 0;
                dt = new DataTable();
                dt.Columns.Add();

                rect_list = fncHardware.create_rect_list(x, y, pageWidth).ToList();
                fonts = create_font_list(1);
                sformats = fncHardware.create_stringformat_list(1).ToList();

                dt.Rows.Add((cls_globalvariables.BusinessName != "" ? cls_globalvariables.BusinessName : " "));

                y = fncHardware.DrawStringDataTable(g, dt, fonts, rect_list, fncHardware.brush_Black, sformats);

                dt.Clear();


                rect_list = fncHardware.create_rect_list(x, y, pageWidth).ToList();
                fonts = create_font_list(3);
                // The TIN line says VAT REG. or NON VAT REG. according to IsVat.
                dt.Rows.Add((cls_globalvariables.IsVat ? "VAT REG. " + cls_globalvariables.TIN : "NON VAT REG." + cls_globalvariables.TIN));
                dt.Rows.Add(cls_globalvariables.Address);
                dt.Rows.Add((cls_globalvariables.TelNo != "" ? "Tel.#: " + cls_globalvariables.TelNo : " "));


                y = fncHardware.DrawStringDataTable(g, dt, fonts, rect_list, fncHardware.brush_Black, sformats);

                x = 0;
                dt.Clear();

                rect_list = fncHardware.create_rect_list(x, y, pageWidth).ToList();
                fonts = create_font_list(3);
                sformats = fncHardware.create_stringformat_list(1).ToList();

                dt.Rows.Add(cls_globalvariables.MIN + " / " + cls_globalvariables.Serial);
                y = fncHardware.DrawStringDataTable(g, dt, fonts, rect_list, fncHardware.brush_Black, sformats);

                // A 10-unit gap before the customer block.
                y += 10;


                dt = new DataTable();

                dt.Columns.Add();
                dt.Columns.Add();
                dt.Columns.Add();

                rect_list = fncHardware.create_rect_list(x, y, pageWidth * 9 / 24, pageWidth * 7 / 24, pageWidth * 8 / 24).ToList();
                fonts = create_font_list(3, 3, 3);
                sformats = fncHardware.create_stringformat_list(1, 1, 1).ToList();

                // Same rows, widths, fonts and formats as the block measured at the start, so it
                // takes customerHeight.
                dt.Rows.Add(
                    "Sold To : " + name,
                    "Cashier  : " + tran.getclerk().getfullname(),
                    "Date     : " + tran.getdatetime().ToShortDateString() + " " + tran.getdatetime().ToLongTimeString()
                );


                dt.Rows.Add(
                    "Tel #   : " + tel,
                    "Terms    : ",
                    "Trans #  : " + fncHardware.format_transactionno(tran.gettransactionno())
                );
                dt.Rows.Add(
                    "Address : " + address,
                    "Salesman : " + tran.getsalesman().getfullname(),
                    "Terminal : " + cls_globalvariables.Terminal
                );
                dt.Rows.Add(
                    "TIN     : " + tin,
                    "",
                    ""
                );

                y = fncHardware.DrawStringDataTable(g, dt, fonts, rect_list, fncHardware.brush_Black, sformats);


                // A rule under the customer block, right above the item area.
                g.DrawLine(new Pen(fncHardware.brush_Black), x, y, pageWidth + x, y);


                y += 5;


                // The footer rule sits at a fixed 390 within each page, whatever was drawn above
                // it.
                y = 390 + (pageSize * i);

                g.DrawLine(new Pen(fncHardware.brush_Black), x, y, pageWidth + x, y);

                y += 4;


                dt = new DataTable();
                dt.Columns.Add();
                rect_list = fncHardware.create_rect_list(x, y, pageWidth).ToList();
                fonts = create_font_list(3).ToList();
                sformats = fncHardware.create_stringformat_list(1).ToList();

                // Operator, permit and supplier details, repeated on every page.
                dt.Rows.Add("Owned or Operated By: " + (cls_globalvariables.Owner != "" ? cls_globalvariables.Owner : " ") + " / " + cls_globalvariables.PermitNo + " / ");
                dt.Rows.Add(issuedDateLine);
                dt.Rows.Add("POS Supplier: " + cls_globalvariables.PosProviderName + " " + cls_globalvariables.PosProviderAddress);
                dt.Rows.Add(cls_globalvariables.PosProviderTIN + " " + cls_globalvariables.Acc + " " + accDateLine);
                dt.Rows.Add("THIS INVOICE/RECEIPT SHALL BE VALID FOR FIVE(5) YEARS FROM THE DATE OF THE PERMIT TO USE.");
                dt.Rows.Add((cls_globalvariables.OrFooter1 != "" ? cls_globalvariables.OrFooter1 : " "));
                y = fncHardware.DrawStringDataTable(g, dt, fonts, rect_list, fncHardware.brush_Black, sformats);
                y = y + 3;

                dt = new DataTable();

                // A voided invoice gets a void banner and a voided-by line in place of the two
                // signature columns.
                if (isvoid)
                {
                    dt.Columns.Add();

                    rect_list = fncHardware.create_rect_list(x, y, pageWidth).ToList();
                    fonts = create_font_list(3).ToList();
                    sformats = fncHardware.create_stringformat_list(2).ToList();

                    dt.Rows.Add("VOIDED RECEIPT!");

                    y = fncHardware.DrawStringDataTable(g, dt, fonts, rect_list, fncHardware.brush_Black, sformats) + 5;

                    dt.Clear();

                    rect_list = fncHardware.create_rect_list(x, y, pageWidth).ToList();
                    sformats = fncHardware.create_stringformat_list(1).ToList();

                    dt.Rows.Add("VOIDED BY:_________________________");

                    y = fncHardware.DrawStringDataTable(g, dt, fonts, rect_list, fncHardware.brush_Black, sformats) + 5;
                }
                else
                {
                    dt.Columns.Add();
                    dt.Columns.Add();

                    // Two halves of 380 for the issuer and receiver.
                    rect_list = fncHardware.create_rect_list(x, y, pageWidth / 2, pageWidth / 2).ToList();
                    fonts = create_font_list(3, 3);
                    sformats = fncHardware.create_stringformat_list(1, 1).ToList();



                    dt.Rows.Add("Issued By:", "Received By:");

                    y = fncHardware.DrawStringDataTable(g, dt, fonts, rect_list, fncHardware.brush_Black, sformats);

                    y = y + 5;

                    dt.Clear();

                    //2 row
                    rect_list = fncHardware.create_rect_list(x, y, pageWidth / 2, pageWidth / 2).ToList();

                    sformats = fncHardware.create_stringformat_list(2, 2).ToList();

                    // Underscores form the signature lines, with the captions on the next row.
                    dt.Rows.Add("__________________________________________", "__________________________________________");
                    dt.Rows.Add("Cashier/Authorized Representative", "Customer");
                    y = fncHardware.DrawStringDataTable(g, dt, fonts, rect_list, fncHardware.brush_Black, sformats);

                }//end if is void

                y = y + 1;

                dt = new DataTable();


                dt.Columns.Add();
                dt.Columns.Add();

                rect_list = fncHardware.create_rect_list(x, y, pageWidth / 2, pageWidth / 2).ToList();
                fonts = create_font_list(3, 3);
                sformats = fncHardware.create_stringformat_list(1, 3).ToList();

                // pages is final by now, so the line reads like Page 2 of 3; the print time is
                // DateTime.Now formatted with the current culture.
                dt.Rows.Add("Page " + (i + 1) + " of " + pages, "Printed: " + DateTime.Now);

                fncHardware.DrawStringDataTable(g, dt, fonts, rect_list, fncHardware.brush_Black, sformats);


            }//for each page

            // Always returns null; everything has been drawn on e.Graphics.
            return null;
        }

        /// <summary>
        /// Maps codes to fonts: 1 is 14.25 bold, 2 is 9.25 bold, 3 is 8 regular and 4 is 12 bold,
        /// all generic monospace. Unknown codes are skipped, so the list can come back shorter than
        /// the code list, and indexing it by column then fails. The fonts are created anew on each
        /// call, and repeated codes share one instance: (3, 3, 3) yields the same Font three times.
        /// </summary>
        public static List<Font> create_font_list(params int[] codes)
        {
            Font font_title = new Font(FontFamily.GenericMonospace, 14.25f, FontStyle.Bold);

            Font font_bold = new Font(FontFamily.GenericMonospace, 9.25f, FontStyle.Bold);

            // All four sizes are in points; the other constructors also default to
            // GraphicsUnit.Point.
            Font font_regular = new Font(FontFamily.GenericMonospace, 8f, FontStyle.Regular, GraphicsUnit.Point, 0);

            Font font_status = new Font(FontFamily.GenericMonospace, 12f, FontStyle.Bold);


            List<Font> fonts = new List<Font>();

            foreach (int code in codes)
            {
                if (code == 1)
                {
                    fonts.Add(font_title);
                }
                else if (code == 2)
                {
                    fonts.Add(font_bold);
                }
                else if (code == 3)
                {
                    fonts.Add(font_regular);
                }
                else if (code == 4)
                {
                    fonts.Add(font_status);
                }

            }


            return fonts;
        }

        /// <summary>
        /// Adds up row heights without drawing. Each row is as tall as its tallest cell, measured
        /// with MeasureString at its column width, and the sum starts at 0, so it is a height, not
        /// a y. An empty table measures 0, which the paginator uses for an empty chunk. The brush
        /// and format lists play no part in the measurement.
        /// </summary>
        public static int MeasureDrawStringDataTable(Graphics g,
                                                   DataTable dt,
                                                   List<Font> font_list,
                                                  List<Rectangle> rect_list,
                                                  SolidBrush sb,
                                                  List<StringFormat> sf_list)
        {
            int col_count = rect_list.Count;
            int y_offset = 0;
            int cell_height = 0;
            int row_height = 0;
            foreach (DataRow dr in dt.Rows)
            {
                cell_height = 0;
                row_height = 0;
                for (int i = 0; i < col_count; i++)
                {
                    Rectangle rect = rect_list[i];
                    rect.Y = y_offset;
                    // The cast truncates, so a measured 13.8 counts as 13.
                    cell_height = (int)(g.MeasureString(dr[i].ToString(), font_list[i], rect.Width).Height);
                    if (cell_height > row_height)
                    {
                        row_height = cell_height;
                    }
                }
                y_offset += row_height;
            }
            return y_offset;
        }

        /// <summary>
        /// Height of one row, the tallest of its cells, measured the same way; the paginator adds
        /// it to the buffered chunk's height to test whether the next row fits.
        /// </summary>
        public static int MeasureDrawStringDataTableRow(Graphics g, DataRow dr,
                                                 List<Font> font_list,
                                                List<Rectangle> rect_list,
                                                SolidBrush sb,
                                                List<StringFormat> sf_list)
        {
            int col_count = rect_list.Count;
            int y_offset = 0;
            int cell_height = 0;
            int row_height = 0;

            cell_height = 0;
            row_height = 0;
            for (int i = 0; i < col_count; i++)
            {
                Rectangle rect = rect_list[i];
                rect.Y = y_offset;
                cell_height = (int)(g.MeasureString(dr[i].ToString(), font_list[i], rect.Width).Height);
                if (cell_height > row_height)
                {
                    row_height = cell_height;
                }
            }
            y_offset += row_height;

            return y_offset;
        }
        /// <summary>
        /// Height of one string wrapped to rect's width, truncated to an int.
        /// </summary>
        public static int MeasureDrawString( Graphics g, string str, Font font, Rectangle rect, SolidBrush sb, StringFormat sf)
    {
            return (int)g.MeasureString(str, font, rect.Width).Height;
        }



    /// <summary>
    /// Draws dt in page-sized chunks onto one Graphics, with each page pageSize units below the one
    /// before. Rows are buffered in chunk and flushed whenever the buffer plus the next row would go
    /// past the allowed height. The static pages counter is advanced for each page opened, and
    /// callers read it afterwards. Returns the absolute y below the last flushed block, or
    /// pageOffset when dt has no rows; pages is then unchanged.
    /// </summary>
    public static int DrawStringDataTablePaginated(Graphics g,
                                                        DataTable dt,
                                                       List<Font> font_list,
                                                        List<Rectangle> rect_list,
                                                        SolidBrush sb,
                                                        List<StringFormat> sf_list,
                                                        int x, int pageOffset, int[] widths, int height, int pageSize, int initialPageOffset)
        {
            // Space left on the page being continued: with height 200, pageOffset 150 and
            // initialPageOffset 230, 200 - (230 - 150) = 120 units remain.
            int firstPageRoom = height - (initialPageOffset - pageOffset);
            
            // Returned unchanged when no block gets drawn.
            int pos = pageOffset;
            Boolean firstPage = true;

            // Clone copies the columns but no rows, so chunk can take rows copied from dt.
            DataTable chunk = dt.Clone();

            List<Rectangle> chunk_rects = new List<Rectangle>();

            foreach (DataRow dr in dt.Rows)
            {
                // A table that continues on a page already opened (initialPageOffset differs from
                // pageOffset) is placed on the last counted page, pages - 1, and limited by
                // firstPageRoom. Once it overflows, the rest goes to fresh pages through the other
                // branch.
                if (firstPage && initialPageOffset != pageOffset)
                {
                    // Absolute y on the continued page, index pages - 1: a page-relative 230 with
                    // pages 2 and pageSize 550 gives 230 + 550 = 780.
                    chunk_rects = fncHardware.create_rect_list(x, initialPageOffset + ((pages - 1) * pageSize), widths).ToList();

                    int table_height = MeasureDrawStringDataTable(g, chunk, font_list, chunk_rects,
                                                      fncHardware.brush_Black, sf_list);
                    int row_height = MeasureDrawStringDataTableRow(g, dr, font_list, chunk_rects,
                                                       fncHardware.brush_Black, sf_list);
                    // The buffered chunk plus this row would overflow, so the chunk is drawn where
                    // it is and emptied; the current row becomes the first row of the next chunk.
                    if (table_height + row_height > firstPageRoom)
                    {
                        pos = fncHardware.DrawStringDataTable(g, chunk, font_list, chunk_rects,
                                                   fncHardware.brush_Black, sf_list);
                        chunk.Clear();

                        if (initialPageOffset == pageOffset)
                        {
                            pages++;
                        }
                        // From here on, rows take the fresh-page branch. pages was not advanced
                        // because the continued page was already counted, so pages now indexes the
                        // next page.
                        firstPage = false;
                    }
                }
                else
                {
                    // Fresh page: the chunk sits at pageOffset on page index pages, the full
                    // height is allowed, and each flush advances pages.
                    chunk_rects = fncHardware.create_rect_list(x, pageOffset + (pages * pageSize), widths).ToList();
                    if (MeasureDrawStringDataTable(g, chunk, font_list, chunk_rects,
                                                       fncHardware.brush_Black, sf_list) +
                        MeasureDrawStringDataTableRow(g, dr, font_list, chunk_rects,
                                                        fncHardware.brush_Black, sf_list) > height)
                    {
                        pos = fncHardware.DrawStringDataTable(g, chunk, font_list, chunk_rects,
                                                   fncHardware.brush_Black, sf_list);
                        chunk.Clear();
                        pages++;
                    }
                }



                // Added after the test, so the row that triggered a flush starts the new chunk;
                // ItemArray carries its values across to the other table.
                chunk.Rows.Add(dr.ItemArray);

            }//next DataRow

            // Draws the remaining rows at the position their branch would have used.
            if (chunk.Rows.Count != 0)
            {
                if (firstPage && initialPageOffset != pageOffset)
                {
                    chunk_rects = fncHardware.create_rect_list(x, initialPageOffset + ((pages - 1) * pageSize), widths);
                }
                else
                {
                    chunk_rects = fncHardware.create_rect_list(x, pageOffset + (pages * pageSize), widths);
                }
                pos = fncHardware.DrawStringDataTable(g, chunk, font_list, chunk_rects, fncHardware.brush_Black, sf_list);
                chunk.Clear();
                // Counts the page only when the tail went on a fresh page; a tail still on the
                // continued page was already counted.
                if (!firstPage || initialPageOffset == pageOffset)
                {
                    pages++;
                }

            }

            // pos is the absolute y under the last drawn block; callers turn it back into a
            // page-relative y with pages.
            return pos;
        }
    }
}
