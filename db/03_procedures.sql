-- Procedures the client calls through LoadDS / LoadSP / DataExport. Each caller's @Name is the
-- parameter p_Name (NULL when not sent; '' means "no filter"). The COMMENT lists the names of the
-- result tables in order, as the callers read them.
SET NAMES utf8mb4;
DELIMITER //

DROP FUNCTION IF EXISTS fn_Blank//
CREATE FUNCTION fn_Blank(v VARCHAR(4000)) RETURNS TINYINT(1) DETERMINISTIC
RETURN v IS NULL OR TRIM(v) = '' OR TRIM(v) = '*'//

DROP FUNCTION IF EXISTS fn_True//
CREATE FUNCTION fn_True(v VARCHAR(20)) RETURNS TINYINT(1) DETERMINISTIC
RETURN IFNULL(TRIM(v) IN ('1', 'true', 'y'), 0)//

-- Promotions in force at a POS on a day, their ranges and gifts, and the cards to remind of.
DROP PROCEDURE IF EXISTS Search_50010_Promot//
CREATE PROCEDURE Search_50010_Promot(p_PosID VARCHAR(50), p_NowDate VARCHAR(50))
COMMENT 'BRT_PromotionSheet,BRT_PromotionRang1,BRT_PromotionRang2,BRT_PromotionGifts,BRT_PromotionBind,BRT_PromotionDiscount,BRR_CardTypePromotion,BRT_PromotionCoupons,VC_ValueCardOfPromotion,Card1,Card2'
BEGIN
  DECLARE d DATE DEFAULT DATE(IFNULL(NULLIF(p_NowDate, ''), NOW()));
  DROP TEMPORARY TABLE IF EXISTS tmp_Promot;
  CREATE TEMPORARY TABLE tmp_Promot (SheetID INT PRIMARY KEY);
  INSERT INTO tmp_Promot SELECT s.SheetID FROM BRT_PromotionSheet s
    WHERE s.StatusID = 1 AND DATE(s.BeginDate) <= d AND DATE(s.EndDate) >= d
      AND s.SheetID IN (SELECT SheetID FROM BRR_PosPromotion WHERE PosID = p_PosID);
  -- The editor stores a row's range by RangeID; its code (A all, F goods, S style, ...) comes from BD_Rang.
  SELECT s.* FROM BRT_PromotionSheet s JOIN tmp_Promot t ON t.SheetID = s.SheetID ORDER BY s.SheetID;
  SELECT r.SheetID, r.DetailID, r.RangeID, IFNULL(NULLIF(r.RangeCode, ''), b.RangeCode) RangeCode, r.TypeID, r.TypeCode, r.TypeCode2, r.TypeName, r.PromTypeID, r.Price, r.NetPrice, r.Quantity, r.Value, r.Value1, r.Value2, r.UnitRatio, r.GiftsCondition, r.ShowOrder,
    b.RangeName, b.RangeSql FROM BRT_PromotionRang1 r JOIN tmp_Promot t ON t.SheetID = r.SheetID LEFT JOIN BD_Rang b ON b.RangeID = r.RangeID;
  SELECT r.SheetID, r.DetailID, r.RangeID, IFNULL(NULLIF(r.RangeCode, ''), b.RangeCode) RangeCode, r.TypeID, r.TypeCode, r.TypeName, r.Value, r.ShowOrder,
    b.RangeName, b.RangeSql FROM BRT_PromotionRang2 r JOIN tmp_Promot t ON t.SheetID = r.SheetID LEFT JOIN BD_Rang b ON b.RangeID = r.RangeID;
  SELECT r.SheetID, r.DetailID, r.RangeID, IFNULL(NULLIF(r.RangeCode, ''), b.RangeCode) RangeCode, r.TypeID, r.TypeCode, r.TypeName, r.Price, r.NetPrice, r.Quantity, r.Value, r.ShowOrder,
    b.RangeName, b.RangeSql FROM BRT_PromotionGifts r JOIN tmp_Promot t ON t.SheetID = r.SheetID LEFT JOIN BD_Rang b ON b.RangeID = r.RangeID;
  -- The bind rows without their Quantity: the bind dialog (F020) adds its own, the cap of each row.
  SELECT r.SheetID, r.DetailID, r.RangeID, IFNULL(NULLIF(r.RangeCode, ''), b.RangeCode) RangeCode, r.TypeID, r.TypeCode, r.TypeName, r.IsMain, r.UnitRatio, r.Value, r.ShowOrder,
    b.RangeName, b.RangeSql FROM BRT_PromotionBind r JOIN tmp_Promot t ON t.SheetID = r.SheetID LEFT JOIN BD_Rang b ON b.RangeID = r.RangeID;
  SELECT r.* FROM BRT_PromotionDiscount r JOIN tmp_Promot t ON t.SheetID = r.SheetID;
  SELECT r.* FROM BRR_CardTypePromotion r JOIN tmp_Promot t ON t.SheetID = r.SheetID;
  SELECT r.*, c.CouponsName, c.CouponsType, c.TimeRange, c.DayNum, c.BeginDate, c.EndDate
    FROM BRT_PromotionCoupons r JOIN tmp_Promot t ON t.SheetID = r.SheetID LEFT JOIN VC_Coupons c ON c.CouponsID = r.CouponsID;
  SELECT * FROM VC_ValueCardOfPromotion WHERE 1 = 0;
  -- Card1: members of this store whose card runs out within 30 days; Card2: members with a birthday that day.
  SELECT c.CardID, c.CardCode, t.Name CardTypeName, v.VIPCode, v.VIPName, c.ValidDate
    FROM FCT_Card c JOIN FCT_VIP v ON v.VIPID = c.VIPID LEFT JOIN FCD_CardType t ON t.ID = c.CardTypeID
    WHERE c.CardStatusID = 1 AND DATE(c.ValidDate) BETWEEN d AND d + INTERVAL 30 DAY
      AND v.LocID = (SELECT LocID FROM FOT_Pos WHERE PosID = p_PosID);
  SELECT c.CardID, c.CardCode, t.Name CardTypeName, v.VIPCode, v.VIPName, v.Birthday
    FROM FCT_Card c JOIN FCT_VIP v ON v.VIPID = c.VIPID LEFT JOIN FCD_CardType t ON t.ID = c.CardTypeID
    WHERE c.CardStatusID = 1 AND MONTH(v.Birthday) = MONTH(d) AND DAYOFMONTH(v.Birthday) = DAYOFMONTH(d)
      AND v.LocID = (SELECT LocID FROM FOT_Pos WHERE PosID = p_PosID);
  DROP TEMPORARY TABLE IF EXISTS tmp_Promot;
