-- Sample data for trying and testing, loaded after db/: goods with stock in storage 1, a member
-- with a card, a stored-value card, a coupon, a promotion at POS 1 and one posted sale.
SET NAMES utf8mb4;

INSERT INTO FGD_Brand (ID, Code, Name, HelpCode, IsDeleted) VALUES (1, 'B01', '示例品牌', 'SLPP', 0);
INSERT INTO FGD_BrandBigType (ID, Code, Name, IsDeleted) VALUES (1, '1', '服装', 0);
INSERT INTO FGD_BrandMidType (ID, Code, Name, IsDeleted) VALUES (1, '11', '上装', 0), (2, '12', '下装', 0);
INSERT INTO FGD_BrandSmallType (ID, Code, Name, IsDeleted) VALUES (1, '111', 'T恤', 0), (2, '121', '长裤', 0);
INSERT INTO FGD_DivisionType (ID, Code, Name, IsDeleted) VALUES (1, '01', '男装', 0);
INSERT INTO FGD_SeriesType (ID, Code, Name, IsDeleted) VALUES (1, '01', '基础', 0);
INSERT INTO FGD_PostSeasonType (ID, Code, Name, IsDeleted) VALUES (1, '01', '夏', 0);
INSERT INTO FGD_DecadeType (ID, Code, Name, IsDeleted) VALUES (1, '2024', '2024', 0);
INSERT INTO FGD_SeasonType (ID, Code, Name, IsDeleted) VALUES (1, '01', '春夏', 0);
INSERT INTO FGD_GenderType (ID, Code, Name, IsDeleted) VALUES (1, '01', '男', 0);
INSERT INTO FGD_StoryType (ID, Code, Name, IsDeleted) VALUES (1, '01', '日常', 0);
INSERT INTO FGD_ChannelType (ID, Code, Name, IsDeleted) VALUES (1, '01', '直营', 0);
INSERT INTO FGD_FabricType (ID, Code, Name, IsDeleted) VALUES (1, '01', '棉', 0);
INSERT INTO FGD_GoodsColor (ID, Code, Name, HelpCode, ColorGroupID, IsDeleted) VALUES (1, '01', '黑色', 'HS', 1, 0), (2, '02', '白色', 'BS', 1, 0);
INSERT INTO FOR_StorageBrand (StoID, BrandID) VALUES (1, 1);
INSERT INTO FOT_RelatedUnit (RelID, RelCode, RelName, CSTypeID, UnitTypeID, UnitSubTypeID, IsDeleted) VALUES (1, 'S01', '示例供应商', '2', 1, 1, 0);

INSERT INTO FGT_GoodsGroup (GoodsGroupID, GoodsGroupCode, GoodsGroupName, HelpCode, Unit, RelID, ColorGroupID, GSizeGID, VIPPrice, Price, GoodsProperty3, GoodsStatusID, BrandID, OnLineDate, IsDeleted) VALUES
  (1, 'T001', '圆领T恤', 'YLTX', '件', 1, 1, 1, 89, 99, 1, 0, 1, '2024-03-01', 0),
  (2, 'K001', '休闲长裤', 'XXCK', '条', 1, 1, 1, 179, 199, 1, 0, 1, '2024-03-01', 0);
INSERT INTO FGR_GoodsGroupSize (SizeID, GSizeGID, SizeCode, SizeName, ShowOrder) VALUES (1, 1, 'S', 'S', 1), (2, 1, 'M', 'M', 2), (3, 1, 'L', 'L', 3);
INSERT INTO FGT_Goods (GoodsID, GoodsCode, GoodsName, GoodsGroupID, ColorID, Color, Unit, Price, BuyPrice, BrandID, DivisionID, BBTypeID, BMTypeID, BSTypeID,
  SeriesID, PostSeasonID, DecadeID, SeasonID, GenderID, StoryID, ChannelID, FabricID, IsNoGoods, GoodsProperty1, GoodsProperty2, GoodsProperty3, HelpCode, OnLineDate, IsDeleted) VALUES
  (1, 'T00101', '圆领T恤 黑色', 1, 1, '黑色', '件', 99, 40, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, 0, 0, 1, 'YLTXHS', '2024-03-01', 0),
  (2, 'T00102', '圆领T恤 白色', 1, 2, '白色', '件', 99, 40, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, 0, 0, 1, 'YLTXBS', '2024-03-01', 0),
  (3, 'K00101', '休闲长裤 黑色', 2, 1, '黑色', '条', 199, 80, 1, 1, 1, 2, 2, 1, 1, 1, 1, 1, 1, 1, 1, 0, 0, 0, 1, 'XXCKHS', '2024-03-01', 0);
