-- The tables the program reads and writes, in their plainest form. Loaded into the terminal's
-- own database and into the branch server's database.
CREATE TABLE possettings (
  terminal INT NOT NULL,
  branchid INT NOT NULL,
  businessname VARCHAR(100) NOT NULL DEFAULT '',
  posuitype TINYINT(1) NOT NULL DEFAULT 0,
  syncmode INT NOT NULL DEFAULT 0,
  hasolddata TINYINT(1) NOT NULL DEFAULT 0,
  crepdsop INT NOT NULL DEFAULT 100,
  nimdsop INT NOT NULL DEFAULT 0,
  xamdsop INT NOT NULL DEFAULT 0,
  wechatpassword VARCHAR(255) NOT NULL DEFAULT '',
  allowedreadingstarttime TIME NOT NULL DEFAULT '00:00:00',
  allowedreadingendtime TIME NOT NULL DEFAULT '23:59:59',
  vat DECIMAL(6,4) NOT NULL DEFAULT 0.12,
  receiptprinter VARCHAR(100) NOT NULL DEFAULT 'PDF',
  PRIMARY KEY (terminal, branchid)
);

CREATE TABLE terminal (
  terminalno INT NOT NULL,
  branchid INT NOT NULL,
  PRIMARY KEY (terminalno, branchid)
);

CREATE TABLE cutoffs (
  id BIGINT NOT NULL PRIMARY KEY,
  `date` DATETIME NOT NULL,
  cutofftime TIME NOT NULL,
  effectivedate DATETIME NOT NULL
);

CREATE TABLE users (
  wid BIGINT NOT NULL PRIMARY KEY,
  username VARCHAR(50) NOT NULL,
  fullname VARCHAR(100) NOT NULL
);

CREATE TABLE userpermission (
  userid BIGINT NOT NULL,
  code INT NOT NULL
);

CREATE TABLE product (
  wid BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  product VARCHAR(100) NOT NULL,
  barcode VARCHAR(50) NOT NULL,
  clientbarcode VARCHAR(50) NOT NULL DEFAULT '',
  stockno VARCHAR(50) NOT NULL DEFAULT '',
  memo VARCHAR(255) NOT NULL DEFAULT '',
  purchaseprice DECIMAL(12,2) NOT NULL DEFAULT 0,
  departmentid INT NOT NULL DEFAULT 1,
  isvat TINYINT NOT NULL DEFAULT 1
);

CREATE TABLE branchprice (
  productid BIGINT NOT NULL,
  branchid INT NOT NULL,
  price DECIMAL(12,2) NOT NULL
);

-- A sale: type 3; a void has show = 0. isnonvat = 1 when it has VAT-exempt lines.
CREATE TABLE saleshead (
  wid BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ornumber VARCHAR(20) NOT NULL,
  branchid INT NOT NULL,
  terminalno INT NOT NULL,
  userid BIGINT NOT NULL,
  `date` DATETIME NOT NULL,
  datecreated DATETIME NOT NULL,
  `show` TINYINT NOT NULL DEFAULT 1,
  `status` TINYINT NOT NULL DEFAULT 1,
  `type` INT NOT NULL DEFAULT 3,
  isnonvat TINYINT NOT NULL DEFAULT 0,
  seniorno VARCHAR(50) NOT NULL DEFAULT '0',
  seniorname VARCHAR(100) NOT NULL DEFAULT ''
) AUTO_INCREMENT = 100000001;

-- vat: the VAT inside one unit's price, 0 for a VAT-exempt line; oprice: the price before discounts.
CREATE TABLE salesdetail (
  wid BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  headid BIGINT NOT NULL,
  productid BIGINT NOT NULL,
  quantity DECIMAL(12,3) NOT NULL,
  price DECIMAL(12,2) NOT NULL,
  oprice DECIMAL(12,2) NOT NULL,
  vat DECIMAL(12,2) NOT NULL DEFAULT 0,
  senior TINYINT NOT NULL DEFAULT 0
) AUTO_INCREMENT = 100000001;

CREATE TABLE transactioncutoffs (
  salesheadwid BIGINT NOT NULL,
  cutoffid BIGINT NOT NULL
);