END//

-- Card types a sale at this POS can open automatically, the one with the highest threshold first.
DROP PROCEDURE IF EXISTS BPT_PaySheet_AutoOpenCard//
CREATE PROCEDURE BPT_PaySheet_AutoOpenCard(p_PosID VARCHAR(50), p_OrgID VARCHAR(50))
COMMENT 'OpenCard'
BEGIN
  SELECT t.ID CardTypeID, t.Code CardTypeCode, t.Name CardTypeName, t.OneAmount
  FROM FCD_CardType t
  WHERE t.IsAutoOpen = 1 AND IFNULL(t.IsDeleted, 0) = 0 AND t.OneAmount > 0
  ORDER BY t.OneAmount DESC;
END//

-- The sheets of the retail browse (50011) that match the filters, kept in tmp_50011.
DROP PROCEDURE IF EXISTS Search_50011_Filter//
CREATE PROCEDURE Search_50011_Filter(p_BillCode VARCHAR(100), p_SheetID VARCHAR(100), p_Status VARCHAR(20),
  p_SalesModel VARCHAR(20), p_MakerID VARCHAR(20), p_GuideUserID VARCHAR(20), p_TeamID VARCHAR(20),
  p_StartDate VARCHAR(50), p_EndDate VARCHAR(50), p_IsAcc VARCHAR(20), p_GoodsGroupID VARCHAR(20),
  p_LocationID VARCHAR(20), p_PosID VARCHAR(20), p_UserID VARCHAR(20), p_IsSys VARCHAR(20))
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmp_50011;
  CREATE TEMPORARY TABLE tmp_50011 (SheetID INT PRIMARY KEY);
  INSERT INTO tmp_50011
  SELECT s.SheetID FROM BRT_PosSheet s
  WHERE (fn_Blank(p_BillCode) OR s.BillCode LIKE CONCAT('%', p_BillCode, '%'))
    AND (fn_Blank(p_SheetID) OR s.SheetCode LIKE CONCAT('%', p_SheetID, '%') OR CAST(s.SheetID AS CHAR) = p_SheetID)
    AND (fn_Blank(p_Status) OR s.StatusID = p_Status)
    AND (fn_Blank(p_SalesModel) OR s.SaleModelD = p_SalesModel)
    AND (fn_Blank(p_MakerID) OR s.MakerID = p_MakerID)
    AND (fn_Blank(p_GuideUserID) OR s.GuideUserID = p_GuideUserID
         OR s.SheetID IN (SELECT SheetID FROM BRT_PosSheetDetail WHERE GuideUserID = p_GuideUserID))
    AND (fn_Blank(p_TeamID) OR s.TeamID = p_TeamID)
    AND (fn_Blank(p_StartDate) OR s.SheetDate >= DATE(p_StartDate))
    AND (fn_Blank(p_EndDate) OR s.SheetDate < DATE(p_EndDate) + INTERVAL 1 DAY)
    AND (fn_Blank(p_IsAcc) OR s.IsAcc = p_IsAcc)
    AND (fn_Blank(p_GoodsGroupID) OR s.SheetID IN (SELECT d.SheetID FROM BRT_PosSheetDetail d
         JOIN View_GoodsCode v ON v.GCodeID = d.GCodeID WHERE v.GoodsGroupID = p_GoodsGroupID))
    AND (fn_Blank(p_LocationID) OR s.SheetLocID = p_LocationID)
    AND (fn_Blank(p_PosID) OR s.PosID = p_PosID)
    AND (fn_True(p_IsSys) OR fn_Blank(p_UserID) OR s.MakerID = p_UserID
         OR s.PosID IN (SELECT PosID FROM FOR_PosUser WHERE UserID = p_UserID));
END//

DROP PROCEDURE IF EXISTS Search_50011_1//
CREATE PROCEDURE Search_50011_1(p_BillCode VARCHAR(100), p_SheetID VARCHAR(100), p_Status VARCHAR(20),
  p_SalesModel VARCHAR(20), p_MakerID VARCHAR(20), p_GuideUserID VARCHAR(20), p_TeamID VARCHAR(20),
  p_StartDate VARCHAR(50), p_EndDate VARCHAR(50), p_IsAcc VARCHAR(20), p_GoodsGroupID VARCHAR(20),
  p_LocationID VARCHAR(20), p_PosID VARCHAR(20), p_UserID VARCHAR(20), p_IsSys VARCHAR(20))
COMMENT 'BRT_PosSheet'
BEGIN
  CALL Search_50011_Filter(p_BillCode, p_SheetID, p_Status, p_SalesModel, p_MakerID, p_GuideUserID, p_TeamID,
    p_StartDate, p_EndDate, p_IsAcc, p_GoodsGroupID, p_LocationID, p_PosID, p_UserID, p_IsSys);
  SELECT s.*, c.CardCode, c.CardTypeID, m.UserCode MakerCode, m.UserName MakerName, a.UserCode AuditorCode,
    a.UserName AuditorName, v.VIPCode, v.VIPName, p.PosCode, p.PosName, t.TeamName,
    g.Code GuideUserCode, g.Name GuideUserName
  FROM BRT_PosSheet s JOIN tmp_50011 f ON f.SheetID = s.SheetID
  LEFT JOIN FCT_Card c ON c.CardID = s.CardID LEFT JOIN FCT_VIP v ON v.VIPID = c.VIPID
  LEFT JOIN FOT_User m ON m.UserID = s.MakerID LEFT JOIN FOT_User a ON a.UserID = s.AuditorID
  LEFT JOIN FOT_Pos p ON p.PosID = s.PosID LEFT JOIN FOT_PosTeam t ON t.TeamID = s.TeamID
  LEFT JOIN FOT_PosGuide g ON g.ID = s.GuideUserID
  ORDER BY s.SheetDate DESC, s.SheetID DESC;
