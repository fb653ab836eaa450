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

-- mobile payments: the wallets the till takes (two pages of manual methods), and terminal 1's
-- gateway account, the one stubs/gateway.py knows.
INSERT INTO paymentmethod (wid, name, field1, field2, apiwid) VALUES
  (201, 'ALIPAY', 'Reference No.', '', 203),
  (202, 'WECHAT PAY', 'Reference No.', '', 204),
  (203, 'ALIPAY (ONLINE)', '', '', 0),
  (204, 'WECHAT PAY (ONLINE)', '', '', 0),
  (205, 'GCASH', 'Reference No.', 'Mobile No.', 0),
  (206, 'MAYA', 'Reference No.', 'Mobile No.', 0),
  (207, 'GRABPAY', 'Reference No.', '', 0),
  (208, 'SHOPEEPAY', 'Reference No.', '', 0),
  (209, 'COINS.PH', 'Reference No.', '', 0),
  (210, 'BDO PAY', 'Reference No.', 'Account Name', 0),
  (211, 'BPI QR', 'Reference No.', '', 0),
  (212, 'UNIONBANK QR', 'Reference No.', '', 0),
  (213, 'PALAWANPAY', 'Reference No.', '', 0),
  (214, 'INSTAPAY', 'Reference No.', 'Bank', 0);
UPDATE possettings SET wechatplatform = 'POS', wechataccesskey = 'AK-TILL1', wechatsignkey = 'SK-TILL1',
  wechatverifyusername = 'supervisor', wechatverifypassword = 'verify1', wechatrefundpassword = 'refund1'
  WHERE terminal = 1 AND branchid = 10;

-- readings
INSERT INTO department (wid, name) VALUES (1, 'GROCERY');
