using MySql.Data.MySqlClient;
using RetailPOS.cls;
using System;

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
            return NextNumber("barcode");
        }

        public string GetNextStockNo()
        {
            return NextNumber("stockno");
        }

        private string NextNumber(string column)
        {
            var table = mySQLFunc.getdb("SELECT COALESCE(MAX(CAST(`" + column + "` AS UNSIGNED)), 0) + 1 AS `next` FROM product WHERE `" + column + "` REGEXP '^[0-9]+$'");
            return table.Rows.Count > 0 ? table.Rows[0]["next"].ToString() : "1";
        }

        /// <summary>
        /// Inserts the product and its selling price for this branch in one transaction.
        /// </summary>
        public bool SaveProduct(string stockNo, string clientBarcode, decimal purchasePrice, cls_product product)
        {
            using (MySqlConnection connection = mySQLFunc.Connect(cls_globalvariables.DbName))
            using (MySqlTransaction transaction = connection.BeginTransaction())
            {
                var command = new MySqlCommand(@"INSERT INTO product (product, barcode, clientbarcode, stockno, memo, purchaseprice)
                    VALUES (@product, @barcode, @clientbarcode, @stockno, @memo, @purchaseprice)", connection, transaction);
                command.Parameters.AddWithValue("@product", product.getProductName());
                command.Parameters.AddWithValue("@barcode", product.getBarcode());
                command.Parameters.AddWithValue("@clientbarcode", clientBarcode);
                command.Parameters.AddWithValue("@stockno", stockNo);
                command.Parameters.AddWithValue("@memo", product.getMemo());
                command.Parameters.AddWithValue("@purchaseprice", purchasePrice);
                command.ExecuteNonQuery();
                long productid = command.LastInsertedId;

                command = new MySqlCommand("INSERT INTO branchprice (productid, branchid, price) VALUES (@productid, @branchid, @price)", connection, transaction);
                command.Parameters.AddWithValue("@productid", productid);
                command.Parameters.AddWithValue("@branchid", cls_globalvariables.BranchId);
                command.Parameters.AddWithValue("@price", product.getPrice());
                command.ExecuteNonQuery();

                transaction.Commit();
                return true;
            }
        }
    }
}