END//

DROP PROCEDURE IF EXISTS Search_50011_2//
CREATE PROCEDURE Search_50011_2(p_BillCode VARCHAR(100), p_SheetID VARCHAR(100), p_Status VARCHAR(20),
  p_SalesModel VARCHAR(20), p_MakerID VARCHAR(20), p_GuideUserID VARCHAR(20), p_TeamID VARCHAR(20),
  p_StartDate VARCHAR(50), p_EndDate VARCHAR(50), p_IsAcc VARCHAR(20), p_GoodsGroupID VARCHAR(20),
  p_LocationID VARCHAR(20), p_PosID VARCHAR(20), p_UserID VARCHAR(20), p_IsSys VARCHAR(20))
COMMENT 'BRT_PosSheetDetail'
BEGIN
  CALL Search_50011_Filter(p_BillCode, p_SheetID, p_Status, p_SalesModel, p_MakerID, p_GuideUserID, p_TeamID,
    p_StartDate, p_EndDate, p_IsAcc, p_GoodsGroupID, p_LocationID, p_PosID, p_UserID, p_IsSys);
  SELECT d.*, v.GCodeCode, v.GSName, v.GoodsCode, v.GoodsName, v.Color, v.Unit, v.GoodsID, v.BrandID, v.BSTypeID,
    v.BMTypeID, v.BBTypeID, v.GSizeID, v.StoryID, v.ChannelID, v.DivisionID, v.GenderID, v.SeasonID, v.DecadeID,
    v.PostSeasonID, v.SeriesID, IFNULL(jf.IsAllow, 1) IsAllow, g.Name GuideUserName, g.Code GuideUserCode, j.BalQuantity
  FROM BRT_PosSheetDetail d JOIN tmp_50011 f ON f.SheetID = d.SheetID
  JOIN BRT_PosSheet s ON s.SheetID = d.SheetID
  LEFT JOIN View_GoodsCode v ON v.GCodeID = d.GCodeID
  LEFT JOIN FOT_PosGuide g ON g.ID = d.GuideUserID
  LEFT JOIN bp_jxc_new j ON j.GCodeID = d.GCodeID AND j.StoID = s.StoID
  LEFT JOIN GoodsGroupJF jf ON jf.GoodsGroupID = v.GoodsGroupID AND jf.POSID = s.PosID
  ORDER BY d.SheetID, d.ShowOrder, d.DetailID;
END//

DROP PROCEDURE IF EXISTS Search_50011_3//
CREATE PROCEDURE Search_50011_3(p_BillCode VARCHAR(100), p_SheetID VARCHAR(100), p_Status VARCHAR(20),
  p_SalesModel VARCHAR(20), p_MakerID VARCHAR(20), p_GuideUserID VARCHAR(20), p_TeamID VARCHAR(20),
  p_StartDate VARCHAR(50), p_EndDate VARCHAR(50), p_IsAcc VARCHAR(20), p_GoodsGroupID VARCHAR(20),
  p_LocationID VARCHAR(20), p_PosID VARCHAR(20), p_UserID VARCHAR(20), p_IsSys VARCHAR(20))
COMMENT 'BRT_PosSheetPay'
BEGIN
  CALL Search_50011_Filter(p_BillCode, p_SheetID, p_Status, p_SalesModel, p_MakerID, p_GuideUserID, p_TeamID,
    p_StartDate, p_EndDate, p_IsAcc, p_GoodsGroupID, p_LocationID, p_PosID, p_UserID, p_IsSys);
  SELECT y.*, pp.PaymentName
  FROM BRT_PosSheetPay y JOIN tmp_50011 f ON f.SheetID = y.SheetID
  LEFT JOIN FOT_PosPayment pp ON pp.PaymentID = y.PaymentID
  ORDER BY y.SheetID, y.ShowOrder, y.DetailID;
END//

