/*
 * Adds foreign keys, nonclustered indexes and HTML-free search copies of product descriptions to
 * the SQL Server schema. Up runs its steps in the order written. First come one foreign key and a
 * block of indexes. Next a batch deletes or nulls orphaned references, and the foreign keys that
 * rely on that cleanup follow it. More indexes come after those, and the last steps add three
 * search columns and fill them from the existing descriptions. The generated partial part of the
 * class supplies the migration id and target model that Entity Framework records.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public sealed partial class Add_Non_Clustered_Index : DbMigration
    {
        /// <summary>
        /// Entity Framework turns each AddForeignKey, AddColumn and Sql call into an operation and
        /// runs them in call order when the migration is applied, so later steps can rely on the
        /// tables, columns and cleaned data left by earlier ones.
        /// </summary>
        public override void Up()
        {
            // cascadeDelete is false, so deleting a Product_BackOffice_Links row that still has
            // prices is refused rather than removing those prices. The constraint checks existing
            // rows when it is added, so every non-null ProductBOId must already match.
            AddForeignKey("dbo.Product_Customer_Price", "ProductBOId", "dbo.Product_BackOffice_Links", "ProductBOId", cascadeDelete: false, name: "FK_Product_Customer_Price_ProductBOId");
            // DROP_EXISTING = OFF makes this CREATE fail if an index of that name already exists
            // on the table, so the statement cannot be repeated on a database that already has it.
            // The other WITH values written out here match SQL Server's defaults, and ON [PRIMARY]
            // places the index on the primary filegroup.
            Sql(@"
            CREATE NONCLUSTERED INDEX [IX_Url_Lookup_BrandId] ON [dbo].[Url_Lookup]
            (
            	[BrandId] ASC
            )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
            ");

            // Index names only have to be unique within their table, so IX_Url_Lookup_GroupId can
            // be used here on SubGroup_SortOrder and again on Url_Lookup below without a clash.
            Sql(@"
            CREATE NONCLUSTERED INDEX [IX_Url_Lookup_GroupId] ON [dbo].[SubGroup_SortOrder]
            (
            	[GroupId] ASC
            )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
            ");
            // The same name reuse applies here: this SubGroupId index coexists with the
            // identically named one created on Url_Lookup below.
            Sql(@"
            CREATE NONCLUSTERED INDEX [IX_Url_Lookup_SubGroupId] ON [dbo].[SubGroup_SortOrder]
            (
            	[SubGroupId] ASC
            )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
            ");

            // Url_Lookup gets a separate single-column index for each of BrandId, GroupId,
            // SubGroupId and TypeofGoodsId rather than one composite key. Each one can serve a
            // filter on its own column, whichever other ids the query also uses.
            Sql(@"
            CREATE NONCLUSTERED INDEX [IX_Url_Lookup_GroupId] ON [dbo].[Url_Lookup]
            (
            	[GroupId] ASC
            )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
            ");
            Sql(@"
            CREATE NONCLUSTERED INDEX [IX_Url_Lookup_SubGroupId] ON [dbo].[Url_Lookup]
            (
            	[SubGroupId] ASC
            )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
            ");

            Sql(@"
            CREATE NONCLUSTERED INDEX [IX_Url_Lookup_TypeofGoodsId] ON [dbo].[Url_Lookup]
            (
            	[TypeofGoodsId] ASC
            )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
            ");

            // This indexes the column covered by the foreign key added at the start of Up. SQL
            // Server does not index foreign-key columns on its own, so without this index the
            // check made when a Product_BackOffice_Links row is deleted would have to scan
            // Product_Customer_Price.
            Sql(@"
            CREATE NONCLUSTERED INDEX [IX_Product_Customer_Price_ProductBOId] ON [dbo].[Product_Customer_Price]
            (
            	[ProductBOId] ASC
            )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
            ");

            Sql(@"
            CREATE NONCLUSTERED INDEX [IX_Product_Detail_SizeGroupingId] ON [dbo].[Product_Detail]
            (
            	[SizeGroupingId] ASC
            )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
            ");

            // This statement and the next give no WITH or ON clause, so SQL Server's default index
            // options and the database's default filegroup apply to them.
            Sql(@"
            CREATE NONCLUSTERED INDEX [IX_Product_Customer_Price_ProductDetailId] ON [dbo].[Product_Customer_Price]
            (
            	[ProductDetailId] ASC
            )
            ");

            Sql(@"
            CREATE NONCLUSTERED INDEX [IX_Customer_Type_Link_CustomerId] ON [dbo].[Customer_Type_Link]
            (
            	[CustomerId] ASC
            )
            ");

            // These statements run as one batch. NOT IN never matches a row whose reference is
            // already NULL, so only non-null ids with no MediaLibrarys, Product_Detail or Users row are
            // touched. MyFavorites and Product_Media rows are deleted outright, while the other
            // tables keep the row and only lose the media link.
            Sql(@"delete from MyFavorites where productdetailid not in (select productdetailid from product_detail)
            delete from MyFavorites where userid not in (select userid from users)
            
            update Product_Detail set DefaultMediaId = null where DefaultMediaId not in (select mediaid from MediaLibrarys)
            update users set mediaid = null where mediaid not in (select mediaid from MediaLibrarys)

            delete from Product_Media where mediaid not in (select mediaid from MediaLibrarys)

            update All_SubGroups set SubGroupMediaId = null where SubGroupMediaId not in (select mediaid from MediaLibrarys)
            update All_SubGroups set SubGroupDefaultFolderMediaId = null where SubGroupDefaultFolderMediaId not in (select mediaid from MediaLibrarys)

            update All_Groups set GroupMediaId = null where GroupMediaId not in (select mediaid from MediaLibrarys)
            update All_Groups set GroupDefaultFolderMediaId = null where GroupDefaultFolderMediaId not in (select mediaid from MediaLibrarys)

            update All_Brands set BrandMediaId = null where BrandMediaId not in (select mediaid from MediaLibrarys)
            update All_Brands set BrandDefaultFolderMediaID = null where BrandDefaultFolderMediaID not in (select mediaid from MediaLibrarys)

            update All_Type_of_Goods_Categories set TypeofGoodsMediaId = null where TypeofGoodsMediaId not in (select mediaid from MediaLibrarys)
            update All_Type_of_Goods_Categories set TypeofGoodsDefaultFolderMediaId = null where TypeofGoodsDefaultFolderMediaId not in (select mediaid from MediaLibrarys)
            ");

            // These constraints must run after the cleanup batch above. Each one validates the
            // existing rows when added, so a single MyFavorites row or media id still pointing at
            // a missing row would make its ALTER TABLE fail. All use cascadeDelete false, so
            // deleting a product, user or media row that is still referenced is refused.
            AddForeignKey("dbo.MyFavorites", "ProductDetailId", "dbo.Product_Detail", "ProductDetailId", cascadeDelete: false, name: "FK_MyFavorites_Product_Detail_ProductDetailId");
            AddForeignKey("dbo.MyFavorites", "UserId", "dbo.Users", "UserId", cascadeDelete: false, name: "FK_MyFavorites_Users_UserId");
            AddForeignKey("dbo.All_Brands", "BrandMediaId", "dbo.MediaLibrarys", "MediaId", cascadeDelete: false, name: "FK_All_Brands_MediaLibrarys_BrandMediaId");
            AddForeignKey("dbo.All_Brands", "BrandDefaultFolderMediaID", "dbo.MediaLibrarys", "MediaId", cascadeDelete: false, name: "FK_All_Brands_MediaLibrarys_BrandDefaultFolderMediaID");
            AddForeignKey("dbo.Product_Detail", "DefaultMediaId", "dbo.MediaLibrarys", "MediaId", cascadeDelete: false, name: "FK_Product_Detail_MediaLibrarys_DefaultMediaId");
            // Unlike the media and MyFavorites keys, PackagingId gets no cleanup beforehand. Every
            // non-null PackagingId in Product_Detail must therefore already exist in
            // PackagingGroups, or this constraint cannot be created.
            AddForeignKey("dbo.Product_Detail", "PackagingId", "dbo.PackagingGroups", "PackagingId", cascadeDelete: false, name: "FK_Product_Detail_PackagingGroups_PackagingId");
            AddForeignKey("dbo.Users", "MediaId", "dbo.MediaLibrarys", "MediaId", cascadeDelete: false, name: "FK_Users_MediaLibrarys_MediaId");
            AddForeignKey("dbo.Product_Media", "MediaId", "dbo.MediaLibrarys", "MediaId", cascadeDelete: false, name: "FK_Product_Media_MediaLibrarys_MediaId");
            AddForeignKey("dbo.All_Type_of_Goods_Categories", "TypeofGoodsMediaId", "dbo.MediaLibrarys", "MediaId", cascadeDelete: false, name: "FK_All_Type_of_Goods_Categories_MediaLibrarys_TypeofGoodsMediaId");
            AddForeignKey("dbo.All_Type_of_Goods_Categories", "TypeofGoodsDefaultFolderMediaId", "dbo.MediaLibrarys", "MediaId", cascadeDelete: false, name: "FK_All_Type_of_Goods_Categories_MediaLibrarys_TypeofGoodsDefaultFolderMediaId");
            AddForeignKey("dbo.All_SubGroups", "SubGroupMediaId", "dbo.MediaLibrarys", "MediaId", cascadeDelete: false, name: "FK_All_SubGroups_MediaLibrarys_SubGroupMediaId");
            AddForeignKey("dbo.All_SubGroups", "SubGroupDefaultFolderMediaId", "dbo.MediaLibrarys", "MediaId", cascadeDelete: false, name: "FK_All_SubGroups_MediaLibrarys_SubGroupDefaultFolderMediaId");
            AddForeignKey("dbo.All_Groups", "GroupMediaId", "dbo.MediaLibrarys", "MediaId", cascadeDelete: false, name: "FK_All_Groups_MediaLibrarys_GroupMediaId");
            AddForeignKey("dbo.All_Groups", "GroupDefaultFolderMediaId", "dbo.MediaLibrarys", "MediaId", cascadeDelete: false, name: "FK_All_Groups_MediaLibrarys_GroupDefaultFolderMediaId");

            // WITH NOCHECK adds the constraint without validating rows already in Product_Detail.
            // Existing BuildId values with no Product_Build row stay as they are, and SQL Server
            // marks the constraint as not trusted. Inserts and updates made later are still
            // checked.
            Sql(@"ALTER TABLE [dbo].[Product_Detail]  WITH NOCHECK ADD  CONSTRAINT [FK_Product_Detail_Product_Build_BuildId] FOREIGN KEY([BuildId])
                    REFERENCES [dbo].[Product_Build] ([BuildId])
                    GO");

            // Column order in a composite key matters. A seek on LanguageId alone, or on
            // LanguageId plus LanguageISOCode, can use this index, but a filter on LanguageISOCode
            // alone cannot seek on it.
            Sql(@"CREATE NONCLUSTERED INDEX [IX_Languages_LanguageId_LanguageISOCode] ON [dbo].[Languages]
            (
            	[LanguageId] ASC,
            	[LanguageISOCode] ASC
            )");

            // FilterFromRange leads the key. For example, WHERE FilterFromRange = 10 AND
            // FilterToRange = 20 can seek on both columns, while a filter on FilterToRange alone
            // cannot seek.
            Sql(@"CREATE NONCLUSTERED INDEX [IX_All_Filter_Items_FilterFromRange_FilterToRange] ON 
            [dbo].[All_Filter_Items]
            (
            	[FilterFromRange] ASC,
            	[FilterToRange] ASC
            )");

            // INCLUDE stores EntityId and the three description columns in the index leaf rows. A
            // query that filters on LookupType and reads only those columns is answered from the
            // index without a lookup into the table.
            Sql(@"CREATE NONCLUSTERED INDEX [IX_LanguageDescription_LookupType] ON [dbo].[LanguageDescription]
            (	[LookupType] ASC
            ) INCLUDE (EntityId,Description,ShortDescription,Description2)");

            // The indexes from here down to the DefaultMediaId one cover the media, MyFavorites
            // and Users foreign-key columns added above. SQL Server does not create indexes for
            // foreign keys itself.
            Sql(@"CREATE NONCLUSTERED INDEX [IX_All_Brands_BrandMediaId] ON [dbo].[All_Brands]
                (	[BrandMediaId] ASC
                )");

            Sql(@"
                CREATE NONCLUSTERED INDEX [IX_All_Brands_BrandDefaultFolderMediaId] ON [dbo].[All_Brands]
                (	[BrandDefaultFolderMediaID] ASC
                )");

            Sql(@"CREATE NONCLUSTERED INDEX [IX_All_Groups_GroupMediaId] ON [dbo].[All_Groups]
                (	[GroupMediaId] ASC
                )");

            Sql(@"CREATE NONCLUSTERED INDEX [IX_All_Groups_MediaLibrarys_GroupDefaultFolderMediaId] ON [dbo].[All_Groups]
                (	[GroupDefaultFolderMediaId] ASC
                )");

            Sql(@"CREATE NONCLUSTERED INDEX [IX_All_SubGroups_MediaLibrarys_SubGroupDefaultFolderMediaId] ON [dbo].[All_SubGroups]
                (	[SubGroupDefaultFolderMediaId] ASC
                )");

            Sql(@"CREATE NONCLUSTERED INDEX [IX_All_SubGroups_MediaLibrarys_SubGroupMediaId] ON [dbo].[All_SubGroups]
                (	[SubGroupMediaId] ASC
                )");

            Sql(@"CREATE NONCLUSTERED INDEX [IX_All_Type_of_Goods_Categories_MediaLibrarys_TypeofGoodsDefaultFolderMediaId] ON [dbo].[All_Type_of_Goods_Categories]
                (	[TypeofGoodsDefaultFolderMediaId] ASC
                )");

            Sql(@"CREATE NONCLUSTERED INDEX [IX_All_Type_of_Goods_Categories_MediaLibrarys_TypeofGoodsMediaId] ON [dbo].[All_Type_of_Goods_Categories]
                (	[TypeofGoodsMediaId] ASC
                )");

            Sql(@"CREATE NONCLUSTERED INDEX [IX_MyFavorites_Product_Detail_ProductDetailId] ON [dbo].[MyFavorites]
                (	[ProductDetailId] ASC
                )");
            Sql(@"CREATE NONCLUSTERED INDEX [IX_MyFavorites_Product_Detail_UserId] ON [dbo].[MyFavorites]
                (	[UserId] ASC
                )");

            Sql(@"CREATE NONCLUSTERED INDEX [IX_Users_MediaLibrarys_MediaId] ON [dbo].[USers]
                (	[MediaId] ASC
                )");

            Sql(@"CREATE NONCLUSTERED INDEX [IX_Product_Detail_MediaLibrarys_DefaultMediaId] ON [dbo].[Product_Detail]
                (	[DefaultMediaId] ASC
                )");

            Sql(@"CREATE NONCLUSTERED INDEX [IX_Product_Detail_PackagingGroups_PackagingId] ON [dbo].[Product_Detail]
                (	[PackagingId] ASC )");

            Sql(@"CREATE NONCLUSTERED INDEX [IX_Product_Detail_Product_Build_BuildId] ON [dbo].[Product_Detail]
                (	[BuildId] ASC ) ");

            Sql(@"CREATE NONCLUSTERED INDEX [IX_Product_Media_MediaLibrarys_MediaId] ON [dbo].[Product_Detail]
                (	[DefaultMediaId] ASC ) ");

            // This reuses the name from the previous statement on a different table, which SQL
            // Server accepts because index names are scoped to their table.
            Sql(@"CREATE NONCLUSTERED INDEX [IX_Product_Media_MediaLibrarys_MediaId] ON [dbo].[Product_Media]
                (	[MediaId] ASC ) ");

            // This extends the LookupType index with LanguageId as a second key column and keeps
            // the same included columns. A filter on both LookupType and LanguageId can then seek
            // on both.
            Sql(@"CREATE NONCLUSTERED INDEX [IX_LanguageDescription_LookupType_LanguageId] ON [dbo].[LanguageDescription]
                (
	                [LookupType] ASC,
	                [LanguageId] ASC
                )
                INCLUDE ([EntityId],
	                [Description],
	                [ShortDescription],
	                [Description2]) WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                ");

            // AccountId leads the key, so queries filtering by account can seek, with the two sale
            // prices ordered within each account. The included columns let such a query return
            // ProductDetailId and the other prices and flags without reading the table.
            Sql(@"CREATE NONCLUSTERED INDEX [IX_Product_Customer_Price_AccountId_SalesPriceExVat_SalesPriceIncVat]
                    ON [dbo].[Product_Customer_Price] ([AccountId],[SalesPriceExVat],[SalesPriceIncVat])
                    INCLUDE ([ProductDetailId],[InitialPriceExVat],[PriceListPriceExVat],[PriceListPriceIncVat],[RRPIncVat],[HasPricePromotion],[PORPercentage])
                ");

            Sql(@"CREATE NONCLUSTERED INDEX [IX_Product_Detail_ProductDetailCode_ProductDetailName]
                  ON [dbo].[Product_Detail] ([ProductDetailCode],[ProductDetailName])
                ");

            // With FilterItemId as the key and ProductDetailId included, finding the products
            // linked to a filter item is answered from the index alone.
            Sql(@"CREATE NONCLUSTERED INDEX [IX_Product_FilterItems_FilterItemId]
                    ON [dbo].[Product_FilterItems] ([FilterItemId])
                   INCLUDE ([ProductDetailId])");

            // The three flags form the key in this order, so an efficient seek needs
            // ProductDetailAvailableForSaleFlag in the filter. ProductGenericId is included so the
            // generic product can be read from the index.
            Sql(@"CREATE NONCLUSTERED INDEX [IX_Product_Detail_AllFlags]
                    ON [dbo].[Product_Detail] ([ProductDetailAvailableForSaleFlag],[ProductDetailGenericDefaultFlag],[ProductDetailActiveFlag])
                INCLUDE ([ProductGenericId])");

            // This is a covering index for reads by BrandId. The INCLUDE list copies the product
            // columns such a query returns into the index, so those columns are stored twice and
            // every change to them also updates this index.
            Sql(@"CREATE NONCLUSTERED INDEX [IX_Product_Detail_BrandId]
                    ON [dbo].[Product_Detail] ([BrandId])
                INCLUDE ([ProductGenericId],[ProductDetailCode],[ProductDetailName],[ProductDetailDescription],
                [ProductDetailAvailableForSaleFlag],[ProductDetailGenericDefaultFlag]
                ,[ProductDetailActiveFlag],[IsOnPromotion],[Height],[TextField1],[TextField2],[Style],[DefaultMediaId]
                ,[BuildId])");

            // The three search columns are nullable, so adding them needs no default for existing
            // rows. They must exist before the UPDATE statements below fill them.
            AddColumn("dbo.Product_Detail", "ProductDetailDescription_Search", c => c.String(nullable: true));
            AddColumn("dbo.Product_Detail", "ProductDetailDescription2_Search", c => c.String(nullable: true));
            AddColumn("dbo.Product_Generic", "ProductGenericDescription_Search", c => c.String(nullable: true));

            // Joining Product_Detail to itself on its key updates every row from its own two
            // descriptions, each passed through dbo.udf_StripHTML. This runs once when the
            // migration is applied, so rows inserted or edited later are not refreshed by it.
            Sql(@"UPDATE PD
                  SET ProductDetailDescription_Search = dbo.udf_StripHTML(PD_Main.ProductDetailDescription),
                  ProductDetailDescription2_Search = dbo.udf_StripHTML(PD_Main.ProductDetailDescription2)
                  FROM dbo.Product_Detail AS PD_Main
                  INNER JOIN dbo.Product_Detail AS PD
                  ON PD.ProductDetailId = PD_Main.ProductDetailId");

            // The same self-join pattern fills ProductGenericDescription_Search for every
            // Product_Generic row from its own description.
            Sql(@"UPDATE PG
                  SET ProductGenericDescription_Search = dbo.udf_StripHTML(PG_Main.ProductGenericDescription)
                  FROM dbo.Product_Generic AS PG_Main
                  INNER JOIN dbo.Product_Generic AS PG
                  ON Pg.ProductGenericId = PG_Main.ProductGenericId
                ");
        }
        
        /// <summary>
        /// Down is empty, so reverting past this migration leaves the keys, indexes, search columns
        /// and cleaned data in place.
        /// </summary>
        public override void Down()
        {
        }
    }
}
