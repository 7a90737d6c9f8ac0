-- The custom-field procedures of NORDEMEX.eCommerce.CustomFields (TableHelper, ColumnHelper, CommonHelper) and of
-- CustomFieldValidationRepository. Custom tables and columns are named 'U_...' (CommonHelper.GetCustomName)
-- and made at run time, so they are read from INFORMATION_SCHEMA; their settings are the rows of
-- CustomColumn_Settings and CustomTable_Settings (ConfigType 1 DisplayColumn, 2 DisplaySortColumn).
-- Sort orders arrive as MvcContrib's SortDirection names ('Ascending', 'Descending').

CREATE PROCEDURE [dbo].[Sp_NORDEMEX_eCommerce_CustomFields_GetCustomTables]
    @SearchTerm nvarchar(50) = NULL,
    @ExcludeSearchTerm nvarchar(50) = NULL,
    @SortColumn nvarchar(50) = NULL,
    @SortOrder nvarchar(50) = NULL
AS
BEGIN
    SET NOCOUNT ON

    -- TableName is the only column, so it is the sort column whatever @SortColumn names.
    SELECT t.TableName
    FROM (SELECT CAST(TABLE_NAME AS nvarchar(128)) AS TableName FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_SCHEMA = 'dbo' AND TABLE_TYPE = 'BASE TABLE') t
    WHERE t.TableName LIKE 'U\_%' ESCAPE '\'
        AND (ISNULL(@SearchTerm, '') = '' OR t.TableName LIKE '%' + @SearchTerm + '%')
        AND (ISNULL(@ExcludeSearchTerm, '') = '' OR t.TableName NOT LIKE '%' + @ExcludeSearchTerm + '%')
    ORDER BY CASE WHEN @SortOrder = 'Descending' THEN t.TableName END DESC, t.TableName
END
GO

-- The foreign keys of the tables, each as the column that has it and the table it refers to.
CREATE VIEW [dbo].[CustomFields_ForeignKeys] AS
    SELECT CAST(k.TABLE_NAME AS nvarchar(128)) AS TableName, CAST(k.COLUMN_NAME AS nvarchar(128)) AS ColumnName,
        CAST(p.TABLE_NAME AS nvarchar(128)) AS LinkTable, CAST(k.CONSTRAINT_NAME AS nvarchar(128)) AS ConstraintName
    FROM INFORMATION_SCHEMA.REFERENTIAL_CONSTRAINTS r
    JOIN INFORMATION_SCHEMA.KEY_COLUMN_USAGE k ON k.CONSTRAINT_NAME = r.CONSTRAINT_NAME AND k.CONSTRAINT_SCHEMA = r.CONSTRAINT_SCHEMA
    JOIN INFORMATION_SCHEMA.TABLE_CONSTRAINTS p ON p.CONSTRAINT_NAME = r.UNIQUE_CONSTRAINT_NAME AND p.CONSTRAINT_SCHEMA = r.UNIQUE_CONSTRAINT_SCHEMA
    WHERE k.TABLE_SCHEMA = 'dbo';
GO

-- The columns of the tables, with their SQL Server type, length and place, and whether they have a default.
CREATE VIEW [dbo].[CustomFields_Columns] AS
    SELECT CAST(TABLE_NAME AS nvarchar(128)) AS TableName, CAST(COLUMN_NAME AS nvarchar(128)) AS ColumnName, CAST(DATA_TYPE AS nvarchar(128)) AS DataType,
        CAST(CHARACTER_MAXIMUM_LENGTH AS int) AS [MaxLength], CAST(ORDINAL_POSITION AS int) AS Position,
        CAST(CASE WHEN COLUMN_DEFAULT IS NULL THEN 0 ELSE 1 END AS bit) AS HasDefault
    FROM INFORMATION_SCHEMA.COLUMNS
    WHERE TABLE_SCHEMA = 'dbo';
GO

CREATE PROCEDURE [dbo].[Sp_NORDEMEX_eCommerce_CustomFields_GetCustomColumns]
    @TableName nvarchar(100) = NULL,
    @SearchTerm nvarchar(50) = NULL,
    @SortColumn nvarchar(50) = NULL,
    @SortOrder nvarchar(50) = NULL,
    @VisibleOnly bit