INSERT INTO FGT_GoodsCode (GCodeID, GCodeCode, GoodsID, GSizeID, BarCode, Price, Discount, IsDeleted) VALUES
  (1, 'T00101S', 1, 1, '6900000000011', 99, 100, 0), (2, 'T00101M', 1, 2, '6900000000028', 99, 100, 0),
  (3, 'T00102M', 2, 2, '6900000000035', 99, 100, 0), (4, 'K00101M', 3, 2, '6900000000042', 199, 100, 0),
  (5, 'K00101L', 3, 3, '6900000000059', 199, 100, 0);
-- A goods code named as the import windows of the sheets look it up: style, '-', size.
INSERT INTO FGT_GoodsCode (GCodeID, GCodeCode, GoodsID, GSizeID, BarCode, Price, Discount, IsDeleted) VALUES
  (6, 'K00101-S', 3, 1, '6900000000066', 199, 100, 0);
-- The styles' business domain in storage 1: OperateType 0, the operate type of the promotion below.
INSERT INTO FOT_GoodsDomain (GoodsGroupID, StoID, DomainID, OperateType) VALUES (1, 1, 0, 0), (2, 1, 0, 0);
INSERT INTO bp_jxc_new (StoID, GCodeID, BalQuantity, YLQuantity, LocID) VALUES
  (1, 1, 10, 0, 1), (1, 2, 10, 0, 1), (1, 3, 8, 0, 1), (1, 4, 5, 2, 1), (1, 5, 5, 0, 1);
INSERT INTO GoodsGroupJF (GoodsGroupID, POSID, IsAllow) VALUES (1, 1, 1), (2, 1, 1);
-- The sales guide of POS 1.
INSERT INTO FOT_PosGuide (ID, PosID, Code, Name, RegionID, StoID, Mobile, IsDeleted) VALUES (1, 1, 'G01', '李四', -1, 1, '', 0);
INSERT INTO GoodsMsgDetail (GoodsGroupID, MsgName1, MsgName2, MsgName3, ImgPath) VALUES (1, '纯棉', '常规版型', '可机洗', '');

-- A member with a card (runs out in 20 days, so it shows in the reminder: the sale screen counts
-- a card valid for PeriodDate × 365 days from CreateDate), a stored-value card and a coupon.
INSERT INTO FCD_CardType (ID, Code, Name, PeriodDate, IsShare, IsVisible, OneAmount, IsAutoOpen, Discount, IsDeleted) VALUES
  (1, '01', '普通会员卡', 2, 1, 1, 500, 1, 95, 0);
INSERT INTO FCT_VIP (VIPID, VIPCode, VIPName, Sex, Birthday, Mobile, Tel, HelpCode, WXUserName, LocID, AreaID, RegionID, Status, CreateDate) VALUES
  (1, 'V0001', '张三', '男', '1990-05-20', '13800000001', '', 'ZS', '', 1, 1, 1, 1, '2024-01-01');
INSERT INTO FCT_Card (CardID, CardCode, CardTypeID, VIPID, CardStatusID, CreateDate, ValidDate, LocID, PosID) VALUES
  (1, 'C0001', 1, 1, 1, CURDATE() + INTERVAL 20 DAY - INTERVAL 730 DAY, CURDATE() + INTERVAL 20 DAY, 1, 1);
