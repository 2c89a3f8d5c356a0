-- Store database schema (MariaDB). Tables named by the client's SQL, columns as its callers read and save them.
-- Flags are TINYINT(1) (read back as bool, as SQL Server's bit), flags the code reads as numbers INT, ids INT, money DECIMAL(18,2), quantities and rates DECIMAL(18,4).
SET NAMES utf8mb4;
ALTER DATABASE CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci;

CREATE TABLE Version (
  `ID` INT NOT NULL AUTO_INCREMENT,
  `BaseVersion` VARCHAR(100),
  `VersionName` VARCHAR(100),
  `Version` VARCHAR(100),
  `ReportConnString` VARCHAR(100),
  `IsParticipate` VARCHAR(200),
  `TopDBConn` VARCHAR(100),
  `DBConn` VARCHAR(100),
  PRIMARY KEY (ID)
);
CREATE TABLE HelpCode (
  `Code` VARCHAR(200) NOT NULL,
  `Hcode` VARCHAR(200),
  PRIMARY KEY (Code)
);
CREATE TABLE GoodsMsgDetail (
  `ID` INT NOT NULL AUTO_INCREMENT,
  `GoodsGroupID` INT,
  `MsgName1` VARCHAR(100),
  `MsgName2` VARCHAR(100),
  `MsgName3` VARCHAR(100),
  `ImgPath` VARCHAR(100),
  `Remark` VARCHAR(500),
  `ShowOrder` INT,
  PRIMARY KEY (ID)
);
CREATE TABLE GoodsGroupJF (
  `GoodsGroupID` INT NOT NULL,
  `POSID` INT NOT NULL,
  `IsAllow` TINYINT(1),
  PRIMARY KEY (GoodsGroupID, POSID)
);
CREATE TABLE bp_jxc_new (
  `StoID` INT NOT NULL,
  `GCodeID` INT NOT NULL,
  `BalQuantity` DECIMAL(18,4),
  `YLQuantity` DECIMAL(18,4),
  `LocID` INT,
  PRIMARY KEY (StoID, GCodeID)
);
CREATE TABLE ImportTable (
  `ID` INT NOT NULL AUTO_INCREMENT,
  `SheetTypeID` INT,
  `ENName` VARCHAR(100),
  `CHName` VARCHAR(100),
  `ShowOrder` INT,
  PRIMARY KEY (ID)
);
CREATE TABLE IBS_OperateSheetConfig (
  `ID` INT NOT NULL AUTO_INCREMENT,
  `OperateCode` INT,
  `SheetName` VARCHAR(100),
  `DetailName` VARCHAR(100),
  `SubmitAction` INT,
  `ConfirmAction` INT,
  `SheetDll` VARCHAR(100),
  `SheetDataSet` VARCHAR(100),
  `StoIDFieldName` VARCHAR(100),
  `SheetSumFieldFormat` VARCHAR(100),
  PRIMARY KEY (ID)
);
CREATE TABLE IBS_OperateSheetDefaultConfig (
  `ID` INT NOT NULL AUTO_INCREMENT,
  `OperateSheetID` INT,
  `Address` INT,
  `TableName` VARCHAR(100),
  `Field` VARCHAR(100),
  `DataType` VARCHAR(100),
  `Value` VARCHAR(200),
  PRIMARY KEY (ID)
);
CREATE TABLE BP_SheetEvent (
  `EventID` INT NOT NULL AUTO_INCREMENT,
  `SheetTypeID` INT,
  `SheetID` INT,
  `EventTypeID` INT,
  `EventName` VARCHAR(100),
  `EventDate` DATETIME,
  `UserID` INT,
  `UserName` VARCHAR(100),
  `Remark` VARCHAR(500),
  PRIMARY KEY (EventID)
);
CREATE TABLE FOD_Company (
  `ID` INT NOT NULL,
  `Code` VARCHAR(100),
  `Name` VARCHAR(100),
  `Address` VARCHAR(200),
  `Tel` VARCHAR(200),
  PRIMARY KEY (ID)
);
CREATE TABLE FOD_Parameter (
  `ID` INT NOT NULL AUTO_INCREMENT,
  `LocID` INT,
  `ParaCode` VARCHAR(100),
  `ParaDescribe` VARCHAR(100),
  `DefaultValue` VARCHAR(200),
  `IsUse` TINYINT(1),
  `ShowOrder` INT,
  PRIMARY KEY (ID)
);
CREATE TABLE FOD_Area (
  `ID` INT NOT NULL,
  `Code` VARCHAR(100),
  `Name` VARCHAR(100),
  `ParentID` INT,
  `IsDeleted` TINYINT(1),
  PRIMARY KEY (ID)
);
CREATE TABLE FOD_Region (
  `ID` INT NOT NULL,
  `Code` VARCHAR(100),
  `Name` VARCHAR(100),
  `IsDeleted` TINYINT(1),
  PRIMARY KEY (ID)
);
CREATE TABLE FOD_PosType (
  `ID` INT NOT NULL,
  `Code` VARCHAR(100),
  `Name` VARCHAR(100),
  `IsDisc` TINYINT(1),
  `IsDeleted` TINYINT(1),
  PRIMARY KEY (ID)
);
CREATE TABLE FOD_PosType2 (
  `ID` INT NOT NULL,
  `Code` VARCHAR(100),
  `Name` VARCHAR(100),
  `IsDeleted` TINYINT(1),
  PRIMARY KEY (ID)
);
CREATE TABLE FOD_PosType3 (
  `ID` INT NOT NULL,
  `Code` VARCHAR(100),
  `Name` VARCHAR(100),
  `IsDeleted` TINYINT(1),
  PRIMARY KEY (ID)
);
CREATE TABLE FOD_StorageType (
  `ID` INT NOT NULL,
  `Code` VARCHAR(100),
  `Name` VARCHAR(100),
  `IsDeleted` TINYINT(1),
  PRIMARY KEY (ID)
);
CREATE TABLE FOT_Organization (
  `OrgID` INT NOT NULL,
  `OrgCode` VARCHAR(100),
  `OrgName` VARCHAR(100),
  `IsDeleted` TINYINT(1),
  PRIMARY KEY (OrgID)
);
CREATE TABLE FOT_Location (
  `LocID` INT NOT NULL,
  `LocCode` VARCHAR(100),
  `LocName` VARCHAR(100),
  `OrgID` INT,
  `AreaID` INT,
  `RegionID` INT,
  `Address` VARCHAR(200),
  `Tel` VARCHAR(100),
  `IsClosed` TINYINT(1),
  `IsDeleted` TINYINT(1),
  PRIMARY KEY (LocID)
);
CREATE TABLE FOT_Storage (
  `StoID` INT NOT NULL,
  `StoCode` VARCHAR(100),
  `StoName` VARCHAR(100),
  `LocID` INT,
  `StoTypeID` INT,
  `AreaID` INT,
  `IsNegativeStock` TINYINT(1),
  `IsGradeLimit` TINYINT(1),
  `IsClosed` TINYINT(1),
  `IsDeleted` TINYINT(1),
  `Remark` VARCHAR(500),
  PRIMARY KEY (StoID)
);
CREATE TABLE FOR_LocationStorage (
  `LocID` INT NOT NULL,
  `StoID` INT NOT NULL,
  PRIMARY KEY (LocID, StoID)
);
CREATE TABLE FOR_StorageBrand (
  `StoID` INT NOT NULL,
  `BrandID` INT NOT NULL,
  PRIMARY KEY (StoID, BrandID)
);
CREATE TABLE FOT_Pos (
  `PosID` INT NOT NULL,
  `PosCode` VARCHAR(100),
  `PosName` VARCHAR(100),
  `LocID` INT,
  `AreaID` INT,
  `PosTypeID` INT,
  `PosTypeID2` VARCHAR(100),
  `PosTypeID3` VARCHAR(100),
  `SpentPoint` DECIMAL(18,2),
  `OpenDate` DATETIME,
  `Address` VARCHAR(200),
  `Tel` VARCHAR(100),
  `IsClosed` TINYINT(1),
  `IsDeleted` TINYINT(1),
  `Remark` VARCHAR(500),
  `PosPrinter` VARCHAR(200),
  `BillHeader` TEXT,
  `BillBottom` TEXT,
  PRIMARY KEY (PosID)
);
CREATE TABLE FOT_PosGatherInfo (
  `PosID` INT NOT NULL,
  `GatherDate` DATETIME,
  `GatherUserID` INT,
  `Remark` VARCHAR(500),
  PRIMARY KEY (PosID)
);
CREATE TABLE FOR_PosStorage (
  `PosID` INT NOT NULL,
  `StoID` INT NOT NULL,
  `IsDefault` TINYINT(1),
  PRIMARY KEY (PosID, StoID)
);
CREATE TABLE FOT_PosTeam (
  `TeamID` INT NOT NULL,
  `PosID` INT,
  `TeamCode` VARCHAR(100),
  `TeamName` VARCHAR(100),
  `BeginTime` VARCHAR(200),
  `EndTime` VARCHAR(200),
  `IsDeleted` TINYINT(1),
  PRIMARY KEY (TeamID)
);
CREATE TABLE FOT_PosRegion (
  `ID` INT NOT NULL,
  `PosID` INT,
  `Code` VARCHAR(100),
  `Name` VARCHAR(100),
  `IsDeleted` TINYINT(1),
  PRIMARY KEY (ID)
);
CREATE TABLE FOT_PosGuide (
  `ID` INT NOT NULL,
  `PosID` INT,
  `Code` VARCHAR(100),
  `Name` VARCHAR(100),
  `RegionID` INT,
  `StoID` INT,
  `Mobile` VARCHAR(100),
  `IsDeleted` TINYINT(1),
  PRIMARY KEY (ID)
);
CREATE TABLE FOT_PosPayment (
  `PaymentID` INT NOT NULL,
  `PosID` INT,
  `PaymentCode` VARCHAR(100),
  `PaymentName` VARCHAR(100),
  `PaymentType` VARCHAR(100),
  `IsDefault` TINYINT(1),
  `Isperform` TINYINT(1),
  `IsChange` TINYINT(1),
  `IsUse` TINYINT(1),
  `IsDeleted` TINYINT(1),
  `ShowOrder` INT,
  PRIMARY KEY (PaymentID)
);
CREATE TABLE FOR_PosParameters (
  `ID` INT NOT NULL AUTO_INCREMENT,
  `PosID` INT,
  `ParaCode` VARCHAR(100),
  `ParaName` VARCHAR(100),
  `DefaultTag` VARCHAR(100),
  `DefaultValue` VARCHAR(200),
  `Template` VARCHAR(100),
  `IsModify` TINYINT(1),
  `ShowOrder` INT,
  PRIMARY KEY (ID)
);
CREATE TABLE FOR_PosPrintTemplate (
  `ID` INT NOT NULL AUTO_INCREMENT,
  `PosID` INT,
  `Code` VARCHAR(100),
  `Name` VARCHAR(100),
  `Template` TEXT,
  `IsEnable` TINYINT(1),
  PRIMARY KEY (ID)
);
CREATE TABLE FOR_PosUser (
  `ID` INT NOT NULL AUTO_INCREMENT,
  `PosID` INT,
  `UserID` INT,
  `LocID` INT,
  `Cashier` INT,
  `MinDiscount` DECIMAL(18,4),
  `IsDeleted` TINYINT(1),
  `Return` TINYINT(1),
  `RePrint` TINYINT(1),
  `CancelSheet` TINYINT(1),
  `ModData` TINYINT(1),
  `DailyState` TINYINT(1),
  `CancelDailyState` TINYINT(1),
  PRIMARY KEY (ID)
);
CREATE TABLE FOT_User (
  `UserID` INT NOT NULL,
  `UserCode` VARCHAR(100),
  `UserName` VARCHAR(100),
  `Password` VARCHAR(100),
  `LocID` INT,
  `OrgID` INT,
  `IsSys` TINYINT(1),
  `IsDeleted` TINYINT(1),
  `Mobile` VARCHAR(100),
  `Remark` VARCHAR(500),
  PRIMARY KEY (UserID)
);
CREATE TABLE FOT_Role (
  `RoleID` INT NOT NULL,
  `RoleCode` VARCHAR(100),
  `RoleName` VARCHAR(100),
  `IsDeleted` TINYINT(1),
  PRIMARY KEY (RoleID)
);
CREATE TABLE FOR_UserRole (
  `UserID` INT NOT NULL,
  `RoleID` INT NOT NULL,
  PRIMARY KEY (UserID, RoleID)
);
CREATE TABLE FOT_Function (
  `FuncID` INT NOT NULL,
  `FuncCode` VARCHAR(100),
  `FuncName` VARCHAR(100),
  `ParentID` INT,
  `ShowOrder` INT,
  PRIMARY KEY (FuncID)
);
CREATE TABLE FOR_RoleFunction (
  `RoleID` INT NOT NULL,
  `FuncID` INT NOT NULL,
  PRIMARY KEY (RoleID, FuncID)
);
CREATE TABLE FOR_UserFunction (
  `UserID` INT NOT NULL,
  `FuncID` INT NOT NULL,
  PRIMARY KEY (UserID, FuncID)
);
CREATE TABLE FOR_UserStorage (
  `UserID` INT NOT NULL,
  `StoID` INT NOT NULL,
  PRIMARY KEY (UserID, StoID)
);
CREATE TABLE FOT_RelatedUnit (
  `RelID` INT NOT NULL,
  `RelCode` VARCHAR(100),
  `RelName` VARCHAR(100),
  `CSTypeID` VARCHAR(200),
  `UnitTypeID` INT,
  `UnitSubTypeID` INT,
  `DBConn` VARCHAR(100),
  `IsDeleted` TINYINT(1),
  PRIMARY KEY (RelID)
);
CREATE TABLE FOT_GoodsDomain (
  `GoodsGroupID` INT NOT NULL,
  `StoID` INT NOT NULL,
  `DomainID` INT,
  `OperateType` INT,
  PRIMARY KEY (GoodsGroupID, StoID)
);
CREATE TABLE FGD_Brand (
  `ID` INT NOT NULL,
  `Code` VARCHAR(100),
  `Name` VARCHAR(100),
  `HelpCode` VARCHAR(100),
  `IsDeleted` TINYINT(1),
  PRIMARY KEY (ID)
);
CREATE TABLE FGD_BrandBigType (
  `ID` INT NOT NULL,
  `Code` VARCHAR(100),
  `Name` VARCHAR(100),
  `IsDeleted` TINYINT(1),
  PRIMARY KEY (ID)
);
CREATE TABLE FGD_BrandMidType (
  `ID` INT NOT NULL,
  `Code` VARCHAR(100),
  `Name` VARCHAR(100),
  `IsDeleted` TINYINT(1),
  PRIMARY KEY (ID)
);
CREATE TABLE FGD_BrandSmallType (
  `ID` INT NOT NULL,
  `Code` VARCHAR(100),
  `Name` VARCHAR(100),
  `IsDeleted` TINYINT(1),
  PRIMARY KEY (ID)
);
CREATE TABLE FGD_ChannelType (
  `ID` INT NOT NULL,
  `Code` VARCHAR(100),
  `Name` VARCHAR(100),
  `IsDeleted` TINYINT(1),
  PRIMARY KEY (ID)
);
CREATE TABLE FGD_DecadeType (
  `ID` INT NOT NULL,
  `Code` VARCHAR(100),
  `Name` VARCHAR(100),
  `IsDeleted` TINYINT(1),
  PRIMARY KEY (ID)
);
CREATE TABLE FGD_DivisionType (
  `ID` INT NOT NULL,
  `Code` VARCHAR(100),
  `Name` VARCHAR(100),
  `IsDeleted` TINYINT(1),
  PRIMARY KEY (ID)
);
CREATE TABLE FGD_GenderType (
  `ID` INT NOT NULL,
  `Code` VARCHAR(100),
  `Name` VARCHAR(100),
  `IsDeleted` TINYINT(1),
  PRIMARY KEY (ID)
);
CREATE TABLE FGD_GoodsColor (
  `ID` INT NOT NULL,
  `Code` VARCHAR(100),
  `Name` VARCHAR(100),
  `HelpCode` VARCHAR(100),
  `ColorGroupID` INT,
  `IsDeleted` TINYINT(1),
  PRIMARY KEY (ID)
);
CREATE TABLE FGD_PostSeasonType (
  `ID` INT NOT NULL,
  `Code` VARCHAR(100),
  `Name` VARCHAR(100),
  `IsDeleted` TINYINT(1),
  PRIMARY KEY (ID)
);
CREATE TABLE FGD_SeasonType (
  `ID` INT NOT NULL,
  `Code` VARCHAR(100),
  `Name` VARCHAR(100),
  `IsDeleted` TINYINT(1),
  PRIMARY KEY (ID)
);
CREATE TABLE FGD_SeriesType (
  `ID` INT NOT NULL,
  `Code` VARCHAR(100),
  `Name` VARCHAR(100),
  `IsDeleted` TINYINT(1),
  PRIMARY KEY (ID)
);
CREATE TABLE FGD_StoryType (
  `ID` INT NOT NULL,
  `Code` VARCHAR(100),
  `Name` VARCHAR(100),
  `IsDeleted` TINYINT(1),
  PRIMARY KEY (ID)
);
CREATE TABLE FGD_FabricType (
  `ID` INT NOT NULL,
  `Code` VARCHAR(100),
  `Name` VARCHAR(100),
  `IsDeleted` TINYINT(1),
  PRIMARY KEY (ID)
);
CREATE TABLE FGT_GoodsGroup (
  `GoodsGroupID` INT NOT NULL,
  `GoodsGroupCode` VARCHAR(100),
  `GoodsGroupName` VARCHAR(100),
  `HelpCode` VARCHAR(100),
  `Unit` VARCHAR(100),
  `RelID` INT,
  `ColorGroupID` INT,
  `GSizeGID` INT,
  `VIPPrice` DECIMAL(18,2),
  `Price` DECIMAL(18,2),
  `GoodsProperty3` INT,
  `GoodsStatusID` INT,
  `BrandID` INT,
  `OnLineDate` DATETIME,
  `IsDeleted` TINYINT(1),
  PRIMARY KEY (GoodsGroupID)
);
CREATE TABLE FGR_GoodsGroupSize (
  `SizeID` INT NOT NULL,
  `GSizeGID` INT,
  `SizeCode` VARCHAR(100),
  `SizeName` VARCHAR(100),
  `ShowOrder` INT,
  PRIMARY KEY (SizeID)
);
CREATE TABLE FGT_Goods (
  `GoodsID` INT NOT NULL,
  `GoodsCode` VARCHAR(100),
  `GoodsName` VARCHAR(100),
  `GoodsGroupID` INT,
  `ColorID` INT,
  `Color` VARCHAR(100),
  `Unit` VARCHAR(100),
  `Price` DECIMAL(18,2),
  `BuyPrice` DECIMAL(18,2),
  `BrandID` INT,
  `DivisionID` INT,
  `BBTypeID` INT,
  `BMTypeID` INT,
  `BSTypeID` INT,
  `SeriesID` INT,
  `PostSeasonID` INT,
  `DecadeID` INT,
  `SeasonID` INT,
  `GenderID` INT,
  `StoryID` INT,
  `ChannelID` INT,
  `FabricID` INT,
  `IsNoGoods` TINYINT(1),
  `GoodsProperty1` INT,
  `GoodsProperty2` INT,
  `GoodsProperty3` INT,
  `HelpCode` VARCHAR(100),
  `OnLineDate` DATETIME,
  `IsDeleted` TINYINT(1),
  PRIMARY KEY (GoodsID)
);
CREATE TABLE FGT_GoodsCode (
  `GCodeID` INT NOT NULL,
  `GCodeCode` VARCHAR(100),
  `GoodsID` INT,
  `GSizeID` INT,
  `BarCode` VARCHAR(100),
  `Price` DECIMAL(18,2),
  `Discount` DECIMAL(18,4),
  `IsDeleted` TINYINT(1),
  PRIMARY KEY (GCodeID)
);
CREATE TABLE FGT_GoodsCode_StoPrice (
  `GCodeID` INT NOT NULL,
  `StoID` INT NOT NULL,
  `Price` DECIMAL(18,2),
  `VIPPrice` DECIMAL(18,2),
  `IsSetSpecial` TINYINT(1),
  PRIMARY KEY (GCodeID, StoID)
);
CREATE TABLE FCD_CardType (
  `ID` INT NOT NULL,
  `Code` VARCHAR(100),
  `Name` VARCHAR(100),
  `PeriodDate` INT,
  `IsShare` TINYINT(1),
  `IsVisible` TINYINT(1),
  `OneAmount` DECIMAL(18,2),
  `IsAutoOpen` TINYINT(1),
  `Discount` DECIMAL(18,4),
  `IsDeleted` TINYINT(1),
  PRIMARY KEY (ID)
);
CREATE TABLE FCT_VIP (
  `VIPID` INT NOT NULL,
  `VIPCode` VARCHAR(100),
  `VIPName` VARCHAR(100),
  `Sex` VARCHAR(100),
  `Birthday` DATETIME,
  `Mobile` VARCHAR(100),
  `Tel` VARCHAR(100),
  `HelpCode` VARCHAR(100),
  `WXUserName` VARCHAR(100),
  `LocID` INT,
  `AreaID` INT,
  `RegionID` INT,
  `Address` VARCHAR(200),
  `Status` INT,
  `CreateDate` DATETIME,
  `Remark` VARCHAR(500),
  `Province` VARCHAR(100),
  `City` VARCHAR(100),
  `Country` VARCHAR(100),
  `ZipCode` VARCHAR(100),
  `Email` VARCHAR(100),
  `Fax` VARCHAR(100),
  `IC` VARCHAR(100),
  `Password` VARCHAR(100),
  `IsUsePassword` TINYINT(1),
  PRIMARY KEY (VIPID)
);
CREATE TABLE FCT_Card (
  `CardID` INT NOT NULL,
  `CardCode` VARCHAR(100),
  `CardTypeID` INT,
  `VIPID` INT,
  `CardStatusID` INT,
  `CreateDate` DATETIME,
  `ValidDate` DATETIME,
  `LocID` INT,
  `PosID` INT,
  `Remark` VARCHAR(500),
  PRIMARY KEY (CardID)
);
CREATE TABLE VC_ValueCard (
  `VCID` INT NOT NULL,
  `VCCode` VARCHAR(100),
  `SerialNum` VARCHAR(100),
  `CardNum` VARCHAR(100),
  `TypeID` INT,
  `CardID` INT,
  `StatusID` INT,
  `Balance` DECIMAL(18,2),
  `ClientName` VARCHAR(100),
  `ClientMobile` VARCHAR(100),
  `ClientBirthday` DATETIME,
  `ClientCardNo` VARCHAR(100),
  `SheetLocID` INT,
  `PosID` INT,
  `CreateDate` DATETIME,
  `ValidDate` DATETIME,
  `Remark` VARCHAR(500),
  PRIMARY KEY (VCID)
);
CREATE TABLE VC_ValueCardOfPromotion (
  `ID` INT NOT NULL AUTO_INCREMENT,
  `AccDate` DATETIME,
  `LocID` INT,
  `UserID` INT,
  `SheetTypeID` INT,
  `SheetID` INT,
  `DetailID` INT,
  `SheetCode` VARCHAR(100),
  `StatusID` INT,
  `VCID` INT,
  `AddBalance` DECIMAL(18,2),
  `PSheetID` INT,
  `PDetailID` INT,
  `PromPlan` VARCHAR(100),
  `PromPlanName` VARCHAR(100),
  PRIMARY KEY (ID)
);
CREATE TABLE BD_ValueCardType (
  `ID` INT NOT NULL,
  `Code` VARCHAR(100),
  `Name` VARCHAR(100),
  `GCodeID` INT,
  `FaceValue` DECIMAL(18,2),
  `IsShare` VARCHAR(5),
  `IsDeleted` TINYINT(1),
  `LimitTypeID` INT,
  `MinCharge` DECIMAL(18,2),
  `MaxCharge` DECIMAL(18,2),
  PRIMARY KEY (ID)
);
CREATE TABLE VC_BalanceCombineSheet (
  `SheetID` INT NOT NULL,
  `SheetCode` VARCHAR(100),
  `SheetDate` DATETIME,
  `AccDate` DATETIME,
  `MakerID` INT,
  `AuditorID` INT,
  `SheetLocID` INT,
  `StatusID` INT,
  `PosID` INT,
  `MainVCID` INT,
  `PrintCount` INT,
  `Remark` VARCHAR(500),
  `Description` VARCHAR(500),
  PRIMARY KEY (SheetID)
);
CREATE TABLE VC_BalanceCombineDetail (
  `SheetID` INT NOT NULL,
  `DetailID` INT NOT NULL,
  `VCID` INT,
  `CardNum` VARCHAR(100),
  `SerialNum` VARCHAR(100),
  `TypeID` INT,
  `ClientName` VARCHAR(100),
  `ClientMobile` VARCHAR(100),
  `ClientBirthday` DATETIME,
  `ClientCardNo` VARCHAR(100),
  `Balance` DECIMAL(18,2),
  `ShowOrder` INT,
  PRIMARY KEY (SheetID, DetailID)
);
CREATE TABLE VC_Coupons (
  `CouponsID` INT NOT NULL,
  `CouponsCode` VARCHAR(100),
  `CouponsName` VARCHAR(100),
  `CouponsType` INT,
  `LowSaleNum` DECIMAL(18,2),
  `ReducePrice` DECIMAL(18,2),
  `CheckGoods` INT,
  `TimeRange` INT,
  `DayNum` INT,
  `BeginDate` DATETIME,
  `EndDate` DATETIME,
  `TotalNum` INT,
  `Received` INT,
  `StatusID` INT,
  `IsDeleted` TINYINT(1),
  `Remark` VARCHAR(500),
  PRIMARY KEY (CouponsID)
);
CREATE TABLE VC_CouponsRang (
  `ID` INT NOT NULL AUTO_INCREMENT,
  `CouponsID` INT,
  `RangeID` INT,
  `RangeCode` VARCHAR(100),
  `TypeID` INT,
  `TypeCode` VARCHAR(100),
  `TypeName` VARCHAR(100),
  PRIMARY KEY (ID)
);
CREATE TABLE VC_VipCoupon (
  `CouponID` INT NOT NULL,
  `CouponCode` VARCHAR(100),
  `CouponsID` INT,
  `CardID` INT,
  `TimeRange` INT,
  `BeginDate` DATETIME,
  `EndDate` DATETIME,
  `IsUse` INT,
  `IsDeleted` INT,
  `UseSheetID` INT,
  `CouponRemark` VARCHAR(500),
  `ReceiveDate` DATETIME,
  `ReceiveSheetID` INT,
  PRIMARY KEY (CouponID)
);
-- Welfare packs (福利包): a set of coupons a member receives with a sale (retail sheet, key M).
CREATE TABLE VC_Welfare (
  `WelfareID` INT NOT NULL,
  `WelfareCode` VARCHAR(100),
  `WelfareName` VARCHAR(100),
  `LocID` INT,
  `BeginDate` DATETIME,
  `EndDate` DATETIME,
  `StatusID` INT,
  `IsDeleted` TINYINT(1),
  `Remark` VARCHAR(500),
  PRIMARY KEY (WelfareID)
);
CREATE TABLE VC_WelfareDetail (
  `WelfareID` INT NOT NULL,
  `CouponsID` INT NOT NULL,
  `Quantity` INT,
  PRIMARY KEY (WelfareID, CouponsID)
);
CREATE TABLE BRR_PosCoupons (
  `CouponsID` INT NOT NULL,
  `PosID` INT NOT NULL,
  PRIMARY KEY (CouponsID, PosID)
);
CREATE TABLE BD_Dict (
  `ID` INT NOT NULL,
  `TypeCode` VARCHAR(100),
  `Code` VARCHAR(100),
  `Name` VARCHAR(100),
  `Tag` VARCHAR(100),
  `IsDeleted` TINYINT(1),
  PRIMARY KEY (ID)
);
CREATE TABLE BD_Rang (
  `RangeID` INT NOT NULL,
  `RangeCode` VARCHAR(100),
  `RangeName` VARCHAR(100),
  `RangeSql` TEXT,
  `ShowOrder` INT,
  PRIMARY KEY (RangeID)
);
CREATE TABLE BRD_ModPriceReason (
  `ID` INT NOT NULL,
  `Code` VARCHAR(100),
  `Name` VARCHAR(100),
  `IsDeleted` TINYINT(1),
  PRIMARY KEY (ID)
);
CREATE TABLE BAT_PosCardRule (
  `ID` INT NOT NULL AUTO_INCREMENT,
  `PosID` INT,
  `CardTypeID` INT,
  `Amount` DECIMAL(18,2),
  `Rate` DECIMAL(18,4),
  `IsEffect` TINYINT(1),
  PRIMARY KEY (ID)
);
CREATE TABLE BAT_OrgCardRule (
  `ID` INT NOT NULL AUTO_INCREMENT,
  `OrgID` INT,
  `CardTypeID` INT,
  `Amount` DECIMAL(18,2),
  `Rate` DECIMAL(18,4),
  `IsEffect` TINYINT(1),
  PRIMARY KEY (ID)
);
CREATE TABLE BAT_VIPDiscountSheet (
  `SheetID` INT NOT NULL,
  `SheetCode` VARCHAR(100),
  `SheetDate` DATETIME,
  `BeginDate` DATETIME,
  `EndDate` DATETIME,
  `StatusID` INT,
  `IsEffect` TINYINT(1),
  `OperateType` INT,
  `BirthDayDiscount` DECIMAL(18,4),
  `MakerID` INT,
  `AuditorID` INT,
  `Remark` VARCHAR(500),
  PRIMARY KEY (SheetID)
);
CREATE TABLE BAT_VIPDiscountDetail (
  `SheetID` INT NOT NULL,
  `DetailID` INT NOT NULL,
  `RangeID` INT,
  `TypeID` INT,
  `TypeCode` VARCHAR(100),
  `TypeName` VARCHAR(100),
  `Rate` DECIMAL(18,4),
  `DateTypeID` INT,
  `ActivityDate` DATETIME,
  PRIMARY KEY (SheetID, DetailID)
);
CREATE TABLE BAR_CTypeVIPDis (
  `SheetID` INT NOT NULL,
  `TypeID` INT NOT NULL,
  PRIMARY KEY (SheetID, TypeID)
);
CREATE TABLE BAR_PosVIPDiscount (
  `SheetID` INT NOT NULL,
  `PosID` INT NOT NULL,
  PRIMARY KEY (SheetID, PosID)
);
CREATE TABLE BAT_VIPPointSheet (
  `SheetID` INT NOT NULL,
  `SheetCode` VARCHAR(100),
  `SheetDate` DATETIME,
  `BeginDate` DATETIME,
  `EndDate` DATETIME,
  `StatusID` INT,
  `Remark` VARCHAR(500),
  PRIMARY KEY (SheetID)
);
CREATE TABLE BAT_VIPPointDetail (
  `SheetID` INT NOT NULL,
  `DetailID` INT NOT NULL,
  `RangeID` INT,
  `TypeID` INT,
  `TypeCode` VARCHAR(100),
  `TypeName` VARCHAR(100),
  `Rate` DECIMAL(18,4),
  `Amount` DECIMAL(18,2),
  `Points` DECIMAL(18,4),
  PRIMARY KEY (SheetID, DetailID)
);
CREATE TABLE BAT_VIPPointSheet_CardType (
  `SheetID` INT NOT NULL,
  `TypeID` INT NOT NULL,
  PRIMARY KEY (SheetID, TypeID)
);
CREATE TABLE BAT_VIPPointSheet_Pos (
  `SheetID` INT NOT NULL,
  `PosID` INT NOT NULL,
  PRIMARY KEY (SheetID, PosID)
);
CREATE TABLE BRT_PosSheet (
  `SheetID` INT NOT NULL,
  `SheetCode` VARCHAR(100),
  `SheetDate` DATETIME,
  `AccDate` DATETIME,
  `SheetLocID` INT,
  `MakerID` INT,
  `AuditorID` INT,
  `StatusID` INT,
  `StoID` INT,
  `PosID` INT,
  `TeamID` INT,
  `WeatherID` INT,
  `PosWorkID` INT,
  `CardID` INT,
  `GuideUserID` INT,
  `RegionID` INT,
  `SaleModelD` INT,
  `IsAcc` TINYINT(1),
  `Quantity` DECIMAL(18,4),
  `Amount` DECIMAL(18,2),
  `DiscountAmount` DECIMAL(18,2),
  `RemoveCoin` DECIMAL(18,2),
  `PayAmount` DECIMAL(18,2),
  `ChangeAmount` DECIMAL(18,2),
  `CurrencyAmount` DECIMAL(18,2),
  `Nonperformance` DECIMAL(18,2),
  `PointsSum` DECIMAL(18,4),
  `VIPPoint` DECIMAL(18,4),
  `BillCode` VARCHAR(100),
  `WelfareID` INT,
  `PSheetPromPlan` VARCHAR(100),
  `PrintCount` INT,
  `Remark` VARCHAR(500),
  `Description` VARCHAR(500),
  PRIMARY KEY (SheetID)
);
CREATE TABLE BRT_PosSheetDetail (
  `SheetID` INT NOT NULL,
  `DetailID` INT NOT NULL,
  `GCodeID` INT,
  `BarCode` VARCHAR(100),
  `Price` DECIMAL(18,2),
  `Quantity` DECIMAL(18,4),
  `Discount` DECIMAL(18,4),
  `DiscountPrice` DECIMAL(18,2),
  `Amount` DECIMAL(18,2),
  `DiscountAmount` DECIMAL(18,2),
  `RefPrice` DECIMAL(18,2),
  `BusiTypeId` INT,
  `ModPriceReason` INT,
  `GuideUserID` INT,
  `RegionID` INT,
  `PromQuantity` DECIMAL(18,4),
  `PSheetID` VARCHAR(100),
  `PDetailID` INT,
  `PSheetCode` VARCHAR(100),
  `PSheetPromPlan` VARCHAR(100),
  `PModeID` VARCHAR(100),
  `IsSetSpecial` TINYINT(1),
  `Points` DECIMAL(18,4),
  `Nonperformance` DECIMAL(18,2),
  `VCSerialNum` VARCHAR(100),
  `OperateType` INT,
  `DomainID` INT,
  `GoodsGroupID` INT,
  `RelID` INT,
  `GoodsProperty3` INT,
  `WelfareID` INT,
  `ShowOrder` INT,
  `Remark` VARCHAR(500),
  `Description` VARCHAR(500),
  PRIMARY KEY (SheetID, DetailID)
);
CREATE TABLE BRT_PosSheetPay (
  `SheetID` INT NOT NULL,
  `DetailID` INT NOT NULL,
  `PaymentID` INT,
  `PaymentCode` VARCHAR(100),
  `PaymentType` VARCHAR(100),
  `PayAmount` DECIMAL(18,2),
  `CurrencyAmount` DECIMAL(18,2),
  `NoChangeAmount` DECIMAL(18,2),
  `ChangeAmount` DECIMAL(18,2),
  `Points` DECIMAL(18,4),
  `CardNum` VARCHAR(100),
  `VCSerialNum` VARCHAR(100),
  `Param1` VARCHAR(100),
  `Param2` VARCHAR(100),
  `Isperform` TINYINT(1),
  `ShowOrder` INT,
  `Remark` VARCHAR(500),
  PRIMARY KEY (SheetID, DetailID)
);
CREATE TABLE BRT_PosSheetCoupon (
  `SheetID` INT NOT NULL,
  `CouponID` INT NOT NULL,
  PRIMARY KEY (SheetID, CouponID)
);
CREATE TABLE BRT_SendCoupon (
  `ID` INT NOT NULL AUTO_INCREMENT,
  `SheetID` INT,
  `CardID` INT,
  `CardNum` VARCHAR(100),
  `CouponsID` INT,
  `CouponID` INT,
  `WelfareID` INT,
  `PSheetPromPlan` VARCHAR(100),
  `Quantity` DECIMAL(18,4),
  `SendDate` DATETIME,
  PRIMARY KEY (ID)
);
CREATE TABLE BRT_PosDayEnd (
  `PosID` INT NOT NULL,
  `PosDate` DATETIME NOT NULL,
  `PosTime` DATETIME,
  `IsEnd` TINYINT(1),
  `IsAuto` TINYINT(1),
  PRIMARY KEY (PosID, PosDate)
);
CREATE TABLE BRT_PosWorkLog (
  `PosWorkID` INT NOT NULL AUTO_INCREMENT,
  `PosID` INT,
  `TeamID` INT,
  `UserID` INT,
  `WorkDate` DATETIME,
  `BeginDate` DATETIME,
  `EndDate` DATETIME,
  `OffWorkDate` DATETIME,
  `IsEnd` TINYINT(1),
  `WeatherID` INT,
  PRIMARY KEY (PosWorkID)
);
CREATE TABLE BRT_CashAccSheet (
  `SheetID` INT NOT NULL,
  `SheetCode` VARCHAR(100),
  `SheetDate` DATETIME,
  `AccDate` DATETIME,
  `TeamID` INT,
  `MakerID` INT,
  `AuditorID` INT,
  `SheetLocID` INT,
  `StatusID` INT,
  `BeginAmount` DECIMAL(18,2),
  `AccAmount` DECIMAL(18,2),
  `OKAmount` DECIMAL(18,2),
  `DiffAmount` DECIMAL(18,2),
  `IsAcc` INT,
  `IsSaveAmount` TINYINT(1),
  `PrintCount` INT,
  `ShowOrder` INT,
  `Remark` VARCHAR(500),
  PRIMARY KEY (SheetID)
);
CREATE TABLE BRT_CashAccDetail (
  `SheetID` INT NOT NULL,
  `DetailID` INT NOT NULL,
  `PaymentID` INT,
  `AccAmount` DECIMAL(18,2),
  `OKAmount` DECIMAL(18,2),
  `DiffAmount` DECIMAL(18,2),
  `ShowOrder` INT,
  `Remark` VARCHAR(500),
  PRIMARY KEY (SheetID, DetailID)
);
CREATE TABLE BRT_PromotionSheet (
  `SheetID` INT NOT NULL,
  `SheetCode` VARCHAR(100),
  `SheetDate` DATETIME,
  `AccDate` DATETIME,
  `SheetLocID` INT,
  `MakerID` INT,
  `AuditorID` INT,
  `StatusID` INT,
  `ModeID` INT,
  `PromTypeID` INT,
  `DiscTypeID` INT,
  `PromPlan` VARCHAR(100),
  `PromPlanName` VARCHAR(100),
  `BeginDate` DATETIME,
  `EndDate` DATETIME,
  `IsEffect` TINYINT(1),
  `IsVisible` TINYINT(1),
  `OperateType` INT,
  `GiftsCondition` DECIMAL(18,2),
  `GiftsFull` DECIMAL(18,2),
  `GiftsGain` DECIMAL(18,2),
  `GiftsLimit` DECIMAL(18,2),
  `GiftsMultiple` INT,
  `LimitCondition` INT,
  `LimitLower` DECIMAL(18,2),
  `LimitUpper` DECIMAL(18,2),
  `TotalBenefits` DECIMAL(18,2),
  `PrintCount` INT,
  `Remark` VARCHAR(500),
  `Description` VARCHAR(500),
  PRIMARY KEY (SheetID)
);
CREATE TABLE BRT_PromotionRang1 (
  `SheetID` INT NOT NULL,
  `DetailID` INT NOT NULL,
  `RangeID` INT,
  `RangeCode` VARCHAR(100),
  `TypeID` INT,
  `TypeCode` VARCHAR(100),
  `TypeCode2` VARCHAR(100),
  `TypeName` VARCHAR(100),
  `PromTypeID` INT,
  `Price` DECIMAL(18,2),
  `NetPrice` DECIMAL(18,2),
  `Quantity` DECIMAL(18,4),
  `Value` DECIMAL(18,4),
  `Value1` DECIMAL(18,4),
  `Value2` DECIMAL(18,4),
  `UnitRatio` DECIMAL(18,4),
  `GiftsCondition` DECIMAL(18,2),
  `ShowOrder` INT,
  PRIMARY KEY (SheetID, DetailID)
);
CREATE TABLE BRT_PromotionRang2 (
  `SheetID` INT NOT NULL,
  `DetailID` INT NOT NULL,
  `RangeID` INT,
  `RangeCode` VARCHAR(100),
  `TypeID` INT,
  `TypeCode` VARCHAR(100),
  `TypeName` VARCHAR(100),
  `Value` DECIMAL(18,4),
  `ShowOrder` INT,
  PRIMARY KEY (SheetID, DetailID)
);
CREATE TABLE BRT_PromotionGifts (
  `SheetID` INT NOT NULL,
  `DetailID` INT NOT NULL,
  `RangeID` INT,
  `RangeCode` VARCHAR(100),
  `TypeID` INT,
  `TypeCode` VARCHAR(100),
  `TypeName` VARCHAR(100),
  `Price` DECIMAL(18,2),
  `NetPrice` DECIMAL(18,2),
  `Quantity` DECIMAL(18,4),
  `Value` DECIMAL(18,4),
  `ShowOrder` INT,
  PRIMARY KEY (SheetID, DetailID)
);
CREATE TABLE BRT_PromotionBind (
  `SheetID` INT NOT NULL,
  `DetailID` INT NOT NULL,
  `RangeID` INT,
  `RangeCode` VARCHAR(100),
  `TypeID` INT,
  `TypeCode` VARCHAR(100),
  `TypeName` VARCHAR(100),
  `IsMain` TINYINT(1),
  `Quantity` DECIMAL(18,4),
  `UnitRatio` DECIMAL(18,4),
  `Value` DECIMAL(18,4),
  `ShowOrder` INT,
  PRIMARY KEY (SheetID, DetailID)
);
CREATE TABLE BRT_PromotionDiscount (
  `SheetID` INT NOT NULL,
  `DetailID` INT NOT NULL,
  `TypeID` INT,
  `Value1` DECIMAL(18,4),
  `Value2` DECIMAL(18,4),
  `IsVisible` TINYINT(1),
  `ShowOrder` INT,
  PRIMARY KEY (SheetID, DetailID)
);
CREATE TABLE BRT_PromotionCoupons (
  `SheetID` INT NOT NULL,
  `DetailID` INT NOT NULL,
  `CouponsID` INT,
  `Value` DECIMAL(18,4),
  `ShowOrder` INT,
  PRIMARY KEY (SheetID, DetailID)
);
CREATE TABLE BRR_PosPromotion (
  `SheetID` INT NOT NULL,
  `PosID` INT NOT NULL,
  `IsVisible` TINYINT(1),
  PRIMARY KEY (SheetID, PosID)
);
CREATE TABLE BRR_CardTypePromotion (
  `SheetID` INT NOT NULL,
  `TypeID` INT NOT NULL,
  `IsVisible` TINYINT(1),
  PRIMARY KEY (SheetID, TypeID)
);
CREATE TABLE BRT_PromotionRetailSheet (
  `SheetID` INT NOT NULL,
  `SheetCode` VARCHAR(100),
  `SheetDate` DATETIME,
  `AccDate` DATETIME,
  `SheetLocID` INT,
  `MakerID` INT,
  `AuditorID` INT,
  `StatusID` INT,
  `BeginDate` DATETIME,
  `EndDate` DATETIME,
  `PromPlan` VARCHAR(100),
  `PromPlanName` VARCHAR(100),
  `PrintCount` INT,
  `Remark` VARCHAR(500),
  `Description` VARCHAR(500),
  PRIMARY KEY (SheetID)
);
CREATE TABLE BRT_PromotionRetailDetail (
  `SheetID` INT NOT NULL,
  `DetailID` INT NOT NULL,
  `GoodsID` INT,
  `GoodsGroupID` INT,
  `ColorID` INT,
  `Price` DECIMAL(18,2),
  `BalPrice` DECIMAL(18,2),
  `NewPrice` DECIMAL(18,2),
  `ShowOrder` INT,
  PRIMARY KEY (SheetID, DetailID)
);
CREATE TABLE BRT_PromotionRetailSheet_Sto (
  `SheetID` INT NOT NULL,
  `StoID` INT NOT NULL,
  `IsVisible` TINYINT(1),
  PRIMARY KEY (SheetID, StoID)
);
CREATE TABLE BRT_PromotionRetailSheet_Range (
  `SheetID` INT NOT NULL,
  `DetailID` INT NOT NULL,
  `RangeID` INT,
  `RangeCode` VARCHAR(100),
  `TypeID` INT,
  `TypeCode` VARCHAR(100),
  `TypeName` VARCHAR(100),
  `ShowOrder` INT,
  PRIMARY KEY (SheetID, DetailID)
);
CREATE TABLE BRT_PromotionRetailSheet_BigInterval (
  `SheetID` INT NOT NULL,
  `DetailID` INT NOT NULL,
  `BeginValue` DECIMAL(18,2),
  `EndValue` DECIMAL(18,2),
  `Value` DECIMAL(18,4),
  `ShowOrder` INT,
  PRIMARY KEY (SheetID, DetailID)
);
CREATE TABLE BRT_PromotionRetailSheet_SmallInterval (
  `SheetID` INT NOT NULL,
  `DetailID` INT NOT NULL,
  `BigDetailID` INT,
  `BeginValue` DECIMAL(18,2),
  `EndValue` DECIMAL(18,2),
  `Value` DECIMAL(18,4),
  `ShowOrder` INT,
  PRIMARY KEY (SheetID, DetailID)
);
CREATE TABLE BRT_DiscountAdjSheet (
  `SheetID` INT NOT NULL,
  `SheetCode` VARCHAR(100),
  `SheetDate` DATETIME,
  `AccDate` DATETIME,
  `MakerID` INT,
  `AuditorID` INT,
  `SheetLocID` INT,
  `StatusID` INT,
  `BeginDate` DATETIME,
  `EndDate` DATETIME,
  `PrintCount` INT,
  `Remark` VARCHAR(500),
  `Description` VARCHAR(500),
  PRIMARY KEY (SheetID)
);
CREATE TABLE BRT_DiscountAdjDetail (
  `SheetID` INT NOT NULL,
  `DetailID` INT NOT NULL,
  `GCodeID` INT,
  `Price` DECIMAL(18,2),
  `RefPrice` DECIMAL(18,2),
  `ShowOrder` SMALLINT,
  PRIMARY KEY (SheetID, DetailID)
);
CREATE TABLE BRR_DisAdjStorage (
  `SheetID` INT NOT NULL,
  `StoID` INT NOT NULL,
  PRIMARY KEY (SheetID, StoID)
);
CREATE TABLE BRT_ShopRatioSheet (
  `SheetID` INT NOT NULL,
  `SheetCode` VARCHAR(100),
  `SheetDate` DATETIME,
  `AccDate` DATETIME,
  `MakerID` INT,
  `AuditorID` INT,
  `SheetLocID` INT,
  `StatusID` INT,
  `PosID` INT,
  `SheetName` VARCHAR(100),
  `BeginDate` DATETIME,
  `EndDate` DATETIME,
  `PrintCount` INT,
  `Remark` VARCHAR(500),
  `Description` VARCHAR(500),
  PRIMARY KEY (SheetID)
);
CREATE TABLE BRT_ShopRatioDetail (
  `SheetID` INT NOT NULL,
  `DetailID` INT NOT NULL,
  `CardTypeID` INT,
  `Ratios` DECIMAL(18,4),
  `Points` DECIMAL(18,4),
  `ShowOrder` INT,
  PRIMARY KEY (SheetID, DetailID)
);
CREATE TABLE BRT_ActPointSheet (
  `SheetID` INT NOT NULL,
  `SheetCode` VARCHAR(100),
  `SheetDate` DATETIME,
  `AccDate` DATETIME,
  `PosID` INT,
  `StatusID` INT,
  `BeginDate` DATETIME,
  `EndDate` DATETIME,
  `MakerID` INT,
  `AuditorID` INT,
  `Remark` VARCHAR(500),
  PRIMARY KEY (SheetID)
);
CREATE TABLE BRT_ActPointDetail (
  `SheetID` INT NOT NULL,
  `DetailID` INT NOT NULL,
  `GoodsID` INT,
  `Points` DECIMAL(18,4),
  `ShowOrder` INT,
  PRIMARY KEY (SheetID, DetailID)
);
CREATE TABLE BRT_AfterSaleOrderSheet (
  `SheetID` INT NOT NULL,
  `SheetCode` VARCHAR(100),
  `SheetDate` DATETIME,
  `AccDate` DATETIME,
  `EditDate` DATETIME,
  `MakerID` INT,
  `AuditorID` INT,
  `ReviserID` INT,
  `SheetLocID` INT,
  `StatusID` INT,
  `PosID` INT,
  `VIPName` VARCHAR(100),
  `VipCode` VARCHAR(100),
  `Mobile` VARCHAR(100),
  `Quantity` DECIMAL(18,4),
  `Amount` DECIMAL(18,2),
  `PrintCount` INT,
  `Remark` VARCHAR(500),
  `Description` VARCHAR(500),
  PRIMARY KEY (SheetID)
);
CREATE TABLE BRT_AfterSaleOrderDetail (
  `SheetID` INT NOT NULL,
  `DetailID` INT NOT NULL,
  `GoodsID` INT,
  `GoodsGroupID` INT,
  `ColorID` INT,
  `RelID` INT,
  `Quantity` DECIMAL(18,4),
  `Amount` DECIMAL(18,2),
  `Describe` VARCHAR(500),
  `Result` VARCHAR(500),
  `ShowOrder` INT,
  `F1` DECIMAL(18,4),
  `F2` DECIMAL(18,4),
  `F3` DECIMAL(18,4),
  `F4` DECIMAL(18,4),
  `F5` DECIMAL(18,4),
  `F6` DECIMAL(18,4),
  `F7` DECIMAL(18,4),
  `F8` DECIMAL(18,4),
  `F9` DECIMAL(18,4),
  `F10` DECIMAL(18,4),
  `F11` DECIMAL(18,4),
  `F12` DECIMAL(18,4),
  `F13` DECIMAL(18,4),
  `F14` DECIMAL(18,4),
  `F15` DECIMAL(18,4),
  `F16` DECIMAL(18,4),
  `F17` DECIMAL(18,4),
  `F18` DECIMAL(18,4),
  `F19` DECIMAL(18,4),
  `F20` DECIMAL(18,4),
  PRIMARY KEY (SheetID, DetailID)
);