CREATE TABLE collectionhead (
  wid BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  branchid INT NOT NULL,
  userid BIGINT NOT NULL,
  collectiondate DATETIME NOT NULL,
  `show` TINYINT NOT NULL DEFAULT 1,
  `status` TINYINT NOT NULL DEFAULT 1,
  changeamount DECIMAL(12,2) NOT NULL DEFAULT 0
) AUTO_INCREMENT = 100000001;

-- method: 1 cash, 2 bank cheque, 5 credit card, 6 debit card, 7 and 13 gift cheque.
CREATE TABLE collectiondetail (
  wid BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  headid BIGINT NOT NULL,
  method INT NOT NULL,
  amount DECIMAL(12,2) NOT NULL
);

CREATE TABLE collectionsales (
  headid BIGINT NOT NULL,
  saleswid BIGINT NOT NULL,
  amount DECIMAL(12,2) NOT NULL
);

CREATE TABLE reprintcount (
  id BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  salesheadwid BIGINT NOT NULL,
  terminalnocreate INT NOT NULL,
  datecreate DATETIME NOT NULL
);

-- readtype: 1 X-reading, 3 Z-reading; `date` is the business date read.
CREATE TABLE posxyzread (
  id BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  readtype INT NOT NULL,
  `date` DATE NOT NULL,
  readingdate DATETIME NOT NULL,
  terminalno INT NOT NULL,
  branchid INT NOT NULL,
  startor VARCHAR(20) NOT NULL DEFAULT '0',
  endor VARCHAR(20) NOT NULL DEFAULT '0'
);

-- mobile payments
ALTER TABLE possettings
  ADD COLUMN wechatusername VARCHAR(100) NOT NULL DEFAULT '',
  ADD COLUMN wechatplatform VARCHAR(100) NOT NULL DEFAULT '',
  ADD COLUMN wechatcallbackurl VARCHAR(255) NOT NULL DEFAULT '',
  ADD COLUMN wechataccesskey VARCHAR(100) NOT NULL DEFAULT '',
  ADD COLUMN wechatsignkey VARCHAR(100) NOT NULL DEFAULT '',
  ADD COLUMN wechatverifyusername VARCHAR(100) NOT NULL DEFAULT '',
  ADD COLUMN wechatverifypassword VARCHAR(100) NOT NULL DEFAULT '',
  ADD COLUMN wechatrefundpassword VARCHAR(100) NOT NULL DEFAULT '',
  ADD COLUMN wechatenableautorefund TINYINT(1) NOT NULL DEFAULT 0,
  ADD COLUMN wechatapiurl VARCHAR(255) NULL;

-- Payment methods: the mobile ones are 200 and up (Enums.PaymentCode). field1..6 label the
-- fields a method asks for ('' hides one); apiwid is the online method a manual one uses.
CREATE TABLE paymentmethod (
  wid INT NOT NULL PRIMARY KEY,
  name VARCHAR(100) NOT NULL,
  field1 VARCHAR(100) NOT NULL DEFAULT '',
  field2 VARCHAR(100) NOT NULL DEFAULT '',
  field3 VARCHAR(100) NOT NULL DEFAULT '',
  field4 VARCHAR(100) NOT NULL DEFAULT '',
  field5 VARCHAR(100) NOT NULL DEFAULT '',
  field6 VARCHAR(100) NOT NULL DEFAULT '',
  apiwid INT NOT NULL DEFAULT 0
);

-- discounts, tenders, refunds, approvals
-- status 1: not used yet; a sale paid with it sets 0.
CREATE TABLE giftcheque (
  wid BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  branchid INT NOT NULL,
  chequebarcode VARCHAR(50) NOT NULL DEFAULT '',
  chequeno VARCHAR(50) NOT NULL,
  amount DECIMAL(12,2) NOT NULL,
  validdatefrom DATETIME NOT NULL,
  validdateto DATETIME NOT NULL,
  `status` INT NOT NULL DEFAULT 1
);

