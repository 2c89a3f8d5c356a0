-- Base rows a new install needs to log in and sell.
-- Login: the application server checks FOT_User.UserCode + FOT_User.Password (stored plainly) and
-- takes the user row's UserID, UserName, IsSys, LocID, and the location's LocCode and OrgID
-- (FOT_Location by LocID).
--   admin / admin : UserID 1, system user (IsSys = 1)
--   1001  / 1001  : UserID 2, cashier of POS 1 (role 1)
-- Location 1 (0001) of organisation 1, storage 1, POS 1 (0001) with team 1.
SET NAMES utf8mb4;

INSERT INTO Version (ID, BaseVersion, VersionName, Version, ReportConnString, IsParticipate) VALUES (1, 'VG3.24.03.02', '', '', '', '');
INSERT INTO FOD_Company (ID, Code, Name) VALUES (1, '01', '示例零售公司');
INSERT INTO FOT_Organization (OrgID, OrgCode, OrgName, IsDeleted) VALUES (1, '01', '示例零售公司', 0);
INSERT INTO FOD_Region (ID, Code, Name, IsDeleted) VALUES (1, '01', '本地区', 0);
INSERT INTO FOD_Area (ID, Code, Name, ParentID, IsDeleted) VALUES (1, '01', '本市', 0, 0);
INSERT INTO FOD_StorageType (ID, Code, Name, IsDeleted) VALUES (1, '01', '门店仓', 0);
INSERT INTO FOD_PosType (ID, Code, Name, IsDisc, IsDeleted) VALUES (1, '01', '直营店', 1, 0);
INSERT INTO FOD_PosType2 (ID, Code, Name, IsDeleted) VALUES (1, '01', '零售', 0);
INSERT INTO FOD_PosType3 (ID, Code, Name, IsDeleted) VALUES (1, '01', '标准', 0);
INSERT INTO FOT_Location (LocID, LocCode, LocName, OrgID, AreaID, RegionID, IsClosed, IsDeleted) VALUES (1, '0001', '总店', 1, 1, 1, 0, 0);
INSERT INTO FOT_Storage (StoID, StoCode, StoName, LocID, StoTypeID, AreaID, IsNegativeStock, IsGradeLimit, IsClosed, IsDeleted)
  VALUES (1, '000101', '总店仓', 1, 1, 1, 1, 0, 0, 0);
INSERT INTO FOR_LocationStorage (LocID, StoID) VALUES (1, 1);
INSERT INTO FOT_Pos (PosID, PosCode, PosName, LocID, AreaID, PosTypeID, PosTypeID2, PosTypeID3, SpentPoint, OpenDate, IsClosed, IsDeleted)
  VALUES (1, '0001', '一号收银台', 1, 1, 1, 1, 1, 0, '2024-01-01', 0, 0);
INSERT INTO FOR_PosStorage (PosID, StoID, IsDefault) VALUES (1, 1, 1);
INSERT INTO FOT_PosTeam (TeamID, PosID, TeamCode, TeamName, BeginTime, EndTime, IsDeleted) VALUES (1, 1, '01', '全天班', '00:00', '23:59', 0);
INSERT INTO FOT_PosRegion (ID, PosID, Code, Name, IsDeleted) VALUES (1, 1, '01', '卖场', 0);

INSERT INTO FOT_User (UserID, UserCode, UserName, Password, LocID, OrgID, IsSys, IsDeleted) VALUES
  (1, 'admin', '系统管理员', 'admin', 1, 1, 1, 0),
  (2, '1001', '收银员', '1001', 1, 1, 0, 0);
INSERT INTO FOR_UserStorage (UserID, StoID) VALUES (1, 1), (2, 1);
INSERT INTO FOR_PosUser (PosID, UserID, LocID, Cashier, MinDiscount, IsDeleted, `Return`, RePrint, CancelSheet, ModData, DailyState, CancelDailyState) VALUES
  (1, 1, 1, 1, 0, 0, 1, 1, 1, 1, 1, 1), (1, 2, 1, 1, 0, 0, 1, 1, 1, 1, 1, 0);
INSERT INTO FOT_Role (RoleID, RoleCode, RoleName, IsDeleted) VALUES (1, '01', '收银员', 0);
INSERT INTO FOR_UserRole (UserID, RoleID) VALUES (2, 1);

-- Functions: each screen (ParentID 0) and its guarded actions (ParentID = the screen).
INSERT INTO FOT_Function (FuncID, FuncCode, FuncName, ParentID, ShowOrder) VALUES
  (50010, '50010', '零售单', 0, 1), (50011, '50011', '零售单浏览', 0, 2), (50012, '50012', '库存查询', 0, 3),
  (50018, '50018', '收银对账', 0, 4), (50020, '50020', '促销方案', 0, 5), (50110, '50110', '售后单', 0, 6),
  (50040, '50040', '商场会员卡分摊比例', 0, 7), (50050, '50050', '商场对账单', 0, 8), (50060, '50060', '商场营销折扣', 0, 9),
  (50070, '50070', '店长设置', 0, 10), (50080, '50080', '门店未发货异常查询', 0, 11), (50090, '50090', '促销零售价临时调整', 0, 12);