AS
BEGIN
    SET NOCOUNT ON

    -- The custom columns of one table, or of every table when @TableName is empty; @SearchTerm
    -- matches the column name or its description.
    SELECT c.TableName, c.ColumnName, c.DataType, s.[Description] AS ColumnDescription, l.LinkTable, c.[MaxLength], s.[Required], s.Visible,
        d.Config1 AS DisplayColumn1, d.Config2 AS DisplayColumn2, s.GeneratedValue, s.DefaultValue, s.SortOrder, s.ShowAllColumn
    FROM CustomFields_Columns c
    LEFT JOIN CustomColumn_Settings s ON s.TableName = c.TableName AND s.ColumnName = c.ColumnName
    LEFT JOIN CustomFields_ForeignKeys l ON l.TableName = c.TableName AND l.ColumnName = c.ColumnName
    LEFT JOIN CustomTable_Settings d ON d.TableName = l.LinkTable AND d.ConfigType = 1
    WHERE c.ColumnName LIKE 'U\_%' ESCAPE '\'
        AND (ISNULL(@TableName, '') = '' OR c.TableName = @TableName)
        AND (ISNULL(@SearchTerm, '') = '' OR c.ColumnName LIKE '%' + @SearchTerm + '%' OR s.[Description] LIKE '%' + @SearchTerm + '%')
        AND (@VisibleOnly IS NULL OR @VisibleOnly = 0 OR s.Visible = 1)
    ORDER BY
        CASE WHEN @SortOrder = 'Descending' AND @SortColumn = 'SortOrder' THEN s.SortOrder END DESC,
        CASE WHEN @SortOrder <> 'Descending' AND @SortColumn = 'SortOrder' THEN s.SortOrder END,
        CASE WHEN @SortOrder = 'Descending' AND @SortColumn <> 'SortOrder' THEN
            CASE @SortColumn WHEN 'DataType' THEN c.DataType WHEN 'ColumnDescription' THEN s.[Description] WHEN 'TableName' THEN c.TableName ELSE c.ColumnName END END DESC,
        CASE WHEN @SortOrder <> 'Descending' AND @SortColumn <> 'SortOrder' THEN
            CASE @SortColumn WHEN 'DataType' THEN c.DataType WHEN 'ColumnDescription' THEN s.[Description] WHEN 'TableName' THEN c.TableName ELSE c.ColumnName END END,
        c.TableName, c.Position
END
GO

CREATE PROCEDURE [dbo].[Sp_NORDEMEX_eCommerce_CustomFields_GetColumns]
    @TableName nvarchar(100) = NULL