-- cardsettingwid: 1 Diners, 2 JCB, 3 AMEX, 4 VISA, 5 MasterCard, 0 other.
CREATE TABLE poscardpayment (
  wid BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  collectiondetailid BIGINT NOT NULL,
  cardsettingwid INT NOT NULL,
  cardno VARCHAR(30) NOT NULL,
  cardholder VARCHAR(100) NOT NULL,
  expirydate DATE NOT NULL,
  approvalcode VARCHAR(50) NOT NULL
);

CREATE TABLE posgiftchequepayment (
  wid BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  collectiondetailid BIGINT NOT NULL,
  giftchequeno VARCHAR(50) NOT NULL,
  amount DECIMAL(12,2) NOT NULL
);

CREATE TABLE posbankchequepayment (
  wid BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  collectiondetailid BIGINT NOT NULL,
  chequeno VARCHAR(50) NOT NULL,
  chequedate DATE NOT NULL,
  accountname VARCHAR(100) NOT NULL,
  bankname VARCHAR(100) NOT NULL,
  amount DECIMAL(12,2) NOT NULL
);

-- headdetail 0: a discount on the whole sale (types 10 to 19, `salesheaddiscounts`); 1: on a line.
-- value: the rate taken off, a fraction.
CREATE TABLE discounttype (
  wid BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  branchid INT NOT NULL,
  particular VARCHAR(50) NOT NULL,
  `type` INT NOT NULL,
  headdetail TINYINT NOT NULL DEFAULT 1,
  isvat TINYINT NOT NULL DEFAULT 1,
  `value` DECIMAL(20,16) NOT NULL DEFAULT 0
);

-- amount: per unit. type 2 senior or PWD, 3 the VAT taken off a VAT-exempt line, else discounttype.type.
CREATE TABLE salesdetaildiscounts (
  wid BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  salesdetailwid BIGINT NOT NULL,
  `type` INT NOT NULL,
  amount DECIMAL(12,2) NOT NULL
);

CREATE TABLE salesheaddiscounts (
  id BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  salesheadwid BIGINT NOT NULL,
  `type` INT NOT NULL,
  amount DECIMAL(12,2) NOT NULL
);

-- mode: 1 senior, 2 PWD.
CREATE TABLE seniorpwd_details (
  salesheadwid BIGINT NOT NULL,
  idnumber VARCHAR(50) NOT NULL,
  fullname VARCHAR(100) NOT NULL,
  `mode` INT NOT NULL DEFAULT 1
);

CREATE TABLE nonvat_details (
  salesheadwid BIGINT NOT NULL,
  idnumber VARCHAR(50) NOT NULL,
  fullname VARCHAR(100) NOT NULL,
  address VARCHAR(200) NOT NULL,
  tin VARCHAR(50) NOT NULL
);

ALTER TABLE saleshead ADD COLUMN customerwid BIGINT NOT NULL DEFAULT 0, ADD COLUMN memberwid BIGINT NOT NULL DEFAULT 0;

-- pricingtype: picks the customer's prices in pricingtypeprice (0: the branch's prices).
CREATE TABLE customer (
  wid BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  fullname VARCHAR(100) NOT NULL,
  address VARCHAR(200) NOT NULL DEFAULT '',
  tinno VARCHAR(50) NOT NULL DEFAULT '',
  pricingtype INT NOT NULL DEFAULT 0
) AUTO_INCREMENT = 100000101;

CREATE TABLE pricingtypeprice (
  productid BIGINT NOT NULL,
  branchid INT NOT NULL,
  pricingtype INT NOT NULL,
  price DECIMAL(12,2) NOT NULL
);

CREATE TABLE member (
  wid BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  cardid VARCHAR(50) NOT NULL,
  fullname VARCHAR(100) NOT NULL,
  rateid BIGINT NOT NULL
);

-- A member rate from datefrom to dateto: discount off each line and points per peso paid, fractions.
CREATE TABLE memberratedetail (
  wid BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  rateid BIGINT NOT NULL,
  discount DECIMAL(8,4) NOT NULL DEFAULT 0,
  pointrate DECIMAL(8,4) NOT NULL DEFAULT 0,
  datefrom DATETIME NOT NULL,
  dateto DATETIME NOT NULL
);

CREATE TABLE memberpointtrans (
  wid BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  memberwid BIGINT NOT NULL,
  salesheadwid BIGINT NOT NULL,
  amount DECIMAL(12,2) NOT NULL
);

