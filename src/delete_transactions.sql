-- The module tester's clean start: empties the transaction and reading tables; the next sale is
-- saleshead, salesdetail, collectionhead and collectiondetail 100000001 again.
TRUNCATE TABLE saleshead;
TRUNCATE TABLE salesdetail;
TRUNCATE TABLE transactioncutoffs;
TRUNCATE TABLE collectionhead;
TRUNCATE TABLE collectiondetail;
TRUNCATE TABLE collectionsales;
TRUNCATE TABLE reprintcount;
TRUNCATE TABLE posxyzread;
TRUNCATE TABLE posxyzread_posd;
TRUNCATE TABLE poscardpayment;
TRUNCATE TABLE posgiftchequepayment;
TRUNCATE TABLE posbankchequepayment;
TRUNCATE TABLE salesdetaildiscounts;
TRUNCATE TABLE salesheaddiscounts;
TRUNCATE TABLE seniorpwd_details;
TRUNCATE TABLE nonvat_details;
TRUNCATE TABLE memberpointtrans;
TRUNCATE TABLE salesmemo;
TRUNCATE TABLE approval_log;
TRUNCATE TABLE synctable;
TRUNCATE TABLE posmobilepayments;
ALTER TABLE saleshead AUTO_INCREMENT = 100000001;
ALTER TABLE salesdetail AUTO_INCREMENT = 100000001;
ALTER TABLE collectionhead AUTO_INCREMENT = 100000001;
ALTER TABLE collectiondetail AUTO_INCREMENT = 100000001;