-- Its card type's rule at POS 1 (a point for every 1.00 paid) and option 1023 on: the card's member
-- gets the style's member price (VIPPrice).
INSERT INTO BAT_PosCardRule (PosID, CardTypeID, Amount, Rate, IsEffect) VALUES (1, 1, 1, 1, 1);
UPDATE FOD_Parameter SET DefaultValue = 'y' WHERE ParaCode = '1023';
-- Option 1012 on (y: only undiscounted lines count): a sale of 500 (the card type's OneAmount)
-- or more without a card offers to open one.
UPDATE FOD_Parameter SET DefaultValue = 'y' WHERE ParaCode = '1012';
-- A card type of 200 sold as the goods code 7 (not sold as plain goods: GoodsProperty3 0), and its
-- card VC0002, not sold yet (StatusID 0): 储值卡 (I) sells it.
INSERT INTO FGT_GoodsGroup (GoodsGroupID, GoodsGroupCode, GoodsGroupName, HelpCode, Unit, RelID, ColorGroupID, GSizeGID, VIPPrice, Price, GoodsProperty3, GoodsStatusID, BrandID, OnLineDate, IsDeleted) VALUES
  (3, 'VC01', '储值卡', 'CZK', '张', 1, 1, 1, 200, 200, 0, 0, 1, '2024-01-01', 0);
INSERT INTO FGT_Goods (GoodsID, GoodsCode, GoodsName, GoodsGroupID, ColorID, Color, Unit, Price, BuyPrice, BrandID, IsNoGoods, GoodsProperty3, HelpCode, OnLineDate, IsDeleted) VALUES
  (4, 'VC0101', '储值卡 200', 3, 1, '黑色', '张', 200, 0, 1, 0, 0, 'CZK', '2024-01-01', 0);
INSERT INTO FGT_GoodsCode (GCodeID, GCodeCode, GoodsID, GSizeID, BarCode, Price, Discount, IsDeleted) VALUES
  (7, 'VC0101S', 4, 1, '6900000000073', 200, 100, 0);
INSERT INTO bp_jxc_new (StoID, GCodeID, BalQuantity, YLQuantity, LocID) VALUES (1, 7, 10, 0, 1);
-- Both card types spend by the same rules (LimitTypeID, MinCharge, MaxCharge), so their cards may be merged (F027).
INSERT INTO BD_ValueCardType (ID, Code, Name, GCodeID, FaceValue, IsShare, IsDeleted, LimitTypeID, MinCharge, MaxCharge) VALUES
  (1, '01', '储值卡', NULL, 500, 'True', 0, 1, 0, 0), (2, '02', '储值卡200', 7, 200, 'True', 0, 1, 0, 0);
INSERT INTO VC_ValueCard (VCID, VCCode, SerialNum, CardNum, TypeID, CardID, StatusID, Balance, ClientName, ClientMobile, ClientBirthday, ClientCardNo, SheetLocID, PosID, CreateDate) VALUES
  (1, 'VC0001', '3052046001', '8800000001', 1, 1, 1, 500, '张三', '13800000001', '1990-05-20', '', 1, 1, '2024-01-01'),
  (2, 'VC0002', '3052046002', '8800000002', 2, -1, 0, 200, '', '', NULL, '', 1, NULL, '2024-01-01');
-- The member's pay code for that card in the ERP (its stand-in stubs/Gateway answers from it).
INSERT INTO ERP_PayCode (PayCode, CardNum) VALUES ('281234567890123456', '8800000001');
INSERT INTO VC_Coupons (CouponsID, CouponsCode, CouponsName, CouponsType, LowSaleNum, ReducePrice, CheckGoods, TimeRange, DayNum, BeginDate, EndDate, TotalNum, Received, StatusID, IsDeleted) VALUES
  (1, 'Q001', '满100减20', 0, 100, 20, 0, 1, 0, '2024-01-01', '2030-12-31', -1, 1, 1, 0);
INSERT INTO VC_VipCoupon (CouponID, CouponCode, CouponsID, CardID, TimeRange, BeginDate, EndDate, IsUse, IsDeleted) VALUES
  (1, 'QC0001', 1, 1, 1, '2024-01-01', '2030-12-31', 0, 0);
INSERT INTO BRR_PosCoupons (CouponsID, PosID) VALUES (1, 1);
INSERT INTO VC_CouponsRang (CouponsID, RangeID, RangeCode, TypeID, TypeCode, TypeName) VALUES (1, 1, 'A', -1, '*', '全部商品');

-- A promotion in force at POS 1: T-shirts (style T001) at 90 %.
INSERT INTO BRT_PromotionSheet (SheetID, SheetCode, SheetDate, AccDate, SheetLocID, MakerID, AuditorID, StatusID, ModeID, PromTypeID, DiscTypeID,
  PromPlan, PromPlanName, BeginDate, EndDate, IsEffect, IsVisible, OperateType, PrintCount, Remark) VALUES
  (1, 'CX000001', '2024-01-01', '2024-01-01', 1, 1, 1, 1, 1, 1, 1, 'P001', 'T恤九折', '2024-01-01', '2030-12-31', 1, 1, 0, 0, 'T恤九折');
INSERT INTO BRT_PromotionRang1 (SheetID, DetailID, RangeID, RangeCode, TypeID, TypeCode, TypeName, Value, ShowOrder) VALUES
  (1, 1, 11, 'S', 1, 'T001', '圆领T恤', 90, 1);
INSERT INTO BRR_PosPromotion (SheetID, PosID, IsVisible) VALUES (1, 1, 1);
INSERT INTO BRR_CardTypePromotion (SheetID, TypeID, IsVisible) VALUES (1, -1, 1), (1, 1, 1);

-- A promotion chosen at payment (mode 2, two pieces of any goods, both lines in range): 80 % off
-- the lines at full price.
INSERT INTO BRT_PromotionSheet (SheetID, SheetCode, SheetDate, AccDate, SheetLocID, MakerID, AuditorID, StatusID, ModeID, PromTypeID, DiscTypeID,
  PromPlan, PromPlanName, BeginDate, EndDate, IsEffect, IsVisible, OperateType, TotalBenefits, PrintCount, Remark) VALUES
  (2, 'CX000002', '2024-01-01', '2024-01-01', 1, 1, 1, 1, 2, 1, 1, 'P002', '两件八折', '2024-01-01', '2030-12-31', 1, 1, -1, 80, 0, '两件八折');
INSERT INTO BRT_PromotionRang1 (SheetID, DetailID, RangeID, RangeCode, TypeID, TypeCode, TypeName, Value, ShowOrder) VALUES
  (2, 1, 1, 'A', -1, '*', '全部商品', 0, 1);
INSERT INTO BRT_PromotionRang2 (SheetID, DetailID, RangeID, RangeCode, TypeID, TypeCode, TypeName, Value, ShowOrder) VALUES
  (2, 1, 1, 'A', -1, '*', '全部商品', 0, 1);
INSERT INTO BRR_PosPromotion (SheetID, PosID, IsVisible) VALUES (2, 1, 1);
INSERT INTO BRR_CardTypePromotion (SheetID, TypeID, IsVisible) VALUES (2, -1, 1), (2, 1, 1);

-- Socks (style W001), sold by no other example, each colour with a promotion chosen at payment
-- that opens a dialog: one pair of black socks gives a gift of the white ones chosen in 选择赠品
-- (mode 4, F021); one pair of white socks gives a gift of the black ones chosen from the stock
-- (mode 5, F022); grey socks bind a T-shirt at 50 % (mode 6, F020).
INSERT INTO FGT_GoodsGroup (GoodsGroupID, GoodsGroupCode, GoodsGroupName, HelpCode, Unit, RelID, ColorGroupID, GSizeGID, VIPPrice, Price, GoodsProperty3, GoodsStatusID, BrandID, OnLineDate, IsDeleted) VALUES
  (4, 'W001', '棉袜', 'MW', '双', 1, 1, 1, 29, 29, 1, 0, 1, '2024-03-01', 0);
INSERT INTO FGT_Goods (GoodsID, GoodsCode, GoodsName, GoodsGroupID, ColorID, Color, Unit, Price, BuyPrice, BrandID, DivisionID, BBTypeID, BMTypeID, BSTypeID,
  SeriesID, PostSeasonID, DecadeID, SeasonID, GenderID, StoryID, ChannelID, FabricID, IsNoGoods, GoodsProperty1, GoodsProperty2, GoodsProperty3, HelpCode, OnLineDate, IsDeleted) VALUES
  (5, 'W00101', '棉袜 黑色', 4, 1, '黑色', '双', 29, 10, 1, 1, 1, 2, 2, 1, 1, 1, 1, 1, 1, 1, 1, 0, 0, 0, 1, 'MWHS', '2024-03-01', 0),
  (6, 'W00102', '棉袜 白色', 4, 2, '白色', '双', 29, 10, 1, 1, 1, 2, 2, 1, 1, 1, 1, 1, 1, 1, 1, 0, 0, 0, 1, 'MWBS', '2024-03-01', 0),
  (7, 'W00103', '棉袜 灰色', 4, 1, '灰色', '双', 29, 10, 1, 1, 1, 2, 2, 1, 1, 1, 1, 1, 1, 1, 1, 0, 0, 0, 1, 'MWHS', '2024-03-01', 0);
INSERT INTO FGT_GoodsCode (GCodeID, GCodeCode, GoodsID, GSizeID, BarCode, Price, Discount, IsDeleted) VALUES
  (8, 'W00101M', 5, 2, '6900000000080', 29, 100, 0), (9, 'W00102M', 6, 2, '6900000000097', 29, 100, 0),
  (10, 'W00103M', 7, 2, '6900000000103', 29, 100, 0);
INSERT INTO FOT_GoodsDomain (GoodsGroupID, StoID, DomainID, OperateType) VALUES (4, 1, 0, 0);
INSERT INTO bp_jxc_new (StoID, GCodeID, BalQuantity, YLQuantity, LocID) VALUES (1, 8, 10, 0, 1), (1, 9, 10, 0, 1), (1, 10, 10, 0, 1);
INSERT INTO GoodsGroupJF (GoodsGroupID, POSID, IsAllow) VALUES (4, 1, 1);
INSERT INTO BRT_PromotionSheet (SheetID, SheetCode, SheetDate, AccDate, SheetLocID, MakerID, AuditorID, StatusID, ModeID, PromTypeID, DiscTypeID,
  PromPlan, PromPlanName, BeginDate, EndDate, IsEffect, IsVisible, OperateType, GiftsCondition, GiftsFull, GiftsGain, GiftsLimit, GiftsMultiple, PrintCount, Remark) VALUES
  (4, 'CX000004', '2024-01-01', '2024-01-01', 1, 1, 1, 1, 4, 1, 1, 'P004', '买黑袜赠白袜', '2024-01-01', '2030-12-31', 1, 1, -1, 1, 1, 1, 1, 0, 0, '买黑袜赠白袜'),
  (5, 'CX000005', '2024-01-01', '2024-01-01', 1, 1, 1, 1, 5, 1, 1, 'P005', '买白袜赠黑袜', '2024-01-01', '2030-12-31', 1, 1, -1, 1, 1, 1, 1, 0, 0, '买白袜赠黑袜'),
  (6, 'CX000006', '2024-01-01', '2024-01-01', 1, 1, 1, 1, 6, 1, 1, 'P006', '灰袜搭T恤半价', '2024-01-01', '2030-12-31', 1, 1, -1, 0, 0, 0, 0, 0, 0, '灰袜搭T恤半价');
INSERT INTO BRT_PromotionRang1 (SheetID, DetailID, RangeID, RangeCode, TypeID, TypeCode, TypeName, Value, ShowOrder) VALUES
  (4, 1, 9, 'F', 5, 'W00101', '棉袜 黑色', 0, 1), (5, 1, 9, 'F', 6, 'W00102', '棉袜 白色', 0, 1);
INSERT INTO BRT_PromotionGifts (SheetID, DetailID, RangeID, RangeCode, TypeID, TypeCode, TypeName, Price, NetPrice, Quantity, Value, ShowOrder) VALUES
  (4, 1, 9, 'F', 6, 'W00102', '棉袜 白色', 29, 0, 1, 0, 1), (5, 1, 9, 'F', 5, 'W00101', '棉袜 黑色', 29, 0, 1, 0, 1);
INSERT INTO BRT_PromotionBind (SheetID, DetailID, RangeID, RangeCode, TypeID, TypeCode, TypeName, IsMain, UnitRatio, Value, ShowOrder) VALUES
  (6, 1, 9, 'F', 7, 'W00103', '棉袜 灰色', 1, 1, 100, 1), (6, 2, 9, 'F', 1, 'T00101', '圆领T恤 黑色', 0, 1, 50, 2);
INSERT INTO BRR_PosPromotion (SheetID, PosID, IsVisible) VALUES (4, 1, 1), (5, 1, 1), (6, 1, 1);
INSERT INTO BRR_CardTypePromotion (SheetID, TypeID, IsVisible) VALUES (4, -1, 1), (4, 1, 1), (5, -1, 1), (5, 1, 1), (6, -1, 1), (6, 1, 1);

-- One posted sale at POS 1 with its line, payment and posting event, and the mall rates for the statement.
INSERT INTO BRT_PosSheet (SheetID, SheetCode, SheetDate, AccDate, SheetLocID, MakerID, AuditorID, StatusID, StoID, PosID, TeamID, WeatherID, CardID,
  GuideUserID, RegionID, SaleModelD, IsAcc, Quantity, Amount, DiscountAmount, RemoveCoin, PayAmount, ChangeAmount, CurrencyAmount, Nonperformance,
  PointsSum, VIPPoint, BillCode, PrintCount, Remark, Description) VALUES
  (1, 'XS0001000001', CURDATE(), CONCAT(CURDATE(), ' 10:00:00'), 1, 2, 2, 1, 1, 1, 1, 1, 1, -1, -1, 1, 0, 1, 89.10, 9.90, 0, 89.10, 0, 89.10, 0, 89, 0, '', 0, '', '');
INSERT INTO BRT_PosSheetDetail (SheetID, DetailID, GCodeID, BarCode, Price, Quantity, Discount, DiscountPrice, Amount, DiscountAmount, RefPrice, BusiTypeId,
  ModPriceReason, GuideUserID, RegionID, PromQuantity, PSheetID, PSheetCode, PSheetPromPlan, PModeID, IsSetSpecial, Points, Nonperformance, GoodsGroupID, RelID, ShowOrder, Remark, Description) VALUES
  (1, 1, 1, '6900000000011', 99, 1, 90, 89.10, 89.10, 9.90, 0, 1, -1, -1, -1, 1, 1, 'CX000001', 'P001', 1, 0, 89, 0, 1, 1, 1, '', '');
INSERT INTO BRT_PosSheetPay (SheetID, DetailID, PaymentID, PaymentCode, PaymentType, PayAmount, CurrencyAmount, NoChangeAmount, ChangeAmount, Points, Isperform, ShowOrder, Remark) VALUES
  (1, 1, 1, '01', 1, 89.10, 89.10, 0, 0, 0, 0, 1, '');
INSERT INTO BP_SheetEvent (SheetTypeID, SheetID, EventTypeID, EventName, EventDate, UserID, UserName, Remark) VALUES
  (50010, 1, 2, '过账', CONCAT(CURDATE(), ' 10:00:00'), 2, '收银员', '确认并过账');
INSERT INTO BRT_ActPointSheet (SheetID, SheetCode, SheetDate, PosID, StatusID, BeginDate, EndDate, MakerID, AuditorID) VALUES
  (1, 'KD000001', '2024-01-01', 1, 1, '2024-01-01', '2030-12-31', 1, 1);
INSERT INTO BRT_ActPointDetail (SheetID, DetailID, GoodsID, Points, ShowOrder) VALUES (1, 1, 1, 15, 1);
INSERT INTO BRT_ShopRatioSheet (SheetID, SheetCode, SheetDate, PosID, StatusID, SheetName, BeginDate, EndDate, MakerID, AuditorID, SheetLocID) VALUES
  (1, 'FT000001', '2024-01-01', 1, 1, '会员卡分摊', '2024-01-01', '2030-12-31', 1, 1, 1);
INSERT INTO BRT_ShopRatioDetail (SheetID, DetailID, CardTypeID, Ratios, ShowOrder) VALUES (1, 1, 1, 50, 1);

-- A franchisee (FOT_RelatedUnit CSTypeID 1, sub-type 5) with a database of its own on this
-- MariaDB, named by DBConn, and option 1022 (franchisee data) on: DataManage.DataExport merges
-- the franchisees' rows.
UPDATE FOD_Parameter SET DefaultValue = 'y' WHERE ParaCode = '1022';
INSERT INTO FOT_RelatedUnit (RelID, RelCode, RelName, CSTypeID, UnitTypeID, UnitSubTypeID, DBConn, IsDeleted) VALUES
  (2, 'J01', '示例加盟商', '1', 1, 5, CONCAT('Server=127.0.0.1;Port=', @@port, ';Database=store_j01;User ID=root;Password=;CharSet=utf8mb4'), 0);
DROP DATABASE IF EXISTS store_j01;
CREATE DATABASE store_j01 CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci;
CREATE TABLE store_j01.FGT_Goods LIKE FGT_Goods;
INSERT INTO store_j01.FGT_Goods (GoodsID, GoodsCode, GoodsName, Color, Unit, Price, IsDeleted) VALUES
  (1, 'J00101', '加盟款卫衣 灰色', '灰色', '件', 159, 0), (2, 'J00201', '加盟款短裤 蓝色', '蓝色', '条', 89, 0);