-- discount: the amount off each item.
CREATE TABLE pospromotion (
  wid BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  branchid INT NOT NULL,
  name VARCHAR(100) NOT NULL,
  discount DECIMAL(8,4) NOT NULL DEFAULT 0,
  datefrom DATETIME NOT NULL,
  dateto DATETIME NOT NULL
) AUTO_INCREMENT = 100000001;

-- A product's price at scan from datefrom to dateto (a zero date: no limit): discount percent off, then adjust added.
CREATE TABLE productdiscount (
  wid BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  productid BIGINT NOT NULL,
  branchid INT NOT NULL,
  discount DECIMAL(8,4) NOT NULL DEFAULT 0,
  adjust DECIMAL(12,2) NOT NULL DEFAULT 0,
  datefrom DATETIME NOT NULL,
  dateto DATETIME NOT NULL
);

ALTER TABLE possettings ADD COLUMN refundmemo TINYINT(1) NOT NULL DEFAULT 1;
-- servicecharge, localtax: percents of a sale's amount due net of VAT (its lines of products 1 and 2).
ALTER TABLE possettings ADD COLUMN servicecharge DECIMAL(6,2) NOT NULL DEFAULT 0, ADD COLUMN localtax DECIMAL(6,2) NOT NULL DEFAULT 0;
-- permissioncode: what the user types to approve an action of another's ('' none).
ALTER TABLE users ADD COLUMN permissioncode VARCHAR(50) NOT NULL DEFAULT '';

-- memo: the OR number a refund's items come back from.
CREATE TABLE salesmemo (
  wid BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  salesheadwid BIGINT NOT NULL,
  memo VARCHAR(100) NOT NULL,
  datecreated DATETIME NOT NULL
);

CREATE TABLE approval_log (
  wid BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  saleshead_wid BIGINT NOT NULL DEFAULT 0,
  terminal_number INT NOT NULL DEFAULT 0,
  branch_id INT NOT NULL DEFAULT 0,
  permission_code INT NOT NULL DEFAULT 0,
  current_user_id BIGINT NOT NULL DEFAULT 0,
  approved_by BIGINT NOT NULL DEFAULT 0,
  approved_date DATETIME NULL
);

-- Rows queued for the branch server.
CREATE TABLE synctable (
  id BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  tablename VARCHAR(100) NOT NULL,
  wid VARCHAR(50) NOT NULL,
  datecreated DATETIME NOT NULL
);

-- The fields of a mobile payment's collectiondetail row.
CREATE TABLE posmobilepayments (
  detailid BIGINT NOT NULL PRIMARY KEY,
  field1 VARCHAR(100) NOT NULL DEFAULT '',
  field2 VARCHAR(100) NOT NULL DEFAULT '',
  field3 VARCHAR(100) NOT NULL DEFAULT '',
  field4 VARCHAR(100) NOT NULL DEFAULT '',
  field5 VARCHAR(100) NOT NULL DEFAULT '',
  field6 VARCHAR(100) NOT NULL DEFAULT ''
);

