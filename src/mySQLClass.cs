/*
 * Groups the POS database work that takes more than one statement: next barcode, stock and OR
 * numbers; saving a paid sale with its collection; loading that sale back; voiding; memos,
 * reprints and sync queueing. The writing methods open their own connection through
 * mySQLFunc.Connect, and most begin a transaction that they commit only after the last step, so an
 * exception before Commit leaves no rows behind. SaveSale takes its OR number from GetNextORNumber
 * inside its own transaction, so the lock from that read lasts until the sale commits. LoadSale
 * reads back the tables SaveSale writes and maps the same method codes to tenders.
 * update_synctable_liststring builds statements that callers can run themselves, such as through
 * exec_trans.
 */
using MySql.Data.MySqlClient;
using RetailPOS.cls;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace RetailPOS
{
    /// <summary>
    /// Database work of the program's screens that goes beyond one statement.
    /// </summary>
    public class mySQLClass
    {
        /// <summary>
        /// The next number above the highest numeric barcode in `product`.
        /// </summary>
        public string GetNextBarcode()
        {
            // Only digit-only barcodes count. With barcodes "120", "A7" and "099", the highest
            // numeric value is 120, so the result is "121".
            return NextNumber("barcode");
        }

        /// <summary>
        /// Works the same way as GetNextBarcode, but on the stock number column. The result is "1"
        /// when no stock number is all digits.
        /// </summary>
        public string GetNextStockNo()
        {
            return NextNumber("stockno");
        }

        /// <summary>
        /// The column name is placed between backticks as an identifier, so it must be a column of
        /// product; here it is only "barcode" or "stockno". The REGEXP keeps values made only of
        /// digits, so CAST to UNSIGNED sees no mixed text. Leading zeros are lost, so "0005" counts
        /// as 5. COALESCE turns an empty match into 0, which gives 1.
        /// </summary>
        private string NextNumber(string column)
        {
            var table = mySQLFunc.getdb("SELECT COALESCE(MAX(CAST(`" + column + "` AS UNSIGNED)), 0) + 1 AS `next` FROM product WHERE `" + column + "` REGEXP '^[0-9]+$'");
            // An aggregate with no GROUP BY returns one row even over an empty table, so the "1"
            // branch is only a fallback. The value is returned as text.
            return table.Rows.Count > 0 ? table.Rows[0]["next"].ToString() : "1";
        }

        /// <summary>
        /// Inserts the product and its selling price for this branch in one transaction.
        /// </summary>
        public bool SaveProduct(string stockNo, string clientBarcode, decimal purchasePrice, cls_product product)
        {
            // Returns true or throws; it never returns false. If either insert throws, Commit is
            // not reached and disposing the transaction leaves neither row written.
            using (MySqlConnection connection = mySQLFunc.Connect(cls_globalvariables.DbName))
            using (MySqlTransaction transaction = connection.BeginTransaction())
            {
                // The barcode, name, memo and price come from the product object. The client
                // barcode, stock number and purchase price come from the arguments instead.
                var command = new MySqlCommand(@"INSERT INTO product (product, barcode, clientbarcode, stockno, memo, purchaseprice)
                    VALUES (@product, @barcode, @clientbarcode, @stockno, @memo, @purchaseprice)", connection, transaction);
                command.Parameters.AddWithValue("@product", product.getProductName());
                command.Parameters.AddWithValue("@barcode", product.getBarcode());
                command.Parameters.AddWithValue("@clientbarcode", clientBarcode);
                command.Parameters.AddWithValue("@stockno", stockNo);
                command.Parameters.AddWithValue("@memo", product.getMemo());
                command.Parameters.AddWithValue("@purchaseprice", purchasePrice);
                command.ExecuteNonQuery();
                // This is the auto-increment wid of the new product row. It must be read before
                // the command variable is replaced, because the branchprice row is keyed by it.
                long productid = command.LastInsertedId;

                // Only the current branch (cls_globalvariables.BranchId) gets a price row here.
                // The price is the product's selling price, not the purchase price.
                command = new MySqlCommand("INSERT INTO branchprice (productid, branchid, price) VALUES (@productid, @branchid, @price)", connection, transaction);
                command.Parameters.AddWithValue("@productid", productid);
                command.Parameters.AddWithValue("@branchid", cls_globalvariables.BranchId);
                command.Parameters.AddWithValue("@price", product.getPrice());
                command.ExecuteNonQuery();

                transaction.Commit();
                return true;
            }
        }

        /// <summary>
        /// Must run on the caller's connection and open transaction. FOR UPDATE locks the saleshead
        /// rows it reads, so a second save for the same terminal and branch waits until the first
        /// commits rather than reading the same maximum.
        /// </summary>
        public static string GetNextORNumber(MySqlConnection connection, MySqlTransaction transaction)
        {
            var command = new MySqlCommand("SELECT MAX(CAST(ornumber AS UNSIGNED)) FROM saleshead WHERE terminalno = @terminal AND branchid = @branchid FOR UPDATE", connection, transaction);
            command.Parameters.AddWithValue("@terminal", cls_globalvariables.Terminal);
            command.Parameters.AddWithValue("@branchid", cls_globalvariables.BranchId);
            object last = command.ExecuteScalar();
            // With no sales yet (MAX is NULL), the number is built from the branch id, the
            // terminal and "0000001". After that it is the highest numeric OR number plus one,
            // computed in decimal so long numbers keep every digit: 1010000041 gives "1010000042".
            return last == DBNull.Value ? cls_globalvariables.BranchId + cls_globalvariables.Terminal + "0000001" : (Convert.ToDecimal(last) + 1).ToString();
        }

        /// <summary>
        /// Saves a paid invoice as the reports read it, in one transaction: the sale (`saleshead`,
        /// type 3, shown and posted, with its lines in `salesdetail` and their discounts per unit
        /// in `salesdetaildiscounts`, the discount on the whole sale in `salesheaddiscounts`, the
        /// senior or PWD in `seniorpwd_details`, the non-VAT holder in `nonvat_details`, the points
        /// its member earned in `memberpointtrans`, and its
        /// cut-off in `transactioncutoffs`) and its collection (`collectionhead`, one `collectiondetail` row
        /// per tender: method 1 the cash applied, 5 and 6 each credit and debit card with its
        /// `poscardpayment`, 7 each gift cheque with its `posgiftchequepayment` (the cheque is used
        /// up), 2 each bank cheque with its `posbankchequepayment`, 16 eplus, 26 smac, 17 online
        /// deal, 24 coupon, each mobile payment under its `paymentmethod` with its fields in
        /// `posmobilepayments`; and the link in `collectionsales`). The OR number is
        /// the next one of this terminal: branch, terminal and a 7-digit counter.
        /// </summary>
        public void SaveSale(cls_POSTransaction tran, cls_user cashier)
        {
            // Both values are read before the connection opens. The cut-off is the one for the
            // sale's date. The product-list total is used for member points and for the
            // collectionsales amount.
            long cutoffid = cls_cutoffdata.GetCurrentId(tran.getdatetime());
            decimal total = tran.get_productlist().get_totalamount();
            using (MySqlConnection connection = mySQLFunc.Connect(cls_globalvariables.DbName))
            using (MySqlTransaction transaction = connection.BeginTransaction())
            {
                // The OR number is fetched inside this transaction so its lock holds until Commit.
                // It is stored on tran, so the caller can print it after saving.
                tran.setORnumber(GetNextORNumber(connection, transaction));

                var command = new MySqlCommand(@"INSERT INTO saleshead (ornumber, branchid, terminalno, userid, `date`, datecreated, `show`, `status`, `type`, isnonvat, seniorno, seniorname, customerwid, memberwid)
                    VALUES (@ornumber, @branchid, @terminal, @userid, @date, NOW(), 1, 1, 3, @isnonvat, @seniorno, @seniorname, @customerwid, @memberwid)", connection, transaction);
                command.Parameters.AddWithValue("@customerwid", tran.getcustomer() == null ? 0 : tran.getcustomer().getwid());
                command.Parameters.AddWithValue("@memberwid", tran.getmember() == null ? 0 : tran.getmember().getwid());
                // An empty senior full name means there is no senior: the id goes in as "0", and
                // no seniorpwd_details row is written below. getsenior() must therefore return an
                // object even when no senior applies.
                command.Parameters.AddWithValue("@seniorno", tran.getsenior().get_fullname() == "" ? "0" : tran.getsenior().get_idnumber());
                command.Parameters.AddWithValue("@seniorname", tran.getsenior().get_fullname());
                command.Parameters.AddWithValue("@ornumber", tran.getORnumber());
                command.Parameters.AddWithValue("@branchid", cls_globalvariables.BranchId);
                command.Parameters.AddWithValue("@terminal", cls_globalvariables.Terminal);
                command.Parameters.AddWithValue("@userid", cashier.getwid());
                command.Parameters.AddWithValue("@date", tran.getdatetime());
                command.Parameters.AddWithValue("@isnonvat", tran.get_productlist().get_isnonvat());
                command.ExecuteNonQuery();
                // The saleshead wid is kept on tran. Every later row (lines, discounts, points,
                // cut-off and collectionsales) refers to it.
                tran.setWid(command.LastInsertedId);

                foreach (cls_product product in tran.get_productlist().get_productlist())
                {
                    command = new MySqlCommand("INSERT INTO salesdetail (headid, productid, quantity, price, oprice, vat, senior) VALUES (@headid, @productid, @quantity, @price, @oprice, @vat, @senior)", connection, transaction);
                    command.Parameters.AddWithValue("@senior", product.getSenior());
                    command.Parameters.AddWithValue("@headid", tran.getWid());
                    command.Parameters.AddWithValue("@productid", product.getWid());
                    command.Parameters.AddWithValue("@quantity", product.getQty());
                    command.Parameters.AddWithValue("@price", product.getPrice());
                    command.Parameters.AddWithValue("@oprice", product.getOrigPrice());
                    command.Parameters.AddWithValue("@vat", product.getVat());
                    command.ExecuteNonQuery();
                    // Read before the command is replaced, because the discount rows of this line
                    // point to it.
                    long detailwid = command.LastInsertedId;
                    // Each line has up to two discount rows: type 3 for its non-VAT discount, and
                    // its own discount type for its discount. A zero amount writes no row, so a
                    // line gets zero, one or two rows. LoadSale reads type 3 back as VAT exempt.
                    foreach (var discount in new[] { Tuple.Create(3, product.getNonVatDiscount()), Tuple.Create(product.getDiscountType(), product.getDiscount()) })
                    {
                        if (discount.Item2 == 0)
                            continue;
                        command = new MySqlCommand("INSERT INTO salesdetaildiscounts (salesdetailwid, `type`, amount) VALUES (@detailwid, @type, @amount)", connection, transaction);
                        command.Parameters.AddWithValue("@detailwid", detailwid);
                        command.Parameters.AddWithValue("@type", discount.Item1);
                        command.Parameters.AddWithValue("@amount", discount.Item2);
                        command.ExecuteNonQuery();
                    }
                }
                // A discount on the whole sale writes a row only when it is non-zero. Its type and
                // amount come from the product list.
                if (tran.get_productlist().get_headdiscount() != 0)
                {
                    command = new MySqlCommand("INSERT INTO salesheaddiscounts (salesheadwid, `type`, amount) VALUES (@wid, @type, @amount)", connection, transaction);
                    command.Parameters.AddWithValue("@wid", tran.getWid());
                    command.Parameters.AddWithValue("@type", tran.get_productlist().get_headdiscounttype());
                    command.Parameters.AddWithValue("@amount", tran.get_productlist().get_headdiscount());
                    command.ExecuteNonQuery();
                }
                if (tran.getsenior().get_fullname() != "")
                {
                    command = new MySqlCommand("INSERT INTO seniorpwd_details (salesheadwid, idnumber, fullname, `mode`) VALUES (@wid, @idnumber, @fullname, @mode)", connection, transaction);
                    command.Parameters.AddWithValue("@wid", tran.getWid());
                    command.Parameters.AddWithValue("@idnumber", tran.getsenior().get_idnumber());
                    command.Parameters.AddWithValue("@fullname", tran.getsenior().get_fullname());
                    command.Parameters.AddWithValue("@mode", tran.getsenior().GetMode());
                    command.ExecuteNonQuery();
                }
                // Points are the product-list total times the member's rate, rounded to 2 places
                // with halves away from zero. A total of 1234.50 at rate 0.01 gives 12.345, which
                // is stored as 12.35.
                if (tran.getmember() != null)
                {
                    command = new MySqlCommand("INSERT INTO memberpointtrans (memberwid, salesheadwid, amount) VALUES (@memberwid, @wid, @amount)", connection, transaction);
                    command.Parameters.AddWithValue("@memberwid", tran.getmember().getwid());
                    command.Parameters.AddWithValue("@wid", tran.getWid());
                    command.Parameters.AddWithValue("@amount", Math.Round(total * tran.getmember().getpointrate(), 2, MidpointRounding.AwayFromZero));
                    command.ExecuteNonQuery();
                }
                if (tran.getnonvat() != null)
                {
                    command = new MySqlCommand("INSERT INTO nonvat_details (salesheadwid, idnumber, fullname, address, tin) VALUES (@wid, @idnumber, @fullname, @address, @tin)", connection, transaction);
                    command.Parameters.AddWithValue("@wid", tran.getWid());
                    command.Parameters.AddWithValue("@idnumber", tran.getnonvat().get_idnumber());
                    command.Parameters.AddWithValue("@fullname", tran.getnonvat().get_fullname());
                    command.Parameters.AddWithValue("@address", tran.getnonvat().get_address());
                    command.Parameters.AddWithValue("@tin", tran.getnonvat().get_tin());
                    command.ExecuteNonQuery();
                }

                // Ties the sale to the cut-off found at the start, which the readings group by.
                command = new MySqlCommand("INSERT INTO transactioncutoffs (salesheadwid, cutoffid) VALUES (@wid, @cutoffid)", connection, transaction);
                command.Parameters.AddWithValue("@wid", tran.getWid());
                command.Parameters.AddWithValue("@cutoffid", cutoffid);
                command.ExecuteNonQuery();

                // Each sale gets one collectionhead, which holds the change. LoadSale reads the
                // change back from here.
                command = new MySqlCommand(@"INSERT INTO collectionhead (branchid, userid, collectiondate, `show`, `status`, changeamount)
                    VALUES (@branchid, @userid, @date, 1, 1, @change)", connection, transaction);
                command.Parameters.AddWithValue("@branchid", cls_globalvariables.BranchId);
                command.Parameters.AddWithValue("@userid", cashier.getwid());
                command.Parameters.AddWithValue("@date", tran.getdatetime());
                command.Parameters.AddWithValue("@change", tran.get_changeamount());
                command.ExecuteNonQuery();
                long collectionwid = command.LastInsertedId;

                cls_payment payments = tran.getpayments();
                // Inserts one collectiondetail row under this collection and returns its id, so
                // each tender's own table can point to it. It uses the same connection and
                // transaction, so it rolls back with the rest.
                Func<int, decimal, long> detail = (method, amount) =>
                {
                    var insert = new MySqlCommand("INSERT INTO collectiondetail (headid, method, amount) VALUES (@headid, @method, @amount)", connection, transaction);
                    insert.Parameters.AddWithValue("@headid", collectionwid);
                    insert.Parameters.AddWithValue("@method", method);
                    insert.Parameters.AddWithValue("@amount", amount);
                    insert.ExecuteNonQuery();
                    return insert.LastInsertedId;
                };
                // Cash is written when any was given, or when nothing at all was tendered, so an
                // unpaid sale still has one detail row. The amount is cash less change: 1000 given
                // with 250.50 change records 749.50.
                if (payments.get_cash() != 0 || payments.get_totalamount() == 0)
                    detail(1, payments.get_cash() - tran.get_changeamount());
                // Each mobile payment is stored under its own MethodWid as the collectiondetail
                // method, plus one posmobilepayments row.
                foreach (MobilePayment mobile in payments.get_mobilepayments())
                {
                    command = new MySqlCommand(@"INSERT INTO posmobilepayments (detailid, field1, field2, field3, field4, field5, field6)
                        VALUES (@detailid, @field1, @field2, @field3, @field4, @field5, @field6)", connection, transaction);
                    // detail() runs here, before the posmobilepayments insert, so its id already
                    // exists when the row that refers to it is written.
                    command.Parameters.AddWithValue("@detailid", detail((int)mobile.MethodWid, mobile.Amount));
                    // The Select index maps Field1Value through Field6Value onto @field1 through
                    // @field6 in order.
                    foreach (var field in new[] { mobile.Field1Value, mobile.Field2Value, mobile.Field3Value, mobile.Field4Value, mobile.Field5Value, mobile.Field6Value }.Select((v, i) => new { v, i }))
                        command.Parameters.AddWithValue("@field" + (field.i + 1), field.v);
                    command.ExecuteNonQuery();
                }
                // Credit cards are method 5 and debit cards are method 6. Each card gets its own
                // collectiondetail row and its own poscardpayment row.
                foreach (var card in new[] { Tuple.Create(5, payments.get_creditcard()), Tuple.Create(6, payments.get_debitcard()) })
                    foreach (cls_cardinfo info in card.Item2)
                    {
                        command = new MySqlCommand(@"INSERT INTO poscardpayment (collectiondetailid, cardsettingwid, cardno, cardholder, expirydate, approvalcode)
                            VALUES (@detailid, @cardsettingwid, @cardno, @cardholder, @expirydate, @approvalcode)", connection, transaction);
                        command.Parameters.AddWithValue("@detailid", detail(card.Item1, info.getamount()));
                        command.Parameters.AddWithValue("@cardsettingwid", info.getcardsettingwid());
                        command.Parameters.AddWithValue("@cardno", info.getcardno());
                        command.Parameters.AddWithValue("@cardholder", info.getname());
                        command.Parameters.AddWithValue("@expirydate", info.getexpdate());
                        command.Parameters.AddWithValue("@approvalcode", info.getapprovalcode());
                        command.ExecuteNonQuery();
                    }
                // One command holds two statements: it records the cheque payment and sets that
                // gift cheque's status to 0 by its wid, so the cheque counts as used.
                foreach (cls_giftchequeinfo info in payments.get_giftcheque())
                {
                    command = new MySqlCommand(@"INSERT INTO posgiftchequepayment (collectiondetailid, giftchequeno, amount) VALUES (@detailid, @chequeno, @amount);
                        UPDATE giftcheque SET `status` = 0 WHERE wid = @wid", connection, transaction);
                    command.Parameters.AddWithValue("@detailid", detail(7, info.GetAmount()));
                    command.Parameters.AddWithValue("@chequeno", info.GetChequeNo());
                    command.Parameters.AddWithValue("@amount", info.GetAmount());
                    command.Parameters.AddWithValue("@wid", info.GetWid());
                    command.ExecuteNonQuery();
                }
                // Each bank cheque is method 2, with one detail row and its cheque fields.
                foreach (cls_bankcheque info in payments.get_bankcheque())
                {
                    command = new MySqlCommand(@"INSERT INTO posbankchequepayment (collectiondetailid, chequeno, chequedate, accountname, bankname, amount)
                        VALUES (@detailid, @chequeno, @chequedate, @accountname, @bankname, @amount)", connection, transaction);
                    command.Parameters.AddWithValue("@detailid", detail(2, info.getamount()));
                    command.Parameters.AddWithValue("@chequeno", info.getchequeno());
                    command.Parameters.AddWithValue("@chequedate", info.getchequedate());
                    command.Parameters.AddWithValue("@accountname", info.getaccountname());
                    command.Parameters.AddWithValue("@bankname", info.getbankname());
                    command.Parameters.AddWithValue("@amount", info.getamount());
                    command.ExecuteNonQuery();
                }
                // Eplus (16), smac (26), online deal (17) and coupons (24) are single amounts.
                // Each writes one detail row, and only when non-zero.
                foreach (var other in new[] { Tuple.Create(16, payments.get_eplus()), Tuple.Create(26, payments.get_smac()), Tuple.Create(17, payments.get_onlinedeal()), Tuple.Create(24, payments.get_coupons()) })
                    if (other.Item2 != 0)
                        detail(other.Item1, other.Item2);

                // The link carries the sale's product-list total, not the sum tendered, which
                // includes change.
                command = new MySqlCommand("INSERT INTO collectionsales (headid, saleswid, amount) VALUES (@headid, @saleswid, @amount)", connection, transaction);
                command.Parameters.AddWithValue("@headid", collectionwid);
                command.Parameters.AddWithValue("@saleswid", tran.getWid());
                command.Parameters.AddWithValue("@amount", total);
                command.ExecuteNonQuery();

                // Until this point nothing is committed. tran already holds the OR number and wid,
                // even if a step above throws.
                transaction.Commit();
            }
        }

        /// <summary>
        /// The saved sale of this terminal with that OR number, its lines and tenders, or null.
        /// </summary>
        public cls_POSTransaction LoadSale(string ornumber)
        {
            // The LEFT JOINs find the sale even without a collection; changeamount is then NULL
            // and cash is 0. Only method 1 rows are summed as cash. GROUP BY gives one row per
            // sale, and if several sales of this terminal and branch share the OR number, only the
            // first row is used.
            DataTable head = mySQLFunc.getdb(@"SELECT H.wid, H.`date`, C.changeamount, COALESCE(SUM(D.amount), 0) AS cash
                FROM saleshead H LEFT JOIN collectionsales S ON S.saleswid = H.wid LEFT JOIN collectionhead C ON C.wid = S.headid
                LEFT JOIN collectiondetail D ON D.headid = C.wid AND D.method = 1
                WHERE H.ornumber = @ornumber AND H.terminalno = @terminal AND H.branchid = @branchid GROUP BY H.wid",
                new MySqlParameter("@ornumber", ornumber), new MySqlParameter("@terminal", cls_globalvariables.Terminal), new MySqlParameter("@branchid", cls_globalvariables.BranchId));
            if (head.Rows.Count == 0)
                return null;
            var tran = new cls_POSTransaction();
            tran.setWid(Convert.ToInt64(head.Rows[0]["wid"]));
            tran.setORnumber(ornumber);
            tran.setdatetime(Convert.ToDateTime(head.Rows[0]["date"]));
            // A NULL change, meaning no collection, becomes 0.
            tran.set_changeamount(head.Rows[0]["changeamount"] == DBNull.Value ? 0 : Convert.ToDecimal(head.Rows[0]["changeamount"]));
            var payment = new cls_payment();
            // Stored cash is net of change, so the change is added back to restore what was
            // tendered: 749.50 plus 250.50 gives 1000.
            payment.set_cash(Convert.ToDecimal(head.Rows[0]["cash"]) + tran.get_changeamount());
            // Reads every non-cash detail of the sale's collection in insertion order, left-joined
            // to the card, gift-cheque and bank-cheque tables. Columns from the tables that do not
            // match the row are DBNull, and ToString turns them into "".
            foreach (DataRow row in mySQLFunc.getdb(@"SELECT D.wid, D.method, D.amount, C.cardno, C.cardholder, C.expirydate, C.approvalcode, G.giftchequeno, B.chequeno, B.chequedate, B.accountname, B.bankname
                FROM collectionsales S JOIN collectiondetail D ON D.headid = S.headid LEFT JOIN poscardpayment C ON C.collectiondetailid = D.wid
                LEFT JOIN posgiftchequepayment G ON G.collectiondetailid = D.wid LEFT JOIN posbankchequepayment B ON B.collectiondetailid = D.wid
                WHERE S.saleswid = @wid AND D.method <> 1 ORDER BY D.wid", new MySqlParameter("@wid", tran.getWid())).Rows)
            {
                // Codes 5 and 6 are cards, 7 gift cheques, 2 bank cheques, and 16, 26, 17 and 24
                // single amounts set through setters. Codes of 200 or more are rebuilt as mobile
                // payments from the detail wid. Other codes are skipped.
                int method = Convert.ToInt32(row["method"]);
                decimal amount = Convert.ToDecimal(row["amount"]);
                if (method == 5 || method == 6)
                {
                    var card = new cls_cardinfo();
                    // A missing expiry date becomes DateTime.MinValue. The card setting wid is not
                    // read back.
                    card.setcardinfo(row["cardno"].ToString(), row["cardholder"].ToString(), row["expirydate"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(row["expirydate"]), row["approvalcode"].ToString(), amount);
                    (method == 5 ? payment.get_creditcard() : payment.get_debitcard()).Add(card);
                }
                else if (method == 7)
                {
                    var cheque = new cls_giftchequeinfo();
                    // The gift cheque is rebuilt with only its number and amount. The other
                    // arguments are 0, "" or DateTime.MinValue.
                    cheque.SetGiftChequeInfo(0, row["giftchequeno"].ToString(), "", amount, DateTime.MinValue, DateTime.MinValue, 0, 0);
                    payment.get_giftcheque().Add(cheque);
                }
                else if (method == 2)
                {
                    var cheque = new cls_bankcheque();
                    // A missing cheque date becomes DateTime.MinValue.
                    cheque.setbankchequeinfo(row["chequedate"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(row["chequedate"]), row["chequeno"].ToString(), amount, row["accountname"].ToString(), row["bankname"].ToString(), true);
                    payment.get_bankcheque().Add(cheque);
                }
                else if (method == 16)
                    payment.set_eplus(amount);
                else if (method == 26)
                    payment.set_smac(amount);
                else if (method == 17)
                    payment.set_onlinedeal(amount);
                else if (method == 24)
                    payment.set_coupon(amount);
                else if (method >= 200)
                    payment.get_mobilepayments().Add(new MobilePayment(Convert.ToInt64(row["wid"]), false));
            }
            tran.setpayments(payment);
            // Each head discount row is passed to set_headdiscount with its type and amount.
            foreach (DataRow row in mySQLFunc.getdb("SELECT `type`, amount FROM salesheaddiscounts WHERE salesheadwid = @wid", new MySqlParameter("@wid", tran.getWid())).Rows)
                tran.get_productlist().set_headdiscount(Convert.ToInt32(row["type"]), Convert.ToDecimal(row["amount"]));
            // Each senior or PWD row becomes a cls_senior passed to setsenior, with 0 as its third
            // argument and the stored mode.
            foreach (DataRow row in mySQLFunc.getdb("SELECT idnumber, fullname, `mode` FROM seniorpwd_details WHERE salesheadwid = @wid", new MySqlParameter("@wid", tran.getWid())).Rows)
            {
                var senior = new cls_senior();
                senior.set_senior(row["idnumber"].ToString(), row["fullname"].ToString(), 0, Convert.ToInt32(row["mode"]));
                tran.setsenior(senior);
            }
            // The name, barcode and VAT flag come from the current product row. Quantity and both
            // prices come from the line as sold.
            foreach (DataRow row in mySQLFunc.getdb(@"SELECT D.wid, D.productid, P.product, P.barcode, P.isvat, D.quantity, D.price, D.oprice
                FROM salesdetail D JOIN product P ON P.wid = D.productid WHERE D.headid = @headid ORDER BY D.wid", new MySqlParameter("@headid", tran.getWid())).Rows)
            {
                var product = new cls_product();
                product.setWid(Convert.ToInt64(row["productid"]));
                product.setProductName(row["product"].ToString());
                product.setBarcode(row["barcode"].ToString());
                product.setIsVat(Convert.ToBoolean(row["isvat"]));
                product.setQty(Convert.ToDecimal(row["quantity"]));
                product.setPrice(Convert.ToDecimal(row["price"]));
                product.setOrigPrice(Convert.ToDecimal(row["oprice"]));
                // A type 3 row marks the line VAT exempt, and its amount is not read. Any other
                // type restores the line discount by type and amount.
                foreach (DataRow discount in mySQLFunc.getdb("SELECT `type`, amount FROM salesdetaildiscounts WHERE salesdetailwid = @wid ORDER BY `type` DESC", new MySqlParameter("@wid", row["wid"])).Rows)
                {
                    if (Convert.ToInt32(discount["type"]) == 3)
                        product.setVatExempt();
                    else
                        product.setDiscount(Convert.ToInt32(discount["type"]), Convert.ToDecimal(discount["amount"]));
                }
                tran.get_productlist().get_productlist().Add(product);
            }
            // The customer, member, non-VAT holder and cut-off are not read back into the returned
            // transaction.
            return tran;
        }

        /// <summary>
        /// The OR number of this terminal's latest sale, or "" when it has none.
        /// </summary>
        public string GetLastORnumber()
        {
            // "Latest" means the highest wid, that is the last inserted, not the highest OR
            // number.
            DataTable last = mySQLFunc.getdb("SELECT ornumber FROM saleshead WHERE terminalno = @terminal AND branchid = @branchid ORDER BY wid DESC LIMIT 1",
                new MySqlParameter("@terminal", cls_globalvariables.Terminal), new MySqlParameter("@branchid", cls_globalvariables.BranchId));
            return last.Rows.Count > 0 ? last.Rows[0]["ornumber"].ToString() : "";
        }

        /// <summary>
        /// Voids a sale as the reports read a void: its `saleshead` row and the `collectionhead`
        /// rows that paid it get show = 0. False when the sale is already void.
        /// </summary>
        public bool VoidSale(long wid)
        {
            using (MySqlConnection connection = mySQLFunc.Connect(cls_globalvariables.DbName))
            using (MySqlTransaction transaction = connection.BeginTransaction())
            {
                // The show = 1 condition makes a second void update nothing. The same happens for
                // an unknown wid. In both cases the method returns false inside the using, and the
                // uncommitted transaction is disposed with nothing changed.
                var command = new MySqlCommand("UPDATE saleshead SET `show` = 0 WHERE wid = @wid AND `show` = 1", connection, transaction);
                command.Parameters.AddWithValue("@wid", wid);
                if (command.ExecuteNonQuery() == 0)
                    return false;
                // Hides every collection linked to the sale. Their details and the sale's lines
                // stay as they are.
                command = new MySqlCommand("UPDATE collectionhead SET `show` = 0 WHERE wid IN (SELECT headid FROM collectionsales WHERE saleswid = @wid)", connection, transaction);
                command.Parameters.AddWithValue("@wid", wid);
                command.ExecuteNonQuery();
                transaction.Commit();
                return true;
            }
        }

        /// <summary>
        /// The sales memo of a refund: the OR number its items come back from.
        /// </summary>
        public void SaveSalesMemo(long salesheadwid, string memo)
        {
            using (MySqlConnection connection = mySQLFunc.Connect(cls_globalvariables.DbName))
            {
                // A single insert with no transaction. The memo is stored exactly as given, with
                // datecreated set by the server.
                var command = new MySqlCommand("INSERT INTO salesmemo (salesheadwid, memo, datecreated) VALUES (@wid, @memo, NOW())", connection);
                command.Parameters.AddWithValue("@wid", salesheadwid);
                command.Parameters.AddWithValue("@memo", memo);
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// A new, empty row of the table, for the caller to fill: its wid.
        /// </summary>
        public long get_next_wid_withlock(string table)
        {
            // Inserts a row of column defaults into the table named by the argument and returns
            // its auto-increment id. The name goes between backticks, so it must be a table whose
            // columns all accept defaults. There is no transaction, so the row stays even if the
            // caller never fills it.
            using (MySqlConnection connection = mySQLFunc.Connect(cls_globalvariables.DbName))
            {
                var command = new MySqlCommand("INSERT INTO `" + table + "` () VALUES ()", connection);
                command.ExecuteNonQuery();
                return command.LastInsertedId;
            }
        }

        /// <summary>
        /// Queues the row of the table for the branch server.
        /// </summary>
        public void update_synctable(string table, long wid)
        {
            // Each statement runs on its own through mySQLFunc.setdb, outside any transaction.
            update_synctable_liststring(table, wid.ToString()).ForEach(sql => mySQLFunc.setdb(sql));
        }

        /// <summary>
        /// The statements that queue the row of the table for the branch server (`synctable`).
        /// </summary>
        public List<string> update_synctable_liststring(string table, string wid)
        {
            // The table name and wid are escaped and quoted as strings. The result is a list so a
            // caller can add it to its own statements and run them all together through
            // exec_trans.
            return new List<string> { "INSERT INTO synctable (tablename, wid, datecreated) VALUES ('" + MySqlHelper.EscapeString(table) + "', '" + MySqlHelper.EscapeString(wid) + "', NOW())" };
        }

        /// <summary>
        /// Runs the statements in one transaction: all of them or, on an error (thrown), none.
        /// </summary>
        public void exec_trans(List<string> statements)
        {
            // Runs the statements in list order. An exception stops the loop before Commit, so
            // none of them stay. An empty list commits an empty transaction.
            using (MySqlConnection connection = mySQLFunc.Connect(cls_globalvariables.DbName))
            using (MySqlTransaction transaction = connection.BeginTransaction())
            {
                foreach (string statement in statements)
                    new MySqlCommand(statement, connection, transaction).ExecuteNonQuery();
                transaction.Commit();
            }
        }

        /// <summary>
        /// Counts a reprint of the sale, as the readings read it from `reprintcount`.
        /// </summary>
        public void SaveReprint(long saleswid)
        {
            // Each reprint adds one row, tagged with this terminal and the server time, so the
            // count is the number of rows per sale.
            using (MySqlConnection connection = mySQLFunc.Connect(cls_globalvariables.DbName))
            {
                var command = new MySqlCommand("INSERT INTO reprintcount (salesheadwid, terminalnocreate, datecreate) VALUES (@wid, @terminal, NOW())", connection);
                command.Parameters.AddWithValue("@wid", saleswid);
                command.Parameters.AddWithValue("@terminal", cls_globalvariables.Terminal);
                command.ExecuteNonQuery();
            }
        }
    }
}
