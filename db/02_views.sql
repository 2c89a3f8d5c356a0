-- Views the client's SQL names. Stock lives in bp_jxc_new (per storage and goods code).
SET NAMES utf8mb4;

-- One row per goods code with its goods, group, size and class ids.
CREATE OR REPLACE VIEW View_GoodsCode AS
SELECT gc.GCodeID, gc.GCodeCode, gc.BarCode, g.GoodsID, g.GoodsCode, g.GoodsName, g.Color, g.ColorID, g.Unit,
  gc.Price, gg.VIPPrice, s.SizeName GSName, s.SizeCode, s.ShowOrder SizeShowOrder, gc.GSizeID,
  g.GoodsGroupID, gg.GoodsGroupCode, gg.GoodsGroupName, gg.RelID, g.BrandID, g.BSTypeID, g.BSTypeID BSMTypeID,
  g.BMTypeID, g.BBTypeID, g.StoryID, g.ChannelID, g.DivisionID, g.GenderID, g.SeasonID, g.DecadeID,
  g.PostSeasonID, g.SeriesID, g.IsDeleted
FROM FGT_GoodsCode gc
JOIN FGT_Goods g ON g.GoodsID = gc.GoodsID
LEFT JOIN FGT_GoodsGroup gg ON gg.GoodsGroupID = g.GoodsGroupID
LEFT JOIN FGR_GoodsGroupSize s ON s.SizeID = gc.GSizeID;

CREATE OR REPLACE VIEW View_JXC_New AS
SELECT j.StoID, j.GCodeID, j.BalQuantity, j.YLQuantity FROM bp_jxc_new j;

-- Stock of each goods code in each storage, with the goods' columns; Quantity is what can be sold.
CREATE OR REPLACE VIEW View_JXCALL AS
SELECT j.StoID, st.LocID, v.GCodeID, v.GCodeCode, v.BarCode, v.GoodsID, v.GoodsCode, v.GoodsName, v.Color, v.Unit,
  v.Price, v.VIPPrice, v.GSName, v.GSizeID, v.GoodsGroupID, v.RelID, v.BrandID, v.BSTypeID, v.BSMTypeID, v.BMTypeID,
  v.BBTypeID, v.StoryID, v.ChannelID, v.DivisionID, v.GenderID, v.SeasonID, v.DecadeID, v.PostSeasonID, v.SeriesID,
  j.BalQuantity, j.YLQuantity, j.BalQuantity - j.YLQuantity Quantity
FROM bp_jxc_new j
JOIN View_GoodsCode v ON v.GCodeID = j.GCodeID
LEFT JOIN FOT_Storage st ON st.StoID = j.StoID;

-- Points of a card: the points of its posted sales.
CREATE OR REPLACE VIEW View_JF AS
SELECT c.CardID, IFNULL(SUM(s.PointsSum), 0) Point
FROM FCT_Card c LEFT JOIN BRT_PosSheet s ON s.CardID = c.CardID AND s.StatusID = 1
GROUP BY c.CardID;

-- Goods (group and colour) as the archive shows them.
CREATE OR REPLACE VIEW View_ArchiveGoods AS
SELECT g.GoodsID, g.GoodsCode, g.GoodsName, g.GoodsGroupID, gg.GoodsGroupCode, gg.GoodsGroupName, g.ColorID,
  c.Code ColorCode, c.Name ColorName, IFNULL(g.Unit, gg.Unit) Unit, gg.HelpCode, c.HelpCode ColorHelpCode,
  gg.ColorGroupID, IFNULL(g.OnLineDate, gg.OnLineDate) OnLineDate, g.Price
FROM FGT_Goods g
LEFT JOIN FGT_GoodsGroup gg ON gg.GoodsGroupID = g.GoodsGroupID
LEFT JOIN FGD_GoodsColor c ON c.ID = g.ColorID;

-- Goods codes (barcodes) with their goods, as the handheld terminal reads them.
CREATE OR REPLACE VIEW View_ArchiveGoodsCode AS
SELECT gc.GCodeID, gc.GCodeCode, gc.BarCode, g.GoodsID, g.GoodsCode, g.GoodsName, g.GoodsGroupID, gg.GoodsGroupName,
  g.ColorID, g.Color, IFNULL(g.Unit, gg.Unit) Unit, gc.Price, g.BuyPrice, gc.GSizeID SizeID, s.SizeCode, s.SizeName,
  s.ShowOrder SizeShowOrder
FROM FGT_GoodsCode gc
JOIN FGT_Goods g ON g.GoodsID = gc.GoodsID
LEFT JOIN FGT_GoodsGroup gg ON gg.GoodsGroupID = g.GoodsGroupID
LEFT JOIN FGR_GoodsGroupSize s ON s.SizeID = gc.GSizeID;

-- Price and stock of each goods in each storage (a storage price overrides the tag price).
CREATE OR REPLACE VIEW View_GoodsColorInfo AS
SELECT g.GoodsID, st.StoID, g.Price,
  IFNULL((SELECT MIN(sp.Price) FROM FGT_GoodsCode_StoPrice sp JOIN FGT_GoodsCode c2 ON c2.GCodeID = sp.GCodeID
          WHERE c2.GoodsID = g.GoodsID AND sp.StoID = st.StoID), g.Price) BalPrice,
  IFNULL((SELECT SUM(j.BalQuantity) FROM bp_jxc_new j JOIN FGT_GoodsCode c3 ON c3.GCodeID = j.GCodeID
          WHERE c3.GoodsID = g.GoodsID AND j.StoID = st.StoID), 0) BalQuantity
FROM FGT_Goods g CROSS JOIN FOT_Storage st;
