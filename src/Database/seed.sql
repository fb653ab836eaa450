-- One branch (10) with one terminal (1), its settings, an administrator (1, every permission)
-- and a cashier (10), a business day that starts at midnight, and a few products (one VAT-exempt).
INSERT INTO terminal (terminalno, branchid) VALUES (1, 10);
INSERT INTO possettings (terminal, branchid, businessname) VALUES (1, 10, 'RETAIL POS');
INSERT INTO cutoffs (id, `date`, cutofftime, effectivedate) VALUES (1, '2000-01-01 00:00:00', '00:00:00', '2000-01-01 00:00:00');
INSERT INTO users (wid, username, fullname) VALUES (1, 'sa', 'Administrator'), (10, 'cashier', 'Cashier One');
INSERT INTO product (wid, product, barcode, stockno, purchaseprice) VALUES
  (3, 'Bottled Water', '1001', '1001', 8.00),
  (4, 'Bread Loaf', '1002', '1002', 35.00),
  (5, 'Instant Coffee', '1003', '1003', 90.00);
INSERT INTO product (wid, product, barcode, stockno, purchaseprice, isvat) VALUES (6, 'Fresh Eggs (VAT-exempt)', '1004', '1004', 70.00, 0);
INSERT INTO branchprice (productid, branchid, price) VALUES (3, 10, 12.00), (4, 10, 50.00), (5, 10, 120.00), (6, 10, 95.00);
INSERT INTO userpermission (userid, code) SELECT 1, seq FROM seq_100_to_120;
INSERT INTO userpermission (userid, code) VALUES (10, 101);
INSERT INTO users (wid, username, fullname) VALUES (2, 'manager', 'Store Manager');
INSERT INTO userpermission (userid, code) VALUES (2, 100);
-- readings
INSERT INTO department (wid, name) VALUES (1, 'GROCERY');
