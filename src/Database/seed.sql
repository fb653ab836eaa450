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
-- The lines a sale's service charge and local tax are saved as (no price: not for scanning).
INSERT INTO product (wid, product, barcode, isvat) VALUES (1, 'Service Charge', 'SERVICECHARGE', 0), (2, 'Local Tax', 'LOCALTAX', 0);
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
-- Gift cheques: two valid this year, one expired.
INSERT INTO giftcheque (branchid, chequeno, amount, validdatefrom, validdateto) VALUES
  (10, '2014-100-001', 100.00, MAKEDATE(YEAR(NOW()), 1), MAKEDATE(YEAR(NOW()) + 1, 1)),
  (10, '2014-100-002', 200.00, MAKEDATE(YEAR(NOW()), 1), MAKEDATE(YEAR(NOW()) + 1, 1)),
  (10, '2014-100-003', 100.00, '2014-01-01', '2014-12-31');
-- Discount types of branch 10: on a line (regular 1, member 4, POS promotion 6) and on the whole sale (10 and above).
INSERT INTO discounttype (branchid, particular, `type`, headdetail, `value`) VALUES
  (10, 'Regular Discount', 1, 1, 0), (10, 'Member Discount', 4, 1, 0), (10, 'POS Promotion', 6, 1, 0),
  (10, 'Employee Discount', 10, 0, 0.05), (10, 'PWD Discount', 11, 0, 0.20), (10, 'GPC Discount', 12, 0, 0.05),
  (10, 'VIP Discount', 13, 0, 0.10), (10, 'Discount 1', 14, 0, 0.05);
-- A wholesale customer (pricing type 5), a member card with 5 % off and 1 % in points, and a POS promotion of 10.00 off each item this year.
INSERT INTO customer (wid, fullname, pricingtype) VALUES (100000101, 'Wholesale Customer', 5);
INSERT INTO pricingtypeprice (productid, branchid, pricingtype, price) VALUES (3, 10, 5, 10.00), (4, 10, 5, 45.00);
INSERT INTO memberratedetail (rateid, discount, pointrate, datefrom, dateto) VALUES (1, 0.05, 0.01, '2000-01-01', '2099-12-31');
INSERT INTO member (cardid, fullname, rateid) VALUES ('120000001', 'Member One', 1);
INSERT INTO pospromotion (wid, branchid, name, discount, datefrom, dateto) VALUES
  (100000001, 10, 'TESTING PROMO', 10.00, MAKEDATE(YEAR(NOW()), 1), MAKEDATE(YEAR(NOW()) + 1, 1));
-- The manager approves discounts (102) and refunds (103) with permission code 4321.
UPDATE users SET permissioncode = '4321' WHERE wid = 2;
INSERT INTO userpermission (userid, code) VALUES (2, 102), (2, 103);


-- readings
INSERT INTO department (wid, name) VALUES (1, 'GROCERY');

-- accreditation screen
UPDATE department SET code = '001' WHERE wid = 1;