-- readings
-- A reading's totals (returns negative), its Z counter (readcount), the grand totals before and
-- after it, and for the mall files whether it was sent and its batch. posxyzread_posd is its twin.
ALTER TABLE posxyzread
  ADD readcount INT NOT NULL DEFAULT 0,
  ADD oldgrandtotal DECIMAL(14,2) NOT NULL DEFAULT 0,
  ADD newgrandtotal DECIMAL(14,2) NOT NULL DEFAULT 0,
  ADD vatable_sales_amt DECIMAL(14,2) NOT NULL DEFAULT 0,
  ADD vat_returns_amt DECIMAL(14,2) NOT NULL DEFAULT 0,
  ADD nonvat_sales_amt DECIMAL(14,2) NOT NULL DEFAULT 0,
  ADD nonvat_returns_amt DECIMAL(14,2) NOT NULL DEFAULT 0,
  ADD senior_sales_amt DECIMAL(14,2) NOT NULL DEFAULT 0,
  ADD senior_returns_amt DECIMAL(14,2) NOT NULL DEFAULT 0,
  ADD total_discount DECIMAL(14,2) NOT NULL DEFAULT 0,
  ADD total_qty DECIMAL(14,3) NOT NULL DEFAULT 0,
  ADD total_return_qty DECIMAL(14,3) NOT NULL DEFAULT 0,
  ADD total_void_qty INT NOT NULL DEFAULT 0,
  ADD total_void_amount DECIMAL(14,2) NOT NULL DEFAULT 0,
  ADD success_trans INT NOT NULL DEFAULT 0,
  ADD cash DECIMAL(14,2) NOT NULL DEFAULT 0,
  ADD bankcheque DECIMAL(14,2) NOT NULL DEFAULT 0,
  ADD creditcard DECIMAL(14,2) NOT NULL DEFAULT 0,
  ADD debitcard DECIMAL(14,2) NOT NULL DEFAULT 0,
  ADD giftcheque DECIMAL(14,2) NOT NULL DEFAULT 0,
  ADD total_servicecharge_amount DECIMAL(14,2) NOT NULL DEFAULT 0,
  ADD total_localtax_amount DECIMAL(14,2) NOT NULL DEFAULT 0,
  ADD senior_vat_amount DECIMAL(14,2) NOT NULL DEFAULT 0,
  ADD senior_disc_amount DECIMAL(14,2) NOT NULL DEFAULT 0,
  ADD memberpoints DECIMAL(14,2) NOT NULL DEFAULT 0,
  ADD othertenders DECIMAL(14,2) NOT NULL DEFAULT 0,
  ADD mobilepayments DECIMAL(14,2) NOT NULL DEFAULT 0,
  ADD gcexcessamt DECIMAL(14,2) NOT NULL DEFAULT 0,
  ADD sent TINYINT NOT NULL DEFAULT 0,
  ADD batch INT NOT NULL DEFAULT 1;
CREATE TABLE posxyzread_posd LIKE posxyzread;

CREATE TABLE department (
  wid INT NOT NULL PRIMARY KEY,
  name VARCHAR(100) NOT NULL
);

-- printreceiptformat: 0 the till's own layout, 1 Custom 76mm journal, 2 Custom JNF 57mm.
-- Sales up to olddatadate are the old data, kept under oldbranchid and oldterminalno.
ALTER TABLE possettings
  ADD printreceiptformat INT NOT NULL DEFAULT 0,
  ADD xzdesignunite TINYINT(1) NOT NULL DEFAULT 0,
  ADD olddatadate VARCHAR(19) NOT NULL DEFAULT '2000-01-01 00:00:00',
  ADD oldbranchid INT NOT NULL DEFAULT 0,
  ADD oldterminalno INT NOT NULL DEFAULT 0;

-- The receipt's and reading's header and footer, the POS supplier's details, and the widths of
-- the receipt printer's text (0: the layout's own).
ALTER TABLE possettings
  ADD address VARCHAR(200) NOT NULL DEFAULT '',
  ADD tin VARCHAR(50) NOT NULL DEFAULT '',
  ADD serial VARCHAR(100) NOT NULL DEFAULT '',
  ADD `min` VARCHAR(100) NOT NULL DEFAULT '',
  ADD acc VARCHAR(100) NOT NULL DEFAULT '',
  ADD permitno VARCHAR(100) NOT NULL DEFAULT '',
  ADD telno VARCHAR(50) NOT NULL DEFAULT '',
  ADD owner VARCHAR(100) NOT NULL DEFAULT '',
  ADD orfooter1 VARCHAR(100) NOT NULL DEFAULT '',
  ADD orfooter2 VARCHAR(100) NOT NULL DEFAULT '',
  ADD orfooter3 VARCHAR(100) NOT NULL DEFAULT '',
  ADD orfooter4 VARCHAR(100) NOT NULL DEFAULT '',
  ADD accdate VARCHAR(10) NOT NULL DEFAULT '',
  ADD approvaldate VARCHAR(10) NOT NULL DEFAULT '',
  ADD posprovidername VARCHAR(100) NOT NULL DEFAULT '',
  ADD posprovideraddress VARCHAR(200) NOT NULL DEFAULT '',
  ADD posprovidertin VARCHAR(50) NOT NULL DEFAULT '',
  ADD isvat TINYINT(1) NOT NULL DEFAULT 1,
  ADD discountdetails TINYINT(1) NOT NULL DEFAULT 0,
  ADD printreceiptbuffer INT NOT NULL DEFAULT 0,
  ADD printreceiptactual INT NOT NULL DEFAULT 0,
  ADD printreceiptlimit INT NOT NULL DEFAULT 0,
  ADD printreceiptlinespacing INT NOT NULL DEFAULT 0;