AS
BEGIN
    SET NOCOUNT ON

    -- Every column of a table (a link table's columns to choose display columns from).
    SELECT ColumnName FROM CustomFields_Columns WHERE TableName = @TableName ORDER BY Position
END
GO

CREATE PROCEDURE [dbo].[Sp_NORDEMEX_eCommerce_CustomFields_GetLinkTable]
    @TableName nvarchar(128) = NULL,
    @ColumnName nvarchar(128) = NULL,
    @LinkTable nvarchar(128) OUTPUT
AS
BEGIN
    SET NOCOUNT ON

    -- The table that the column's foreign key refers to; NULL when it has none.
    SET @LinkTable = NULL
    SELECT @LinkTable = LinkTable FROM CustomFields_ForeignKeys WHERE TableName = @TableName AND ColumnName = @ColumnName
END
GO

CREATE PROCEDURE [dbo].[Sp_NORDEMEX_eCommerce_CustomFields_GetLinkColumn]
    @TableName nvarchar(128) = NULL,
    @LinkTable nvarchar(128) = NULL,
    @LinkColumn nvarchar(128) OUTPUT
AS
BEGIN
    SET NOCOUNT ON

    -- The column of @TableName whose foreign key refers to @LinkTable; NULL when none does.
    SET @LinkColumn = NULL
    SELECT @LinkColumn = ColumnName FROM CustomFields_ForeignKeys WHERE TableName = @TableName AND LinkTable = @LinkTable
END
GO

CREATE PROCEDURE [dbo].[Sp_NORDEMEX_eCommerce_CustomFields_GetCustomTableData]
    @TableName nvarchar(100) = NULL,
    @SearchTerm nvarchar(100) = NULL,
    @SearchIds nvarchar(100) = NULL,
    @SearchColumn nvarchar(100) = NULL,
    @SearchValue nvarchar(100) = NULL,
    @IsAdmin bit,
    @Page nvarchar(50) = NULL,
    @Size nvarchar(50) = NULL,
    @VisibleOnly bit,
    @TotalRecords int OUTPUT
AS
BEGIN
    SET NOCOUNT ON

    DECLARE @Table nvarchar(300) = N'[dbo].[' + REPLACE(@TableName, N']', N']]') + N']'
    DECLARE @Where nvarchar(max) = N' WHERE 1 = 1'
    DECLARE @Columns nvarchar(max) = N''
    DECLARE @Search nvarchar(max) = N''
    DECLARE @Column nvarchar(128) = N''
    DECLARE @LinkTable nvarchar(128)
    DECLARE @ShowAll bit
    DECLARE @LinkData nvarchar(max)
    DECLARE @LinkColumn nvarchar(128)
    DECLARE @OrderBy nvarchar(200) = N'[Id]'
    DECLARE @Size2 int = ISNULL(CONVERT(int, NULLIF(@Size, N'')), 0)
    DECLARE @Skip int = (ISNULL(CONVERT(int, NULLIF(@Page, N'')), 1) - 1) * ISNULL(CONVERT(int, NULLIF(@Size, N'')), 0)
    DECLARE @Term nvarchar(102) = N'%' + @SearchTerm + N'%'
    DECLARE @Sql nvarchar(max)

    IF @Skip < 0 SET @Skip = 0

    -- The custom columns, in name order: the search term looks in each (the visible ones only when
    -- asked), and a linked column shown whole gets <column>_AllLinkData, the linked record's own
    -- custom columns joined by ', '.
    WHILE 1 = 1
    BEGIN
        SET @LinkTable = NULL
        SET @ShowAll = NULL
        SELECT TOP 1 @Column = c.ColumnName, @ShowAll = s.ShowAllColumn
        FROM CustomFields_Columns c
        LEFT JOIN CustomColumn_Settings s ON s.TableName = c.TableName AND s.ColumnName = c.ColumnName
        WHERE c.TableName = @TableName AND c.ColumnName LIKE 'U\_%' ESCAPE '\' AND c.ColumnName > @Column
            AND (@VisibleOnly IS NULL OR @VisibleOnly = 0 OR s.Visible = 1)
        ORDER BY c.ColumnName
        IF @@ROWCOUNT = 0 BREAK

        SET @Search = @Search + N' OR CONVERT(nvarchar(max), t.[' + REPLACE(@Column, N']', N']]') + N']) LIKE @Term'
        EXEC [dbo].[Sp_NORDEMEX_eCommerce_CustomFields_GetLinkTable] @TableName = @TableName, @ColumnName = @Column, @LinkTable = @LinkTable OUTPUT
        IF (@IsAdmin IS NULL OR @IsAdmin = 0) AND @ShowAll = 1 AND @LinkTable IS NOT NULL
        BEGIN
            SET @LinkData = N''
            SET @LinkColumn = N''
            WHILE 1 = 1
            BEGIN
                SELECT TOP 1 @LinkColumn = ColumnName FROM CustomFields_Columns
                WHERE TableName = @LinkTable AND ColumnName LIKE 'U\_%' ESCAPE '\' AND ColumnName > @LinkColumn
                ORDER BY ColumnName
                IF @@ROWCOUNT = 0 BREAK
                SET @LinkData = @LinkData + CASE WHEN @LinkData = N'' THEN N'' ELSE N' + N'', '' + ' END
                    + N'ISNULL(CONVERT(nvarchar(max), l.[' + REPLACE(@LinkColumn, N']', N']]') + N']), N'''')'
            END
            IF @LinkData <> N''
                SET @Columns = @Columns + N', (SELECT ' + @LinkData + N' FROM [dbo].[' + REPLACE(@LinkTable, N']', N']]') + N'] l WHERE l.[Id] = t.['
                    + REPLACE(@Column, N']', N']]') + N']) AS [' + REPLACE(@Column + N'_AllLinkData', N']', N']]') + N']'
        END
    END

    IF ISNULL(@SearchTerm, N'') <> N'' AND @Search <> N''
        SET @Where = @Where + N' AND (1 = 0' + @Search + N')'
    IF ISNULL(@SearchIds, N'') <> N''
        SET @Where = @Where + N' AND CHARINDEX(N'','' + CONVERT(nvarchar(20), t.[Id]) + N'','', N'','' + @Ids + N'','') > 0'
    -- A user sees only the records whose display-record column holds the value it stands for.
    IF (@IsAdmin IS NULL OR @IsAdmin = 0) AND ISNULL(@SearchColumn, N'') NOT IN (N'', N'0')
        SET @Where = @Where + N' AND t.[' + REPLACE(@SearchColumn, N']', N']]') + N'] = @Value'

    SELECT TOP 1 @OrderBy = N't.[' + REPLACE(Config1, N']', N']]') + N'], t.[Id]' FROM CustomTable_Settings
    WHERE TableName = @TableName AND ConfigType = 2 AND ISNULL(Config1, N'') NOT IN (N'', N'0')

    SET @Sql = N'SELECT @Total = COUNT(*) FROM ' + @Table + N' t' + @Where
    EXEC sp_executesql @Sql, N'@Term nvarchar(102), @Ids nvarchar(100), @Value int, @Total int OUTPUT',
        @Term = @Term, @Ids = @SearchIds, @Value = @SearchValue, @Total = @TotalRecords OUTPUT

    SET @Sql = N'SELECT t.*' + @Columns + N' FROM ' + @Table + N' t' + @Where + N' ORDER BY ' + @OrderBy
    IF @Size2 > 0
        SET @Sql = @Sql + N' OFFSET @Skip ROWS FETCH NEXT @Take ROWS ONLY'
    EXEC sp_executesql @Sql, N'@Term nvarchar(102), @Ids nvarchar(100), @Value int, @Skip int, @Take int',
        @Term = @Term, @Ids = @SearchIds, @Value = @SearchValue, @Skip = @Skip, @Take = @Size2
END
GO

CREATE PROCEDURE [dbo].[Sp_NORDEMEX_eCommerce_CustomFields_GetTableRecordsDisplayColumns]
    @TableName nvarchar(100) = NULL,
    @DisplayColumn1 nvarchar(100) = NULL,
    @DisplayColumn2 nvarchar(100) = NULL,
    @SearchTerm nvarchar(100) = NULL,
    @PKId nvarchar(50) = NULL,
    @Page nvarchar(50) = NULL,
    @Size nvarchar(50) = NULL,
    @TotalRecords int OUTPUT
AS
BEGIN
    SET NOCOUNT ON

    -- One page of a table's records as Text ("display 1 - display 2") and Value (the primary key),
    -- in Text order; @PKId above 0 keeps that record alone, @Size 0 gives every record.
    DECLARE @Key nvarchar(128)
    DECLARE @Text nvarchar(max) = N''
    DECLARE @Size2 int = ISNULL(CONVERT(int, NULLIF(@Size, N'')), 0)
    DECLARE @Skip int = (ISNULL(CONVERT(int, NULLIF(@Page, N'')), 1) - 1) * ISNULL(CONVERT(int, NULLIF(@Size, N'')), 0)
    DECLARE @Id int = ISNULL(CONVERT(int, NULLIF(@PKId, N'')), 0)
    DECLARE @From nvarchar(max)
    DECLARE @Sql nvarchar(max)

    IF @Skip < 0 SET @Skip = 0

    SELECT @Key = CAST(k.COLUMN_NAME AS nvarchar(128))
    FROM INFORMATION_SCHEMA.TABLE_CONSTRAINTS p
    JOIN INFORMATION_SCHEMA.KEY_COLUMN_USAGE k ON k.CONSTRAINT_NAME = p.CONSTRAINT_NAME AND k.CONSTRAINT_SCHEMA = p.CONSTRAINT_SCHEMA
    WHERE p.TABLE_SCHEMA = 'dbo' AND CAST(p.TABLE_NAME AS nvarchar(128)) = @TableName AND p.CONSTRAINT_TYPE = 'PRIMARY KEY'

    IF ISNULL(@DisplayColumn1, N'') NOT IN (N'', N'0')
        SET @Text = N'ISNULL(CONVERT(nvarchar(max), t.[' + REPLACE(@DisplayColumn1, N']', N']]') + N']), N'''')'
    IF ISNULL(@DisplayColumn2, N'') NOT IN (N'', N'0')
        SET @Text = CASE WHEN @Text = N'' THEN N'' ELSE @Text + N' + N'' - '' + ' END
            + N'ISNULL(CONVERT(nvarchar(max), t.[' + REPLACE(@DisplayColumn2, N']', N']]') + N']), N'''')'
    IF @Text = N''
        SET @Text = N'CONVERT(nvarchar(max), t.[' + REPLACE(@Key, N']', N']]') + N'])'

    SET @From = N' FROM (SELECT CONVERT(nvarchar(max), ' + @Text + N') AS [Text], t.[' + REPLACE(@Key, N']', N']]') + N'] AS [Value] FROM [dbo].['
        + REPLACE(@TableName, N']', N']]') + N'] t) x WHERE (@Id <= 0 OR x.[Value] = @Id) AND (ISNULL(@Term, N'''') = N'''' OR x.[Text] LIKE N''%'' + @Term + N''%'')'

    SET @Sql = N'SELECT @Total = COUNT(*)' + @From
    EXEC sp_executesql @Sql, N'@Id int, @Term nvarchar(100), @Total int OUTPUT', @Id = @Id, @Term = @SearchTerm, @Total = @TotalRecords OUTPUT

    SET @Sql = N'SELECT x.[Text], x.[Value]' + @From + N' ORDER BY x.[Text], x.[Value]'
    IF @Size2 > 0
        SET @Sql = @Sql + N' OFFSET @Skip ROWS FETCH NEXT @Take ROWS ONLY'
    EXEC sp_executesql @Sql, N'@Id int, @Term nvarchar(100), @Skip int, @Take int', @Id = @Id, @Term = @SearchTerm, @Skip = @Skip, @Take = @Size2
END
GO

CREATE PROCEDURE [dbo].[Sp_NORDEMEX_eCommerce_CustomFields_DropColumnConstraints]
    @TableName nvarchar(100) = NULL,
    @ColumnName nvarchar(100) = NULL
AS
BEGIN
    SET NOCOUNT ON

    -- The column's foreign keys and default go, so that the column itself can be dropped or changed.
    DECLARE @Name nvarchar(128) = N''
    DECLARE @Table nvarchar(300) = N'[dbo].[' + REPLACE(@TableName, N']', N']]') + N']'

    WHILE 1 = 1
    BEGIN
        SELECT TOP 1 @Name = ConstraintName FROM CustomFields_ForeignKeys
        WHERE TableName = @TableName AND ColumnName = @ColumnName AND ConstraintName > @Name
        ORDER BY ConstraintName
        IF @@ROWCOUNT = 0 BREAK
        EXEC (N'ALTER TABLE ' + @Table + N' DROP CONSTRAINT [' + REPLACE(@Name, N']', N']]') + N']')
    END

    IF EXISTS (SELECT 1 FROM CustomFields_Columns WHERE TableName = @TableName AND ColumnName = @ColumnName AND HasDefault = 1)
    BEGIN
        SET @Name = NULL
        SELECT @Name = d.name
        FROM sys.default_constraints d
        JOIN sys.columns c ON c.object_id = d.parent_object_id AND c.column_id = d.parent_column_id
        WHERE d.parent_object_id = OBJECT_ID(@Table) AND c.name = @ColumnName
        IF @Name IS NOT NULL
            EXEC (N'ALTER TABLE ' + @Table + N' DROP CONSTRAINT [' + REPLACE(@Name, N']', N']]') + N']')
    END
END
GO

CREATE PROCEDURE [dbo].[Sp_NORDEMEX_eCommerce_CustomFields_ValidateCustomFields]
    @CoreTableName nvarchar(128) = NULL,
    @OrderId int,
    @Required bit OUTPUT
AS
BEGIN
    SET NOCOUNT ON

    -- The order's custom fields are required when a line's product, or its brand, type of goods,
    -- group or subgroup, has a validation row for the core table (the basket or the history header).
    SET @Required = 0
    IF EXISTS (
        SELECT 1
        FROM (SELECT ProductDetailId FROM User_Order_Basket_Line_Details WHERE OrderId = @OrderId AND @CoreTableName = 'User_Order_Basket_Header_Details'
              UNION ALL
              SELECT ProductDetailId FROM User_Order_History_Line_Details WHERE OrderId = @OrderId AND @CoreTableName = 'User_Order_History_Header_Details') l
        JOIN Product_Detail pd ON pd.ProductDetailId = l.ProductDetailId
        JOIN CustomField_Validations v ON v.CoreTableName = @CoreTableName
        WHERE (v.EntityType = 'product' AND v.EntityId = pd.ProductDetailId)
            OR (v.EntityType = 'brand' AND v.EntityId = pd.BrandId)
            OR EXISTS (SELECT 1 FROM Product_Links pl WHERE pl.ProductDetailId = pd.ProductDetailId
                       AND ((v.EntityType = 'typeofgood' AND v.EntityId = pl.TypeofGoodsId)
                         OR (v.EntityType = 'group' AND v.EntityId = pl.GroupId)
                         OR (v.EntityType = 'subgroup' AND v.EntityId = pl.SubGroupId))))
        SET @Required = 1
END
GO