INSERT INTO FOT_Function (FuncID, FuncCode, FuncName, ParentID, ShowOrder)
  SELECT p.FuncID * 1000 + n.n, CAST(p.FuncID * 1000 + n.n AS CHAR), CONCAT(p.FuncName, '-', LPAD(n.n, 3, '0')), p.FuncID, n.n
  FROM FOT_Function p
  JOIN (SELECT 1 n UNION SELECT 2 UNION SELECT 3 UNION SELECT 4 UNION SELECT 5 UNION SELECT 6 UNION SELECT 7 UNION SELECT 8
        UNION SELECT 9 UNION SELECT 10 UNION SELECT 11 UNION SELECT 999) n
  WHERE p.ParentID = 0 AND p.FuncID IN (50010, 50020, 50040, 50060, 50090, 50110)
     OR p.FuncID = 50011 AND n.n = 1;
-- The cashier's role: the sale screens of its menu (零售) and all their actions.
INSERT INTO FOR_RoleFunction (RoleID, FuncID)
  SELECT 1, FuncID FROM FOT_Function WHERE FuncID IN (50010, 50011, 50012, 50018, 50110) OR ParentID IN (50010, 50011, 50110);

-- Payment ways of POS 1 (PaymentType 1 cash, 3 bank card, 4 stored-value card, 10 coupon; type 2 is
-- paying by points, whose Param1 the receipt takes off 剩余积分).
-- Isperform 1 marks a payment the sale screen books as non-performance (the sheet's
-- Nonperformance, taken off the lines' Amount): the coupon.
INSERT INTO FOT_PosPayment (PaymentID, PosID, PaymentCode, PaymentName, PaymentType, IsDefault, Isperform, IsChange, IsUse, IsDeleted, ShowOrder) VALUES
  (1, 1, '01', '现金', 1, 1, 0, 1, 1, 0, 1),
  (2, 1, '02', '储值卡', 4, 0, 0, 0, 1, 0, 2),
  (3, 1, '03', '银行卡', 3, 0, 0, 0, 1, 0, 3),
  (4, 1, '04', '优惠券', 10, 0, 1, 0, 1, 0, 4);

-- System options of location 1 (FOD_Parameter, read at login): decimals and switches.
INSERT INTO FOD_Parameter (LocID, ParaCode, ParaDescribe, DefaultValue, IsUse, ShowOrder) VALUES
  (1, '1001', '数量小数位', '0', 1, 1), (1, '1002', '单价小数位', '2', 1, 2), (1, '1003', '金额小数位', '2', 1, 3),
  (1, '1005', '折扣小数位', '2', 1, 5), (1, '1012', '自动开卡只计无折扣商品', '', 1, 12), (1, '1017', '储值卡余额合并', 'y', 1, 17),
  (1, '1022', '加盟商数据', 'n', 1, 22), (1, '1023', '会员价', 'n', 1, 23), (1, '1026', '货位控制', 'n', 1, 26);

-- POS options of POS 1 (FOR_PosParameters): 001/002 rounding of amounts and prices (A = round, 2 places).
INSERT INTO FOR_PosParameters (PosID, ParaCode, ParaName, DefaultTag, DefaultValue, IsModify, ShowOrder) VALUES
  (1, '001', '金额舍入', 'A', '2', 1, 1), (1, '002', '单价舍入', 'A', '2', 1, 2), (1, '003', '过账回写导购', 'N', '', 1, 3),
  (1, '004', '打印小票', 'Y', '1', 1, 4), (1, '006', '开钱箱', 'Y', '', 1, 6), (1, '007', '允许改价', 'Y', '', 1, 7),
  (1, '009', '低于参考价销售', 'Y', '', 1, 9), (1, '010', '最低折扣控制', 'N', '', 1, 10), (1, '011', '先刷卡后结算', 'N', '', 1, 11),
  (1, '012', '付款方式', 'N', '', 1, 12), (1, '013', '退货按原付款方式', 'N', '', 1, 13), (1, '014', '储值卡付款', 'Y', '', 1, 14),
  (1, '015', '积分', 'N', '', 1, 15), (1, '017', '导购按编号查找', 'N', '', 1, 17), (1, '018', '显示商品图片', 'N', '', 0, 18),
  (1, '019', '优惠券', 'Y', '', 1, 19), (1, '020', '每单优惠券张数', 'Y', '1', 1, 20);
-- 004 prints the receipt on posting (DefaultValue copies), 006 opens the drawer (F12 and after
-- posting). The receipt's template: {column[:format]} of the header, {商品信息} the goods lines
-- (template 100101, columns of a line), {付款信息} the payments (100102; {余额} a value
-- card's balance).
INSERT INTO FOR_PosPrintTemplate (PosID, Code, Name, Template, IsEnable) VALUES
  (1, '1001', '小票', '{PosName} 零售小票\n编号:{SheetCode}\n日期:{SheetDate:yyyy/MM/dd}  收银员:{MakerName}\n导购:{GuideUserName}  会员卡:{CardCode}\n--------------------------------\n{商品信息}--------------------------------\n数量:{Quantity:0}  合计:{Amount:0.00}\n{付款信息}找零:{ChangeAmount:0.00}\n促销:{促销方案}\n本次积分:{PointsSum:0}  剩余积分:{剩余积分:0}\n打印时间:{打印时间:yyyy/MM/dd HH:mm:ss}\n', 1),
  (1, '100101', '小票商品行', '{GoodsName} {GCodeCode}\n  {DiscountPrice:0.00} x {Quantity:0} = {Amount:0.00}\n', 1),
  (1, '100102', '小票付款行', '{PaymentName}: {PayAmount:0.00}{余额:"  储值卡余额:"0.00}\n', 1);

-- Dictionaries the screens read.
INSERT INTO BD_Dict (ID, TypeCode, Code, Name, Tag, IsDeleted) VALUES
  (1, '45032001', '1', '每年', 'y', 0), (2, '45032001', '2', '每月', 'm', 0), (3, '45032001', '3', '每周', 'w', 0),
  (4, '45032001', '4', '每天', 'd', 0), (5, '45032001', '5', '生日', 'b', 0), (6, '45032001', '6', '不限', 'm', 0);
INSERT INTO BD_Rang (RangeID, RangeCode, RangeName, RangeSql, ShowOrder) VALUES
  (-1, '*', '*', '', 0), (1, 'A', '全部商品', '', 1),
  (2, 'B', '品牌', 'select ID TypeID, Code TypeCode, Name TypeName from FGD_Brand where IsDeleted = 0', 2),
  (3, 'C', '大类', 'select ID TypeID, Code TypeCode, Name TypeName from FGD_BrandBigType where IsDeleted = 0', 3),
  (4, 'D', '中类', 'select ID TypeID, Code TypeCode, Name TypeName from FGD_BrandMidType where IsDeleted = 0', 4),
  (5, 'E', '小类', 'select ID TypeID, Code TypeCode, Name TypeName from FGD_BrandSmallType where IsDeleted = 0', 5),
  (6, 'E1', '后季节', 'select ID TypeID, Code TypeCode, Name TypeName from FGD_PostSeasonType where IsDeleted = 0', 6),
  (7, 'E2', '年代', 'select ID TypeID, Code TypeCode, Name TypeName from FGD_DecadeType where IsDeleted = 0', 7),
  (8, 'E3', '性别', 'select ID TypeID, Code TypeCode, Name TypeName from FGD_GenderType where IsDeleted = 0', 8),
  (9, 'F', '商品', 'select GoodsID TypeID, GoodsCode TypeCode, GoodsName TypeName from FGT_Goods where IsDeleted = 0', 9),
  (10, 'G', '供应商', 'select RelID TypeID, RelCode TypeCode, RelName TypeName from FOT_RelatedUnit where IsDeleted = 0', 10),
  (11, 'S', '款式', 'select GoodsGroupID TypeID, GoodsGroupCode TypeCode, GoodsGroupName TypeName from FGT_GoodsGroup where IsDeleted = 0', 11),
  (12, 'H', '商品(按款号)', 'select GoodsID TypeID, GoodsCode TypeCode, GoodsName TypeName from FGT_Goods where IsDeleted = 0', 12);
INSERT INTO BRD_ModPriceReason (ID, Code, Name, IsDeleted) VALUES (1, '01', '顾客议价', 0), (2, '02', '商品瑕疵', 0);
INSERT INTO FCD_CardType (ID, Code, Name, PeriodDate, IsShare, IsVisible, OneAmount, IsAutoOpen, Discount, IsDeleted) VALUES
  (-1, '-1', '无卡', 0, 0, 0, 0, 0, 100, 0);

-- The handheld terminal's sheet (CommProcessor's CProcessSheet, operation 2): scanned goods become
-- lines of an after-sale sheet (P050.M030.DSF002 in P050.dll), sizes counted in F1-F20; submitting
-- saves it with the lines' quantities summed into the sheet, confirming posts it. Terminal 1's
-- sheets are of POS 1.
INSERT INTO IBS_OperateSheetConfig (ID, OperateCode, SheetName, DetailName, SubmitAction, ConfirmAction, SheetDll, SheetDataSet, StoIDFieldName, SheetSumFieldFormat) VALUES
  (1, 2, 'BRT_AfterSaleOrderSheet', 'BRT_AfterSaleOrderDetail', 1, 2, 'P050.dll', 'P050.M030.DSF002', '', 'Quantity,BRT_AfterSaleOrderDetail.Quantity');
INSERT INTO IBS_OperateSheetDefaultConfig (OperateSheetID, Address, TableName, Field, DataType, Value) VALUES
  (1, 1, 'BRT_AfterSaleOrderSheet', 'PosID', 'varchar', '1');