-- Goods sold at a POS (posted sheets), one row per goods with its classes; p_Cond adds " and ..." on BRT_PosSheet.
DROP PROCEDURE IF EXISTS Search_F013C001//
CREATE PROCEDURE Search_F013C001(p_Cond VARCHAR(4000), p_PosID VARCHAR(20))
COMMENT 'SaleOrder'
BEGIN
  SET @sql = CONCAT('SELECT (@rn := @rn + 1) ShowOrder, x.* FROM (SELECT FGT_Goods.GoodsID, FGT_Goods.GoodsCode, FGT_Goods.GoodsName, ',
    'FGT_Goods.Color, FGT_Goods.Unit, SUM(BRT_PosSheetDetail.Quantity) Quantity, SUM(BRT_PosSheetDetail.Amount) Amount, ',
    'FGD_Brand.Code BrandCode, FGD_Brand.Name BrandName, FGD_DivisionType.Code DivisionCode, FGD_DivisionType.Name DivisionName, ',
    'FGD_BrandBigType.Code BBTypeCode, FGD_BrandBigType.Name BBTypeName, FGD_BrandMidType.Code BMTypeCode, FGD_BrandMidType.Name BMTypeName, ',
    'FGD_BrandSmallType.Code BSTypeCode, FGD_BrandSmallType.Name BSTypeName, FGD_SeriesType.Code SeriesCode, FGD_SeriesType.Name SeriesName, ',
    'FGD_PostSeasonType.Code PostSeasonCode, FGD_PostSeasonType.Name PostSeasonName, FGD_DecadeType.Code DecadeCode, FGD_DecadeType.Name DecadeName, ',
    'FGD_SeasonType.Code SeasonCode, FGD_SeasonType.Name SeasonName, FGD_GenderType.Code GenderCode, FGD_GenderType.Name GenderName, ',
    'FGT_Goods.OnLineDate, FGD_FabricType.Code FabricCode, FGD_FabricType.Name FabricName ',
    'FROM BRT_PosSheetDetail JOIN BRT_PosSheet ON BRT_PosSheet.SheetID = BRT_PosSheetDetail.SheetID ',
    'JOIN FGT_GoodsCode ON FGT_GoodsCode.GCodeID = BRT_PosSheetDetail.GCodeID JOIN FGT_Goods ON FGT_Goods.GoodsID = FGT_GoodsCode.GoodsID ',
    'LEFT JOIN FGD_Brand ON FGD_Brand.ID = FGT_Goods.BrandID LEFT JOIN FGD_DivisionType ON FGD_DivisionType.ID = FGT_Goods.DivisionID ',
    'LEFT JOIN FGD_BrandBigType ON FGD_BrandBigType.ID = FGT_Goods.BBTypeID LEFT JOIN FGD_BrandMidType ON FGD_BrandMidType.ID = FGT_Goods.BMTypeID ',
    'LEFT JOIN FGD_BrandSmallType ON FGD_BrandSmallType.ID = FGT_Goods.BSTypeID LEFT JOIN FGD_SeriesType ON FGD_SeriesType.ID = FGT_Goods.SeriesID ',
    'LEFT JOIN FGD_PostSeasonType ON FGD_PostSeasonType.ID = FGT_Goods.PostSeasonID LEFT JOIN FGD_DecadeType ON FGD_DecadeType.ID = FGT_Goods.DecadeID ',
    'LEFT JOIN FGD_SeasonType ON FGD_SeasonType.ID = FGT_Goods.SeasonID LEFT JOIN FGD_GenderType ON FGD_GenderType.ID = FGT_Goods.GenderID ',
    'LEFT JOIN FGD_FabricType ON FGD_FabricType.ID = FGT_Goods.FabricID ',
    'WHERE BRT_PosSheet.StatusID = 1 AND BRT_PosSheet.PosID = ?', IFNULL(p_Cond, ''),
    ' GROUP BY FGT_Goods.GoodsID ORDER BY SUM(BRT_PosSheetDetail.Quantity) DESC, FGT_Goods.GoodsCode) x');
  SET @rn = 0, @p1 = p_PosID;
  PREPARE st FROM @sql; EXECUTE st USING @p1; DEALLOCATE PREPARE st;
END//