ALTER TABLE customer ADD code VARCHAR(50) NOT NULL DEFAULT '', ADD telno VARCHAR(50) NOT NULL DEFAULT '';
ALTER TABLE member ADD address VARCHAR(200) NOT NULL DEFAULT '';

-- The mall the sales files go to (accreditation: 0 none, then MallKeyword's order), its settings
-- (the cls_globalvariables property of each name) and where the files are sent.
ALTER TABLE possettings
  ADD accreditation INT NOT NULL DEFAULT 0,
  ADD accred_generationmethod INT NOT NULL DEFAULT 0,
  ADD accred_tenantnooraccountno VARCHAR(255) NOT NULL DEFAULT '',
  ADD accred_tenantname VARCHAR(255) NOT NULL DEFAULT '',
  ADD accred_terminalno VARCHAR(255) NOT NULL DEFAULT '',
  ADD accred_salesdept VARCHAR(255) NOT NULL DEFAULT '',
  ADD accred_salestype VARCHAR(255) NOT NULL DEFAULT '',
  ADD accred_mallcode VARCHAR(255) NOT NULL DEFAULT '',
  ADD accred_classcode VARCHAR(255) NOT NULL DEFAULT '',
  ADD accred_tradecode VARCHAR(255) NOT NULL DEFAULT '',
  ADD accred_outletnumber VARCHAR(255) NOT NULL DEFAULT '',
  ADD accred_machinenumber VARCHAR(255) NOT NULL DEFAULT '',
  ADD accred_serialnumber VARCHAR(255) NOT NULL DEFAULT '',
  ADD accred_contractnumber VARCHAR(255) NOT NULL DEFAULT '',
  ADD accred_openfield1 VARCHAR(255) NOT NULL DEFAULT '',
  ADD accred_openfield2 VARCHAR(255) NOT NULL DEFAULT '',
  ADD accred_entitycode VARCHAR(255) NOT NULL DEFAULT '',
  ADD accred_debtoraccountcode VARCHAR(255) NOT NULL DEFAULT '',
  ADD accred_projectcode VARCHAR(255) NOT NULL DEFAULT '',
  ADD accred_3letters VARCHAR(255) NOT NULL DEFAULT '',
  ADD accred_consolidate TINYINT(1) NOT NULL DEFAULT 0,
  ADD accred_localdrivepath VARCHAR(255) NOT NULL DEFAULT '',
  ADD accred_networkdrivepath VARCHAR(255) NOT NULL DEFAULT '',
  ADD accred_networkusername VARCHAR(255) NOT NULL DEFAULT '',
  ADD accred_networkpassword VARCHAR(255) NOT NULL DEFAULT '',
  ADD accred_ftpaddress VARCHAR(255) NOT NULL DEFAULT '',
  ADD accred_ftpusername VARCHAR(255) NOT NULL DEFAULT '',
  ADD accred_ftppassword VARCHAR(255) NOT NULL DEFAULT '';

-- The invoice number a sale may carry beside its OR number (the mall files read it).
ALTER TABLE saleshead ADD invoiceno VARCHAR(20) NOT NULL DEFAULT '';
-- A line's quantity in the product's bigger unit (1 when sold by the piece).
ALTER TABLE salesdetail ADD bigquantity DECIMAL(14,3) NOT NULL DEFAULT 1;
-- A product's description beside its name (the mall files list it with each item).
ALTER TABLE product ADD description VARCHAR(100) NOT NULL DEFAULT '';

-- accreditation screen
-- A department's code and the code the mall (Star/Vista) gives it.
ALTER TABLE department ADD code VARCHAR(50) NOT NULL DEFAULT '', ADD mall_depcode VARCHAR(50) NOT NULL DEFAULT '';
