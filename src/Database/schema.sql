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
  departmentid INT NOT NULL DEFAULT 1
);

CREATE TABLE branchprice (
  productid BIGINT NOT NULL,
  branchid INT NOT NULL,
  price DECIMAL(12,2) NOT NULL
);

CREATE TABLE saleshead (
  wid BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ornumber BIGINT NOT NULL,
  terminalno INT NOT NULL,
  branchid INT NOT NULL,
  `date` DATETIME NOT NULL
);

CREATE TABLE posxyzread (
  id BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  readingdate DATETIME NOT NULL,
  readtype INT NOT NULL,
  startor BIGINT NOT NULL DEFAULT 0,
  endor BIGINT NOT NULL DEFAULT 0,
  terminalno INT NOT NULL,
  branchid INT NOT NULL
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