-- Sale lines of posted sheets, with store, goods and member columns; p_query adds " and ..." conditions.
DROP PROCEDURE IF EXISTS Report_TerminalReport//
CREATE PROCEDURE Report_TerminalReport(p_query VARCHAR(4000), p_UserID VARCHAR(20), p_LocID VARCHAR(20), p_StoID VARCHAR(20), p_IsSys VARCHAR(20))
COMMENT 'TerminalReport'
BEGIN
  SET @sql = CONCAT('SELECT FOT_Organization.OrgCode, FOT_Organization.OrgName, FOD_Region.Code RegionCode, FOD_Region.Name RegionName, ',
    'FOD_Area.Code AreaCode, FOD_Area.Name AreaName, FOT_Location.LocCode, FOT_Location.LocName, FOT_Pos.PosCode, FOT_Pos.PosName, ',
    'BRT_PosSheet.SheetCode, BRT_PosSheet.BillCode, BRT_PosSheet.SheetDate, BRT_PosSheet.AccDate, BRT_PosSheet.SaleModelD SaleMode, ',
    'BRT_PosSheetDetail.BusiTypeId BusiType, FGT_Goods.GoodsCode, FGT_GoodsCode.GCodeCode, FGT_Goods.GoodsName, FGT_Goods.Color, ',
    'FGR_GoodsGroupSize.SizeCode, FGR_GoodsGroupSize.ShowOrder SizeShowOrder, BRT_PosSheetDetail.Quantity, FGT_GoodsCode.Price, ',
    'BRT_PosSheetDetail.Quantity * FGT_GoodsCode.Price Amount, BRT_PosSheetDetail.Price SalePrice, BRT_PosSheetDetail.DiscountPrice DiscPrice, ',
    'BRT_PosSheetDetail.Discount, BRT_PosSheetDetail.Amount SaleAmount, BRT_PosSheetDetail.Remark, BRT_PosSheetDetail.Description, ',
    'BRT_PosSheet.AccDate OkDate, FOT_PosGuide.Code GuideCode, FOT_PosGuide.Name GuideName, FOT_User.UserCode, FOT_User.UserName, ',
    'FCD_CardType.Name VipType, FCT_VIP.VIPCode VipCode, FCT_VIP.VIPName VipName, BRT_PromotionSheet.PromPlanName PromotionName, ',
    'BRT_PosSheetDetail.RefPrice DiscBookPrice, FOT_Pos.OpenDate, FOD_Area.Name Areas, FOD_PosType.Name PosTypeName, FOD_PosType2.Name PosSaleType, ',
    'MONTH(BRT_PosSheet.SheetDate) Month, QUARTER(BRT_PosSheet.SheetDate) Ji, YEAR(BRT_PosSheet.SheetDate) Year, WEEK(BRT_PosSheet.SheetDate) Zhou, ',
    'BRT_PosSheet.WeatherID Weather, FGD_Brand.Code BrandCode, FGD_Brand.Name BrandName, FGD_DivisionType.Code DivisionCode, FGD_DivisionType.Name DivisionName, ',
    'FGD_BrandBigType.Code BBTypeCode, FGD_BrandBigType.Name BBTypeName, FGD_BrandMidType.Code BMTypeCode, FGD_BrandMidType.Name BMTypeName, ',
    'FGD_BrandSmallType.Code BSTypeCode, FGD_BrandSmallType.Name BSTypeName, FGD_SeriesType.Code SeriesCode, FGD_SeriesType.Name SeriesName, ',
    'FGD_PostSeasonType.Code PostSeasonCode, FGD_DecadeType.Code DecadeCode, FGD_SeasonType.Code SeasonCode, FGD_GenderType.Code GenderCode, ',
    'FGT_Goods.OnLineDate, FGT_Goods.Unit, FGD_FabricType.Code FabricCode, FGD_FabricType.Name FabricName ',
    'FROM BRT_PosSheetDetail JOIN BRT_PosSheet ON BRT_PosSheet.SheetID = BRT_PosSheetDetail.SheetID ',
    'JOIN FGT_GoodsCode ON FGT_GoodsCode.GCodeID = BRT_PosSheetDetail.GCodeID JOIN FGT_Goods ON FGT_Goods.GoodsID = FGT_GoodsCode.GoodsID ',
    'LEFT JOIN FGR_GoodsGroupSize ON FGR_GoodsGroupSize.SizeID = FGT_GoodsCode.GSizeID ',
    'LEFT JOIN FOT_Pos ON FOT_Pos.PosID = BRT_PosSheet.PosID LEFT JOIN FOT_Location ON FOT_Location.LocID = BRT_PosSheet.SheetLocID ',
    'LEFT JOIN FOT_Organization ON FOT_Organization.OrgID = FOT_Location.OrgID LEFT JOIN FOD_Region ON FOD_Region.ID = FOT_Location.RegionID ',
    'LEFT JOIN FOD_Area ON FOD_Area.ID = FOT_Pos.AreaID LEFT JOIN FOD_PosType ON FOD_PosType.ID = FOT_Pos.PosTypeID ',
    'LEFT JOIN FOD_PosType2 ON FOD_PosType2.ID = FOT_Pos.PosTypeID2 LEFT JOIN FOT_PosGuide ON FOT_PosGuide.ID = BRT_PosSheetDetail.GuideUserID ',
    'LEFT JOIN FOT_User ON FOT_User.UserID = BRT_PosSheet.MakerID LEFT JOIN FCT_Card ON FCT_Card.CardID = BRT_PosSheet.CardID ',
    'LEFT JOIN FCD_CardType ON FCD_CardType.ID = FCT_Card.CardTypeID LEFT JOIN FCT_VIP ON FCT_VIP.VIPID = FCT_Card.VIPID ',
    'LEFT JOIN BRT_PromotionSheet ON BRT_PromotionSheet.SheetID = BRT_PosSheetDetail.PSheetID ',
    'LEFT JOIN FGD_Brand ON FGD_Brand.ID = FGT_Goods.BrandID LEFT JOIN FGD_DivisionType ON FGD_DivisionType.ID = FGT_Goods.DivisionID ',
    'LEFT JOIN FGD_BrandBigType ON FGD_BrandBigType.ID = FGT_Goods.BBTypeID LEFT JOIN FGD_BrandMidType ON FGD_BrandMidType.ID = FGT_Goods.BMTypeID ',
    'LEFT JOIN FGD_BrandSmallType ON FGD_BrandSmallType.ID = FGT_Goods.BSTypeID LEFT JOIN FGD_SeriesType ON FGD_SeriesType.ID = FGT_Goods.SeriesID ',
    'LEFT JOIN FGD_PostSeasonType ON FGD_PostSeasonType.ID = FGT_Goods.PostSeasonID LEFT JOIN FGD_DecadeType ON FGD_DecadeType.ID = FGT_Goods.DecadeID ',
    'LEFT JOIN FGD_SeasonType ON FGD_SeasonType.ID = FGT_Goods.SeasonID LEFT JOIN FGD_GenderType ON FGD_GenderType.ID = FGT_Goods.GenderID ',
    'LEFT JOIN FGD_FabricType ON FGD_FabricType.ID = FGT_Goods.FabricID ',
    'WHERE BRT_PosSheet.StatusID = 1 AND (fn_True(?) OR IFNULL(?, '''') = '''' OR BRT_PosSheet.PosID IN (SELECT PosID FROM FOR_PosUser WHERE UserID = ?))',
    IFNULL(p_query, ''), ' ORDER BY BRT_PosSheet.SheetDate, BRT_PosSheet.SheetCode, BRT_PosSheetDetail.ShowOrder');
  SET @p1 = p_IsSys, @p2 = p_UserID;
  PREPARE st FROM @sql; EXECUTE st USING @p1, @p2, @p2; DEALLOCATE PREPARE st;
END//

