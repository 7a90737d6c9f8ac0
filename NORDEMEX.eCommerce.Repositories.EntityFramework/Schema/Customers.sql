-- Procedures of customers' addresses, resellers, units of measurement and the Astute inbound
-- transfer table.

-- The geocoded addresses that UpdateUserAddressManagement sends (AddressId, Latitude, Longitude).
CREATE TYPE [dbo].[LatLongDetails] AS TABLE (
    AddressId int NULL,
    Latitude nvarchar(50) NULL,
    Longitude nvarchar(50) NULL
);
GO

CREATE PROCEDURE [dbo].[Sp_NORDEMEX_eCommerce_UpdateUserAddress]
    @LatLongDetails [dbo].[LatLongDetails] READONLY
AS
BEGIN
    -- The caller counts the rows updated, so NOCOUNT stays off.
    UPDATE User_Addresses
    SET Latitude = (SELECT TOP 1 CONVERT(decimal(9, 6), NULLIF(l.Latitude, '')) FROM @LatLongDetails l WHERE l.AddressId = User_Addresses.AddressId),
        Longitude = (SELECT TOP 1 CONVERT(decimal(9, 6), NULLIF(l.Longitude, '')) FROM @LatLongDetails l WHERE l.AddressId = User_Addresses.AddressId)
    WHERE AddressId IN (SELECT AddressId FROM @LatLongDetails)
END
GO

CREATE PROCEDURE [dbo].[Sp_NORDEMEX_eCommerce_GetResellers]
    @Latitude decimal(9, 6),
    @Longitude decimal(9, 6),
    @Miles int
AS
BEGIN
    SET NOCOUNT ON

    -- The resellers' addresses (Reseller_Address) within @Miles of the point, nearest first, by the
    -- great-circle distance (earth radius 3959 miles).
    SELECT x.AccountName, x.Email, x.PhoneNumber, x.URL, x.MediaPath, x.AddressLine1, x.AddressLine2, x.AddressLine3, x.Town, x.County,
        x.PostCode, x.Region, x.Latitude, x.Longitude, x.LocationId
    FROM (SELECT a.AccountName, r.Email, r.PhoneNumber, r.URL, m.FolderPath AS MediaPath, ua.UserAdd1 AS AddressLine1, ua.UserAdd2 AS AddressLine2,
              ua.UserAdd3 AS AddressLine3, ua.UserTown AS Town, ua.UserCounty AS County, ua.UserPostCode AS PostCode, r.Region,
              ua.Latitude, ua.Longitude, ua.LocationId,
              3959 * ACOS(CASE WHEN c.Angle > 1 THEN 1 WHEN c.Angle < -1 THEN -1 ELSE c.Angle END) AS Miles
          FROM Resellers r
          JOIN Accounts a ON a.AccountId = r.AccountId
          JOIN Reseller_Address ra ON ra.AccountId = r.AccountId
          JOIN User_Addresses ua ON ua.AddressId = ra.AddressId
          LEFT JOIN MediaLibrarys m ON m.MediaId = r.MediaId
          CROSS APPLY (SELECT COS(RADIANS(@Latitude)) * COS(RADIANS(ua.Latitude)) * COS(RADIANS(ua.Longitude) - RADIANS(@Longitude))
                              + SIN(RADIANS(@Latitude)) * SIN(RADIANS(ua.Latitude)) AS Angle) c
          WHERE ua.Latitude IS NOT NULL AND ua.Longitude IS NOT NULL) x
    WHERE x.Miles <= @Miles
    ORDER BY x.Miles, x.AccountName
END
GO

CREATE PROCEDURE [dbo].[Sp_NORDEMEX_eCommerce_Transfer_In]
AS
BEGIN
    SET NOCOUNT ON

    -- The inbound rows received so far move to AsSysDataTransferInCopy, which keeps them; 0 is success.
    DECLARE @Last int

    SELECT @Last = MAX(ASDKeyId) FROM AsSysDataTransferIn
    IF @Last IS NULL RETURN 0

    INSERT INTO AsSysDataTransferInCopy (ASDMethod, ASDType, ASDData, ASDDateTime, ASDStatus)
    SELECT ASDMethod, ASDType, ASDData, ASDDateTime, ASDStatus FROM AsSysDataTransferIn WHERE ASDKeyId <= @Last ORDER BY ASDKeyId
    DELETE FROM AsSysDataTransferIn WHERE ASDKeyId <= @Last
    RETURN 0
END
GO

CREATE PROCEDURE [dbo].[NORDEMEX_eCommerce_GetUnitOfMeasurements]
    @AccountId int,
    @ProductDetailId int,
    @SelectedUnitOfMeasurementId int = NULL
AS
BEGIN
    SET NOCOUNT ON

    -- The units of the product's unit group as "CODE (quantity)", smallest quantity first; when the
    -- account has its own prices for the product, only the units it has prices in. The selected unit
    -- is the one asked for, else the product's own.
    SELECT u.Code + ' (' + CASE WHEN d.Qty = FLOOR(d.Qty) THEN CONVERT(nvarchar(20), CONVERT(int, d.Qty)) ELSE CONVERT(nvarchar(20), d.Qty) END + ')' AS [Text],
        u.UnitOfMeasurementId AS [Value],
        CASE WHEN u.UnitOfMeasurementId = ISNULL(@SelectedUnitOfMeasurementId, pd.UnitOfMeasurementId) THEN CAST(1 AS bit) ELSE CAST(0 AS bit) END AS Selected
    FROM Product_Detail pd
    JOIN UnitOfMeasurement_Group_Detail d ON d.UnitOfMeasurementGroupId = pd.UnitOfMeasurementGroupId
    JOIN UnitOfMeasurement u ON u.UnitOfMeasurementId = d.UnitOfMeasurementId
    WHERE pd.ProductDetailId = @ProductDetailId
        AND (NOT EXISTS (SELECT 1 FROM Product_Customer_Price WHERE AccountId = @AccountId AND ProductDetailId = @ProductDetailId)
             OR EXISTS (SELECT 1 FROM Product_Customer_Price WHERE AccountId = @AccountId AND ProductDetailId = @ProductDetailId AND UnitOfMeasurementId = u.UnitOfMeasurementId))
    ORDER BY d.Qty, u.Code
END
GO
