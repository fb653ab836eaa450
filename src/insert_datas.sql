-- The module tester's data (run once, when product 990000101 is missing): products A to U with
-- barcodes 990000000101 to 990000000121 and their prices at branch 10, the customers of pricing
-- types 6 to 9 and their prices, member cards 120000002 to 120000005 with their rates, and the
-- product discount 123456701 of product 990000119. The
-- gift cheques, discount types, POS promotion 100000001, customer 100000101 and card 120000001
-- are the seed's.
INSERT INTO product (wid, product, barcode, stockno, isvat) VALUES
  (990000101, 'TEST A', '990000000101', '990000000101', 1),
  (990000102, 'TEST B', '990000000102', '990000000102', 1),
  (990000103, 'TEST C', '990000000103', '990000000103', 1),
  (990000104, 'TEST D', '990000000104', '990000000104', 1),
  (990000105, 'TEST E', '990000000105', '990000000105', 1),
  (990000106, 'TEST F', '990000000106', '990000000106', 1),
  (990000107, 'TEST G', '990000000107', '990000000107', 1),
  (990000108, 'TEST H', '990000000108', '990000000108', 1),
  (990000109, 'TEST I', '990000000109', '990000000109', 1),
  (990000110, 'TEST J NON-VAT', '990000000110', '990000000110', 0),
  (990000111, 'TEST NEW A', '990000000111', '990000000111', 1),
  (990000112, 'TEST NEW B', '990000000112', '990000000112', 1),
  (990000113, 'TEST NEW C', '990000000113', '990000000113', 1),
  (990000114, 'TEST NEW D VAT-EXEMPT', '990000000114', '990000000114', 0),
  (990000115, 'TEST NEW E ONLINE DEAL', '990000000115', '990000000115', 1),
  (990000116, 'TEST P', '990000000116', '990000000116', 1),
  (990000117, 'TEST K ZERO', '990000000117', '990000000117', 1),
  (990000118, 'TEST R', '990000000118', '990000000118', 1),
  (990000119, 'TEST PRODUCT DISCOUNT', '990000000119', '990000000119', 1),
  (990000120, 'TEST POSD MINIMUM', '990000000120', '990000000120', 1),
  (990000121, 'TEST POSD MAXIMUM', '990000000121', '990000000121', 1);
INSERT INTO branchprice (productid, branchid, price) VALUES
  (990000101, 10, 100.00), (990000102, 10, 150.00), (990000103, 10, 200.00), (990000104, 10, 250.00),
  (990000105, 10, 300.00), (990000106, 10, 350.00), (990000107, 10, 400.00), (990000108, 10, 450.00),
  (990000109, 10, 500.00), (990000110, 10, 550.00), (990000111, 10, 150.00), (990000112, 10, 200.00),
  (990000113, 10, 300.00), (990000114, 10, 300.00), (990000115, 10, 500.00), (990000116, 10, 600.00),
  (990000117, 10, 0.00), (990000118, 10, 650.00), (990000119, 10, 500.00), (990000120, 10, 100.00),
  (990000121, 10, 1000.00);
INSERT INTO customer (wid, fullname, pricingtype) VALUES
  (100000102, 'Pricing Type 6 Customer', 6), (100000103, 'Pricing Type 7 Customer', 7),
  (100000104, 'Pricing Type 8 Customer', 8), (100000105, 'Pricing Type 9 Customer', 9);
-- E, G and I at pricing types 5 to 9: 5 % less for each type above 4.
INSERT INTO pricingtypeprice (productid, branchid, pricingtype, price) VALUES
  (990000105, 10, 5, 285.00), (990000107, 10, 5, 380.00), (990000109, 10, 5, 475.00),
  (990000105, 10, 6, 270.00), (990000107, 10, 6, 360.00), (990000109, 10, 6, 450.00),
  (990000105, 10, 7, 255.00), (990000107, 10, 7, 340.00), (990000109, 10, 7, 425.00),
  (990000105, 10, 8, 240.00), (990000107, 10, 8, 320.00), (990000109, 10, 8, 400.00),
  (990000105, 10, 9, 225.00), (990000107, 10, 9, 300.00), (990000109, 10, 9, 375.00);
-- The product discount row the tester edits (nothing off until it does).
INSERT INTO productdiscount (wid, productid, branchid, datefrom, dateto) VALUES (123456701, 990000119, 10, '0000-00-00', '0000-00-00');
-- Member rates 1002 to 1005 (1004 not in force until the tester dates it this month), 1 % in points.
INSERT INTO memberratedetail (wid, rateid, discount, pointrate, datefrom, dateto) VALUES
  (1002, 1002, 0.10, 0.01, '2000-01-01', '2099-12-31'),
  (1003, 1003, 0.05, 0.01, '2000-01-01', '2099-12-31'),
  (1004, 1004, 0.20, 0.01, '2000-01-01', '2000-12-31'),
  (1005, 1005, 0.08, 0.01, '2000-01-01', '2099-12-31');
INSERT INTO member (cardid, fullname, rateid) VALUES
  ('120000002', 'Member Two', 1002), ('120000003', 'Member Three', 1003),
  ('120000004', 'Member Four', 1004), ('120000005', 'Member Five', 1005);
-- The GALVOVEL and LANVETOR file names take the tenant's last 4 and 5 characters: a tenant for a
-- till that has none.
UPDATE possettings SET accred_tenantnooraccountno = '12345' WHERE accred_tenantnooraccountno = '';
-- A run moves the clock a day after each scenario: the gift cheques and the promotion the
-- scenarios use stay valid past this year's end.
UPDATE giftcheque SET validdateto = '2099-12-31' WHERE chequeno IN ('2014-100-001', '2014-100-002');
UPDATE pospromotion SET dateto = '2099-12-31' WHERE wid = 100000001;