-- Stock of each goods code in the storages of a location; p_query adds " and ..." conditions.
DROP PROCEDURE IF EXISTS Report_StockReport_1//
CREATE PROCEDURE Report_StockReport_1(p_query VARCHAR(4000), p_UserID VARCHAR(20), p_LocID VARCHAR(20), p_StoID VARCHAR(20), p_IsSys VARCHAR(20))
COMMENT 'StockReport_1'
BEGIN
  SET @sql = CONCAT('SELECT IFNULL(FGT_GoodsCode_StoPrice.Price, FGT_GoodsCode.Price) BalPrice, FOT_Organization.OrgCode, FOT_Organization.OrgName, ',
    'FOD_Region.Code RegionCode, FOD_Region.Name RegionName, FOD_Area.Code AreaCode, FOD_Area.Name AreaName, FOT_Location.LocCode, FOT_Location.LocName, ',
    'FOT_Storage.StoCode, FOT_Storage.StoName, FGT_Goods.GoodsCode, FGT_GoodsCode.GCodeCode, FGT_Goods.GoodsName, FGT_Goods.Color, ',
    'FGR_GoodsGroupSize.SizeCode, FGR_GoodsGroupSize.ShowOrder, bp_jxc_new.BalQuantity, FGT_GoodsCode.Price, ',
    'bp_jxc_new.BalQuantity * FGT_GoodsCode.Price Amount, NOW() AccDate, FGD_Brand.Code BrandCode, FGD_Brand.Name BrandName, ',
    'FGD_DivisionType.Code DivisionCode, FGD_DivisionType.Name DivisionName, FGD_BrandBigType.Code BBTypeCode, FGD_BrandBigType.Name BBTypeName, ',
    'FGD_BrandMidType.Code BMTypeCode, FGD_BrandMidType.Name BMTypeName, FGD_BrandSmallType.Code BSTypeCode, FGD_BrandSmallType.Name BSTypeName, ',
    'FGD_SeriesType.Code SeriesCode, FGD_SeriesType.Name SeriesName, FGD_PostSeasonType.Code PostSeasonCode, FGD_DecadeType.Code DecadeCode, ',
    'FGD_SeasonType.Code SeasonCode, FGD_GenderType.Code GenderCode, FGT_Goods.OnLineDate, FGT_Goods.Unit, FGD_FabricType.Code FabricCode, ',
    'FGD_FabricType.Name FabricName ',
    'FROM bp_jxc_new JOIN FOT_Storage ON FOT_Storage.StoID = bp_jxc_new.StoID JOIN FOT_Location ON FOT_Location.LocID = FOT_Storage.LocID ',
    'JOIN FGT_GoodsCode ON FGT_GoodsCode.GCodeID = bp_jxc_new.GCodeID JOIN FGT_Goods ON FGT_Goods.GoodsID = FGT_GoodsCode.GoodsID ',
    'LEFT JOIN FGT_GoodsCode_StoPrice ON FGT_GoodsCode_StoPrice.GCodeID = FGT_GoodsCode.GCodeID AND FGT_GoodsCode_StoPrice.StoID = FOT_Storage.StoID ',
    'LEFT JOIN FGR_GoodsGroupSize ON FGR_GoodsGroupSize.SizeID = FGT_GoodsCode.GSizeID ',
    'LEFT JOIN FOT_Organization ON FOT_Organization.OrgID = FOT_Location.OrgID LEFT JOIN FOD_Region ON FOD_Region.ID = FOT_Location.RegionID ',
    'LEFT JOIN FOD_Area ON FOD_Area.ID = FOT_Storage.AreaID ',
    'LEFT JOIN FGD_Brand ON FGD_Brand.ID = FGT_Goods.BrandID LEFT JOIN FGD_DivisionType ON FGD_DivisionType.ID = FGT_Goods.DivisionID ',
    'LEFT JOIN FGD_BrandBigType ON FGD_BrandBigType.ID = FGT_Goods.BBTypeID LEFT JOIN FGD_BrandMidType ON FGD_BrandMidType.ID = FGT_Goods.BMTypeID ',
    'LEFT JOIN FGD_BrandSmallType ON FGD_BrandSmallType.ID = FGT_Goods.BSTypeID LEFT JOIN FGD_SeriesType ON FGD_SeriesType.ID = FGT_Goods.SeriesID ',
    'LEFT JOIN FGD_PostSeasonType ON FGD_PostSeasonType.ID = FGT_Goods.PostSeasonID LEFT JOIN FGD_DecadeType ON FGD_DecadeType.ID = FGT_Goods.DecadeID ',
    'LEFT JOIN FGD_SeasonType ON FGD_SeasonType.ID = FGT_Goods.SeasonID LEFT JOIN FGD_GenderType ON FGD_GenderType.ID = FGT_Goods.GenderID ',
    'LEFT JOIN FGD_FabricType ON FGD_FabricType.ID = FGT_Goods.FabricID ',
    'WHERE (fn_True(?) OR IFNULL(?, '''') = '''' OR FOT_Storage.StoID IN (SELECT StoID FROM FOR_UserStorage WHERE UserID = ?) ',
    'OR FOT_Storage.StoID IN (SELECT ps.StoID FROM FOR_PosStorage ps JOIN FOR_PosUser pu ON pu.PosID = ps.PosID WHERE pu.UserID = ?))',
    IFNULL(p_query, ''), ' ORDER BY FOT_Storage.StoCode, FGT_Goods.GoodsCode, FGR_GoodsGroupSize.ShowOrder');
  SET @p1 = p_IsSys, @p2 = p_UserID;
  PREPARE st FROM @sql; EXECUTE st USING @p1, @p2, @p2, @p2; DEALLOCATE PREPARE st;
END//

