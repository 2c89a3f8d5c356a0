-- The ERP member API's own rows, kept by its stand-in (stubs/Gateway) in the store database:
-- the members' pay codes (18 digits, each standing for a stored-value card, used once) and the
-- messages sent to members.
SET NAMES utf8mb4;

CREATE TABLE ERP_PayCode (
  `PayCode` VARCHAR(32) NOT NULL,
  `CardNum` VARCHAR(100),
  `UsedCardNum` VARCHAR(100),
  `IsSucceed` VARCHAR(10),
  `Note` VARCHAR(500),
  `UsedDate` DATETIME,
  PRIMARY KEY (PayCode)
);
CREATE TABLE ERP_WxMsg (
  `ID` INT NOT NULL AUTO_INCREMENT,
  `MemberID` VARCHAR(100),
  `CompanyID` VARCHAR(100),
  `CardNum` VARCHAR(100),
  `Url` VARCHAR(500),
  `TypeCode` VARCHAR(100),
  `Keyword1` VARCHAR(500),
  `Keyword2` VARCHAR(500),
  `Keyword3` VARCHAR(500),
  `Keyword4` VARCHAR(500),
  `Keyword5` VARCHAR(500),
  `SendDate` DATETIME,
  PRIMARY KEY (ID)
);
