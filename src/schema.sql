-- Tables and columns that the program reads. Load it into an empty database:
--   mysql productinfo < src/schema.sql

CREATE TABLE `product` (
  `wid` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `product` VARCHAR(255) NOT NULL,
  `show` TINYINT NOT NULL DEFAULT 1,
  `status` TINYINT NOT NULL DEFAULT 1,
  `barcode` VARCHAR(20),
  `clientbarcode` VARCHAR(20),
  `clientbarcode2` VARCHAR(20),
  `packbarcode` VARCHAR(20),
  `packbarcode2` VARCHAR(20),
  `departmentid` INT,
  `categoryid` INT,
  `brandid` INT
);

CREATE TABLE `branchprice` (
  `productid` INT NOT NULL,
  `branchid` INT NOT NULL,
  `sellingprice` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `wholesaleprice` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `ispackage` TINYINT NOT NULL DEFAULT 0,
  PRIMARY KEY (`productid`, `branchid`)
);

CREATE TABLE `department` (
  `wid` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `name` VARCHAR(255) NOT NULL
);

CREATE TABLE `category` (
  `wid` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `name` VARCHAR(255) NOT NULL
);

CREATE TABLE `brand` (
  `wid` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `name` VARCHAR(255) NOT NULL
);

CREATE TABLE `promoqty` (
  `wid` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `productid` INT NOT NULL,
  `forbranchid` INT NOT NULL,
  `qty` DECIMAL(12,2) NOT NULL,
  `price` DECIMAL(12,2) NOT NULL,
  `show` TINYINT NOT NULL DEFAULT 1,
  `status` TINYINT NOT NULL DEFAULT 1,
  `type` TINYINT NOT NULL DEFAULT 1,
  `dateto` DATETIME
);

CREATE TABLE `possettings` (
  `usewebapi` TINYINT NOT NULL DEFAULT 0
);

INSERT INTO `possettings` (`usewebapi`) VALUES (0);