-- Mall shop statement (50050). p_cond1 / p_cond2 name the date column bounded by p_StartDate / p_EndDate ('' = open).
DROP FUNCTION IF EXISTS fn_50050_Dates//
CREATE FUNCTION fn_50050_Dates(p_cond1 VARCHAR(100), p_cond2 VARCHAR(100), p_StartDate VARCHAR(50), p_EndDate VARCHAR(50))
RETURNS VARCHAR(400) DETERMINISTIC
RETURN CONCAT(
  IF(fn_Blank(p_cond1) OR fn_Blank(p_StartDate), '', CONCAT(' AND ', REPLACE(p_cond1, '''', ''), ' >= ', QUOTE(DATE(p_StartDate)))),
  IF(fn_Blank(p_cond2) OR fn_Blank(p_EndDate), '', CONCAT(' AND ', REPLACE(p_cond2, '''', ''), ' < ', QUOTE(DATE(p_EndDate) + INTERVAL 1 DAY))))//

DROP PROCEDURE IF EXISTS Search_50050_1//
CREATE PROCEDURE Search_50050_1(p_posid VARCHAR(20), p_cond1 VARCHAR(100), p_cond2 VARCHAR(100), p_StartDate VARCHAR(50), p_EndDate VARCHAR(50))
COMMENT 'PosSheet'
BEGIN
  SET @sql = CONCAT('SELECT FOT_Pos.PosName, BRT_PosSheet.SheetID, BRT_PosSheet.SheetCode, BRT_PosSheet.SheetDate, BRT_PosSheet.CardID, FCT_Card.CardCode, ',
    'FGT_Goods.GoodsID, FGT_Goods.GoodsCode, FGT_GoodsCode.GCodeCode, BRT_PosSheetDetail.Quantity, BRT_PosSheetDetail.Price, ',
    'BRT_PosSheetDetail.Amount, BRT_PosSheetDetail.DiscountAmount, CAST(0 AS DECIMAL(18,2)) ActAmount, CAST(0 AS DECIMAL(18,2)) ShopAmount, ',
    'CAST(BRT_PosSheetDetail.Amount + IFNULL(BRT_PosSheetDetail.DiscountAmount, 0) AS DECIMAL(18,2)) SumAmount ',
    'FROM BRT_PosSheetDetail JOIN BRT_PosSheet ON BRT_PosSheet.SheetID = BRT_PosSheetDetail.SheetID ',
    'JOIN FGT_GoodsCode ON FGT_GoodsCode.GCodeID = BRT_PosSheetDetail.GCodeID JOIN FGT_Goods ON FGT_Goods.GoodsID = FGT_GoodsCode.GoodsID ',
    'LEFT JOIN FOT_Pos ON FOT_Pos.PosID = BRT_PosSheet.PosID LEFT JOIN FCT_Card ON FCT_Card.CardID = BRT_PosSheet.CardID ',
    'WHERE BRT_PosSheet.StatusID = 1 AND BRT_PosSheet.PosID = ?', fn_50050_Dates(p_cond1, p_cond2, p_StartDate, p_EndDate),
    ' ORDER BY BRT_PosSheet.SheetDate, BRT_PosSheet.SheetCode, BRT_PosSheetDetail.ShowOrder');
  SET @p1 = p_posid;
  PREPARE st FROM @sql; EXECUTE st USING @p1; DEALLOCATE PREPARE st;
END//

DROP PROCEDURE IF EXISTS Search_50050_2//
CREATE PROCEDURE Search_50050_2(p_posid VARCHAR(20), p_cond1 VARCHAR(100), p_cond2 VARCHAR(100), p_StartDate VARCHAR(50), p_EndDate VARCHAR(50))
COMMENT 'ActPoint'
BEGIN
  SET @sql = CONCAT('SELECT BRT_ActPointDetail.GoodsID, BRT_ActPointDetail.Points, BRT_ActPointSheet.SheetID, BRT_ActPointSheet.SheetDate ',
    'FROM BRT_ActPointDetail JOIN BRT_ActPointSheet ON BRT_ActPointSheet.SheetID = BRT_ActPointDetail.SheetID ',
    'WHERE BRT_ActPointSheet.StatusID = 1 AND BRT_ActPointSheet.PosID = ?', fn_50050_Dates(p_cond1, p_cond2, p_StartDate, p_EndDate),
    ' ORDER BY BRT_ActPointSheet.SheetDate DESC');
  SET @p1 = p_posid;
  PREPARE st FROM @sql; EXECUTE st USING @p1; DEALLOCATE PREPARE st;
END//

DROP PROCEDURE IF EXISTS Search_50050_3//
CREATE PROCEDURE Search_50050_3(p_posid VARCHAR(20), p_cond1 VARCHAR(100), p_cond2 VARCHAR(100), p_StartDate VARCHAR(50), p_EndDate VARCHAR(50))
COMMENT 'ShopRatio'
BEGIN
  SET @sql = CONCAT('SELECT FCT_Card.CardID, FCT_Card.CardCode, BRT_ShopRatioDetail.CardTypeID, BRT_ShopRatioDetail.Ratios, BRT_ShopRatioSheet.SheetDate ',
    'FROM BRT_ShopRatioDetail JOIN BRT_ShopRatioSheet ON BRT_ShopRatioSheet.SheetID = BRT_ShopRatioDetail.SheetID ',
    'JOIN FCT_Card ON FCT_Card.CardTypeID = BRT_ShopRatioDetail.CardTypeID ',
    'WHERE BRT_ShopRatioSheet.StatusID = 1 AND BRT_ShopRatioSheet.PosID = ?', fn_50050_Dates(p_cond1, p_cond2, p_StartDate, p_EndDate),
    ' ORDER BY BRT_ShopRatioSheet.SheetDate DESC');
  SET @p1 = p_posid;
  PREPARE st FROM @sql; EXECUTE st USING @p1; DEALLOCATE PREPARE st;
END//

-- Stores (POS) of a location to pick from; IsSelect starts unticked (a bool column).
DROP PROCEDURE IF EXISTS Search_50080_1//
CREATE PROCEDURE Search_50080_1(p_IsSys VARCHAR(20), p_PosCode VARCHAR(50), p_LocationID VARCHAR(20))
COMMENT 'FOT_Pos'
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmp_50080;
  CREATE TEMPORARY TABLE tmp_50080 (PosID INT PRIMARY KEY, PosCode VARCHAR(100), PosName VARCHAR(100), StoID INT, IsSelect TINYINT(1) NOT NULL DEFAULT 0);
  INSERT INTO tmp_50080 (PosID, PosCode, PosName, StoID)
  SELECT p.PosID, p.PosCode, p.PosName,
    (SELECT ps.StoID FROM FOR_PosStorage ps WHERE ps.PosID = p.PosID ORDER BY ps.IsDefault DESC, ps.StoID LIMIT 1)
  FROM FOT_Pos p
  WHERE IFNULL(p.IsClosed, 0) = 0 AND IFNULL(p.IsDeleted, 0) = 0
    AND (fn_True(p_IsSys) OR fn_Blank(p_LocationID) OR p.LocID = p_LocationID)
    AND (fn_Blank(p_PosCode) OR p_PosCode = '0' OR p.PosCode LIKE CONCAT('%', p_PosCode, '%'));
  SELECT * FROM tmp_50080 ORDER BY PosCode;
  DROP TEMPORARY TABLE IF EXISTS tmp_50080;
END//

-- Goods held but not shipped (occupied stock) in the storages of the chosen POS list ("3,7"; "-1" = none).
DROP PROCEDURE IF EXISTS Search_50080_2//
CREATE PROCEDURE Search_50080_2(p_LocationID VARCHAR(20), p_PosID VARCHAR(4000), p_BrandCode VARCHAR(50), p_BBCode VARCHAR(50),
  p_BMCode VARCHAR(50), p_BSCode VARCHAR(50), p_GoodsName VARCHAR(100), p_GoodsCode VARCHAR(50), p_BarCode VARCHAR(50))
COMMENT 'PosSto'
BEGIN
  SELECT p.PosID, p.PosCode, p.PosName, st.StoID, st.StoCode, st.StoName, g.GoodsCode, g.GoodsName, gc.GCodeCode, gc.BarCode,
    SUM(j.YLQuantity) Quantity, SUM(j.BalQuantity) BalQuantity
  FROM FOT_Pos p
  JOIN FOR_PosStorage ps ON ps.PosID = p.PosID JOIN FOT_Storage st ON st.StoID = ps.StoID
  JOIN bp_jxc_new j ON j.StoID = ps.StoID
  JOIN FGT_GoodsCode gc ON gc.GCodeID = j.GCodeID JOIN FGT_Goods g ON g.GoodsID = gc.GoodsID
  LEFT JOIN FGD_Brand b ON b.ID = g.BrandID LEFT JOIN FGD_BrandBigType bb ON bb.ID = g.BBTypeID
  LEFT JOIN FGD_BrandMidType bm ON bm.ID = g.BMTypeID LEFT JOIN FGD_BrandSmallType bs ON bs.ID = g.BSTypeID
  WHERE FIND_IN_SET(p.PosID, REPLACE(IFNULL(p_PosID, ''), ' ', '')) > 0
    AND (fn_Blank(p_LocationID) OR p.LocID = p_LocationID)
    AND j.YLQuantity <> 0
    AND (fn_Blank(p_BrandCode) OR b.Code = p_BrandCode) AND (fn_Blank(p_BBCode) OR bb.Code = p_BBCode)
    AND (fn_Blank(p_BMCode) OR bm.Code = p_BMCode) AND (fn_Blank(p_BSCode) OR bs.Code = p_BSCode)
    AND (fn_Blank(p_GoodsName) OR g.GoodsName LIKE CONCAT('%', p_GoodsName, '%'))
    AND (fn_Blank(p_GoodsCode) OR g.GoodsCode LIKE CONCAT('%', p_GoodsCode, '%'))
    AND (fn_Blank(p_BarCode) OR gc.BarCode = p_BarCode)
  GROUP BY p.PosID, st.StoID, gc.GCodeID
  ORDER BY p.PosCode, g.GoodsCode;
END//

-- The POS a user logs in to (ClientUtility.LoginForm, and the POS picker F009 with its choice):
-- the given POS, or the first POS of the store where the user is a cashier, with its default
-- storage, the given team or the one on duty now, and today's work log (opened here when there is
-- none); then the user's rights on each POS (FOR_PosUser).
DROP PROCEDURE IF EXISTS Login_PosUser//
CREATE PROCEDURE Login_PosUser(p_UserID VARCHAR(20), p_LocID VARCHAR(20), p_PosID VARCHAR(20), p_TeamID VARCHAR(20))
COMMENT 'PosUser,FOR_PosUser'
BEGIN
  DECLARE v_PosID INT DEFAULT p_PosID;
  DECLARE v_TeamID INT DEFAULT p_TeamID;
  IF v_PosID IS NULL THEN
    SELECT u.PosID INTO v_PosID FROM FOR_PosUser u JOIN FOT_Pos p ON p.PosID = u.PosID
      WHERE u.UserID = p_UserID AND u.LocID = p_LocID AND u.Cashier = 1 AND IFNULL(u.IsDeleted, 0) = 0 AND IFNULL(p.IsClosed, 0) = 0
      ORDER BY u.PosID LIMIT 1;
  END IF;
  IF v_TeamID IS NULL THEN
    SELECT TeamID INTO v_TeamID FROM FOT_PosTeam WHERE PosID = v_PosID AND IFNULL(IsDeleted, 0) = 0
      ORDER BY DATE_FORMAT(NOW(), '%H:%i') BETWEEN BeginTime AND EndTime DESC, TeamID LIMIT 1;
  END IF;
  IF v_PosID IS NOT NULL AND NOT EXISTS (SELECT 1 FROM BRT_PosWorkLog WHERE PosID = v_PosID AND TeamID = v_TeamID AND WorkDate = CURDATE() AND IFNULL(IsEnd, 0) = 0) THEN
    INSERT INTO BRT_PosWorkLog (PosID, TeamID, UserID, WorkDate, BeginDate, IsEnd) VALUES (v_PosID, v_TeamID, p_UserID, CURDATE(), NOW(), 0);
  END IF;
  SELECT p.PosID, p.PosCode, p.PosName, w.PosWorkID, s.StoID, t.TeamID, t.TeamName, IFNULL(w.WeatherID, -1) WeatherID,
         p.PosPrinter, p.BillHeader PosBillHeader, p.BillBottom PosBillBottom
    FROM FOT_Pos p
    LEFT JOIN FOR_PosStorage s ON s.PosID = p.PosID AND s.IsDefault = 1
    LEFT JOIN FOT_PosTeam t ON t.TeamID = v_TeamID
    LEFT JOIN BRT_PosWorkLog w ON w.PosWorkID = (SELECT MAX(PosWorkID) FROM BRT_PosWorkLog WHERE PosID = p.PosID AND TeamID = v_TeamID AND WorkDate = CURDATE() AND IFNULL(IsEnd, 0) = 0)
    WHERE p.PosID = v_PosID;
  SELECT * FROM FOR_PosUser WHERE UserID = p_UserID AND IFNULL(IsDeleted, 0) = 0;
END//

DELIMITER ;
