-- The rows that this part's EF migrations insert, update and delete in WebContent (the mail and page
-- templates), System_Configuration, Service_Configuration, the N/A rows of All_Groups, All_SubGroups,
-- All_Colours, All_Sizes, SizeGrouping and All_Configuration_Options, and in Dictionary_Lookup, whose
-- rows the migrations Move_Data_Dictionary_Lookup_to_System_Config and
-- Move_Pending_Data_Dictionary_Lookup_to_System_Config carry into System_Configuration: each
-- migration's Sql() statements as written, in the order of the migrations' Ids, one batch each.
-- Left out: schema statements (the model's script makes the tables), and the two migrations without an
-- Id (Add_All_Countries, ServiceConfigurationInsertSagePurgeLogs), which EF never runs.
-- 201505201200014_WebContentActiveFlag
UPDATE dbo.WebContent set Active = 'true'
GO
UPDATE dbo.WebContent set BranchNumber = 1
GO
UPDATE dbo.WebContent set ItemDescription = (select ProductDetailName from dbo.Product_Detail where Product_Detail.ProductDetailId = ItemId)
GO
UPDATE dbo.WebContent set ItemType ='P' where (select count(*) from dbo.Product_Detail where Product_Detail.ProductDetailId = ItemId) > 0
GO
UPDATE dbo.WebContent set SortOrder = 0
GO
UPDATE dbo.WebContent set Documentname = ''
GO
UPDATE dbo.WebContent set ContentType = 10 where ContentType = 1
GO
UPDATE dbo.WebContent set CustomerTypeId = null
GO
-- 201505201200015_CustomerTypeFlag
UPDATE dbo.WebContent SET CustomerTypeId = (select Customer_Type.CustomerTypeId from Customer_Type where Customer_Type.Code = 'HomePage') WHERE CustomerTypeId  is null
GO
-- 201506261200017_MediaChanges2
update dbo.All_Groups
                set GroupMediaId = 0, GroupDefaultFolderMediaId = 0
GO
update dbo.All_SubGroups
                set SubGroupDefaultFolderMediaId = 0, SubGroupMediaId = 0
GO
-- 201507221200030_DictionaryLookup
insert Dictionary_Lookup values('Back Office System Codes','ShipCharge','ExpenseCode','3','','','22 Jul 2015')
GO
insert Dictionary_Lookup values('Back Office System Codes','ShipCharge','TaxLiable','N','','','22 Jul 2015')
GO
insert Dictionary_Lookup values('Back Office System Codes','ShipCharge','VatGroup','O1','','','22 Jul 2015')
GO
insert Dictionary_Lookup values('Back Office System Codes','ShipCharge','TaxType','Y','','','22 Jul 2015')
GO
-- 201507271200034_DictionaryLookup1
insert Dictionary_Lookup values('Back Office System Codes','Company','0010000101','','','','22 Jul 2015')
GO
-- 201507301200037_ServiceConfiguration1
update dbo.Service_Configuration set LoggingEnabled=0 where LoggingEnabled is null
GO
-- 201507301200038_DictionaryLookup2
insert Dictionary_Lookup values('Back Office System Codes','ProductJson','C:\NORDEMEX Development\Applications\Development\NORDEMEX.eCommerce\NORDEMEX.eCommerce.Web\Content\SearchJSON\products.json','','','','22 Jul 2015')
GO
insert Dictionary_Lookup values('Back Office System Codes','GroupJson','C:\NORDEMEX Development\Applications\Development\NORDEMEX.eCommerce\NORDEMEX.eCommerce.Web\Content\SearchJSON\groups.json','','','','22 Jul 2015')
GO
insert Dictionary_Lookup values('Back Office System Codes','SubGroupJson','C:\NORDEMEX Development\Applications\Development\NORDEMEX.eCommerce\NORDEMEX.eCommerce.Web\Content\SearchJSON\subgroups.json','','','','22 Jul 2015')
GO
insert Dictionary_Lookup values('Back Office System Codes','BrandJson','C:\NORDEMEX Development\Applications\Development\NORDEMEX.eCommerce\NORDEMEX.eCommerce.Web\Content\SearchJSON\brands.json','','','','22 Jul 2015')
GO
-- 201508141200048_DictionaryLookup3
insert Dictionary_Lookup values('Back Office System Codes','ProductImagePath','C:\NORDEMEX Development\Applications\Development\NORDEMEX.eCommerce\NORDEMEX.eCommerce.Web\All_Media\Product_Media\','','','','14 Aug 2015')
GO
insert Dictionary_Lookup values('Back Office System Codes','InTestMode','Y','50','','','14 Aug 2015')
GO
-- 201508251200049_SapB2Changes
update dbo.Service_Configuration set IntervalMinutes=1 where IntervalMinutes = 0
GO
-- 201512221200076_AddTableMerchantApi_Configuration
Insert into [Service_Configuration]
    (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes) 
   Values
   ('MerchantCenter','UpdateProductsMerchantCenter',1,14,GETDATE(),0,GETDATE(),0,0)
GO
-- 201512221200079_AddRowsForOrderDespatch
Insert into [Service_Configuration]
    (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes) 
   Values
   ('Sagev1000','GetSalesOrderDespatches',1,14,GETDATE(),0,GETDATE(),0,0)
GO
-- 201512291200079_DictionaryLookupBackOfficeSystemCodes
INSERT INTO dbo.Dictionary_Lookup
                        ( DictionaryType ,
                          DictionaryColumn1 ,
                          DictionaryColumn2 ,
                          DictionaryColumn3 ,
                          DictionaryColumn4 ,
                          DictionaryColumn5 ,
                          DateTimeStamp
                        )
                VALUES  ( 'Back Office System Codes' ,
                          'Default Cash Account Code' ,
                          'GBP' ,
                          'PET087' ,
                          '' ,
                          '' ,
                          GETDATE()
                        )
GO
-- 201601121200085_ClearPricingCacheCreateTrigger
INSERT INTO dbo.Dictionary_Lookup (DictionaryType,DictionaryColumn1,DictionaryColumn2,DateTimeStamp) VALUES  ('System','ClearPricingCache','N',GETDATE())
GO
-- 20160112311200082_AddRowServiceConfiguration
Insert into [Service_Configuration]
    (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes) 
   Values ('Sagev1000','GetInStockFlag',1,14,GETDATE(),0,GETDATE(),0,0)
GO
-- 201601131200086_EmailBodyDictionaryLookup
IF NOT EXISTS (SELECT * FROM dbo.Dictionary_Lookup WHERE DictionaryType='EmailBody' AND DictionaryColumn1='StoreCredit')
                BEGIN	
	                INSERT INTO dbo.Dictionary_Lookup
			                ( DictionaryType ,
				                DictionaryColumn1 ,
				                DictionaryColumn2 ,
				                DictionaryColumn3 ,          
				                DateTimeStamp
			                )
	                VALUES  ( 'EmailBody' , -- DictionaryType - varchar(250)
				                'StoreCredit' , -- DictionaryColumn1 - varchar(250)
				                'Header Content' , -- DictionaryColumn2 - varchar(250)
				                'Footer Content' , -- DictionaryColumn3 - varchar(250)         
				                GETDATE()  -- DateTimeStamp - datetime
			                )
                END	
GO
IF NOT EXISTS (SELECT * FROM dbo.Dictionary_Lookup WHERE DictionaryType='EmailBody' AND DictionaryColumn1='Despatch')
                BEGIN	
	                INSERT INTO dbo.Dictionary_Lookup
			                ( DictionaryType ,
				                DictionaryColumn1 ,
				                DictionaryColumn2 ,
				                DictionaryColumn3 ,          
				                DateTimeStamp
			                )
	                VALUES  ( 'EmailBody' , -- DictionaryType - varchar(250)
				                'Despatch' , -- DictionaryColumn1 - varchar(250)
				                'Header Content' , -- DictionaryColumn2 - varchar(250)
				                'Footer Content' , -- DictionaryColumn3 - varchar(250)         
				                GETDATE()  -- DateTimeStamp - datetime
			                )
                END	
GO
IF NOT EXISTS (SELECT * FROM dbo.Dictionary_Lookup WHERE DictionaryType='EmailBody' AND DictionaryColumn1='Acknowledge')
                BEGIN	
	                INSERT INTO dbo.Dictionary_Lookup
			                ( DictionaryType ,
			                    DictionaryColumn1 ,
			                    DictionaryColumn2 ,
			                    DictionaryColumn3 ,          
			                    DateTimeStamp
			                )
	                VALUES  ( 'EmailBody' , -- DictionaryType - varchar(250)
			                    'Acknowledge' , -- DictionaryColumn1 - varchar(250)
			                    'Header Content' , -- DictionaryColumn2 - varchar(250)
			                    'Footer Content' , -- DictionaryColumn3 - varchar(250)         
			                    GETDATE()  -- DateTimeStamp - datetime
			                )
                END	
GO
-- 201601211200087_ClearPricingCacheCreateTriggerNew1
IF EXISTS (SELECT * FROM dbo.Dictionary_Lookup WHERE DictionaryType='Y' AND DictionaryColumn1='ClearPricingCache')
                BEGIN
	                Delete FROM dbo.Dictionary_Lookup WHERE DictionaryType='Y' AND DictionaryColumn1='ClearPricingCache'
                END
GO
IF Not EXISTS (SELECT * FROM dbo.Dictionary_Lookup WHERE DictionaryType='System' AND DictionaryColumn1='ClearPricingCache')
                    BEGIN
	                    INSERT INTO dbo.Dictionary_Lookup (DictionaryType,DictionaryColumn1,DictionaryColumn2,DateTimeStamp) VALUES  ('System','ClearPricingCache','N',GETDATE())
                    END
GO
-- 201602241200105_ProductLinktoProductMediaServiceConfiguration
INSERT INTO dbo.Service_Configuration
        ( ServiceType ,
          ServiceName ,
          Enabled ,
          PurgeNoOfDays ,
          DateTimeStamp ,
          UpdateDateTimeOnFailure ,
          LatestServiceUpdateDateTimeStamp ,
          LoggingEnabled ,
          IntervalMinutes
        )
VALUES  ( 'ProductMedia' ,
          'ProductLinktoMedia',
          1 ,
          14 ,
          GETDATE() ,
          1 ,
          GETDATE() ,
          1 ,
		  120 
        )
GO
-- 201602291200108_AddRowDictionaryLookupEmailTemplatePath
INSERT INTO dbo.Dictionary_Lookup
        ( DictionaryType ,
          DictionaryColumn1 ,
          DictionaryColumn2 ,
          DictionaryColumn3 ,
          DictionaryColumn4 ,
          DictionaryColumn5 ,
          DateTimeStamp
        )
VALUES  ( 'Back Office System Codes' , -- DictionaryType - varchar(250)
          'EmailTemplatePath' , -- DictionaryColumn1 - varchar(250)
          'D:\DevUser\Projects\3.0.1\NORDEMEX.eCommerce.Web' , -- DictionaryColumn2 - varchar(500)
          '' , -- DictionaryColumn3 - varchar(500)
          '' , -- DictionaryColumn4 - varchar(250)
          '' , -- DictionaryColumn5 - varchar(250)
          GETDATE()  -- DateTimeStamp - datetime
        )
GO
-- 201602291200108_UpdateRowDictionaryLookupEmailTemplatePath
DELETE FROM dbo.Dictionary_Lookup where DictionaryColumn1 ='EmailTemplatePath' 
GO
INSERT INTO dbo.Dictionary_Lookup
        ( DictionaryType ,
          DictionaryColumn1 ,
          DictionaryColumn2 ,
          DictionaryColumn3 ,
          DictionaryColumn4 ,
          DictionaryColumn5 ,
          DateTimeStamp
        )
VALUES  ( 'Back Office System Codes' , -- DictionaryType - varchar(250)
          'EmailTemplatePath' , -- DictionaryColumn1 - varchar(250)
          'D:\DevUser\Projects\3.0.1\NORDEMEX.eCommerce.Web\EmailTemplates' , -- DictionaryColumn2 - varchar(500)
          '' , -- DictionaryColumn3 - varchar(500)
          '' , -- DictionaryColumn4 - varchar(250)
          '' , -- DictionaryColumn5 - varchar(250)
          GETDATE()  -- DateTimeStamp - datetime
        )
GO
-- 20160237311200091_AddMerchantFeedsRows
INSERT INTO dbo.Dictionary_Lookup
                        ( DictionaryType ,
                          DictionaryColumn1 ,
                          DictionaryColumn2 ,
                          DictionaryColumn3 ,
                          DictionaryColumn4 ,
                          DictionaryColumn5 ,
                          DateTimeStamp
                        )
                VALUES  ( 'Back Office System Codes' ,
                          'GoogleProductPath' ,
                          'D:\DevUser\Projects\3.0.1\NORDEMEX.eCommerce.Web' ,
                          '' ,
                          '' ,
                          '' ,
                          GETDATE()
                        )
GO
Insert into [Service_Configuration]
            (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes) 
            Values
            ('MerchantCenter','UpdateGoogleProductFeeds',1,14,GETDATE(),0,GETDATE(),0,0)
GO
-- 20160237311200093_AddEmailBodyForOrderFailureNotification
INSERT INTO dbo.Dictionary_Lookup
			                ( DictionaryType ,
				                DictionaryColumn1 ,
				                DictionaryColumn2 ,
				                DictionaryColumn3 ,          
				                DateTimeStamp
			                )
	                VALUES  ( 'EmailBody' , -- DictionaryType - varchar(250)
				                'OrderFailureNotificationSage' , -- DictionaryColumn1 - varchar(250)
				                'Header Content' , -- DictionaryColumn2 - varchar(250)
				                'Footer Content' , -- DictionaryColumn3 - varchar(250)         
				                GETDATE()  -- DateTimeStamp - datetime
			                )
GO
-- 201603051200106_AddRowDictionaryLookupEmailFriend
IF NOT EXISTS(SELECT * FROM dbo.Dictionary_Lookup WHERE DictionaryType='EmailBody' AND DictionaryColumn1='EmailFriend')
BEGIN
INSERT INTO dbo.Dictionary_Lookup
        ( DictionaryType ,
          DictionaryColumn1 ,
          DictionaryColumn2 ,
          DictionaryColumn3 ,
          DictionaryColumn4 ,
          DictionaryColumn5 ,
          DateTimeStamp
        )
VALUES  ( 'EmailBody' , -- DictionaryType - varchar(250)
          'EmailFriend' , -- DictionaryColumn1 - varchar(250)
          'Header Content' , -- DictionaryColumn2 - varchar(500)
          'Footer Content' , -- DictionaryColumn3 - varchar(500)
          'Subject' , -- DictionaryColumn4 - varchar(250)
          '' , -- DictionaryColumn5 - varchar(250)
          GETDATE()  -- DateTimeStamp - datetime
        )
END
GO
-- 201603081200107_AddRowDictionaryLookupDownloadProductHiLowResImage
IF NOT EXISTS(SELECT * FROM dbo.Dictionary_Lookup WHERE DictionaryType='Back Office System Codes' AND DictionaryColumn1='ProductResolutionImagePath')
BEGIN
INSERT INTO dbo.Dictionary_Lookup
        ( DictionaryType ,
          DictionaryColumn1 ,
          DictionaryColumn2 ,
          DictionaryColumn3 ,
          DictionaryColumn4 ,
          DictionaryColumn5 ,
          DateTimeStamp
        )
VALUES  ( 'Back Office System Codes' , -- DictionaryType - varchar(250)
          'ProductResolutionImagePath' , -- DictionaryColumn1 - varchar(250)
          '\\images-host.example\ProductImages' , -- DictionaryColumn2 - varchar(500)
          '' , -- DictionaryColumn3 - varchar(500)
          '' , -- DictionaryColumn4 - varchar(250)
          '' , -- DictionaryColumn5 - varchar(250)
          GETDATE()  -- DateTimeStamp - datetime
        )
END
GO
-- 201603201200112_AddRowDictionaryLookupQuickOrderQtyLimit
IF NOT EXISTS (SELECT * FROM dbo.Dictionary_Lookup WHERE  DictionaryType='Back Office System Codes' AND DictionaryColumn1='QuickOrderQuantityLevelLimit')
Begin
	INSERT INTO dbo.Dictionary_Lookup
        ( DictionaryType ,
          DictionaryColumn1 ,
          DictionaryColumn2 ,
          DictionaryColumn3 ,
          DictionaryColumn4 ,
          DictionaryColumn5 ,
          DateTimeStamp
        )
VALUES  ( 'Back Office System Codes' , -- DictionaryType - varchar(250)
          'QuickOrderQuantityLevelLimit' , -- DictionaryColumn1 - varchar(250)
          '50' , -- DictionaryColumn2 - varchar(500)
          '' , -- DictionaryColumn3 - varchar(500)
          '' , -- DictionaryColumn4 - varchar(250)
          '' , -- DictionaryColumn5 - varchar(250)
          GETDATE()  -- DateTimeStamp - datetime
        )
END
GO
-- 201604111200117_SetDefaultSizeGrouping
if not exists (select * from SizeGrouping where SizeGroupingDesc = 'N/A') begin insert SizeGrouping values('N/A',getdate()) end
GO
-- 201605131200122_AddRowsService_ConfigurationForSAGEv1000v2
Insert into [Service_Configuration]
        (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes)  Values 
        ('Sagev1000v2','ImportUsers',1,14,GETDATE(),0,GETDATE(),0,0)
GO
Insert into [Service_Configuration]
        (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes)  Values 
        ('Sagev1000v2','ImportProducts',1,14,GETDATE(),0,GETDATE(),0,0)
GO
Insert into [Service_Configuration]
        (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes)  Values 
        ('Sagev1000v2','ImportPriceList',1,14,GETDATE(),0,GETDATE(),0,0)
GO
Insert into [Service_Configuration]
        (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes)  Values 
        ('Sagev1000v2','ImportPricePointers',1,14,GETDATE(),0,GETDATE(),0,0)
GO
Insert into [Service_Configuration]
        (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes)  Values 
        ('Sagev1000v2','ImportKits',1,14,GETDATE(),0,GETDATE(),0,0)
GO
Insert into [Service_Configuration]
        (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes)  Values 
        ('Sagev1000v2','GetSalesOrderDespatches',1,14,GETDATE(),0,GETDATE(),0,0)
GO
Insert into [Service_Configuration]
        (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes)  Values 
        ('Sagev1000v2','GetInStockFlag',1,14,GETDATE(),0,GETDATE(),0,0)
GO
Insert into [Service_Configuration]
        (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes)  Values 
        ('Sagev1000v2','PurgeLogs',1,14,GETDATE(),0,GETDATE(),0,0)
GO
-- 201605301200130_AddColumnWebContent_PageAccess
Update WebContent SET PageAccess='All' 
GO
-- 201606061200133_AddService_ConfigurationRow_ExportSalesOrderBG2
Insert into [Service_Configuration]
        (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes)  Values 
        ('SapB1','ExportSalesOrderV2',1,14,GETDATE(),0,GETDATE(),0,0)
GO
-- 201606151200124_AddRowsDictionary_Lookup_NORDEMEXDeleteErrorLogPath
If Not Exists(Select * from Dictionary_Lookup where DictionaryType ='Back Office System Codes' and DictionaryColumn1='NORDEMEXDeleteErrorLogPath')
Begin
	Insert into Dictionary_Lookup (DictionaryType,DictionaryColumn1,DictionaryColumn2,DateTimeStamp)
	Values
	('Back Office System Codes','NORDEMEXDeleteErrorLogPath','E:\jdoe\Projects\3.0.2\Logs',GETDATE())
End
GO
-- 201606171200140_AddColumn_Service_Configuration_Alert
Update Service_Configuration SET Alert = 0 
GO
-- 201606201200140_AddRows_Service_Configuration_NORDEMEXSendAlertEmail_SendAlertEmail
Insert into Service_Configuration (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,
                LoggingEnabled,IntervalMinutes,Flag,IntervalHours,Alert)
             Values
             ('NORDEMEXSendAlertEmail','NORDEMEXSendAlertEmail',1,14,GETDATE(),1,GETDATE(),0,0,'I',NULL,0)
GO
-- 201606201200141_AddRows_System_Configuration_AlertEmail_DataExchange
Insert into System_Configuration
                (SystemConfigType,SystemConfigColumn1,SystemConfigColumn2,DateTimeStamp)
                Values
                ('AlertEmail','DataExchange','first.contact@alerts.example,second.contact@alerts.example',GETDATE())
GO
-- 201607071200126_AddRows_Dictionary_Lookup_GenericItemPromotion
Insert into Dictionary_Lookup (DictionaryType,DictionaryColumn1,DictionaryColumn2,DictionaryColumn3,DateTimeStamp)
                    Values ('Back Office System Codes','GenericItemShouldbeFlaggedIsOnPromotion','Yes','if Generic Items should be flagged when a variation item is on Promotion',GETDATE())
GO
-- 201607131200146_AddRow_Dictionary_Lookup_AlternativeAddress_ServiceId
Insert into Dictionary_Lookup (DictionaryType,DictionaryColumn1,DictionaryColumn2,DateTimeStamp)
                    Values('Back Office System Codes','AlternativeAddressServiceId','0',GETDATE())
GO
-- 201608004200150_AddRows_System_Configuration_VisibilityData
Insert Into System_Configuration (SystemConfigType,SystemConfigColumn1,SystemConfigColumn2,SystemConfigColumn3,DateTimeStamp)
                    Values
                    ('VisibilityGroup','On','Off - All Product Display Active and Sale','On-VisibilityGroup Only From Product_Visibility and CustomerTypeId',GetDAte())
GO
-- 201608061200134_AddService_ConfigurationRow_SapB1_ImportUserAddressesV2
INSERT [dbo].[Service_Configuration] 
([ServiceType], [ServiceName], [Enabled], [PurgeNoOfDays], [DateTimeStamp], [UpdateDateTimeOnFailure], [LatestServiceUpdateDateTimeStamp], [LoggingEnabled], [IntervalMinutes], [Flag], [IntervalHours])
 VALUES
 (N'SapB1', N'ImportUserAddressesV2', 1, 14, GetDate(), 1,CAST(N'1900-01-01 00:00:00.000' AS DateTime), 0, 0, N'I', NULL)
GO
-- 201608061200135_AddService_ConfigurationRow_Sagev1000v2_ImportUserAddressesV2
INSERT [dbo].[Service_Configuration] 
([ServiceType], [ServiceName], [Enabled], [PurgeNoOfDays], [DateTimeStamp], [UpdateDateTimeOnFailure], [LatestServiceUpdateDateTimeStamp], [LoggingEnabled], [IntervalMinutes], [Flag], [IntervalHours])
 VALUES
 (N'Sagev1000v2', N'ImportUserAddressesV2', 1, 14, GetDate(), 1,CAST(N'1900-01-01 00:00:00.000' AS DateTime), 0, 0, N'I', NULL)
GO
-- 201608231200154_Add_ServiceConfiguration_Agent_RowsForChannelUtility
INSERT [dbo].[Service_Configuration] 
                ([ServiceType], [ServiceName], [Enabled], [PurgeNoOfDays], [DateTimeStamp],
                [UpdateDateTimeOnFailure], [LatestServiceUpdateDateTimeStamp], [LoggingEnabled], [IntervalMinutes], [Flag], [IntervalHours])
                VALUES
                (N'ChannelUtility', N'SendCategoryData', 1, 14, GetDate(), 
                1,CAST(N'1900-01-01 00:00:00.000' AS DateTime), 0, 60, N'I', NULL)
GO
INSERT [dbo].[Service_Configuration] 
                ([ServiceType], [ServiceName], [Enabled], [PurgeNoOfDays], [DateTimeStamp],
                [UpdateDateTimeOnFailure], [LatestServiceUpdateDateTimeStamp], [LoggingEnabled], [IntervalMinutes], [Flag], [IntervalHours])
                VALUES
                (N'ChannelUtility', N'SendProductData', 1, 14, GetDate(), 
                1,CAST(N'1900-01-01 00:00:00.000' AS DateTime), 0, 60, N'I', NULL)
GO
INSERT [dbo].[Service_Configuration] 
                ([ServiceType], [ServiceName], [Enabled], [PurgeNoOfDays], [DateTimeStamp],
                [UpdateDateTimeOnFailure], [LatestServiceUpdateDateTimeStamp], [LoggingEnabled], [IntervalMinutes], [Flag], [IntervalHours])
                VALUES
                (N'ChannelUtility', N'SendProductDataUpdate', 1, 14, GetDate(), 
                1,CAST(N'1900-01-01 00:00:00.000' AS DateTime), 0, 60, N'I', NULL)
GO
INSERT [dbo].[Service_Configuration] 
                ([ServiceType], [ServiceName], [Enabled], [PurgeNoOfDays], [DateTimeStamp],
                [UpdateDateTimeOnFailure], [LatestServiceUpdateDateTimeStamp], [LoggingEnabled], [IntervalMinutes], [Flag], [IntervalHours])
                VALUES
                (N'ChannelUtility', N'GetAmazonOrders', 1, 14, GetDate(), 
                1,CAST(N'1900-01-01 00:00:00.000' AS DateTime), 0, 60, N'I', NULL)
GO
INSERT [dbo].[Service_Configuration] 
                ([ServiceType], [ServiceName], [Enabled], [PurgeNoOfDays], [DateTimeStamp],
                [UpdateDateTimeOnFailure], [LatestServiceUpdateDateTimeStamp], [LoggingEnabled], [IntervalMinutes], [Flag], [IntervalHours])
                VALUES
                (N'ChannelUtility', N'GetEbayOrders', 1, 14, GetDate(), 
                1,CAST(N'1900-01-01 00:00:00.000' AS DateTime), 0, 60, N'I', NULL)
GO
-- 201608291200128_Add_Row_Dictionary_Lookup_MaintenanceMode
If Not Exists(Select * from Dictionary_Lookup where DictionaryType='MaintenanceMode')
                    Begin
                    Insert Into Dictionary_Lookup (DictionaryType,DictionaryColumn1,DictionaryColumn2,DictionaryColumn3,DictionaryColumn4,DateTimeStamp)
                    Values('MaintenanceMode','Off','Website Working','29/08/2016 10:00:00','29/08/2016 12:00:00',GETDATE())
                    End
GO
-- 201609051200159_AddRow_System_Configuration_UPSParcelWeightCalculation
Insert Into System_Configuration (SystemConfigType,SystemConfigColumn1,SystemConfigColumn2,SystemConfigColumn3,SystemConfigColumn4,SystemConfigColumn5,SystemConfigColumn6,SystemConfigColumn7,SystemConfigColumn8)
                Values('UPSParcelWeightCalculation','false','50','LBS','false','https://wwwcie.ups.com/webservices/Rate','username','password','AccessLicenseNumber')
GO
-- 201609051200160_NORDEMEXProductVisibilitybyCustomerPriceList_ServiceConfiguration
Insert into Service_Configuration(ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes,Flag,IntervalHours,Alert)
                Values ('NORDEMEXProductVisibilitybyCustomerPriceList','NORDEMEXProductVisibilitybyCustomerPriceList',1,14,GetDate(),1,GetDate(),0,0,'T','23:59',0)
GO
-- 201609101200161_SystemConfiguration_CustomerOrderReference
Insert Into System_Configuration (SystemConfigType,SystemConfigColumn1,SystemConfigColumn2,SystemConfigColumn3,DateTimeStamp)
                  Values
                  ('CustomerOrderReference','Checkout_CustomerOrderRef_Mandatory','Yes','',GetDate())
GO
-- 201609201200167_AddRows_System_Configuration_NoofRowsDisplayinMaintenance
Insert into System_Configuration 
                (SystemConfigType,SystemConfigColumn1,DateTimeStamp,Notes)
                Values
                ('PagingNoofRowsDisplay','10',GETDATE(),'No of row display in paing admin side maintenance screen, SystemConfigColumn1=10')
GO
-- 201609211200163_AddRows_WebContent_EmailTemplate
INSERT [dbo].[WebContent] ([ContentType], [Area], [ItemId], [Content], [Active], [BranchNumber], [ItemDescription], [ItemType], [SortOrder], [DocumentName], [CustomerTypeId], [PageAccess]) VALUES (25, 0, 0, N'<p>Dear @UserName, <br /> <br /> Your account has been credited <strong>@CreditAmount</strong> on @CreditDate. <br /> <br /> Message : @CreditNote <br /> <br /> You now have a total of <strong>@CreditBalance</strong> available in store credit with us. <br /> <br /> Regards, <br /> @FooterCompany <br /> @FooterNumber <br /> Sales Email Address : @FooterEmail</p>', 1, 1, N'Add Credit', N'E', 0, N'Add Credit', 0, NULL)
GO
INSERT [dbo].[WebContent] ([ContentType], [Area], [ItemId], [Content], [Active], [BranchNumber], [ItemDescription], [ItemType], [SortOrder], [DocumentName], [CustomerTypeId], [PageAccess]) VALUES (25, 0, 0, N'<p>We have found following errors since : <strong>@LastRunDate</strong> . @EmailContent <br /> </p>', 1, 1, N'Alert Email', N'E', 0, N'Alert Email', 0, NULL)
GO
INSERT [dbo].[WebContent] ([ContentType], [Area], [ItemId], [Content], [Active], [BranchNumber], [ItemDescription], [ItemType], [SortOrder], [DocumentName], [CustomerTypeId], [PageAccess]) VALUES (25, 0, 0, N'<p>Dear @FriendEmail, <br /> <br /> Email From : <strong>@UserName</strong> <br /> <br /> @UserName suggested you to buy the product. <br /> <br /> Please click <a href="@ProductUrl" target="_blank">here</a> to view product. <br /> <br /> Message : @Message <br /> <br /> Regards, <br /> @FooterCompany <br /> @FooterNumber <br /> Sales Email Address : @FooterEmail</p>', 1, 1, N'Email Friend', N'E', 0, N'Email Friend', 0, NULL)
GO
INSERT [dbo].[WebContent] ([ContentType], [Area], [ItemId], [Content], [Active], [BranchNumber], [ItemDescription], [ItemType], [SortOrder], [DocumentName], [CustomerTypeId], [PageAccess]) VALUES (25, 0, 0, N'<p>Dear @Emailaddress, <br /> <br /> The images are uploaded successfully on<strong> @Date </strong> . <br /> <br /> Source : @Source <br /> <br /> Destination : @Destination <br /> <br /> @ResultMessage <br /> <br /> Regards, <br /> eCommerce Support</p>', 1, 1, N'Media Upload Results', N'E', 0, N'Media Upload Results', 0, NULL)
GO
INSERT [dbo].[WebContent] ([ContentType], [Area], [ItemId], [Content], [Active], [BranchNumber], [ItemDescription], [ItemType], [SortOrder], [DocumentName], [CustomerTypeId], [PageAccess]) VALUES (25, 0, 0, N'<p></p>
                    @ReviewHtml
                    <h2>Thank you for shopping with @CompanyName</h2>
                    <p><br /> Dear @UserFullName <br /> @OrderHeader <br /> <b>Your Booking Reference is @OrderId</b><br /><br /> <b>Delivery Address</b> <br /> @UserAdd1 <br /> @UserAdd2 <br /> @UserAdd3 <br /> @UserTown <br /> @UserCounty <br /> @UserPostCode <br /><br /> Your order details that we have received are:<br /><br /><br /></p>
                    <table style="border-style: none;">
                    <tbody>
                    <tr>
                    <td style="width: 400px; border-style: none;"><b>Product</b></td>
                    <td style="width: 400px; border-style: none;"><b>Description</b></td>
                    <td style="width: 100px; border-style: none;"><b>Quantity</b></td>
                    <td style="width: 100px; border-style: none;"><b>Gross Price</b></td>
                    <td style="width: 100px; border-style: none;"><b>Disc. Amnt.</b></td>
                    <td style="width: 100px; border-style: none;"><b>Price</b></td>
                    </tr>
                    <tr>
                    <td style="border-style: none;" colspan="6">@OrderItems</td>
                    </tr>
                    <tr>
                    <td style="border-style: none;" colspan="6">@DeliveryAndStoreCreditLines</td>
                    </tr>
                    <tr>
                    <td style="border-style: none;"></td>
                    <td style="border-style: none;"></td>
                    <td style="border-style: none;"></td>
                    <td style="border-style: none;"></td>
                    <td style="border-style: none;"><b>Sub Total</b></td>
                    <td style="border-style: none;"><b>@GoodsValue</b></td>
                    </tr>
                    </tbody>
                    </table>
                    <p><br /> <br /> <label class="lblDictionaryColumn3"> @OrderFooter </label> <br class="DictionaryColumn3" /> <br class="DictionaryColumn3" /> Regards, <br /> @FooterCompany <br /> @FooterNumber <br /> Sales Email Address : @FooterEmail</p>', 1, 1, N'Order Confirmation', N'E', 0, N'Order Confirmation', 0, NULL)
GO
INSERT [dbo].[WebContent] ([ContentType], [Area], [ItemId], [Content], [Active], [BranchNumber], [ItemDescription], [ItemType], [SortOrder], [DocumentName], [CustomerTypeId], [PageAccess]) VALUES (25, 0, 0, N'<p>Dear @UserName, <br /> <br /> Your order : <strong>@OrderNO</strong> is now ready to be despatched. <br /> <br /> <strong> Despatch Date : @DespatchDate</strong> <br /> <br /> To track your order, please visit <strong>@Shipper&rsquo;s</strong> tracking website : <a href="@TrackingURL@ShipRef">@TrackingURL@ShipRef</a> <br /> <br /> Your Tracking number is : <strong>@ShipRef</strong> <br /> <br /> Regards, <br /> @FooterCompany <br /> @FooterNumber <br /> Sales Email Address : @FooterEmail</p>', 1, 1, N'Order Despatch', N'E', 0, N'Order Despatch', 0, NULL)
GO
INSERT [dbo].[WebContent] ([ContentType], [Area], [ItemId], [Content], [Active], [BranchNumber], [ItemDescription], [ItemType], [SortOrder], [DocumentName], [CustomerTypeId], [PageAccess]) VALUES (25, 0, 0, N'<p>Dear @Emailaddress, <br /> <br /> The Order Number <strong>@OrderNo</strong> has failed to be imported. <br /> <br /> You can try and re-submit this order by following the instructions on the link below. <br /> <br /> <a href="https://support.example/customer/en/portal/articles/2337411-re-sending-an-order-to-sage" target="_blank">https://support.example/customer/en/portal/articles/2337411-re-sending-an-order-to-sage</a> <br /> <br /> If you still have an issue please contact your support department. <br /> <br /> Regards, <br /> eCommerce Support</p>', 1, 1, N'Order Failure Notification', N'E', 0, N'Order Failure Notification', 0, NULL)
GO
INSERT [dbo].[WebContent] ([ContentType], [Area], [ItemId], [Content], [Active], [BranchNumber], [ItemDescription], [ItemType], [SortOrder], [DocumentName], [CustomerTypeId], [PageAccess]) VALUES (25, 0, 0, N'<p>Dear @Emailaddress, <br /> <br /> The Order Number <strong>@OrderNo</strong> has been re-sent. <br /> <br /> Regards, <br /> eCommerce Support</p>', 1, 1, N'Order ReSent Notification', N'E', 0, N'Order ReSent Notification', 0, NULL)
GO
-- 201609221200168_Add_Row_SystemConfigurationFor_ChannelUtility
Insert into System_Configuration 
                (SystemConfigType,SystemConfigColumn1,SystemConfigColumn2,SystemConfigColumn3,
                 SystemConfigColumn4,SystemConfigColumn5,SystemConfigColumn6,
                 SystemConfigColumn7,SystemConfigColumn8,SystemConfigColumn9,SystemConfigColumn10,
                 SystemConfigColumn11,DateTimeStamp,Notes)
                Values
                ('ChannelUtility',
                'demomerchant',
                'demouser',
                'PASSWORD_PLACEHOLDER',
                'API_KEY_PLACEHOLDER',
                'http://shop.example/',
                'NORDEMEX Store',
                'false',
                '0',
                '33368',
                '109',
                '136',
                GETDATE(),
               'Please add configuration values like below : , 
                SystemConfigColumn1 = Merchant Name,
                SystemConfigColumn2 = User Name,
                SystemConfigColumn3 = Password,
                SystemConfigColumn4 = API Key,
                SystemConfigColumn5 = Website URL,
                SystemConfigColumn6 = Store Name,
                SystemConfigColumn7 = B2C (should be true if site is B2C),
                SystemConfigColumn8 = VisibilityId (should be visibilityId if B2C true , should be 0 if B2C false),
                SystemConfigColumn9 = DeliveryChargeId,
                SystemConfigColumn10 = Amazon SubscriptionId,
                SystemConfigColumn11 = Ebay SubscriptionId,')
GO
-- 201610071200177_AddRows_System_Configuration_FielsSales_Dashboard
Insert Into System_Configuration
                (SystemConfigType,SystemConfigColumn1,SystemConfigColumn2,SystemConfigColumn3,DateTimeStamp,Notes)
                Values ('FieldSalesDashboard','FieldSalesDash1','5','Awaiting Despatch',GETDATE(),'1-FieldSalesDash1, 2-OrderStatus=5, 3-Description=Awaiting Despatch')
GO
Insert Into System_Configuration
                (SystemConfigType,SystemConfigColumn1,SystemConfigColumn2,SystemConfigColumn3,DateTimeStamp,Notes)
                Values ('FieldSalesDashboard','FieldSalesDash2','8','Invoiced',GETDATE(),'1-FieldSalesDash1, 2-OrderStatus=8, 3-Description=Invoiced')
GO
Insert Into System_Configuration
                (SystemConfigType,SystemConfigColumn1,SystemConfigColumn2,SystemConfigColumn3,DateTimeStamp,Notes)
                Values ('FieldSalesDashboard','FieldSalesDash3','4','Back Ordered',GETDATE(),'1-FieldSalesDash1, 2-OrderStatus=4, 3-Description=Back Ordered')
GO
Insert Into System_Configuration
                (SystemConfigType,SystemConfigColumn1,SystemConfigColumn2,SystemConfigColumn3,DateTimeStamp,Notes)
                Values ('FieldSalesDashboard','FieldSalesDash4','2','Credit Stopped',GETDATE(),'1-FieldSalesDash1, 2-OrderStatus=2, 3-Description=Credit Stopped')
GO
-- 201610201200178_AddRows_System_Configuration_ClearProductCacheURL
Insert Into  System_Configuration (SystemConfigType,SystemConfigColumn1,DateTimeStamp,Notes)
                    Values
                    ('ClearProductCacheURL','http://shopdemo.example/Shared/ClearProductCache',GETDATE(),'1= Site Origin Fully qualified url http://shopdemo.example   used for service project')
GO
-- 201610251200179_AddRows_System_Configuration_GoogleVerificationandAnalytics
Insert Into System_Configuration 
                (SystemConfigType,SystemConfigColumn1,SystemConfigColumn2,DateTimeStamp,Notes)
                Values
                ('GoogleVerificationandAnalytics','YOUR_SITE_VERIFICATION_TOKEN','YOUR_ANALYTICS_ACCOUNT_ID',GETDATE(),
                '1-google-site-verification token, 2-Google Analytics Acconunt Detail')
GO
-- 201610251200180_AddRows_System_Configuration_GoogleAdword
Insert Into System_Configuration 
                (SystemConfigType,SystemConfigColumn1,DateTimeStamp,Notes)
                Values
                ('GoogleAdword','var google_conversion_id = 0000000000; var google_conversion_language = "en"; var google_conversion_format = "3"; var google_conversion_color = "ffffff"; var google_conversion_label = "YOUR_CONVERSION_LABEL"; var google_conversion_currency = "GBP"; var google_remarketing_only = false;',GETDATE(),'1- Exclude google_conversion_value')
GO
-- 201610251200181_AddRowsService_ConfigurationForSAGEv1000v3
Insert into [Service_Configuration]
        (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes)  Values 
        ('Sagev1000v3','ImportUsers',1,14,GETDATE(),0,GETDATE(),0,0)
GO
Insert into [Service_Configuration]
        (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes)  Values 
        ('Sagev1000v3','ImportProducts',1,14,GETDATE(),0,GETDATE(),0,0)
GO
Insert into [Service_Configuration]
        (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes)  Values 
        ('Sagev1000v3','ImportPriceList',1,14,GETDATE(),0,GETDATE(),0,0)
GO
Insert into [Service_Configuration]
        (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes)  Values 
        ('Sagev1000v3','ImportPricePointers',1,14,GETDATE(),0,GETDATE(),0,0)
GO
Insert into [Service_Configuration]
        (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes)  Values 
        ('Sagev1000v3','ImportKits',1,14,GETDATE(),0,GETDATE(),0,0)
GO
Insert into [Service_Configuration]
        (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes)  Values 
        ('Sagev1000v3','GetSalesOrderDespatches',1,14,GETDATE(),0,GETDATE(),0,0)
GO
Insert into [Service_Configuration]
        (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes)  Values 
        ('Sagev1000v3','GetInStockFlag',1,14,GETDATE(),0,GETDATE(),0,0)
GO
Insert into [Service_Configuration]
        (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes)  Values 
        ('Sagev1000v3','PurgeLogs',1,14,GETDATE(),0,GETDATE(),0,0)
GO
INSERT [dbo].[Service_Configuration] 
        ([ServiceType], [ServiceName], [Enabled], [PurgeNoOfDays], [DateTimeStamp], [UpdateDateTimeOnFailure], [LatestServiceUpdateDateTimeStamp], [LoggingEnabled], [IntervalMinutes], [Flag], [IntervalHours]) VALUES
        (N'Sagev1000v3', N'ImportUserAddresses', 1, 14, GetDate(), 1,CAST(N'1900-01-01 00:00:00.000' AS DateTime), 0, 0, N'I', NULL)
GO
INSERT [dbo].[Service_Configuration] 
        ([ServiceType], [ServiceName], [Enabled], [PurgeNoOfDays], [DateTimeStamp], [UpdateDateTimeOnFailure], [LatestServiceUpdateDateTimeStamp], [LoggingEnabled], [IntervalMinutes], [Flag], [IntervalHours]) VALUES
        (N'Sagev1000v3', N'ImportCustomerMedia', 1, 14, GetDate(), 1,CAST(N'1900-01-01 00:00:00.000' AS DateTime), 0, 0, N'I', NULL)
GO
-- 201610291200131_AddRow_Dictionary_Lookup_ProductSingleVariationsQuantitySetOne
Insert Into Dictionary_Lookup (DictionaryType,DictionaryColumn1,DictionaryColumn2,DictionaryColumn3,DateTimeStamp) 
                Values ('Back Office System Codes','ProductSingleVariationsQuantitySetOne','true','Note: Single product variation active quantity set to one.',GETDATE())
GO
-- 201612011200185_AddRows_System_Configuration_FormBuilder
Insert Into System_Configuration 
                (SystemConfigType,SystemConfigColumn1,SystemConfigColumn2,SystemConfigColumn3,DateTimeStamp,Notes)
                Values
                ('FormBuilder','2004','Customer Registration','Off',GETDATE(),
                '1-FormId, 2=Form Heading, 3-On/Off')
GO
-- 201612121200187_AddRow_System_Configuration_InstagramFeeds
Insert Into System_Configuration 
                (SystemConfigType,SystemConfigColumn1,SystemConfigColumn2,SystemConfigColumn3,SystemConfigColumn4,DateTimeStamp,Notes)
                Values
                ('WidgetInstagram','true','YOUR_INSTAGRAM_ACCESS_TOKEN','1','1',GETDATE(),
                '1-Display instagram feeds, 2-Access token , 3-MediaId of first image, 4-No of media to be displayed')
GO
-- 201612151200189_AddRow_System_Configuration_UPSellProductWidget
Insert Into System_Configuration 
                (SystemConfigType,SystemConfigColumn1,SystemConfigColumn2,SystemConfigColumn3,DateTimeStamp,Notes)
                Values
                ('WidgetUpsellProduct','true','Other Customers Bought','5',GETDATE(),
                '1-Display Upsell Product, 2-Widget Heading text , 3-number of Upsell products')
GO
-- 201612171200190_AddRow_UpdateWebConent_PageAccessLevel_All
 UPDATE WebContent SET PageAccess = 'All' where PageAccess is null OR PageAccess='' 
GO
-- 201612171200191_AddRow_System_Configuration_YouMayAlsoLike
Insert Into System_Configuration 
                (SystemConfigType,SystemConfigColumn1,SystemConfigColumn2,SystemConfigColumn3,DateTimeStamp,Notes)
                Values
                ('WidgetYouMayAlsoLike','true','4','1',GETDATE(),
                '1 - Display Widget You May Also Like, 2 - Number of products , 3 - GroupId of YouMayAlsoLike products')
GO
-- 201612191200180_OrderConfimation_Email_Show_Name_Description
Insert into System_Configuration (SystemConfigType,SystemConfigColumn1,DateTimeStamp,Notes) Values
                ('OrderEmailShowNameDescription','ProductName',GETDATE(),'1=PoductName, ProductDescription, Both')
GO
-- 201612221200181_AddRow_SystemConfiguration_OrderEmailConfirmation
Insert into System_Configuration (SystemConfigType,SystemConfigColumn1,DateTimeStamp,Notes) Values
                ('OrderEmailConfirmation','receipt of payment',GETDATE(),'1 = receipt of payment / creation of order')
GO
-- 201701241200193_AddRow_System_Configuration_Reviews
Insert Into System_Configuration 
                (SystemConfigType,SystemConfigColumn1,SystemConfigColumn2,DateTimeStamp,Notes)
                Values
                ('UKReviews','true','example-store',GETDATE(),
                '1-Display Reviews, 2-Store Name')
GO
-- 201702161200187_AddRow_System_Configuration_SagePayCardType
Insert into System_Configuration 
	(SystemConfigType,SystemConfigColumn1,SystemConfigColumn2,Notes,DateTimeStamp)
	Values
	('AcceptedSagepayCardTypes','VISA','VISA Credit','1-Value(SagePayCardName), 2-Text(CardType)',GetDate())
GO
Insert into System_Configuration 
	(SystemConfigType,SystemConfigColumn1,SystemConfigColumn2,Notes,DateTimeStamp)
	Values
	('AcceptedSagepayCardTypes','DELTA','VISA Debit','1-Value(SagePayCardName), 2-Text(CardType)',GetDate())
GO
Insert into System_Configuration 
	(SystemConfigType,SystemConfigColumn1,SystemConfigColumn2,Notes,DateTimeStamp)
	Values
	('AcceptedSagepayCardTypes','UKE','VISA Electron','1-Value(SagePayCardName), 2-Text(CardType)',GetDate())
GO
Insert into System_Configuration 
	(SystemConfigType,SystemConfigColumn1,SystemConfigColumn2,Notes,DateTimeStamp)
	Values
	('AcceptedSagepayCardTypes','MC','Mastercard Credit','1-Value(SagePayCardName), 2-Text(CardType)',GetDate())
GO
Insert into System_Configuration 
	(SystemConfigType,SystemConfigColumn1,SystemConfigColumn2,Notes,DateTimeStamp)
	Values
	('AcceptedSagepayCardTypes','MCDEBIT','MasterCard Debit','1-Value(SagePayCardName), 2-Text(CardType)',GetDate())
GO
Insert into System_Configuration 
	(SystemConfigType,SystemConfigColumn1,SystemConfigColumn2,Notes,DateTimeStamp)
	Values
	('AcceptedSagepayCardTypes','MAESTRO','Maestro','1-Value(SagePayCardName), 2-Text(CardType)',GetDate())
GO
-- 201702201200188_AddRow_System_Configuration_ProductListingPageSize
Insert into System_Configuration 
	(SystemConfigType,SystemConfigColumn1,Notes,DateTimeStamp)
	Values
	('ProductListingPageSize','12','1=Page Size 12,24,36,48,100',GetDate())
GO
-- 201702401200189_AddRow_System_Configuration_MyAccountLinks
            INSERT [dbo].[System_Configuration] ([SystemConfigType], 
            [SystemConfigColumn1],
            [SystemConfigColumn2], 
            [SystemConfigColumn3], 
            [SystemConfigColumn4],
            [SystemConfigColumn5], 
            [DateTimeStamp], 
            [SystemConfigColumn6], 
            [SystemConfigColumn7],
            [SystemConfigColumn8],
            [SystemConfigColumn9],
            [SystemConfigColumn10],
            [SystemConfigColumn11], 
            [SystemConfigColumn12], 
            [SystemConfigColumn13], 
            [SystemConfigColumn14], 
            [SystemConfigColumn15],
            [Notes]) 
            VALUES ( N'MyAccountLinks', N'true,true', N'true,true', N'true,true', N'true,true', N'false,false', CAST(N'2017-02-24 17:07:38.650' AS DateTime), N'true,true', N'true,true', N'true,true', NULL, NULL, NULL, NULL, NULL, NULL, NULL, N'Data Elements Format :
            Show on B2C (true/false) , Show on B2B(true/false) 
            Example : true,false')
            
GO
-- 201703011200188_Update_System_Configuration_OrderEmailShowNameDescription
Declare @SystemConfigColumn1 varchar(max), @SystemConfigID int
if Exists (Select * from System_Configuration where SystemConfigType='OrderEmailShowNameDescription')
Begin	
	Select @SystemConfigID = SystemConfigID,@SystemConfigColumn1=SystemConfigColumn1 from System_Configuration where SystemConfigType='OrderEmailShowNameDescription'
	Update System_Configuration set 

	SystemConfigType='OrderEmailShowHideFeatures',
	SystemConfigColumn1=@SystemConfigColumn1,
	SystemConfigColumn2='false',
	Notes='1=ProductName/ProductDescription/Both, 2=true/false (Free Stock Display)',
	DateTimeStamp=GetDate()
	Where 
	SystemConfigID=@SystemConfigID
End
GO
-- 201703111200188_AddRow_System_Configuration_KitProductMessage
Insert into System_Configuration (SystemConfigType,SystemConfigColumn1,SystemConfigColumn2,Notes,DateTimeStamp)
                Values
                ('KittedProduct','Kit Product Heading','Content : To check stock for a Kit, please place the kit product in the basket where the stock for the individual stock components will be displayed.','1:Heading, 2: Message Content',GETDATE())
GO
-- 201703271200194_AddRow_WebContent_VoucherPageMessage
DELETE  FROM dbo.WebContent WHERE ContentType = 33
GO
INSERT  [dbo].[WebContent]
        ( [ContentType] ,
          [Area] ,
          [ItemId] ,
          [Content] ,
          [Active] ,
          [BranchNumber] ,
          [ItemDescription] ,
          [ItemType] ,
          [SortOrder] ,
          [DocumentName] ,
          [CustomerTypeId] ,
          [PageAccess] ,
          [MediaId] ,
          [PageURL]
        )
VALUES  ( 33 ,
          0 ,
          NULL ,
          N'<p style=''text-align: center;''>
Voucher discounts will be deducted from the order total of the complete order. if you have finished shopping please progress to checkout. If you have not finished shopping, please complete your shopping. You will need to re-enter the discount Voucher.
</p>' ,
          1 ,
          1 ,
          NULL ,
          NULL ,
          0 ,
          N'Voucher Page Message' ,
          0 ,
          N'All' ,
          NULL ,
          NULL
        )
GO
-- 201703301200196_AddRow_WebContent_TradeRegistrationFormText
DELETE  FROM dbo.WebContent WHERE ContentType = 34
GO
INSERT  [dbo].[WebContent]
        ( [ContentType] ,
          [Area] ,
          [ItemId] ,
          [Content] ,
          [Active] ,
          [BranchNumber] ,
          [ItemDescription] ,
          [ItemType] ,
          [SortOrder] ,
          [DocumentName] ,
          [CustomerTypeId] ,
          [PageAccess] ,
          [MediaId] ,
          [PageURL]
        )
VALUES  ( 34 ,
          0 ,
          NULL ,
          N'<p>
This is trade enquiry form. here you can make enquiry for trade. for that you have to enter your details and your company details.
</p>' ,
          1 ,
          1 ,
          NULL ,
          NULL ,
          0 ,
          N'Trade Registration Form Text' ,
          0 ,
          N'All' ,
          NULL ,
          NULL
        )
GO
-- 201704261200198_AddRow_System_Configuration_UserTimeouts
DELETE FROM dbo.System_Configuration WHERE SystemConfigType='UserTimeouts'
GO
INSERT INTO dbo.System_Configuration
        ( SystemConfigType ,
          SystemConfigColumn1 ,
          SystemConfigColumn2 ,
          SystemConfigColumn3 ,
          SystemConfigColumn4 ,
          SystemConfigColumn5 ,
          DateTimeStamp ,
          SystemConfigColumn6 ,
          SystemConfigColumn7 ,
          SystemConfigColumn8 ,
          SystemConfigColumn9 ,
          SystemConfigColumn10 ,
          SystemConfigColumn11 ,
          SystemConfigColumn12 ,
          SystemConfigColumn13 ,
          SystemConfigColumn14 ,
          SystemConfigColumn15 ,
          Notes
        )
VALUES  ( N'UserTimeouts' ,
          N'1' , 
          N'30' , 
          N'30' , 
          N'30' ,
          N'30' ,
          GETDATE() ,
          N'30' , 
          N'30' , 
          N'30' , 
          NULL, 
          NULL , 
          NULL , 
          NULL , 
          NULL , 
          NULL , 
          NULL , 
          N'Add different timeout for cookie and session as per user type in Minutes. If you do not set it it will set 0 default. (lifetime no timeout)'  
        )
GO
-- 201705051200199_AddRow_System_Configuration_PromoFreeShip
DELETE FROM dbo.System_Configuration WHERE SystemConfigType='PromoFreeShippingRules'
GO
INSERT INTO dbo.System_Configuration
        ( SystemConfigType ,
          SystemConfigColumn1 ,
          SystemConfigColumn2 ,
          SystemConfigColumn3 ,
          SystemConfigColumn4 ,
          SystemConfigColumn5 ,
          DateTimeStamp ,
          SystemConfigColumn6 ,
          SystemConfigColumn7 ,
          SystemConfigColumn8 ,
          SystemConfigColumn9 ,
          SystemConfigColumn10 ,
          SystemConfigColumn11 ,
          SystemConfigColumn12 ,
          SystemConfigColumn13 ,
          SystemConfigColumn14 ,
          SystemConfigColumn15 ,
          Notes
        )
VALUES  ( N'PromoFreeShippingRules' ,
          N'United Kingdom' , 
          N'SHIPSTANDARD' , 
          N'' , 
          N'' ,
          N'' ,
          GETDATE() ,
          N'' , 
          N'' , 
          N'' , 
          NULL, 
          NULL , 
          NULL , 
          NULL , 
          NULL , 
          NULL , 
          NULL , 
          N'Promotion Free Shipping, 1=Country Name , 2=ServiceCode. Create new record for each country, shipping code'  
        )
GO
-- 201705121200201_Update_System_Configuration_ChannelUtitity
Delete from [System_Configuration] where [SystemConfigType]='ChannelUtility'
GO
INSERT [dbo].[System_Configuration](
            [SystemConfigType],
            [SystemConfigColumn1], [SystemConfigColumn2],
            [SystemConfigColumn3], [SystemConfigColumn4],
            [SystemConfigColumn5], [DateTimeStamp], [SystemConfigColumn6],
            [SystemConfigColumn7], [SystemConfigColumn8], [SystemConfigColumn9],
            [SystemConfigColumn10], [SystemConfigColumn11], [SystemConfigColumn12], [SystemConfigColumn13],
            [SystemConfigColumn14], [SystemConfigColumn15], [Notes])
            VALUES(N'ChannelUtility', N'demomerchant', N'demomerchant', N'PASSWORD_PLACEHOLDER', N'API_KEY_PLACEHOLDER', N'http://wsp.example/', GETDATE(), N'NORDEMEX STORE', N'6', N'7', N'33368', N'109', N'136', NULL, NULL, NULL, NULL, N'Please add configuration values like below : 
            SystemConfigColumn1 = Merchant Name,
            SystemConfigColumn2 = User Name,
            SystemConfigColumn3 = Password,
            SystemConfigColumn4 = API Key,
            SystemConfigColumn5 = Website URL,
            SystemConfigColumn6 = Store Name,
            SystemConfigColumn7 = Amazon VisibiltyId,
            SystemConfigColumn8 = Ebay VisibilityId,
            SystemConfigColumn9 = DeliveryChargeId,
            SystemConfigColumn10 = Amazon SubscriptionId,
            SystemConfigColumn11 = Ebay SubscriptionId
            SystemConfigColumn12 = StockValue')
GO
-- 201705221200202_AddRow_System_Configuration_FeaturedProductMergeBestSaleItem
Insert into System_Configuration 
	            (SystemConfigType,SystemConfigColumn1,SystemConfigColumn2,Notes,DateTimeStamp)
	            Values
	            ('FeaturedMergeBestSellingProduct','2','true','1=Featured Panel 1 to 3, 2=Active',GetDate())
GO
-- 201705231200189_AddRow_System_Configuration_APIOrderPrefix
Insert Into System_Configuration (SystemConfigType,SystemConfigColumn1,Notes,DateTimeStamp)
Values('APIOrderPrefix', 'NORDEMEX', '1- Prefix character for (NORDEMEX - Sample Vendor)',GETDATE())
GO
-- 201705251200199_AddRow_Service_Configuration_PurgeOrderHistory
INSERT INTO [dbo].Service_Configuration
        ( ServiceType ,
          ServiceName ,
          Enabled ,
          PurgeNoOfDays ,
          DateTimeStamp ,
          UpdateDateTimeOnFailure ,
          LatestServiceUpdateDateTimeStamp ,
          LoggingEnabled ,
          IntervalMinutes ,
          Flag ,
          IntervalHours ,
          Alert
        )
VALUES  ( N'NORDEMEXTasks' ,
          N'PurgeOrderHistory' , 
          1 , 
          15 ,
          GETDATE() ,
          0 ,
          GETDATE() ,
          0 , 
          120 , 
          N'I' ,
          NULL ,
          0 
        )
GO
-- 201705261200203_AddRow_System_Configuration_GenericProductAllFilterItem
Insert into System_Configuration 
	            (SystemConfigType,SystemConfigColumn1,Notes,DateTimeStamp)
	            Values
	            ('GenericProductAllFilterItem','false','1=Dispaly Product Variation filter also  (true/false)',GetDate())
GO
-- 201706061200190_AddRow_WebContent_PasswordTips_EmailTemplate
INSERT [dbo].[WebContent] ([ContentType], [Area], [ItemId], [Content], [Active], [BranchNumber], [ItemDescription], [ItemType], [SortOrder], [DocumentName], [CustomerTypeId], [PageAccess]) VALUES (36, 1, NULL, N'<div>
<h4>Secure password tips:</h4>
<ul class="a-vertical">
<li><span class="a-list-item"> Use at least 8 characters, a combination of numbers and letters is best. </span></li>
<li><span class="a-list-item"> Do not use the same password you have used with us previously. </span></li>
<li><span class="a-list-item"> Do not use dictionary words, your name, e-mail address, mobile phone number or other personal information that can be easily obtained. </span></li>
<li><span class="a-list-item"> Do not use the same password for multiple online accounts. </span></li>
</ul>
</div>', 1, 1, NULL, NULL, 0, NULL, NULL, NULL)
GO
INSERT [dbo].[WebContent] ([ContentType], [Area], [ItemId], [Content], [Active], [BranchNumber], [ItemDescription], [ItemType], [SortOrder], [DocumentName], [CustomerTypeId], [PageAccess]) VALUES (25, 0, 0, N'<table cellspacing="0" cellpadding="0" style="width:550px;margin: 0 auto;">
    <tbody>
        <tr>
            <td style="border-bottom: 1px solid #eaeaea;padding: 15px 0 15px 0;">
                <table cellspacing="0" cellpadding="0">
                    <tbody>
                        <tr>
                            <td width="250">
                                <img src="http://www.storefront.example/wp-content/uploads/2016/10/logo.png">
                            </td>
                            <td width="250" valign="top" align="right"><p style="font-size: 20px;">Password assistance</p></td>
                        </tr>
                    </tbody>
                </table>
            </td>
        </tr>

        <tr>
            <td>
                <span class="im">
                    <p>To verify your identity, please use the following code:</p>
                </span><p><b style="font-size: 20px;"> @SecurityCode </b></p>
            </td>
        </tr>

        <tr>
            <td>
                <p>
                    Bluefield Trading takes your account security very seriously. Bluefield Trading will never email you and ask you to disclose or verify your Bluefield Trading password, credit card, or banking account number. If you receive a suspicious email with a link to update your account information, do not click on the link—instead,
                    report the email to Bluefield Trading for investigation.
                </p>
            </td>
        </tr>

        <tr>
            <td>
                <p>
                    We hope to see you again soon. <br> <span>http://www.storefront.example/</span>
                </p>
            </td>
        </tr>
    </tbody>
</table>', 1, 1, N'Reset Password Security', N'E', 0, N'Reset Password Security', 0, NULL)
GO
-- 201706121200204_AddRow_System_Configuration_DVLASearch
INSERT INTO dbo.System_Configuration
        ( SystemConfigType ,
          SystemConfigColumn1 ,
          SystemConfigColumn2 ,
          SystemConfigColumn3 ,
          SystemConfigColumn4 ,
          SystemConfigColumn5 ,
          DateTimeStamp ,
          SystemConfigColumn6 ,
          SystemConfigColumn7 ,
          SystemConfigColumn8 ,
          SystemConfigColumn9 ,
          SystemConfigColumn10 ,
          SystemConfigColumn11 ,
          SystemConfigColumn12 ,
          SystemConfigColumn13 ,
          SystemConfigColumn14 ,
          SystemConfigColumn15 ,
          Notes
        )
VALUES  ( N'DVLASearch' , 
          N'DvlaSearchDemoAccount' ,
          N'Chevron Kits' ,
          N'true' , 
          NULL , 
          NULL ,
          GETDATE() ,
          NULL ,
          NULL ,
          NULL ,
          NULL , 
          NULL ,
          NULL ,
          NULL ,
          NULL , 
          NULL ,
          NULL ,
          N'Please add configuration values like below : 
SystemConfigColumn1 = API Key of DVLA,
SystemConfigColumn2 = Types of good
SystemConfigColumn3 = true (if you want to use)'
        )
GO
-- 201706141200206_AddRow_WebContent_CustomErrorPages
INSERT [dbo].[WebContent] ([ContentType], [Area], [ItemId], [Content], [Active], [BranchNumber], [ItemDescription], [ItemType], [SortOrder], [DocumentName], [CustomerTypeId], [PageAccess], [MediaId], [PageURL]) VALUES (37, 1, NULL, N'<div class="container">
                    <div class="errorpages">
                    <h1>Gone Walkies?</h1>
                    <div class="row">
                    <div class="col-md-12">
                    <h1>The file you are looking for could not be found.</h1>
                    </div>
                    </div>
                    </div>
                    </div>', 1, 1, N'', N'', 0, N'File Not Found', 0, N'All', NULL, NULL)
GO
INSERT [dbo].[WebContent] ([ContentType], [Area], [ItemId], [Content], [Active], [BranchNumber], [ItemDescription], [ItemType], [SortOrder], [DocumentName], [CustomerTypeId], [PageAccess], [MediaId], [PageURL]) VALUES (37, 2, NULL, N'<div class="container">
                    <div class="errorpages">
                    <h1>Gone Walkies?</h1>
                    <div class="row">
                    <div class="col-md-12">
                    <h1>Sorry, an internal error occurred while processing your request.</h1>
                    </div>
                    </div>
                    </div>
                    </div>', 1, 1, N'', N'', 0, N'Internal Server', 0, N'All', NULL, NULL)
GO
INSERT [dbo].[WebContent] ([ContentType], [Area], [ItemId], [Content], [Active], [BranchNumber], [ItemDescription], [ItemType], [SortOrder], [DocumentName], [CustomerTypeId], [PageAccess], [MediaId], [PageURL]) VALUES (37, 3, NULL, N'<div class="container">
                    <div class="errorpages">
                    <h1>Gone Walkies?</h1>
                    <div class="row">
                    <div class="col-md-12">
                    <h1>Sorry, an unexpected error occurred while processing your request.</h1>
                    </div>
                    </div>
                    </div>
                    </div>', 1, 1, N'', N'', 0, N'Unhandled', 0, N'All', NULL, NULL)
GO
INSERT [dbo].[WebContent] ([ContentType], [Area], [ItemId], [Content], [Active], [BranchNumber], [ItemDescription], [ItemType], [SortOrder], [DocumentName], [CustomerTypeId], [PageAccess], [MediaId], [PageURL]) VALUES (37, 4, NULL, N'<div class="container">
                    <div class="errorpages">
                    <h1>Gone Walkies?</h1>
                    <div class="row">
                    <div class="col-md-12">
                    <h1>Sorry, you are not authorised.</h1>
                    </div>
                    </div>
                    </div>
                    </div>', 1, 1, N'', N'', 0, N'Not Authorised', 0, N'All', NULL, NULL)
GO
INSERT [dbo].[WebContent] ([ContentType], [Area], [ItemId], [Content], [Active], [BranchNumber], [ItemDescription], [ItemType], [SortOrder], [DocumentName], [CustomerTypeId], [PageAccess], [MediaId], [PageURL]) VALUES (37, 5, NULL, N'<div class="container">
                <div class="errorpages">
                <h1>Gone Walkies?</h1>
                <div class="row">
                <div class="col-md-12">
                <h2>We are sorry, but the page you are looking for cannot be found.</h2>
                <div><br />
                <ul class="disc">
                <li>If you typed the URL directly, please make sure the spelling is correct.</li>
                <li>If you clicked on a link to get here, we must have moved the content. Please try our store search box above to search for an item.</li>
                <li>If you are not sure how you got here,go back to the previous page or return to our <a href="../../">store homepage</a>.</li>
                </ul>
                </div>
                </div>
                </div>
                </div>
                </div>', 1, 1, N'', N'', 0, N'Page Not Found', 0, N'All', NULL, NULL)
GO
-- 201706191200191_AddRow_SystemConfiguration_CustomFieldSalesReport
Insert Into System_Configuration (SystemConfigType,SystemConfigColumn1,SystemConfigColumn2,SystemConfigColumn3,
            SystemConfigColumn4,SystemConfigColumn5,Notes,DateTimeStamp) Values
                ('CustomFieldSalesReport','Sales by Product Group','BrandName','TypeofGoodsName','GroupName','ProductGenericCode',
                '1-Menu/Heading Name, 2-BrandName, 3-TypeofGoodsName, 4-GroupName, 5-ProductGenericCode
                Column Name :ProductDetailCode, GroupName, BrandName, TypeofGoodsName, ProductGenericCode, ProductGenericName, SizeCode, ColourName, ConfigurationDesc, Style',GETDATE())
GO
-- 201707081200205_AddRow_System_Configuration_DeliveryHolidayDates
Insert into System_Configuration(SystemConfigType,SystemConfigColumn1,Notes,DateTimeStamp)
                Values ('DeliveryHolidayDates','2017-08-01, 2017-08-15, 2017-09-21','1 = Add date on this format(YYYY-MM-DD)',GetDate())
GO
-- 201707111200193_AddRow_System_Configuration_DisplayCustomStockLabel
Insert into System_Configuration(SystemConfigType,SystemConfigColumn1,Notes,DateTimeStamp)
                Values ('DisplayCustomStockLabel','true','true/false',GetDate())
GO
-- 201707201200205_AddRow_System_Configuration_ProductCustomerPrice
INSERT INTO dbo.Service_Configuration
         ( ServiceType ,
           ServiceName ,
           Enabled ,
           PurgeNoOfDays ,
           DateTimeStamp ,
           UpdateDateTimeOnFailure ,
           LatestServiceUpdateDateTimeStamp ,
           LoggingEnabled ,
           IntervalMinutes ,
           Flag ,
           IntervalHours ,
           Alert
         )
 VALUES  ( N'NORDEMEXTasks' ,
           N'ProductCustomerPrice' ,
           1 ,
           15 ,
           GETDATE() ,
           0 ,
           GETDATE() ,
           0 ,
           300 ,
           N'I' ,
           NULL ,
           0 
         )
GO
-- 201707221200206_AddRow_System_Configuration_ProductIndexAndCache
INSERT INTO dbo.System_Configuration
        ( SystemConfigType ,
          SystemConfigColumn1 ,
          SystemConfigColumn2 ,
          SystemConfigColumn3 ,
          SystemConfigColumn4 ,
          SystemConfigColumn5 ,
          DateTimeStamp ,
          SystemConfigColumn6 ,
          SystemConfigColumn7 ,
          SystemConfigColumn8 ,
          SystemConfigColumn9 ,
          SystemConfigColumn10 ,
          SystemConfigColumn11 ,
          SystemConfigColumn12 ,
          SystemConfigColumn13 ,
          SystemConfigColumn14 ,
          SystemConfigColumn15 ,
          Notes
        )
VALUES  ( N'ProductIndexAndCache' , 
          N'http://dev-qa.storefront.example/' ,
          'shopuser',
          'PASSWORD_PLACEHOLDER',
          NULL ,
          NULL ,
          GETDATE() ,
          NULL ,
          NULL ,
          NULL ,
          NULL ,
          NULL ,
          NULL ,
          NULL ,
          NULL ,
          NULL ,
          NULL ,
          N'1 - Website URL, 2 - User Name, 3 - Password'
        )
GO
-- 201707261200195_AddRow_System_Configuration_CarrierDeliveryInstructions
INSERT INTO dbo.System_Configuration
        ( SystemConfigType ,
          SystemConfigColumn1 ,
          SystemConfigColumn2 ,
          SystemConfigColumn3 ,
          SystemConfigColumn4 ,
          SystemConfigColumn5 ,
          DateTimeStamp ,
          SystemConfigColumn6 ,
          SystemConfigColumn7 ,
          SystemConfigColumn8 ,
          SystemConfigColumn9 ,
          SystemConfigColumn10 ,
          SystemConfigColumn11 ,
          SystemConfigColumn12 ,
          SystemConfigColumn13 ,
          SystemConfigColumn14 ,
          SystemConfigColumn15 ,
          Notes
        )
VALUES  ( N'CarrierDeliveryInstructions' ,
          N'Other' ,
          NULL ,
          NULL ,
          NULL ,
          NULL ,
          GETDATE() ,
          NULL ,
          NULL ,
          NULL ,
          NULL ,
          NULL ,
          NULL ,
          NULL ,
          NULL ,
          NULL ,
          NULL ,
          N'1 = ServiceCode, 2 = ServiceCode, 3 = ServiceCode' 
        )
GO
-- 201707311200207_AddRow_System_Configuration_DisplaySubscribeNewsletterCheckbox
INSERT  INTO dbo.System_Configuration
        ( SystemConfigType ,
          SystemConfigColumn1 ,
          SystemConfigColumn2 ,
          SystemConfigColumn3 ,
          SystemConfigColumn4 ,
          SystemConfigColumn5 ,
          DateTimeStamp ,
          SystemConfigColumn6 ,
          SystemConfigColumn7 ,
          SystemConfigColumn8 ,
          SystemConfigColumn9 ,
          SystemConfigColumn10 ,
          SystemConfigColumn11 ,
          SystemConfigColumn12 ,
          SystemConfigColumn13 ,
          SystemConfigColumn14 ,
          SystemConfigColumn15 ,
          Notes
        )
VALUES  ( N'DisplaySubscribeNewsletterCheckbox' ,
          N'yes' ,
          NULL ,
          NULL ,
          NULL ,
          NULL ,
          GETDATE() ,
          NULL ,
          NULL ,
          NULL ,
          NULL ,
          NULL ,
          NULL ,
          NULL ,
          NULL ,
          NULL ,
          NULL ,
          N'yes/no'
        )
GO
-- 201707311200208_AddRow_System_Configuration_DisplaySaveOrderButton
INSERT  INTO dbo.System_Configuration
        ( SystemConfigType ,
          SystemConfigColumn1 ,
          SystemConfigColumn2 ,
          SystemConfigColumn3 ,
          SystemConfigColumn4 ,
          SystemConfigColumn5 ,
          DateTimeStamp ,
          SystemConfigColumn6 ,
          SystemConfigColumn7 ,
          SystemConfigColumn8 ,
          SystemConfigColumn9 ,
          SystemConfigColumn10 ,
          SystemConfigColumn11 ,
          SystemConfigColumn12 ,
          SystemConfigColumn13 ,
          SystemConfigColumn14 ,
          SystemConfigColumn15 ,
          Notes
        )
VALUES  ( N'DisplaySaveOrderButton' ,
          N'yes' ,
          NULL ,
          NULL ,
          NULL ,
          NULL ,
          GETDATE() ,
          NULL ,
          NULL ,
          NULL ,
          NULL ,
          NULL ,
          NULL ,
          NULL ,
          NULL ,
          NULL ,
          NULL ,
          N'yes/no'
        )
GO
-- 201708081200197_AddRow_System_Configuration_SapB1PDFPath
INSERT INTO dbo.System_Configuration
        ( SystemConfigType ,
          SystemConfigColumn1 ,
          SystemConfigColumn2 ,
          SystemConfigColumn3 ,
          SystemConfigColumn4 ,
          SystemConfigColumn5 ,
          DateTimeStamp ,
          SystemConfigColumn6 ,
          SystemConfigColumn7 ,
          SystemConfigColumn8 ,
          SystemConfigColumn9 ,
          SystemConfigColumn10 ,
          SystemConfigColumn11 ,
          SystemConfigColumn12 ,
          SystemConfigColumn13 ,
          SystemConfigColumn14 ,
          SystemConfigColumn15 ,
          Notes
        )
VALUES  ( N'SapB1PDFPath' ,
          N'http://203.0.113.92/SAP_Documents/' ,
          NULL ,
          NULL ,
          NULL ,
          NULL ,
          GETDATE() ,
          NULL ,
          NULL ,
          NULL ,
          NULL ,
          NULL ,
          NULL ,
          NULL ,
          NULL ,
          NULL ,
          NULL ,
          N'Path where SapB1 stored their invoice documents. 1=FolderPath' 
        )
GO
-- 201708081200209_Abandon_Email_And_History
Insert into Service_Configuration(ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes,Flag,IntervalHours,Alert)
                Values ('NORDEMEXTasks','SendAbandonEmail',1,14,GetDate(),1,GetDate(),0,120,'I',NULL,0)
GO
-- 201708121200212_AddRow_Sys_Config_Max_User_FieldandTeleSales
IF Not Exists (Select * from System_Configuration where SystemConfigType ='MaxUsersFieldSales')
                  BEGIN
                    Insert into System_Configuration(SystemConfigType,SystemConfigColumn1,Notes,DateTimeStamp)
                    Values ('MaxUsersFieldSales','5','1=Max Value',GETDATE())
                END
GO
IF Not Exists (Select * from System_Configuration where SystemConfigType ='MaxUsersTeleSales')
                  BEGIN
                    Insert into System_Configuration(SystemConfigType,SystemConfigColumn1,Notes,DateTimeStamp)
                    Values ('MaxUsersTeleSales','5','1=Max Value',GETDATE())
                END
GO
-- 201708151200212_AddUpdateRow_System_Configuration_SubscribeNewsletterAndTermsCondition
IF EXISTS ( SELECT  *
            FROM    dbo.System_Configuration
            WHERE   SystemConfigType = 'DisplaySubscribeNewsletterCheckbox' )
    UPDATE  dbo.System_Configuration
    SET     SystemConfigType = 'SubscribeNewsletterAndTermsCondition' ,
            SystemConfigColumn1 = 'no' ,
            SystemConfigColumn2 = 'off' ,
            Notes = '1 = Subscribe Newsletter(yes/no), 2 = Display Terms Condition(on/off)'
    WHERE   SystemConfigType = 'DisplaySubscribeNewsletterCheckbox'
ELSE
    INSERT  INTO dbo.System_Configuration
            ( SystemConfigType ,
              SystemConfigColumn1 ,
              SystemConfigColumn2 ,
              DateTimeStamp ,
              Notes
	        )
    VALUES  ( N'SubscribeNewsletterAndTermsCondition' ,
              N'no' ,
              N'off' ,
              GETDATE() ,
              N'1 = Subscribe Newsletter(yes/no), 2 = Display Terms Condition(on/off)'
	        )
GO
-- 201708221200199_AddRowNColumn_SysConfig_OrderHerader
Insert Into System_Configuration(
                    SystemConfigType,
                    SystemConfigColumn1,
                    SystemConfigColumn2,
                    SystemConfigColumn3,
                    SystemConfigColumn4,
                    SystemConfigColumn5,
                    SystemConfigColumn6,
                    Notes,
                    DateTimeStamp) 
                    Values(
                    'OrderAdditionalCharges',
                    'Handling Fee',
                    '4',
                    '3.95',
                    'false',
                    '3',
                    'Y',
                    '1=Name of Charge, 2=Code in ERP, 3=Charge Amount, 4=Vatable(True or False),5=TaxCode(Applicable if Vatable is set to True), 6=User_Order_History_Header_Details.FreeShipping = Y(Rule)',
                    GETDate()
                    )
GO
-- 201708231200200_Update_SysConfigurationAddCharges
UPDATE System_Configuration
                  SET SystemConfigColumn6 = 'O2',
                    Notes = '1=Name of Charge, 2=Expense Code in ERP, 3=Charge Amount, 4=Vatable(True or False),5=TaxCode(Applicable if Vatable is set to True), 6=SAP Vat Group',
                    DateTimeStamp = getdate()
                    WHERE System_Configuration.SystemConfigType = 'OrderAdditionalCharges'
GO
-- 201708251200215_AddRow_ServiceConfiguration_PurgeAPITraffic
INSERT [dbo].[Service_Configuration] 
            ([ServiceType], [ServiceName], [Enabled], [PurgeNoOfDays], [DateTimeStamp], [UpdateDateTimeOnFailure], [LatestServiceUpdateDateTimeStamp], [LoggingEnabled], [IntervalMinutes], [Flag], [IntervalHours])
            VALUES
            (N'NORDEMEXTasks', N'PurgeAPITraffic', 1, 30, GetDate(), 1,CAST(N'1900-01-01 00:00:00.000' AS DateTime), 0, 0, N'I', NULL)
GO
-- 201708261200216_AddRow_ServiceConfiguration_Alternative_Address
Insert Into System_Configuration (SystemConfigType,SystemConfigColumn1,Notes,DateTimeStamp)
values ('AlternativeAddress','true','1= Show(false/true)',GETDATE())
GO
-- 201708311200218_Add_Resent_FailedOrders_Rows
INSERT INTO [dbo].Service_Configuration
          ( ServiceType ,
          ServiceName ,
          Enabled ,
          PurgeNoOfDays ,
          DateTimeStamp ,
          UpdateDateTimeOnFailure ,
          LatestServiceUpdateDateTimeStamp ,
          LoggingEnabled ,
          IntervalMinutes ,
          Flag ,
          IntervalHours ,
          Alert
        )
VALUES  ( N'NORDEMEXTasks' ,
          N'RetryFailedTransferedOrders' , 
          1 ,
          15 ,
          GETDATE() ,
          0 ,
          GETDATE() ,
          0 , 
          120 , 
          N'I' ,
          NULL ,
          0 
        )
GO
Insert Into System_Configuration (SystemConfigType,SystemConfigColumn1,Notes,DateTimeStamp)
                values ('OrderRetryTransferCount','3','1= Order Retry Transfer Count',GETDATE())
GO
-- 201709011200201_Add_Row_SystemConfiguration_PaymentGateway
Insert into System_Configuration 
                (SystemConfigType,SystemConfigColumn1,Notes,DateTimeStamp) Values ('PaymentGateway','C:\NORDEMEX\Logs\authoriseTransmission.txt','1=LogPath',GetDate())
GO
-- 201709013200203_AddRow_SystemConfig_AuthoriseNet_Payment
Insert into System_Configuration (SystemConfigType,
                    SystemConfigColumn1,
                    SystemConfigColumn2,
                    SystemConfigColumn3,
                    SystemConfigColumn4,
                    Notes,
                    DateTimeStamp)
                    Values
                    ('AuthorizeNetPayment',
                    'YOUR_API_LOGIN_ID',
                    'YOUR_TRANSACTION_KEY',
                    'Test',
                    '0',
                    '1-APILOGINID, 2-TRANSACTIONKEY, 3-Mode(Test/Live), 4-Surcharge',
                    GetDate())
GO
-- 201709051200219_AddRow_System_Configuration_RecentlyViewProductCount
INSERT INTO dbo.System_Configuration
        ( SystemConfigType ,
          SystemConfigColumn1 ,
          DateTimeStamp ,
          Notes
        )
VALUES  ( N'RecentlyViewProductCount' ,
          N'4' , 
          GETDATE() ,
          N'1 = Recently view product count'
        )
GO
-- 201709051200220_Delete_Product_Visibility_Table
DELETE FROM Service_Configuration where ServiceName='NORDEMEXProductVisibilitybyCustomerPriceList'
GO
-- 201709061200221_Update_ProductListingPagingAndSorting
DECLARE @DefaultPaging VARCHAR(3),
		            @DefaultSorting VARCHAR(MAX),
		            @DefaultSortingList VARCHAR(MAX);        

                Select @DefaultPaging = SystemConfigColumn1,@DefaultSorting=SystemConfigColumn2 from System_Configuration where SystemConfigType='ProductListingDefaultPagingAndSorting'
                Select @DefaultSortingList=SystemConfigColumn2 from System_Configuration where SystemConfigType='ProductListingPagingAndSorting'

                Update System_Configuration set 
	                SystemConfigColumn2 = @DefaultPaging,
	                SystemConfigColumn3 = @DefaultSortingList,
	                SystemConfigColumn4 = @DefaultSorting,
	                DateTimeStamp = GetDate(),
	                Notes='1= PageSize (comma separated), 2= DefaultPageSize(12), 3= SortOrder(comma separated), 4= DefaultSortOrder(PriceLowHigh)'
	                    where SystemConfigType = 'ProductListingPagingAndSorting'
GO
Delete from System_Configuration where SystemConfigType in('ProductListingDefaultPagingAndSorting','ProductListingPageSize')
GO
-- 201709191200221_Add_Service_ConfigurationRows_Sagev1000v4
Insert into [Service_Configuration]
        (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes)  Values 
        ('Sagev1000v4','ImportUsers',1,14,GETDATE(),0,GETDATE(),0,0)
GO
Insert into [Service_Configuration]
        (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes)  Values 
        ('Sagev1000v4','ImportProducts',1,14,GETDATE(),0,GETDATE(),0,0)
GO
Insert into [Service_Configuration]
        (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes)  Values 
        ('Sagev1000v4','ImportPriceList',1,14,GETDATE(),0,GETDATE(),0,0)
GO
Insert into [Service_Configuration]
        (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes)  Values 
        ('Sagev1000v4','ImportPricePointers',1,14,GETDATE(),0,GETDATE(),0,0)
GO
Insert into [Service_Configuration]
        (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes)  Values 
        ('Sagev1000v4','ImportKits',1,14,GETDATE(),0,GETDATE(),0,0)
GO
Insert into [Service_Configuration]
        (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes)  Values 
        ('Sagev1000v4','GetSalesOrderDespatches',1,14,GETDATE(),0,GETDATE(),0,0)
GO
Insert into [Service_Configuration]
        (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes)  Values 
        ('Sagev1000v4','GetInStockFlag',1,14,GETDATE(),0,GETDATE(),0,0)
GO
Insert into [Service_Configuration]
        (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes)  Values 
        ('Sagev1000v4','PurgeLogs',1,14,GETDATE(),0,GETDATE(),0,0)
GO
INSERT [dbo].[Service_Configuration] 
        ([ServiceType], [ServiceName], [Enabled], [PurgeNoOfDays], [DateTimeStamp], [UpdateDateTimeOnFailure], [LatestServiceUpdateDateTimeStamp], [LoggingEnabled], [IntervalMinutes], [Flag], [IntervalHours]) VALUES
        (N'Sagev1000v4', N'ImportUserAddresses', 1, 14, GetDate(), 1,CAST(N'1900-01-01 00:00:00.000' AS DateTime), 0, 0, N'I', NULL)
GO
INSERT [dbo].[Service_Configuration] 
        ([ServiceType], [ServiceName], [Enabled], [PurgeNoOfDays], [DateTimeStamp], [UpdateDateTimeOnFailure], [LatestServiceUpdateDateTimeStamp], [LoggingEnabled], [IntervalMinutes], [Flag], [IntervalHours]) VALUES
        (N'Sagev1000v4', N'ImportCustomerMedia', 1, 14, GetDate(), 1,CAST(N'1900-01-01 00:00:00.000' AS DateTime), 0, 0, N'I', NULL)
GO
INSERT[dbo].[Service_Configuration]
        ([ServiceType], [ServiceName], [Enabled], [PurgeNoOfDays], [DateTimeStamp], [UpdateDateTimeOnFailure], [LatestServiceUpdateDateTimeStamp], [LoggingEnabled], [IntervalMinutes], [Flag], [IntervalHours]) VALUES
        (N'Sagev1000v4', N'ExportSalesOrder', 1, 14, GetDate(), 1,CAST(N'1900-01-01 00:00:00.000' AS DateTime), 0, 0, N'I', NULL)
GO
-- 201709291200223_AddRow_System_Configuration_ERPOrderAPI
Insert Into System_Configuration (SystemConfigType,SystemConfigColumn1,SystemConfigColumn2,Notes,DateTimeStamp)
                Values
                ('ERPOrderAPI','http://erp-demo.example/','ERPpassword','1-WebSite URL,2-Password',GETDATE())
GO
-- 201710061200224_Add_Row_Service_Configuration_NORDEMEXTask_ProductLinkToMedia
DELETE FROM Data_Exchange_Message WHERE DataExchangeId IN (SELECT DataExchangeId FROM Data_Exchange WHERE ServiceConfigurationId In (SELECT ServiceConfigurationId FROM Service_Configuration WHERE ServiceType='ProductMedia' and ServiceName='ProductLinktoMedia'))
                  DELETE FROM Data_Exchange_Audit WHERE DataExchangeId IN (SELECT DataExchangeId FROM Data_Exchange WHERE ServiceConfigurationId In (SELECT ServiceConfigurationId FROM Service_Configuration WHERE ServiceType='ProductMedia' and ServiceName='ProductLinktoMedia'))
                  DELETE FROM Data_Exchange WHERE ServiceConfigurationId In (SELECT ServiceConfigurationId FROM Service_Configuration WHERE ServiceType='ProductMedia' and ServiceName='ProductLinktoMedia')
                  DELETE FROM Service_Configuration WHERE ServiceType='ProductMedia' and ServiceName='ProductLinktoMedia'
GO
Insert Into Service_Configuration (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,
                    UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes,Flag,Alert)
                    Values
                    ('NORDEMEXTasks','ProductLinktoMedia',0,14,GETDATE(),
                    1,GETDATE(),1,0,'I',0)
GO
-- 201710081200210_AddRow_System_Configuration_ProductListingPagingAndSorting
INSERT INTO dbo.System_Configuration
        ( SystemConfigType ,
          SystemConfigColumn1 ,
          SystemConfigColumn2 ,
          SystemConfigColumn3 ,
          SystemConfigColumn4 ,
          SystemConfigColumn5 ,
          DateTimeStamp ,
          SystemConfigColumn6 ,
          SystemConfigColumn7 ,
          SystemConfigColumn8 ,
          SystemConfigColumn9 ,
          SystemConfigColumn10 ,
          SystemConfigColumn11 ,
          SystemConfigColumn12 ,
          SystemConfigColumn13 ,
          SystemConfigColumn14 ,
          SystemConfigColumn15 ,
          Notes
        )
VALUES  ( N'ProductListingPagingAndSorting' ,
          N'12,24,36,48,100' , 
          N'PriceLowHigh,PriceHighLow,NameAscending,NameDescending,CodeAscending,CodeDescending' ,
          NULL , 
          NULL , 
          NULL , 
          GETDATE() , 
          NULL , 
          NULL , 
          NULL , 
          NULL , 
          NULL , 
          NULL , 
          NULL , 
          NULL , 
          NULL , 
          NULL , 
          N'1= PageSize (comma separated values), 2 = SortOrder (comma separated values)'
        )
GO
-- 201710081200211_AddRow_System_Configuration_ProductListingDefaultPagingAndSorting
INSERT INTO dbo.System_Configuration
        ( SystemConfigType ,
          SystemConfigColumn1 ,
          SystemConfigColumn2 ,
          SystemConfigColumn3 ,
          SystemConfigColumn4 ,
          SystemConfigColumn5 ,
          DateTimeStamp ,
          SystemConfigColumn6 ,
          SystemConfigColumn7 ,
          SystemConfigColumn8 ,
          SystemConfigColumn9 ,
          SystemConfigColumn10 ,
          SystemConfigColumn11 ,
          SystemConfigColumn12 ,
          SystemConfigColumn13 ,
          SystemConfigColumn14 ,
          SystemConfigColumn15 ,
          Notes
        )
VALUES  ( N'ProductListingDefaultPagingAndSorting' ,
          N'48' , 
          N'PriceLowHigh' ,
          NULL , 
          NULL , 
          NULL , 
          GETDATE() , 
          NULL , 
          NULL , 
          NULL , 
          NULL , 
          NULL , 
          NULL , 
          NULL , 
          NULL , 
          NULL , 
          NULL , 
          N'1 = Page size (PageSize=12), 2 = Sort Order (SortOrder=PriceLowHigh)'
        )
GO
-- 201710101200225_AddRow_System_Configuration_FormBuilderMailAndAmazon
Insert Into System_Configuration
                (SystemConfigType,SystemConfigColumn1,SystemConfigColumn2,SystemConfigColumn3,SystemConfigColumn4,
                SystemConfigColumn5,SystemConfigColumn6,SystemConfigColumn7,SystemConfigColumn8,SystemConfigColumn9,
                SystemConfigColumn10,Notes,DateTimeStamp)
                Values
                ('FormBuilderMailAndAmazon','false','sender@mail.example','Shop Sender','false',
                '\All_Media\Complaint','siteroot','awsbucket','Application','awsaccesskey','awssecretkey',
                '1-enablenotifications=true/false,
                2-senderemail=sender@mail.example,
                3-sendername=Shop Sender,
                4-usecloudstorage=false,
                5-filesavepath=\All_Media\Complaint (used usecloudstorage=false)
                usecloudstorage=true then below is required
                6-siteroot,
                7-awsbucket,
                8-Application,
                9-awsaccesskey,
                10-awssecretkey',
                GETDATE())
GO
-- 201710111200227_AddUpdateRow_ServiceConfiguration_ServiceType
IF NOT EXISTS(SELECT *FROM dbo.Service_Configuration WHERE ServiceName='PurgeOrderHistory')
INSERT INTO dbo.Service_Configuration
        ( ServiceType , ServiceName , [Enabled] , PurgeNoOfDays , DateTimeStamp , UpdateDateTimeOnFailure , LatestServiceUpdateDateTimeStamp ,LoggingEnabled , IntervalMinutes , Flag , Alert)
VALUES  ( N'NORDEMEXTasks' , N'PurgeOrderHistory' , 0 , 15 , GETDATE() , 0 , GETDATE() , 0 , 120 , N'I' , 0 )
ELSE
UPDATE dbo.Service_Configuration SET ServiceType='NORDEMEXTasks' WHERE ServiceName='PurgeOrderHistory'


IF NOT EXISTS (SELECT *FROM dbo.Service_Configuration WHERE ServiceName='PurgeAPITraffic')
INSERT INTO dbo.Service_Configuration
        ( ServiceType , ServiceName , [Enabled] , PurgeNoOfDays , DateTimeStamp , UpdateDateTimeOnFailure , LatestServiceUpdateDateTimeStamp ,LoggingEnabled , IntervalMinutes , Flag , Alert)
VALUES  ( N'NORDEMEXTasks' , N'PurgeAPITraffic' , 0 , 30 , GETDATE() , 1 , GETDATE() , 0 , 0 , N'I' , 0 )
ELSE
UPDATE dbo.Service_Configuration SET ServiceType='NORDEMEXTasks' WHERE ServiceName='PurgeAPITraffic'


IF NOT EXISTS (SELECT *FROM dbo.Service_Configuration WHERE ServiceName='NORDEMEXSendAlertEmail')
INSERT INTO dbo.Service_Configuration
        ( ServiceType , ServiceName , [Enabled] , PurgeNoOfDays , DateTimeStamp , UpdateDateTimeOnFailure , LatestServiceUpdateDateTimeStamp ,LoggingEnabled , IntervalMinutes , Flag , Alert)
VALUES  ( N'NORDEMEXTasks' , N'NORDEMEXSendAlertEmail' , 0 , 14 , GETDATE() , 1 , GETDATE() , 0 , 0 , N'I' , 0 )
ELSE
UPDATE dbo.Service_Configuration SET ServiceType='NORDEMEXTasks' WHERE ServiceName='NORDEMEXSendAlertEmail'


IF NOT EXISTS (SELECT *FROM dbo.Service_Configuration WHERE ServiceName='SetIsOnPromotionFlag')
INSERT INTO dbo.Service_Configuration
        ( ServiceType , ServiceName , [Enabled] , PurgeNoOfDays , DateTimeStamp , UpdateDateTimeOnFailure , LatestServiceUpdateDateTimeStamp ,LoggingEnabled , IntervalMinutes , Flag , Alert)
VALUES  ( N'NORDEMEXTasks' , N'SetIsOnPromotionFlag' , 0 , 14 , GETDATE() , 0 , GETDATE() , 1 , 1440 , N'I' , 0 )
ELSE
UPDATE dbo.Service_Configuration SET ServiceType='NORDEMEXTasks' WHERE ServiceName='SetIsOnPromotionFlag'


IF NOT EXISTS (SELECT *FROM dbo.Service_Configuration WHERE ServiceName='ProductCustomerPrice')
INSERT INTO dbo.Service_Configuration
        ( ServiceType , ServiceName , [Enabled] , PurgeNoOfDays , DateTimeStamp , UpdateDateTimeOnFailure , LatestServiceUpdateDateTimeStamp ,LoggingEnabled , IntervalMinutes , Flag , Alert)
VALUES  ( N'NORDEMEXTasks' , N'ProductCustomerPrice' , 0 , 15 , GETDATE() , 0 , GETDATE() , 0 , 300 , N'I' , 0 )
ELSE
UPDATE dbo.Service_Configuration SET ServiceType='NORDEMEXTasks' WHERE ServiceName='ProductCustomerPrice'


IF NOT EXISTS (SELECT *FROM dbo.Service_Configuration WHERE ServiceName='SendAbandonEmail')
INSERT INTO dbo.Service_Configuration
        ( ServiceType , ServiceName , [Enabled] , PurgeNoOfDays , DateTimeStamp , UpdateDateTimeOnFailure , LatestServiceUpdateDateTimeStamp ,LoggingEnabled , IntervalMinutes , Flag , Alert)
VALUES  ( N'NORDEMEXTasks' , N'SendAbandonEmail' , 0 , 14 , GETDATE() , 1 , GETDATE() , 0 , 120 , N'I' , 0 )
ELSE
UPDATE dbo.Service_Configuration SET ServiceType='NORDEMEXTasks' WHERE ServiceName='SendAbandonEmail'


IF NOT EXISTS (SELECT *FROM dbo.Service_Configuration WHERE ServiceName='UpdateGoogleProductFeeds')
INSERT INTO dbo.Service_Configuration
        ( ServiceType , ServiceName , [Enabled] , PurgeNoOfDays , DateTimeStamp , UpdateDateTimeOnFailure , LatestServiceUpdateDateTimeStamp ,LoggingEnabled , IntervalMinutes , Flag , Alert)
VALUES  ( N'NORDEMEXTasks' , N'UpdateGoogleProductFeeds' , 0 , 14 , GETDATE() , 0 , GETDATE() , 1 , 0 , N'I' , 0 )
ELSE
UPDATE dbo.Service_Configuration SET ServiceType='NORDEMEXTasks' WHERE ServiceName='UpdateGoogleProductFeeds'


IF NOT EXISTS (SELECT *FROM dbo.Service_Configuration WHERE ServiceName='UpdateSubscriber')
INSERT INTO dbo.Service_Configuration
        ( ServiceType , ServiceName , [Enabled] , PurgeNoOfDays , DateTimeStamp , UpdateDateTimeOnFailure , LatestServiceUpdateDateTimeStamp ,LoggingEnabled , IntervalMinutes , Flag ,IntervalHours , Alert)
VALUES  ( N'NORDEMEXTasks' , N'UpdateSubscriber' , 0 , 14 , GETDATE() , 0 , GETDATE() , 1 , 0 , N'T', '23:00' , 0 )
ELSE
UPDATE dbo.Service_Configuration SET ServiceType='NORDEMEXTasks' WHERE ServiceName='UpdateSubscriber'


IF NOT EXISTS (SELECT *FROM dbo.Service_Configuration WHERE ServiceName='ProductLinktoMedia')
INSERT INTO dbo.Service_Configuration
        ( ServiceType , ServiceName , [Enabled] , PurgeNoOfDays , DateTimeStamp , UpdateDateTimeOnFailure , LatestServiceUpdateDateTimeStamp ,LoggingEnabled , IntervalMinutes , Flag , Alert)
VALUES  ( N'NORDEMEXTasks' , N'ProductLinktoMedia' , 0 , 14 , GETDATE() , 1 , GETDATE() , 1 , 0 , N'I' , 0 )
ELSE
UPDATE dbo.Service_Configuration SET ServiceType='NORDEMEXTasks' WHERE ServiceName='ProductLinktoMedia'


IF NOT EXISTS (SELECT *FROM dbo.Service_Configuration WHERE ServiceName='RetryFailedTransferedOrders')
INSERT INTO dbo.Service_Configuration
        ( ServiceType , ServiceName , [Enabled] , PurgeNoOfDays , DateTimeStamp , UpdateDateTimeOnFailure , LatestServiceUpdateDateTimeStamp ,LoggingEnabled , IntervalMinutes , Flag , Alert)
VALUES  ( N'NORDEMEXTasks' , N'RetryFailedTransferedOrders' , 0 , 15 , GETDATE() , 0 , GETDATE() , 0 , 120 , N'I' , 0 )
ELSE
UPDATE dbo.Service_Configuration SET ServiceType='NORDEMEXTasks' WHERE ServiceName='RetryFailedTransferedOrders'
GO
-- 201710121200224_AddUpdateRow_ServiceConfiguration_ServiceType
IF NOT EXISTS(SELECT *FROM dbo.Service_Configuration WHERE ServiceName='PurgeOrderHistory')
INSERT INTO dbo.Service_Configuration
        ( ServiceType , ServiceName , [Enabled] , PurgeNoOfDays , DateTimeStamp , UpdateDateTimeOnFailure , LatestServiceUpdateDateTimeStamp ,LoggingEnabled , IntervalMinutes , Flag , Alert)
VALUES  ( N'NORDEMEXTasks' , N'PurgeOrderHistory' , 0 , 15 , GETDATE() , 0 , GETDATE() , 0 , 120 , N'I' , 0 )
ELSE
UPDATE dbo.Service_Configuration SET ServiceType='NORDEMEXTasks' WHERE ServiceName='PurgeOrderHistory'


IF NOT EXISTS (SELECT *FROM dbo.Service_Configuration WHERE ServiceName='PurgeAPITraffic')
INSERT INTO dbo.Service_Configuration
        ( ServiceType , ServiceName , [Enabled] , PurgeNoOfDays , DateTimeStamp , UpdateDateTimeOnFailure , LatestServiceUpdateDateTimeStamp ,LoggingEnabled , IntervalMinutes , Flag , Alert)
VALUES  ( N'NORDEMEXTasks' , N'PurgeAPITraffic' , 0 , 30 , GETDATE() , 1 , GETDATE() , 0 , 0 , N'I' , 0 )
ELSE
UPDATE dbo.Service_Configuration SET ServiceType='NORDEMEXTasks' WHERE ServiceName='PurgeAPITraffic'


IF NOT EXISTS (SELECT *FROM dbo.Service_Configuration WHERE ServiceName='NORDEMEXSendAlertEmail')
INSERT INTO dbo.Service_Configuration
        ( ServiceType , ServiceName , [Enabled] , PurgeNoOfDays , DateTimeStamp , UpdateDateTimeOnFailure , LatestServiceUpdateDateTimeStamp ,LoggingEnabled , IntervalMinutes , Flag , Alert)
VALUES  ( N'NORDEMEXTasks' , N'NORDEMEXSendAlertEmail' , 0 , 14 , GETDATE() , 1 , GETDATE() , 0 , 0 , N'I' , 0 )
ELSE
UPDATE dbo.Service_Configuration SET ServiceType='NORDEMEXTasks' WHERE ServiceName='NORDEMEXSendAlertEmail'


IF NOT EXISTS (SELECT *FROM dbo.Service_Configuration WHERE ServiceName='SetIsOnPromotionFlag')
INSERT INTO dbo.Service_Configuration
        ( ServiceType , ServiceName , [Enabled] , PurgeNoOfDays , DateTimeStamp , UpdateDateTimeOnFailure , LatestServiceUpdateDateTimeStamp ,LoggingEnabled , IntervalMinutes , Flag , Alert)
VALUES  ( N'NORDEMEXTasks' , N'SetIsOnPromotionFlag' , 0 , 14 , GETDATE() , 0 , GETDATE() , 1 , 1440 , N'I' , 0 )
ELSE
UPDATE dbo.Service_Configuration SET ServiceType='NORDEMEXTasks' WHERE ServiceName='SetIsOnPromotionFlag'


IF NOT EXISTS (SELECT *FROM dbo.Service_Configuration WHERE ServiceName='ProductCustomerPrice')
INSERT INTO dbo.Service_Configuration
        ( ServiceType , ServiceName , [Enabled] , PurgeNoOfDays , DateTimeStamp , UpdateDateTimeOnFailure , LatestServiceUpdateDateTimeStamp ,LoggingEnabled , IntervalMinutes , Flag , Alert)
VALUES  ( N'NORDEMEXTasks' , N'ProductCustomerPrice' , 0 , 15 , GETDATE() , 0 , GETDATE() , 0 , 300 , N'I' , 0 )
ELSE
UPDATE dbo.Service_Configuration SET ServiceType='NORDEMEXTasks' WHERE ServiceName='ProductCustomerPrice'


IF NOT EXISTS (SELECT *FROM dbo.Service_Configuration WHERE ServiceName='SendAbandonEmail')
INSERT INTO dbo.Service_Configuration
        ( ServiceType , ServiceName , [Enabled] , PurgeNoOfDays , DateTimeStamp , UpdateDateTimeOnFailure , LatestServiceUpdateDateTimeStamp ,LoggingEnabled , IntervalMinutes , Flag , Alert)
VALUES  ( N'NORDEMEXTasks' , N'SendAbandonEmail' , 0 , 14 , GETDATE() , 1 , GETDATE() , 0 , 120 , N'I' , 0 )
ELSE
UPDATE dbo.Service_Configuration SET ServiceType='NORDEMEXTasks' WHERE ServiceName='SendAbandonEmail'


IF NOT EXISTS (SELECT *FROM dbo.Service_Configuration WHERE ServiceName='UpdateGoogleProductFeeds')
INSERT INTO dbo.Service_Configuration
        ( ServiceType , ServiceName , [Enabled] , PurgeNoOfDays , DateTimeStamp , UpdateDateTimeOnFailure , LatestServiceUpdateDateTimeStamp ,LoggingEnabled , IntervalMinutes , Flag , Alert)
VALUES  ( N'NORDEMEXTasks' , N'UpdateGoogleProductFeeds' , 0 , 14 , GETDATE() , 0 , GETDATE() , 1 , 0 , N'I' , 0 )
ELSE
UPDATE dbo.Service_Configuration SET ServiceType='NORDEMEXTasks' WHERE ServiceName='UpdateGoogleProductFeeds'


IF NOT EXISTS (SELECT *FROM dbo.Service_Configuration WHERE ServiceName='UpdateSubscriber')
INSERT INTO dbo.Service_Configuration
        ( ServiceType , ServiceName , [Enabled] , PurgeNoOfDays , DateTimeStamp , UpdateDateTimeOnFailure , LatestServiceUpdateDateTimeStamp ,LoggingEnabled , IntervalMinutes , Flag ,IntervalHours , Alert)
VALUES  ( N'NORDEMEXTasks' , N'UpdateSubscriber' , 0 , 14 , GETDATE() , 0 , GETDATE() , 1 , 0 , N'T', '23:00' , 0 )
ELSE
UPDATE dbo.Service_Configuration SET ServiceType='NORDEMEXTasks' WHERE ServiceName='UpdateSubscriber'


IF NOT EXISTS (SELECT *FROM dbo.Service_Configuration WHERE ServiceName='ProductLinktoMedia')
INSERT INTO dbo.Service_Configuration
        ( ServiceType , ServiceName , [Enabled] , PurgeNoOfDays , DateTimeStamp , UpdateDateTimeOnFailure , LatestServiceUpdateDateTimeStamp ,LoggingEnabled , IntervalMinutes , Flag , Alert)
VALUES  ( N'NORDEMEXTasks' , N'ProductLinktoMedia' , 0 , 14 , GETDATE() , 1 , GETDATE() , 1 , 0 , N'I' , 0 )
ELSE
UPDATE dbo.Service_Configuration SET ServiceType='NORDEMEXTasks' WHERE ServiceName='ProductLinktoMedia'


IF NOT EXISTS (SELECT *FROM dbo.Service_Configuration WHERE ServiceName='RetryFailedTransferedOrders')
INSERT INTO dbo.Service_Configuration
        ( ServiceType , ServiceName , [Enabled] , PurgeNoOfDays , DateTimeStamp , UpdateDateTimeOnFailure , LatestServiceUpdateDateTimeStamp ,LoggingEnabled , IntervalMinutes , Flag , Alert)
VALUES  ( N'NORDEMEXTasks' , N'RetryFailedTransferedOrders' , 0 , 15 , GETDATE() , 0 , GETDATE() , 0 , 120 , N'I' , 0 )
ELSE
UPDATE dbo.Service_Configuration SET ServiceType='NORDEMEXTasks' WHERE ServiceName='RetryFailedTransferedOrders' 
GO
-- 201710131200229_UpdateRows_ServiceConfiguration_FetchRecordsByTypeFlag
UPDATE dbo.Service_Configuration SET FetchRecordsByTypeFlag='D'
GO
-- 201710191200232_Add_Service_ConfigurationRows_ExportSalesOrderV3
Insert into [Service_Configuration]
            (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes)  Values 
            ('SapB1','ExportSalesOrderV3',0,28,GETDATE(),0,GETDATE(),0,0)
GO
-- 201710271200233_UpdateRow_System_Configuration_UKReviews
Update System_Configuration set 
		Notes ='1-Display Reviews listing page, 2-Display Reviews product page, 3-Display Review on header, 4-Store Name'
		where SystemConfigType ='UKReviews'
GO
-- 201710301200234_AddRow_System_Configuration_HideEstimatedDeliveryOption
Insert into System_Configuration 
	(SystemConfigType,SystemConfigColumn1,DateTimeStamp,Notes) 
Values ('HideEstimatedDeliveryOption', 'false', GetDate(), 'SystemConfiguration1 : true/false')
GO
-- 201711011200235_UpdateRow_System_Configuration_HideEstimatedDeliveryOption
update System_Configuration set Notes='SystemConfiguration1 : true/false' where SystemConfigType='HideEstimatedDeliveryOption'
GO
-- 201711021200236_AddRow_System_Configuration_ProductPageWidgets
INSERT INTO System_Configuration 
	               (SystemConfigType, SystemConfigColumn1, SystemConfigColumn2, DateTimeStamp,Notes) 
                VALUES ('ProductPageWidgets', 'true', 'true', GetDate(), 
		                '1 = Display Recently View Product(true/false), 2 = Display Best Selling Brand Product(true/false)')
GO
-- 201711031200237_AddRow_System_Configuration_CustomerSpecificDeliveryOptions
Insert Into System_Configuration (SystemConfigType, SystemConfigColumn1,Notes,DateTimeStamp)
                    Values('CustomerSpecificDeliveryOptions','true','1- (true/false) Display customer specific delivery options ',GETDATE())
GO
-- 201711031200238_AddRow_System_Configuration_PrintOrderPageConfiguration
INSERT INTO System_Configuration 
	                            (SystemConfigType, SystemConfigColumn1, SystemConfigColumn2, SystemConfigColumn3, DateTimeStamp, Notes)
                        VALUES ('PrintOrderPageConfiguration', 'logo.png', 70, 250, GETDATE(), 
                                '1 = Logo Name(full name with extension), 2 = Logo Height (in pixel), 3 = Logo Width (in pixel)')
GO
-- 201711111200225_AddRow_Service_Configuration_PurgeGuestUsers_NORDEMEXTasks
If Not Exists (Select * from Service_Configuration where ServiceType = 'NORDEMEXTasks' and ServiceName = 'PurgeGuestUsers')
                    Begin
	                    Insert Into Service_Configuration 
	                    (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,UpdateDateTimeOnFailure,
	                    LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes,Flag,IntervalHours,Alert)
	                    Values
	                    ('NORDEMEXTasks','PurgeGuestUsers',0,14,GETDATE(),0,
	                    GETDATE(),0,0,'T','23:59',0)
                    End
GO
-- 201711221200240_AddRow_System_Configuration_CheckoutPageConfiguration
Insert into System_Configuration(SystemConfigType,SystemConfigColumn1,Notes,DateTimeStamp)
                Values ('CheckoutPageConfiguration','false','1. Hide delivery date (true/false)',GETDATE())
GO
-- 201711281200241_AddRow_System_Configuration_RedirectAfterLogin
Insert Into System_Configuration
                (SystemConfigType,SystemConfigColumn1,Notes,DateTimeStamp)
                Values
                ('RedirectAfterLogin','HomeBasket',
                    '1 -  Home = Always redirect to home page
      HomeBasket = 
               Redirect to basket (basket exists),
               Redirect to last visited page (no basket, last visited page exists), 
               Redirect to home page (no basket, no last visited page).
      LastVisited = Always redirect to last visited page before login.
      MyAccount = Always redirect to my account page.',
                     GETDATE())
GO
-- 201712091200242_Create_Func_GenerateSEOFriendlyURL_Create_CorporatePage_Slug
-- Delete slug if exists
                    Delete from Url_Lookup where EntityName = 'corporate-page'
                    --Insert/Update slug
                    DECLARE @cnt INT = 1,
                    @WebcontentId int,
                    @j int = 0,
                    @slug varchar(max);
                    Select @j = count(*) from webcontent where ContentType = 3;
                    WHILE @cnt <= @j
                    BEGIN   
                       select @WebcontentId=WebcontentId from 
		                    (select  ROW_NUMBER() over(order by WebcontentId) as 'RowId',* from WebContent where ContentType = 3)
			                    as tbl1 where tbl1.RowId=@cnt
	                    --Generate slug
	                    Select @slug = dbo.GenerateSEOFriendlyURL(DocumentName) from webcontent where WebContentId = @WebcontentId

	                    --Add prefix corporate-page- word if duplicate found
	                    If Exists (Select * from Url_Lookup where Slug = @slug and IsActive = 1)
	                    Begin 		
		                    set @slug = 'corporate-page-' + @slug
	                    End
	                     --Update corporate page slug
	                    Update WebContent set PageURL = @slug where WebContentId = @WebcontentId
	                    --Insert slug in Url_Lookup table
	                    Insert Into Url_Lookup (entityId,EntityName,Slug,DateTimeStamp,IsActive)
	                    values (@WebcontentId,'corporate-page',@slug,GetDate(),1)
                       SET @cnt = @cnt + 1;
                    END;
GO
-- 201712111200229_UpdateRow_System_Configuration_LicencedNumberOfLines
UPDATE System_Configuration set SystemConfigColumn2 = null, Notes='1 = Order Limit'
where SystemConfigType='LicencedNumberOfLines'
GO
-- 201712111200232_UpdateRow_System_Configuration_LicencedNumberOfLines
UPDATE System_Configuration set SystemConfigColumn2 = null, Notes='1 = Order Limit'
                    where SystemConfigType='LicencedNumberOfLines'
GO
-- 201712231200230_Delete_Rows_Dictionary_Lookup
DELETE FROM Dictionary_Lookup where DictionaryType='Back Office System Codes'
                            and DictionaryColumn1 in ('ProductJson','GroupJson','SubGroupJson','BrandJson',
							'ProductImagePath','GoogleProductPath','ProductResolutionImagePath',
							'NORDEMEXDeleteErrorLogPath', 'EmailTemplatePath')
GO
DELETE FROM Dictionary_Lookup WHERE DictionaryType='EmailBody' AND DictionaryColumn1='Despatch'
GO
DELETE FROM Dictionary_Lookup WHERE DictionaryType='System' AND DictionaryColumn1='ClearPricingCache'
GO
-- 201717131200231_AddSystem_Configuration_ExportSalesOrderFields
Insert Into System_Configuration
                (SystemConfigType,SystemConfigColumn1,Notes,DateTimeStamp)
                Values
                ('ThirdWaveCreditCardSystemInUse','false',
                '1 - true/false (Add ThirdWaveCredit fields in export order or not.)',
                GETDATE())
GO
-- 201723061200205_AddRow_Add_To_Cart_Button_Template
                INSERT into [dbo].[WebContent] (
                [ContentType], [Area], [ItemId], [Content], [Active], [BranchNumber], [ItemDescription], [ItemType], [SortOrder], 
                [DocumentName], [CustomerTypeId], [PageAccess], [MediaId], [PageURL]) VALUES
                (32, 1, NULL, N'<p><a class="btn btn - cart addtocartajax" href="#" title="Add to Cart">Add to Cart</a></p>', 1, 1, N'', N'', 0, N'Add-to-cart Button', 0, N'All', NULL, NULL)
                
GO
-- 201801011200233_Add_System_Configuration_MerchantAPI_AmendOrder
Insert Into System_Configuration
                (SystemConfigType,SystemConfigColumn1,SystemConfigColumn2,SystemConfigColumn3,
                 SystemConfigColumn4,SystemConfigColumn5,SystemConfigColumn6,Notes,DateTimeStamp)
                Values
                ('GoogleMerchantAPI','false','localhost','false','false',0,0,
                '1 - true/false (use google products or not, 2 - SiteURL, 3 - true/false (genericProductsOnly), 4 - true/false (includeOnlyInstock), 5 - countryId, 6 - languageId)',
                GETDATE())
GO
Insert Into System_Configuration
                (SystemConfigType,SystemConfigColumn1,Notes,DateTimeStamp)
                Values
                ('AmendOrder','false',
                '1 - true/false (Use amend order or not.)',
                GETDATE())
GO
-- 201801021200234_Delete_Unused_Rows_System_Configuration
DELETE FROM System_Configuration WHERE SystemConfigType IN ('AlertEmail','ClearProductCacheURL',
			        'DeliveryHolidayDates','ThirdWaveCreditCardSystemInUse')
GO
-- 201801021200235_CreateNewUserRole_Add_RoleId_System_Configuration
update system_configuration set roleId = (select roleid from aspnet_Roles where loweredrolename='administrator')
GO
-- 201801031200235_AddRow_SystemConfiguration_DisplaySearchJson
If Not Exists (Select * from System_Configuration where SystemConfigType='DisplaySearchJson')
                Begin
                INSERT INTO dbo.System_Configuration
                ( SystemConfigType, 
                    MainCategory,
                    SubCategory,                    
		            SystemConfigColumn1, 
		            SystemConfigColumn2, 
		            SystemConfigColumn3, 
		            SystemConfigColumn4, 
                    SystemConfigColumn5,
		            DateTimeStamp, 
		            Notes
	            )
            VALUES  ( 'DisplaySearchJson', 
                      'System',
                      'Search',
                      'true',
                      'true',
                      'true',
                      'true',
                      'true',
                      GETDATE(),
                      N'1 = Search Brand(true/false), 2 = Search Group(true/false), 3 = Search SubGroup(true/false), 4 = Search Product(true/false), 5 = Search TypeOfGood(true/false)'
                    )
                END
GO
-- 201801051200238_Update_Existing_System_Config_With_Category_and_Role
If Not Exists (Select * from System_Configuration where SystemConfigType = 'AcceptedSagepayCardTypes' and SystemConfigColumn1 like '%,%')
                    Begin
	                    DECLARE @cnt INT = 1,
	                    @SystemConfigId int,
	                    @NewSystemConfigId int= 0,
	                    @Column varchar(2),
	                    @NewSystemConfigIdStr varchar(5),
	                    @Data nvarchar(1000),
	                    @sqlcommand nvarchar(max),
	                    @j int = (Select Count(*) from System_Configuration where SystemConfigType='AcceptedSagepayCardTypes');

	                    --Insert new SystemConfigType='AcceptedSagepayCardTypes'
	                    Insert into System_Configuration
		                    (SystemConfigType, MainCategory, SubCategory,
		                    RoleId,
		                    DateTimeStamp, Notes)
		                    Values('AcceptedSagepayCardTypes', 'Card Payments', 'SagePay',
		                    (select RoleId from aspnet_Roles  where RoleName = 'Administrator'),
		                    GetDate(), 'Add comma separated value' + CHAR(13) + 'CardCode,CardName')

	                    --Get @NewSystemConfigId
	                    Set @NewSystemConfigId = SCOPE_IDENTITY();
			                    Set @NewSystemConfigIdStr = CAST(@NewSystemConfigId AS varchar(5));				

	                    WHILE @cnt <= @j
	                    BEGIN
		                    select @SystemConfigId = SystemConfigId from
			                    (select  ROW_NUMBER() over(order by System_Configuration.SystemConfigId) as 'RowId', *
				                    from System_Configuration where SystemConfigType = 'AcceptedSagepayCardTypes' and SystemConfigColumn1 not like '%,%') as tbl1 where tbl1.RowId = @cnt
			
		                    Select @Data = SystemConfigColumn1 + ',' + SystemConfigColumn2  from System_Configuration where SystemConfigId = @SystemConfigId				
		                    Set @Column = CAST(@cnt AS varchar(5));
		                    --Exec sqlCommand
                            --Update Row
		                    Set @sqlcommand = 'Update System_Configuration set SystemConfigColumn' + @Column + ' = @Data where SystemConfigId = @NewSystemConfigId';
		                    Exec sp_executesql @sqlcommand, N'@Data nvarchar(1000), @NewSystemConfigId int', @Data, @NewSystemConfigId		
		                    SET @cnt = @cnt + 1;
	                    End;
                    END
                    --Delete Old Existing Row 
                    Delete from System_Configuration where SystemConfigType = 'AcceptedSagepayCardTypes' and SystemConfigColumn1  not like '%,%';
GO
update System_Configuration set 
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Consultant'),
	                MainCategory = 'Shipping Settings',
	                SubCategory = 'Alternative Address'
		                where SystemConfigType='AlternativeAddress'
GO
update System_Configuration set 
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Administrator'),
	                MainCategory = '3rd Party Integrations',
	                SubCategory = 'Order API'
		                where SystemConfigType='APIOrderPrefix'
GO
update System_Configuration set 
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Administrator'),
	                MainCategory = 'Card Payments',
	                SubCategory = 'Authorize.Net'
		                where SystemConfigType='AuthorizeNetPayment'
GO
update System_Configuration set 
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Administrator'),
	                MainCategory = 'Checkout Settings',
	                SubCategory = 'Delivery'
		                where SystemConfigType='CarrierDeliveryInstructions'
GO
update System_Configuration set 
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Consultant'),
	                MainCategory = '3rd Party Integrations',
	                SubCategory = 'ChannelUtility'
		                where SystemConfigType='ChannelUtility'
GO
If Not Exists (Select * from System_Configuration where SystemConfigType = 'CheckoutPage')
                    Begin                   			
                    --Insert new SystemConfigType='CheckoutPage'
					Declare @CusOrderRefMandatory varchar(10)
					Select top 1 @CusOrderRefMandatory = SystemConfigColumn2 from System_Configuration where SystemConfigType = 'CustomerOrderReference'
					if @CusOrderRefMandatory = 'Yes'
					Begin 
						Set @CusOrderRefMandatory = 'true'
					End
					else if @CusOrderRefMandatory = 'No'
					Begin 
						Set @CusOrderRefMandatory = 'false'
					End
					else
						Set @CusOrderRefMandatory = 'true'
					
					Insert into System_Configuration
                        (SystemConfigType,
						SystemConfigColumn1,SystemConfigColumn2,
						 MainCategory, SubCategory,
                            RoleId,
                            DateTimeStamp, Notes)
                            Values('CheckoutPage',@CusOrderRefMandatory,							
							Isnull((Select top 1 SystemConfigColumn1 from System_Configuration where SystemConfigType = 'CheckoutPageConfiguration'),'false'),						
							 'System', 'Page Settings',
                            (select RoleId from aspnet_Roles  where RoleName = 'Consultant'),
                            GetDate(), '1 = Checkout CustomerOrderRef Mandatory  (true/false)'+ CHAR(13) +'
                            2 = Hide delivery date (true/false)')                   				
                    End					
					--Delete Old Existing Row					
					Delete From System_Configuration where SystemConfigType = 'CheckoutPageConfiguration'
					Delete From System_Configuration where SystemConfigType = 'CustomerOrderReference'
GO
update System_Configuration set 
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Consultant'),
	                MainCategory = 'Field Sales',
	                SubCategory = 'Field Sales Report'
		                where SystemConfigType='CustomFieldSalesReport'
GO
update System_Configuration set 
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Administrator'),
	                MainCategory = 'Shipping Settings',
	                SubCategory = 'Configuration'
		                where SystemConfigType='DeliveryHolidayDates'
GO
update System_Configuration set 
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Consultant'),
	                MainCategory = 'System',
	                SubCategory = 'Stock'
		                where SystemConfigType='DisplayCustomStockLabel'
GO
update System_Configuration set 
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Administrator'),
	                MainCategory = 'Checkout Settings',
	                SubCategory = 'Display Options'
		                where SystemConfigType='DisplaySaveOrderButton'
GO
update System_Configuration set 
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Consultant'),
	                MainCategory = '3rd Party Integrations',
	                SubCategory = 'DVLA'
		                where SystemConfigType='DVLASearch'
GO
update System_Configuration set 
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Administrator'),
	                MainCategory = 'System',
	                SubCategory = 'Configuration',
                    Notes = '1=Featured Panel 1 to 3, 2=Active (true/false)'
		                where SystemConfigType='FeaturedMergeBestSellingProduct'
GO
If Not Exists (Select * from System_Configuration where SystemConfigType = 'FieldSalesDashboard' and SystemConfigColumn1 like '%,%')
                    Begin                   			
                    --Insert new SystemConfigType='FieldSalesDashboard'
                    Insert into System_Configuration
                        (SystemConfigType,
						SystemConfigColumn1,SystemConfigColumn2,SystemConfigColumn3,SystemConfigColumn4,
						 MainCategory, SubCategory,
                            RoleId,
                            DateTimeStamp, Notes)
                            Values('FieldSalesDashboard',
							(Select top 1 SystemConfigColumn2+','+SystemConfigColumn3 from System_Configuration where SystemConfigType = 'FieldSalesDashboard' and SystemConfigColumn1='FieldSalesDash1'),
							(Select top 1 SystemConfigColumn2+','+SystemConfigColumn3 from System_Configuration where SystemConfigType = 'FieldSalesDashboard' and SystemConfigColumn1='FieldSalesDash2'),
							(Select top 1 SystemConfigColumn2+','+SystemConfigColumn3 from System_Configuration where SystemConfigType = 'FieldSalesDashboard' and SystemConfigColumn1='FieldSalesDash3'),
							(Select top 1 SystemConfigColumn2+','+SystemConfigColumn3 from System_Configuration where SystemConfigType = 'FieldSalesDashboard' and SystemConfigColumn1='FieldSalesDash4'),
							 'Field Sales', 'Field Sales Custom Dashboard',
                            (select RoleId from aspnet_Roles  where RoleName = 'Consultant'),
                            GetDate(), 'Add comma separated OrderStatus,OrderDescription' + CHAR(13) + '
                            1 = FieldSalesDash1  OrderStatus, OrderDescription'+ CHAR(13) +'
                            2 = FieldSalesDash2  OrderStatus, OrderDescription'+ CHAR(13) +'
                            3 = FieldSalesDash3  OrderStatus, OrderDescription'+ CHAR(13) +'
                            4 = FieldSalesDash4  OrderStatus, OrderDescription')                   				
                    End					
					--Delete Old Existing Row					
					Delete From System_Configuration where SystemConfigType = 'FieldSalesDashboard' and SystemConfigColumn1 like 'FieldSalesDash%'
GO
update System_Configuration set 
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Consultant'),
	                MainCategory = 'System',
	                SubCategory = 'Configuration'
		                where SystemConfigType='FormBuilder'
GO
update System_Configuration set 
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Consultant'),
	                MainCategory = 'System',
	                SubCategory = 'Configuration'
		                where SystemConfigType='FormBuilderMailAndAmazon'
GO
update System_Configuration set 
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Consultant'),
	                MainCategory = 'Listing Page Settings',
	                SubCategory = 'Display Options'
		                where SystemConfigType='GenericProductAllFilterItem'
GO
update System_Configuration set 
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Administrator'),
	                MainCategory = '3rd Party Integrations',
	                SubCategory = 'Google Analytics'
		                where SystemConfigType='GoogleAdword'
GO
update System_Configuration set 
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Administrator'),
	                MainCategory = '3rd Party Integrations',
	                SubCategory = 'Google Analytics'
		                where SystemConfigType='GoogleVerificationandAnalytics'
GO
update System_Configuration set 
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Administrator'),
	                MainCategory = 'Listing Page Settings',
	                SubCategory = 'Display Options'
		            where SystemConfigType='KittedProduct'
GO
update System_Configuration set 
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Consultant'),
	                MainCategory = 'System',
	                SubCategory = 'Basic Settings'
		                where SystemConfigType='LicencedNumberOfLines'
GO
update System_Configuration set 
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Consultant'),
	                MainCategory = 'System',
	                SubCategory = 'Basic Settings'
		                where SystemConfigType='MaxUsersFieldSales'
GO
update System_Configuration set 
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Consultant'),
	                MainCategory = 'System',
	                SubCategory = 'Basic Settings'
		                where SystemConfigType='MaxUsersTelesales'
GO
update System_Configuration set 
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Administrator'),
	                MainCategory = 'System',
	                SubCategory = 'Page Settings'
		                where SystemConfigType='MyAccountLinks'
GO
update System_Configuration set 
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Consultant'),
	                MainCategory = 'ERP System Setup',
	                SubCategory = 'ERP System Setup'
		                where SystemConfigType='OrderAdditionalCharges'
GO
update System_Configuration set 
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Administrator'),
	                MainCategory = 'System',
	                SubCategory = 'Email'
		                where SystemConfigType='OrderEmailConfirmation'
GO
update System_Configuration set 
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Administrator'),
	                MainCategory = 'System',
	                SubCategory = 'Email'
		                where SystemConfigType='OrderEmailShowHideFeatures'
GO
update System_Configuration set 
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Consultant'),
	                MainCategory = 'System',
	                SubCategory = 'Configuration'
		                where SystemConfigType='OrderRetryTransferCount'
GO
update System_Configuration set 
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Administrator'),
	                MainCategory = 'System',
	                SubCategory = 'Admin Settings',
					Notes = '1 = 10'+CHAR(13)+
					'No of row display in paing admin side maintenance screen'
		                where SystemConfigType='PagingNoofRowsDisplay'
GO
update System_Configuration set 
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Administrator'),
	                MainCategory = 'Card Payments',
	                SubCategory = 'PaymentGatewayLogPath'
		                where SystemConfigType='PaymentGateway'
GO
update System_Configuration set 
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Consultant'),
	                MainCategory = 'System',
	                SubCategory = 'Basic Settings'
		                where SystemConfigType='ProductIndexAndCache'
GO
update System_Configuration set 
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Consultant'),
	                MainCategory = 'Listing Page Settings',
	                SubCategory = 'Widgets'
		                where SystemConfigType='ProductGroupWidget'
GO
update System_Configuration set 
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Administrator'),
	                MainCategory = 'Listing Page Settings',
	                SubCategory = 'Display Options'
		                where SystemConfigType='ProductListingPagingAndSorting'
GO
update System_Configuration set 
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Administrator'),
	                MainCategory = 'Shipping Settings',
	                SubCategory = 'Configuration'
		                where SystemConfigType='PromoFreeShippingRules'
GO
update System_Configuration set 
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Administrator'),
	                MainCategory = 'Product Detail Page Settings',
	                SubCategory = 'Widgets'
		                where SystemConfigType='RecentlyViewProductCount'
GO
update System_Configuration set 
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Consultant'),
	                MainCategory = 'ERP System Setup',
	                SubCategory = 'SAP B1 Integration'
		                where SystemConfigType='SapB1PDFPath'
GO
update System_Configuration set 
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Administrator'),
	                MainCategory = '3rd Party Integrations',
	                SubCategory = 'Mailchimp'
		                where SystemConfigType='SubscribeNewsletterAndTermsCondition'
GO
update System_Configuration set 
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Administrator'),
	                MainCategory = '3rd Party Integrations',
	                SubCategory = 'Reviews'
		                where SystemConfigType='UKReviews'
GO
update System_Configuration set 
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Consultant'),
	                MainCategory = 'Shipping Settings',
	                SubCategory = 'UPS',
                    Notes = '1=Calculate Shipping Weight based on Parcel Weight (true/false)'+CHAR(13)+
						'2=MaximumParcelWeight Value'+CHAR(13)+
						'3=Weight Unit'+CHAR(13)+
						'4=UPS Carrier API in use (True/False)'+CHAR(13)+
						'5=UPS URL Test Url =https://wwwcie.ups.com/webservices/Rate Production Url=https://onlinetools.ups.com/webservices/Rate '+CHAR(13)+
						'6=username'+CHAR(13)+
						'7=password'+CHAR(13)+
						'8=AccessLicenseNumber'
		                where SystemConfigType='UPSParcelWeightCalculation'
GO
update System_Configuration set 
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Consultant'),
	                MainCategory = 'System',
	                SubCategory = 'Configuration'
		                where SystemConfigType='UserTimeouts'
GO
update System_Configuration set 
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Consultant'),
	                MainCategory = 'System',
	                SubCategory = 'Basic Settings',
					Notes ='1=On'+CHAR(13)+
					'Off - All Product Display Active and Sale'+ CHAR(13)+
					'On - VisibilityGroup Only From Product_Visibility and CustomerTypeId'
		                where SystemConfigType='VisibilityGroup'
GO
update System_Configuration set 
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Consultant'),
	                MainCategory = 'Home Page Settings',
	                SubCategory = 'Widgets'
		                where SystemConfigType='WidgetInstagram'
GO
update System_Configuration set 
	            RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Consultant'),
	            MainCategory = 'Product Detail Page Settings',
	            SubCategory = 'Widgets'
		            where SystemConfigType='WidgetUpsellProduct'
GO
update System_Configuration set 
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Consultant'),
	                MainCategory = 'Product Detail Page Settings',
	                SubCategory = 'Widgets'
		                where SystemConfigType='WidgetYouMayAlsoLike'
GO
update System_Configuration set 
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Consultant'),
	                MainCategory = 'System',
	                SubCategory = 'Basic Settings',
                    Notes = '1-WebSite' +CHAR(13)+'URL,2-Password'
		                where SystemConfigType='ERPOrderAPI'
GO
update System_Configuration set
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Administrator'),
	                MainCategory = 'System',
	                SubCategory = 'Email',
                    Notes='1=DataExchange'+CHAR(13)+
                    '2=Email Comma separated'
		                where SystemConfigType='AlertEmail'
GO
update System_Configuration set
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Consultant'),
	                MainCategory = 'System',
	                SubCategory = 'Basic Settings',
                    Notes='1=Site Physical Path'+CHAR(13)+
                    'When appication start path auto update in system config 1'
		                where SystemConfigType='SitePhysicalPath'
GO
update System_Configuration set
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Administrator'),
	                MainCategory = 'System',
	                SubCategory = 'Basic Settings'                  
		                where SystemConfigType='AmendOrder'
GO
update System_Configuration set
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Administrator'),
	                MainCategory = 'System',
	                SubCategory = 'Basic Settings'                  
		                where SystemConfigType='GoogleMerchantAPI'
GO
update System_Configuration set
	                RoleId = (select RoleId from aspnet_Roles  where RoleName = 'Administrator'),
	                MainCategory = 'System',
	                SubCategory = 'Basic Settings'                  
		                where SystemConfigType='DisplaySearchJson'
GO
-- 201801051200239_Move_Data_Dictionary_Lookup_to_System_Config.cs
IF EXISTS (SELECT 1 FROM Dictionary_Lookup WHERE DictionaryType='Back Office System Codes' and DictionaryColumn1='ShipCharge')
                    BEGIN
                    --Insert new SystemConfigType='Back Office System Codes' and  SystemConfigColumn1='ShipCharge'
                    INSERT INTO System_Configuration(
	                    SystemConfigType,
	                    SystemConfigColumn1,
	                    SystemConfigColumn2,
	                    SystemConfigColumn3,
	                    SystemConfigColumn4,
	                    SystemConfigColumn5,
	                    MainCategory,
	                    SubCategory,
	                    RoleId,
	                    DateTimeStamp,
	                    Notes)
                    VALUES (
	                    'Back Office System Codes',
	                    'ShipCharge',
	                    (SELECT TOP 1 DictionaryColumn2+','+DictionaryColumn3 FROM Dictionary_Lookup WHERE DictionaryType='Back Office System Codes' and DictionaryColumn1='ShipCharge' and DictionaryColumn2='ExpenseCode'),
	                    (SELECT TOP 1 DictionaryColumn2+','+DictionaryColumn3 FROM Dictionary_Lookup WHERE DictionaryType='Back Office System Codes' and DictionaryColumn1='ShipCharge' and DictionaryColumn2='TaxLiable'),
	                    (SELECT TOP 1 DictionaryColumn2+','+DictionaryColumn3 FROM Dictionary_Lookup WHERE DictionaryType='Back Office System Codes' and DictionaryColumn1='ShipCharge' and DictionaryColumn2='TaxType'),
	                    (SELECT TOP 1 DictionaryColumn2+','+DictionaryColumn3 FROM Dictionary_Lookup WHERE DictionaryType='Back Office System Codes' and DictionaryColumn1='ShipCharge' and DictionaryColumn2='VatGroup'),
	                    'ERP System Setup',
	                    'ERP System Setup',
	                    (SELECT RoleId from aspnet_Roles where RoleName = 'Consultant'),
	                    GetDate(),
	                    '1=ShipCharge,'+ CHAR(13) +'Add comma separated Code,Value'+ CHAR(13) +'2=ExpenseCode,  ExpenseCode,3'+ CHAR(13) +'
		                    3=TaxLiable,	TaxLiable,N'+ CHAR(13) +'
		                    4=VatGroup,		VatGroup=,O1'+ CHAR(13) +'
		                    5=TaxType       TaxType,Y')                  
                    END
GO
Delete from Dictionary_Lookup where DictionaryType = 'Shipping Charge'
GO
Delete from Dictionary_Lookup where DictionaryType='Shipping Method'
GO
IF EXISTS (SELECT * FROM Dictionary_Lookup where DictionaryType='Tax Codes')
                    BEGIN
                    --Insert new SystemConfigType='Tax Codes'
                    Insert into System_Configuration
	                    (SystemConfigType,
	                    SystemConfigColumn1,
	                    SystemConfigColumn2,
	                    SystemConfigColumn3,
	                    MainCategory,
	                    SubCategory,
	                    RoleId,
	                    DateTimeStamp,
	                    Notes)
                    SELECT
	                    DictionaryType,
	                    DictionaryColumn1,
	                    DictionaryColumn2,
	                    DictionaryColumn3,
	                    'System',
	                    'Vat',
	                    (SELECT RoleId FROM aspnet_Roles WHERE RoleName = 'Consultant'),
	                    GetDate(),
	                    '1=TaxCodeType (1,2,3)'+CHAR(13)+'2=TaxCodeDescription'+CHAR(13)+'3=TaxCodeRate'
                    FROM Dictionary_Lookup Where DictionaryType='Tax Codes'
                    END

                    UPDATE Product_Detail set ProductDetailTaxCodeLookupId = sc.SystemConfigID
                    FROM System_Configuration sc 
                    JOIN Dictionary_Lookup dl on dl.DictionaryType = sc.SystemConfigType 
                    and sc.SystemConfigColumn1 = dl.DictionaryColumn1
                    WHERE ProductDetailTaxCodeLookupId = dl.DictionaryId

                    --Delete Existing Row Dictionary_Lookup
                    Delete from Dictionary_Lookup where DictionaryType='Tax Codes'
GO
Delete from Dictionary_Lookup Where DictionaryType = 'EmailBody'
GO
If Exists(Select * from Dictionary_Lookup Where DictionaryType = 'Analysis Code')
                Begin    
                Insert Into System_Configuration (SystemConfigType,
                SystemConfigColumn1,
                SystemConfigColumn2,
                SystemConfigColumn3,
                RoleId,
                MainCategory,SubCategory,DateTimeStamp,
                Notes)
                Select DictionaryType,DictionaryColumn1,DictionaryColumn2,DictionaryColumn3,
                (select RoleId from aspnet_Roles where RoleName='Consultant'),
                'ERP System Setup','ERP System Setup',GETDATE(),
                '1=.NA'+CHAR(13)+'2=Not Applicable'+CHAR(13)+'3=0'
                from Dictionary_Lookup Where DictionaryType = 'Analysis Code'
                
                --Update Product_BackOffice_Links 'Analysis Code' Data                
                UPDATE Product_BackOffice_Links set 
                ProductBoAnalysisCode0Id = sc.SystemConfigID FROM System_Configuration sc 
                JOIN Dictionary_Lookup dl on dl.DictionaryType = sc.SystemConfigType 
                AND sc.SystemConfigColumn1 = dl.DictionaryColumn1 
                AND dl.DictionaryType = 'Analysis Code' 
                AND sc.SystemConfigType = 'Analysis Code'
                WHERE ProductBoAnalysisCode0Id = dl.DictionaryId

                UPDATE Product_BackOffice_Links set 
                ProductBoAnalysisCode1Id = sc.SystemConfigID FROM System_Configuration sc 
                JOIN Dictionary_Lookup dl on dl.DictionaryType = sc.SystemConfigType 
                AND sc.SystemConfigColumn1 = dl.DictionaryColumn1 
                AND dl.DictionaryType = 'Analysis Code' 
                AND sc.SystemConfigType = 'Analysis Code'
                WHERE ProductBoAnalysisCode1Id = dl.DictionaryId

                UPDATE Product_BackOffice_Links set 
                ProductBoAnalysisCode2Id = sc.SystemConfigID FROM System_Configuration sc 
                JOIN Dictionary_Lookup dl on dl.DictionaryType = sc.SystemConfigType 
                AND sc.SystemConfigColumn1 = dl.DictionaryColumn1 
                AND dl.DictionaryType = 'Analysis Code' 
                AND sc.SystemConfigType = 'Analysis Code'
                WHERE ProductBoAnalysisCode2Id = dl.DictionaryId

                UPDATE Product_BackOffice_Links set 
                ProductBoAnalysisCode3Id = sc.SystemConfigID FROM System_Configuration sc 
                JOIN Dictionary_Lookup dl on dl.DictionaryType = sc.SystemConfigType 
                AND sc.SystemConfigColumn1 = dl.DictionaryColumn1 
                AND dl.DictionaryType = 'Analysis Code' 
                AND sc.SystemConfigType = 'Analysis Code'
                WHERE ProductBoAnalysisCode3Id = dl.DictionaryId

                UPDATE Product_BackOffice_Links set 
                ProductBoAnalysisCode4Id = sc.SystemConfigID FROM System_Configuration sc 
                JOIN Dictionary_Lookup dl on dl.DictionaryType = sc.SystemConfigType 
                AND sc.SystemConfigColumn1 = dl.DictionaryColumn1 
                AND dl.DictionaryType = 'Analysis Code' 
                AND sc.SystemConfigType = 'Analysis Code'
                WHERE ProductBoAnalysisCode4Id = dl.DictionaryId

                UPDATE Product_BackOffice_Links set 
                ProductBoAnalysisCode5Id = sc.SystemConfigID FROM System_Configuration sc 
                JOIN Dictionary_Lookup dl on dl.DictionaryType = sc.SystemConfigType 
                AND sc.SystemConfigColumn1 = dl.DictionaryColumn1 
                AND dl.DictionaryType = 'Analysis Code' 
                AND sc.SystemConfigType = 'Analysis Code'
                WHERE ProductBoAnalysisCode5Id = dl.DictionaryId

                UPDATE Product_BackOffice_Links set 
                ProductBoAnalysisCode6Id = sc.SystemConfigID FROM System_Configuration sc 
                JOIN Dictionary_Lookup dl on dl.DictionaryType = sc.SystemConfigType 
                AND sc.SystemConfigColumn1 = dl.DictionaryColumn1 
                AND dl.DictionaryType = 'Analysis Code' 
                AND sc.SystemConfigType = 'Analysis Code'
                WHERE ProductBoAnalysisCode6Id = dl.DictionaryId

                UPDATE Product_BackOffice_Links set 
                ProductBoAnalysisCode7Id = sc.SystemConfigID FROM System_Configuration sc 
                JOIN Dictionary_Lookup dl on dl.DictionaryType = sc.SystemConfigType 
                AND sc.SystemConfigColumn1 = dl.DictionaryColumn1 
                AND dl.DictionaryType = 'Analysis Code' 
                AND sc.SystemConfigType = 'Analysis Code'
                WHERE ProductBoAnalysisCode7Id = dl.DictionaryId

                UPDATE Product_BackOffice_Links set 
                ProductBoAnalysisCode8Id = sc.SystemConfigID FROM System_Configuration sc 
                JOIN Dictionary_Lookup dl on dl.DictionaryType = sc.SystemConfigType 
                AND sc.SystemConfigColumn1 = dl.DictionaryColumn1 
                AND dl.DictionaryType = 'Analysis Code' 
                AND sc.SystemConfigType = 'Analysis Code'
                WHERE ProductBoAnalysisCode8Id = dl.DictionaryId

                UPDATE Product_BackOffice_Links set 
                ProductBoAnalysisCode9Id = sc.SystemConfigID FROM System_Configuration sc 
                JOIN Dictionary_Lookup dl on dl.DictionaryType = sc.SystemConfigType 
                AND sc.SystemConfigColumn1 = dl.DictionaryColumn1 
                AND dl.DictionaryType = 'Analysis Code' 
                AND sc.SystemConfigType = 'Analysis Code'
                WHERE ProductBoAnalysisCode9Id = dl.DictionaryId

                --Delete Dictionary_Lookup DictionaryType = 'Analysis Code'
                Delete from Dictionary_Lookup Where DictionaryType = 'Analysis Code'
                END
GO
If Exists(Select * from Dictionary_Lookup Where DictionaryType='Back Office System Codes' and DictionaryColumn1='BasePriceList')
                    Begin
	                    Insert Into System_Configuration (SystemConfigType,
	                    SystemConfigColumn1,
	                    RoleId,
	                    MainCategory,SubCategory,DateTimeStamp,
	                    Notes)
	                    Select DictionaryColumn1,DictionaryColumn2,
	                    (select RoleId from aspnet_Roles where RoleName='Consultant'),
	                    'ERP System Setup','ERP System Setup',GETDATE(),
	                    '1=Price List 01'+CHAR(13)+'Back Office System Codes BasePriceList'
	                    from Dictionary_Lookup Where DictionaryType='Back Office System Codes' and DictionaryColumn1='BasePriceList'

	                    --Delete Dictionary_Lookup DictionaryType = 'Analysis Code'
	                    Delete from Dictionary_Lookup Where DictionaryType='Back Office System Codes' and DictionaryColumn1='BasePriceList'
                    End
GO
If Exists(Select * from Dictionary_Lookup Where DictionaryType='Back Office System Codes' and DictionaryColumn1='ProductSingleVariationsQuantitySetOne')
                    Begin
                    Insert Into System_Configuration (SystemConfigType,
                    SystemConfigColumn1,
                    RoleId,
                    MainCategory,SubCategory,DateTimeStamp,
                    Notes)
                    Select DictionaryColumn1,DictionaryColumn2,
                    (select RoleId from aspnet_Roles where RoleName='Consultant'),
                    'ERP System Setup','ERP System Setup',GETDATE(),
                    '1=true'+CHAR(13)+
                    'Back Office System Codes Single product variation active quantity set to one.'
                    from Dictionary_Lookup Where DictionaryType='Back Office System Codes' and DictionaryColumn1='ProductSingleVariationsQuantitySetOne'

                    --Delete Dictionary_Lookup DictionaryType='Back Office System Codes' and DictionaryColumn1='ProductSingleVariationsQuantitySetOne'
                    Delete from Dictionary_Lookup Where DictionaryType='Back Office System Codes' and DictionaryColumn1='ProductSingleVariationsQuantitySetOne'
                    END
GO
If Exists(Select * from Dictionary_Lookup Where DictionaryType='Back Office System Codes' and DictionaryColumn1='Company')
                Begin
                Insert Into System_Configuration (SystemConfigType,
                SystemConfigColumn1,
                RoleId,
                MainCategory,SubCategory,DateTimeStamp,
                Notes)
                Select DictionaryColumn1,DictionaryColumn2,
                (select RoleId from aspnet_Roles where RoleName='Consultant'),
                'ERP System Setup','ERP System Setup',GETDATE(),
                '1=0010000101'+CHAR(13)+
                'Back Office System Codes CompanyCode'
                from Dictionary_Lookup Where DictionaryType='Back Office System Codes' and DictionaryColumn1='Company'

                --Delete Dictionary_Lookup DictionaryType='Back Office System Codes' and DictionaryColumn1='Company'
                Delete from Dictionary_Lookup Where DictionaryType='Back Office System Codes' and DictionaryColumn1='Company'
                END
GO
If Exists(Select * from Dictionary_Lookup Where DictionaryType='Back Office System Codes' and DictionaryColumn1='InTestMode')
                Begin
                Insert Into System_Configuration (SystemConfigType,
                SystemConfigColumn1,SystemConfigColumn2,
                RoleId,
                MainCategory,SubCategory,DateTimeStamp,
                Notes)
                Select DictionaryColumn1,DictionaryColumn2,DictionaryColumn3,
                (select RoleId from aspnet_Roles where RoleName='Consultant'),
                'ERP System Setup','ERP System Setup',GETDATE(),
                '1=N	inTestMode'+CHAR(13)+
                '2=50	testModeMaxRows'
                from Dictionary_Lookup Where DictionaryType='Back Office System Codes' and DictionaryColumn1='InTestMode'

                --Delete Dictionary_Lookup DictionaryType='Back Office System Codes' and DictionaryColumn1='InTestMode'
                Delete from Dictionary_Lookup Where DictionaryType='Back Office System Codes' and DictionaryColumn1='InTestMode'
                END
GO
If Exists(Select * from Dictionary_Lookup Where DictionaryType='Back Office System Codes' and DictionaryColumn1='Default Cash Account Code')
                    Begin
                    Insert Into System_Configuration (SystemConfigType,
                    SystemConfigColumn1,SystemConfigColumn2,SystemConfigColumn3,SystemConfigColumn4,
                    RoleId,
                    MainCategory,SubCategory,DateTimeStamp,
                    Notes)
                    Select DictionaryColumn1,DictionaryColumn2,DictionaryColumn3,DictionaryColumn4,DictionaryColumn5,
                    (select RoleId from aspnet_Roles where RoleName='Consultant'),
                    'Pricing Settings','Configuration',GETDATE(),
                    '1=GBP	CurrencyCode'+CHAR(13)+
                    '2=B2CWORK	AccountCode'+CHAR(13)+
                    '3=21499	UserId'+CHAR(13)+
                    '4=true	Default Cash Account Code Back Office System Codes'
                    from Dictionary_Lookup Where DictionaryType='Back Office System Codes' and DictionaryColumn1='Default Cash Account Code'

                    --Delete Dictionary_Lookup DictionaryType='Back Office System Codes' and DictionaryColumn1='Default Cash Account Code'
                    Delete from Dictionary_Lookup Where DictionaryType='Back Office System Codes' and DictionaryColumn1='Default Cash Account Code'
                    END
GO
If Exists(Select * from Dictionary_Lookup Where DictionaryType='Back Office System Codes' and DictionaryColumn1='QuickOrderQuantityLevelLimit')
                Begin
                Insert Into System_Configuration (SystemConfigType,
                SystemConfigColumn1,
                RoleId,
                MainCategory,SubCategory,DateTimeStamp,
                Notes)
                Select DictionaryColumn1,DictionaryColumn2,
                (select RoleId from aspnet_Roles where RoleName='Consultant'),
                'System','Quick Order',GETDATE(),
                '1=50'+CHAR(13)+'Quick Order Quantity Level Limit'
                from Dictionary_Lookup Where DictionaryType='Back Office System Codes' and DictionaryColumn1='QuickOrderQuantityLevelLimit'

                --Delete Dictionary_Lookup DictionaryType='Back Office System Codes' and DictionaryColumn1='QuickOrderQuantityLevelLimit'
                Delete from Dictionary_Lookup Where DictionaryType='Back Office System Codes' and DictionaryColumn1='QuickOrderQuantityLevelLimit'
                END
GO
If Exists(Select * from Dictionary_Lookup Where DictionaryType='Mailchimp')
                    Begin
                    Insert Into System_Configuration (SystemConfigType,
                    SystemConfigColumn1,SystemConfigColumn2,
                    RoleId,
                    MainCategory,SubCategory,DateTimeStamp,
                    Notes)
                    Select DictionaryType,DictionaryColumn1,DictionaryColumn2,
                    (select RoleId from aspnet_Roles where RoleName='Consultant'),
                    '3rd Party Integrations','Mailchimp',GETDATE(),
                    '1=ExcludeTypes	ExcludeTypes'+CHAR(13)+
                    '2=All	All'
                    from Dictionary_Lookup Where DictionaryType='Mailchimp'

                    --Delete Dictionary_Lookup DictionaryType='Mailchimp'
                    Delete from Dictionary_Lookup Where DictionaryType='Mailchimp'
                    END
GO
If Exists(Select * from Dictionary_Lookup Where DictionaryType='Back Office System Codes' and DictionaryColumn1='GenericItemShouldbeFlaggedIsOnPromotion')
                    Begin
                    Insert Into System_Configuration (SystemConfigType,
                    SystemConfigColumn1,
                    RoleId,
                    MainCategory,SubCategory,DateTimeStamp,
                    Notes)
                    Select DictionaryColumn1,DictionaryColumn2,
                    (select RoleId from aspnet_Roles where RoleName='Consultant'),
                    'System','Generic Items',GETDATE(),
                    '1=Yes'+CHAR(13)+
                    'if Generic Items should be flagged when a variation item is on Promotion'
                    from Dictionary_Lookup Where DictionaryType='Back Office System Codes' and DictionaryColumn1='GenericItemShouldbeFlaggedIsOnPromotion'

                    --Delete Dictionary_Lookup DictionaryType='Back Office System Codes' and DictionaryColumn1='GenericItemShouldbeFlaggedIsOnPromotion'
                    Delete from Dictionary_Lookup Where DictionaryType='Back Office System Codes' and DictionaryColumn1='GenericItemShouldbeFlaggedIsOnPromotion'
                    END
GO
Declare @SystemConfigId int = 0 ;
                    If Exists(Select * from Dictionary_Lookup Where DictionaryType='Back Office System Codes' and DictionaryColumn1='AlternativeAddressServiceId')
                    Begin
	                    If Not Exists (Select * from System_Configuration where SystemConfigType='AlternativeAddress') 
	                    Begin		
		                    Insert Into System_Configuration (SystemConfigType,
		                    SystemConfigColumn1,SystemConfigColumn2,
		                    RoleId,
		                    MainCategory,SubCategory,DateTimeStamp,
		                    Notes)
		                    Select 'AlternativeAddress','true',DictionaryColumn2,
		                    (select RoleId from aspnet_Roles where RoleName='Consultant'),
		                    'Shipping Settings','Alternative Address',GETDATE(),
		                    '1=true Show Alternative Address (false/true)'+CHAR(13)+
		                    '2=0	AlternativeAddressServiceId'		
		                    from Dictionary_Lookup Where DictionaryType='Back Office System Codes' and DictionaryColumn1='AlternativeAddressServiceId'
	                    End
	                    Else
	                    Begin
		                    Select @SystemConfigId = SystemConfigID from System_Configuration where SystemConfigType='AlternativeAddress'
		                    Update System_Configuration set 
			                    SystemConfigColumn2 = (Select top 1 DictionaryColumn2 from Dictionary_Lookup Where DictionaryType='Back Office System Codes' and DictionaryColumn1='AlternativeAddressServiceId'),
			                    RoleId = (select RoleId from aspnet_Roles where RoleName='Consultant'),
			                    MainCategory ='Alternative Address',SubCategory='Shipping Settings',DateTimeStamp=GetDate(),
			                    Notes ='1=true Show Alternative Address(false/true)'+CHAR(13)+'2=0	AlternativeAddressServiceId'
		                    Where SystemConfigId = @SystemConfigId
	                    End
                    END
                    --Delete Dictionary_Lookup DictionaryType='Back Office System Codes' and DictionaryColumn1='AlternativeAddressServiceId'
                    Delete from Dictionary_Lookup Where DictionaryType='Back Office System Codes' and DictionaryColumn1='AlternativeAddressServiceId'
GO
If Exists(Select * from Dictionary_Lookup Where DictionaryType='MaintenanceMode')
                Begin
                Insert Into System_Configuration (SystemConfigType,
                SystemConfigColumn1,SystemConfigColumn2,SystemConfigColumn3,SystemConfigColumn4,
                RoleId,
                MainCategory,SubCategory,DateTimeStamp,
                Notes)
                Select DictionaryType,'false',DictionaryColumn2,DictionaryColumn3,DictionaryColumn4,
                (select RoleId from aspnet_Roles where RoleName='Consultant'),
                'System','Configuration',GETDATE(),
                '1=false	(true/false)'+CHAR(13)+
                '2=MaintenanceModeMessage'+CHAR(13)+
                '3=FromDate'+CHAR(13)+
                '4=ToDate'
                from Dictionary_Lookup Where DictionaryType='MaintenanceMode'

                --Delete Dictionary_Lookup DictionaryType='MaintenanceMode'
                Delete from Dictionary_Lookup Where DictionaryType='MaintenanceMode'
                END
GO
If Exists(Select * from Dictionary_Lookup Where DictionaryType='MediaLibrarySlaveDB')
                    Begin
                    Insert Into System_Configuration (SystemConfigType,
                    SystemConfigColumn1,SystemConfigColumn2,SystemConfigColumn3,
                    RoleId,
                    MainCategory,SubCategory,DateTimeStamp,
                    Notes)
                    Select DictionaryType,DictionaryColumn1,DictionaryColumn2,DictionaryColumn3,
                    (select RoleId from aspnet_Roles where RoleName='Consultant'),
                    'System','Theme and Content',GETDATE(),
                    '1=No	(yes/no)'+CHAR(13)+
                    '2=SlaveDBName'+CHAR(13)+
                    '3=Master Master/Slave'
                    from Dictionary_Lookup Where DictionaryType='MediaLibrarySlaveDB'

                    --Delete Dictionary_Lookup DictionaryType='MediaLibrarySlaveDB'
                    Delete from Dictionary_Lookup Where DictionaryType='MediaLibrarySlaveDB'
                    END
GO
If Exists(Select * from Dictionary_Lookup Where DictionaryType='Group')
                    Begin
                    Insert Into System_Configuration (SystemConfigType,
                    SystemConfigColumn1,SystemConfigColumn2,
                    RoleId,
                    MainCategory,SubCategory,DateTimeStamp,
                    Notes)
                    Select DictionaryType,DictionaryColumn1,DictionaryColumn2,
                    (select RoleId from aspnet_Roles where RoleName='Consultant'),
                    'ERP System Setup','ERP System Setup',GETDATE(),
                    '1=GroupCode'+CHAR(13)+
                    '2=GroupName'
                    from Dictionary_Lookup Where DictionaryType='Group'

                    --Update systemconfigID in Product_BackOffice_Links 
                    update Product_BackOffice_Links set ProductBOGroupId = (Select s.SystemConfigID
	                     from Dictionary_Lookup as d 	 
	                     Join System_Configuration as s on s.SystemConfigColumn1 = d.DictionaryColumn1
		                    where d.DictionaryType = 'Group' and s.SystemConfigType = 'Group' and
		                    d.DictionaryId = Product_BackOffice_Links.ProductBOGroupId)

                    --Delete Dictionary_Lookup DictionaryType='Group'
                    Delete from Dictionary_Lookup Where DictionaryType='Group'
                    END
GO
If Exists(Select * from Dictionary_Lookup Where DictionaryType='StockLevel Qty Break')
                    Begin
                    Insert Into System_Configuration(SystemConfigType,
                    SystemConfigColumn1, SystemConfigColumn2,
                    RoleId,
                    MainCategory, SubCategory, DateTimeStamp,
                    Notes)
                    Select DictionaryType, DictionaryColumn1, DictionaryColumn2,
                    (select RoleId from aspnet_Roles where RoleName = 'Administrator'),
                    'System','Stock',GETDATE(),
                    '1=5' + CHAR(13) + 'Stock Level Qty Break'
                    from Dictionary_Lookup Where DictionaryType = 'StockLevel Qty Break'

                    --Delete Dictionary_Lookup DictionaryType = 'StockLevel Qty Break'
                    Delete from Dictionary_Lookup Where DictionaryType = 'StockLevel Qty Break'
                    END
GO
 If Exists(Select * from Dictionary_Lookup Where DictionaryType='Price Over Free Delivery')
                    Begin
                    Insert Into System_Configuration(SystemConfigType,
                    SystemConfigColumn1, SystemConfigColumn2,
                    RoleId,
                    MainCategory, SubCategory, DateTimeStamp,
                    Notes)
                    Select DictionaryType, DictionaryColumn1, DictionaryColumn2,
                    (select RoleId from aspnet_Roles where RoleName = 'Administrator'),
                    'Pricing Settings','Configuration',GETDATE(),
                    '1=25   ProductPrice' + CHAR(13) +
					'2=4.50  ShippingCharges'
                    from Dictionary_Lookup Where DictionaryType = 'Price Over Free Delivery'

                    --Delete Dictionary_Lookup DictionaryType = 'Group'
                    Delete from Dictionary_Lookup Where DictionaryType = 'Price Over Free Delivery'
                    END
GO
-- 201801111200240_Move_Pending_Data_Dictionary_Lookup_to_System_Config
If Exists(Select * from Dictionary_Lookup Where DictionaryType='Custom Stock Labels')
                    Begin
                    Insert Into System_Configuration (SystemConfigType,
                    SystemConfigColumn1,SystemConfigColumn2,SystemConfigColumn3,
                    RoleId,
                    MainCategory,SubCategory,DateTimeStamp,
                    Notes)
                    Select DictionaryType, DictionaryColumn1,DictionaryColumn2,DictionaryColumn3,
                    (select RoleId from aspnet_Roles where RoleName='Administrator'),
                    'System','Stock',GETDATE(),
                    '1=FromRange,'+CHAR(13)+
					'2=ToRange,'+CHAR(13)+
					'3=DisplayValue'
                    from Dictionary_Lookup Where DictionaryType='Custom Stock Labels'
					                    
                    Delete from Dictionary_Lookup Where DictionaryType='Custom Stock Labels'
                    END
GO
If Exists(Select * from Dictionary_Lookup Where DictionaryType='AP Supplier')
                    Begin
                    Insert Into System_Configuration (SystemConfigType,
                    SystemConfigColumn1,SystemConfigColumn2,SystemConfigColumn3,
                    RoleId,
                    MainCategory,SubCategory,DateTimeStamp,
                    Notes)
                    Select DictionaryType, DictionaryColumn1,DictionaryColumn2,DictionaryColumn3,
                    (select RoleId from aspnet_Roles where RoleName='Consultant'),
                    'System','Stock',GETDATE(),
                    '1=Code,'+CHAR(13)+
					'2=Description,'+CHAR(13)+
					'3=BOCode'
                    from Dictionary_Lookup Where DictionaryType='AP Supplier'
					                    
                    Delete from Dictionary_Lookup Where DictionaryType='AP Supplier'
                    END
GO
Delete from Dictionary_Lookup Where DictionaryType='Available Downloads'
GO
If Exists(Select * from Dictionary_Lookup Where DictionaryType='Buying Scheme')
                    Begin
                    Insert Into System_Configuration (SystemConfigType,
                    SystemConfigColumn1,SystemConfigColumn2,
                    RoleId,
                    MainCategory,SubCategory,DateTimeStamp,
                    Notes)
                    Select 'APSupplier', DictionaryColumn1,DictionaryColumn2,
                    (select RoleId from aspnet_Roles where RoleName='Administrator'),
                    'ERP System Setup','ERP System Setup',GETDATE(),
                    '1=Code,'+CHAR(13)+
                    '2=Description'
                    from Dictionary_Lookup Where DictionaryType='Buying Scheme'

                    UPDATE User_BuyingSchemes set 
                    DictionaryBuyingSchemeId = sc.SystemConfigID FROM System_Configuration sc 
                    JOIN Dictionary_Lookup dl on sc.SystemConfigColumn1 = dl.DictionaryColumn1 
                    AND dl.DictionaryType = 'Buying Scheme' 
                    AND sc.SystemConfigType = 'APSupplier'
                    WHERE DictionaryBuyingSchemeId = dl.DictionaryId

                    IF EXISTS(SELECT * FROM INFORMATION_SCHEMA.REFERENTIAL_CONSTRAINTS WHERE CONSTRAINT_NAME = 'R_144')
                    BEGIN
	                    ALTER TABLE [dbo].[User_BuyingSchemes] DROP CONSTRAINT [R_144]
                    END
                    delete from Dictionary_Lookup Where DictionaryType='Buying Scheme'
                    END
GO
If Exists(Select * from Dictionary_Lookup Where DictionaryType='Manager')
                    Begin
                    Insert Into System_Configuration (SystemConfigType,
                    SystemConfigColumn1,SystemConfigColumn2,SystemConfigColumn3,
                    RoleId,
                    MainCategory,SubCategory,DateTimeStamp,
                    Notes)
                    Select DictionaryType, DictionaryColumn1,DictionaryColumn2,DictionaryColumn3,
                    (select RoleId from aspnet_Roles where RoleName='Consultant'),
                    'ERP System Setup','ERP System Setup',GETDATE(),
                    '1=Code,'+CHAR(13)+
					'2=Description'+CHAR(13)+
					'3=BOCode,'
                    from Dictionary_Lookup Where DictionaryType='Manager'
					                    
                    Delete from Dictionary_Lookup Where DictionaryType='Manager'
                    END
GO
If Exists(Select * from Dictionary_Lookup Where DictionaryType='Back Office System Codes' and DictionaryColumn1='CustomerSpecific' and DictionaryColumn2='SolreLin')
                    Begin
                    Insert Into System_Configuration (SystemConfigType,
                    SystemConfigColumn1,SystemConfigColumn2,SystemConfigColumn3,SystemConfigColumn4,
                    RoleId,
                    MainCategory,SubCategory,DateTimeStamp,
                    Notes)
                    Select DictionaryType, DictionaryColumn1,DictionaryColumn2,DictionaryColumn3,DictionaryColumn4,
                    (select RoleId from aspnet_Roles where RoleName='Consultant'),
                    'ERP System Setup','ERP System Setup',GETDATE(),
                    '1=CustomerSpecific,'+CHAR(13)+
					'2=SolreLin,'+CHAR(13)+
					'3=Set Price to x if no PriceList'
                    from Dictionary_Lookup Where DictionaryType='Back Office System Codes' and DictionaryColumn1='CustomerSpecific' and DictionaryColumn2='SolreLin'
					                    
                    Delete from Dictionary_Lookup Where DictionaryType='Back Office System Codes' and DictionaryColumn1='CustomerSpecific' and DictionaryColumn2='SolreLin'
                    END
GO
Delete from Dictionary_Lookup where DictionaryType='Banner Urls'
GO
-- 201801111200241_Add_MediaSettings_System_Configurattion
                 Insert Into System_Configuration (MainCategory,SubCategory,SystemConfigType,
                    SystemConfigColumn1,SystemConfigColumn2,SystemConfigColumn3,
					SystemConfigColumn4,SystemConfigColumn5,
                    RoleId,DateTimeStamp,
                    Notes)
					Values ('System','Basic Settings','MediaSettings','85*85','100*100',
					'200*200', '300*300','500*500',(select roleid from aspnet_Roles where RoleName ='Administrator'),GETDATE(),'1 - Thumb image, 2 - Small image, 3 - Mediam image, 4 - Large image, 5 - XLarge image')
GO
-- 201801161200242_AddRow_Service_Configuration_PurgeCommunicationRecord
INSERT INTO [dbo].Service_Configuration
                    ( ServiceType , ServiceName , [Enabled] , PurgeNoOfDays , DateTimeStamp , UpdateDateTimeOnFailure , 
	                    LatestServiceUpdateDateTimeStamp , LoggingEnabled , IntervalMinutes , Flag , Alert, FetchRecordsByTypeFlag )
                    VALUES  ( N'NORDEMEXTasks' , N'PurgeCommunicationRecord' , 0, 15, GETDATE(), 0, GETDATE(), 0, 0, N'I', 0, 'D')
GO
-- 201801181200242_AddNewSystemConfigurations.cs
INSERT [dbo].[System_Configuration] ([MainCategory], [SubCategory], [SystemConfigType], [Notes], [SystemConfigColumn1], [SystemConfigColumn2], [SystemConfigColumn3], [SystemConfigColumn4], [SystemConfigColumn5], [DateTimeStamp], [SystemConfigColumn6], [SystemConfigColumn7], [SystemConfigColumn8], [SystemConfigColumn9], [SystemConfigColumn10], [SystemConfigColumn11], [SystemConfigColumn12], [SystemConfigColumn13], [SystemConfigColumn14], [SystemConfigColumn15], [RoleId]) 
                  VALUES (N'ERP System Setup', N'ERP Credentials', N'ERPCredentials', N'1  - BOSystemId
                    2 - EndPoint
                    3 - UserName
                    4 - Password
                    ', N'Sagev1000v4', N'https://erp.example/v2/Host.svc?singleWsdl', N'erpuser', N'password', NULL, GetDate(), NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL,
                   (SELECT RoleId from aspnet_Roles where rolename = 'Consultant'))
                  
                 
INSERT [dbo].[System_Configuration] ([MainCategory], [SubCategory], [SystemConfigType], [Notes],
 [SystemConfigColumn1], [SystemConfigColumn2], [SystemConfigColumn3], [SystemConfigColumn4],
  [SystemConfigColumn5], [DateTimeStamp], [SystemConfigColumn6], [SystemConfigColumn7], [SystemConfigColumn8], 
  [SystemConfigColumn9], [SystemConfigColumn10], [SystemConfigColumn11], [SystemConfigColumn12], [SystemConfigColumn13],
   [SystemConfigColumn14], [SystemConfigColumn15], [RoleId]) VALUES (N'System', N'Basic Settings', N'BasicSiteSettings', N'1 - SitePhysicalPath
2 - SiteTitle
3 - HostName (ex : shop.example)
4 - DefaultLanguage
5 - IsB2CAvailable (true/false)
6 - VisibilityGroup (true/false)
7 - PVCustomerTypeId (if VisibilityGroup is true, when logged out this customer products will be displayed)
8 - UseAmendOrder (true/false)
9 - IsProductVariationsActive (true/false)
10 - ActivePaymentGateWay
11 - IISLogPath
12 - BranchNumber', N'C:\inetpub\wwwroot', N'Sample Web Shop', N'shop.example', N'en', N'false', CAST(N'2018-01-19 14:52:43.773' AS DateTime), N'true', N'7', N'false', N'false', N'sagepay', N'C:\inetpub\wwwroot', N'1', NULL, NULL, NULL,
                  (SELECT RoleId from aspnet_Roles where rolename = 'Consultant'))
                  

                  INSERT [dbo].[System_Configuration] ([MainCategory], [SubCategory], [SystemConfigType], [Notes], [SystemConfigColumn1], [SystemConfigColumn2], [SystemConfigColumn3], [SystemConfigColumn4], [SystemConfigColumn5], [DateTimeStamp], [SystemConfigColumn6], [SystemConfigColumn7], [SystemConfigColumn8], [SystemConfigColumn9], [SystemConfigColumn10], [SystemConfigColumn11], [SystemConfigColumn12], [SystemConfigColumn13], [SystemConfigColumn14], [SystemConfigColumn15], [RoleId]) 
                  VALUES (N'Listing Page Settings', N'Display Options', N'DisplayOptions', N'1 - ListingPageView (List/Narrow)
2 - genericProductsOnly (true/false)
                  ', N'List', N'false', NULL, NULL, NULL, GetDate(), NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, 
                  (SELECT RoleId from aspnet_Roles where rolename = 'Consultant'))
                  
                  INSERT [dbo].[System_Configuration] ([MainCategory], [SubCategory], [SystemConfigType], [Notes], [SystemConfigColumn1], [SystemConfigColumn2], [SystemConfigColumn3], [SystemConfigColumn4], [SystemConfigColumn5], [DateTimeStamp], [SystemConfigColumn6], [SystemConfigColumn7], [SystemConfigColumn8], [SystemConfigColumn9], [SystemConfigColumn10], [SystemConfigColumn11], [SystemConfigColumn12], [SystemConfigColumn13], [SystemConfigColumn14], [SystemConfigColumn15], [RoleId]) 
                  VALUES (N'System', N'Page Settings', N'BasketPage', N'1 - DisplayTotalItemsOrQuantity (TotalItems/TotalQuantity)
2 - DisplaySaveOrderButton (true/false)
3 - DisplayDeliveryOption (true/false)
4 - DisplayCustomStockLabel(true/false)', N'TotalItems', N'false', N'false', N'false', NULL, GetDate(), NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL,
                  (SELECT RoleId from aspnet_Roles where rolename = 'Administrator'))
                  
                  INSERT [dbo].[System_Configuration] ([MainCategory], [SubCategory], [SystemConfigType], [Notes], [SystemConfigColumn1], [SystemConfigColumn2], [SystemConfigColumn3], [SystemConfigColumn4], [SystemConfigColumn5], [DateTimeStamp], [SystemConfigColumn6], [SystemConfigColumn7], [SystemConfigColumn8], [SystemConfigColumn9], [SystemConfigColumn10], [SystemConfigColumn11], [SystemConfigColumn12], [SystemConfigColumn13], [SystemConfigColumn14], [SystemConfigColumn15], [RoleId]) 
                  VALUES (N'Shipping Settings', N'Configuration', N'ShippingSettings', N'1 - PostCodeValidation (true/false)
2- MultipleShipTo (true/false)
3 - IncludeVatOnFreeDeliveryCalculation (true/false)
4 - CarrierServiceSelection (radio/dropdown)', N'false', N'false', N'false', N'dropdown', NULL, GetDate(), NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, 
                  (SELECT RoleId from aspnet_Roles where rolename = 'Consultant'))
                  
                  INSERT [dbo].[System_Configuration] ([MainCategory], [SubCategory], [SystemConfigType], [Notes], [SystemConfigColumn1], [SystemConfigColumn2], [SystemConfigColumn3], [SystemConfigColumn4], [SystemConfigColumn5], [DateTimeStamp], [SystemConfigColumn6], [SystemConfigColumn7], [SystemConfigColumn8], [SystemConfigColumn9], [SystemConfigColumn10], [SystemConfigColumn11], [SystemConfigColumn12], [SystemConfigColumn13], [SystemConfigColumn14], [SystemConfigColumn15], [RoleId]) 
                  VALUES (N'System', N'Page Settings', N'MyFavouritePage', N'1 - EnableMoodBoard (true/false)
2 - PluralFavouritesLabel', N'false', N'Favorite', NULL, NULL, NULL, GetDate(), NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, 
                  (SELECT RoleId from aspnet_Roles where rolename = 'Administrator'))
                  
                  INSERT [dbo].[System_Configuration] ([MainCategory], [SubCategory], [SystemConfigType], [Notes], [SystemConfigColumn1], [SystemConfigColumn2], [SystemConfigColumn3], [SystemConfigColumn4], [SystemConfigColumn5], [DateTimeStamp], [SystemConfigColumn6], [SystemConfigColumn7], [SystemConfigColumn8], [SystemConfigColumn9], [SystemConfigColumn10], [SystemConfigColumn11], [SystemConfigColumn12], [SystemConfigColumn13], [SystemConfigColumn14], [SystemConfigColumn15], [RoleId])
                  VALUES (N'System', N'Stock', N'StockSettings', N'1 -  StockValidation (true/false)', N'false',NULL, NULL, NULL, NULL, GetDate(), NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL,
                  (SELECT RoleId from aspnet_Roles where rolename = 'Consultant'))
                  
                  INSERT [dbo].[System_Configuration] ([MainCategory], [SubCategory], [SystemConfigType], [Notes], [SystemConfigColumn1], [SystemConfigColumn2], [SystemConfigColumn3], [SystemConfigColumn4], [SystemConfigColumn5], [DateTimeStamp], [SystemConfigColumn6], [SystemConfigColumn7], [SystemConfigColumn8], [SystemConfigColumn9], [SystemConfigColumn10], [SystemConfigColumn11], [SystemConfigColumn12], [SystemConfigColumn13], [SystemConfigColumn14], [SystemConfigColumn15], [RoleId]) 
                  VALUES (N'Card Payments', N'WorldPay', N'WorldPay', N'1 - worldpayIdentification
2 - worldpayURL
3 - worldpayAcceptReturnURL 
4 - worldpayCancelReturnURL', N'WORLDPAY_INSTALLATION_ID', N'https://secure.worldpay.com/wcc/purchase', N'http://localhost/www.shop.example/ShoppingCart/Thankyou/TakeOfHold/?id=', N'http://localhost/www.shop.example/ShoppingCart/Cancelled/Index/?id=', NULL, GetDate(), NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL,
                  (SELECT RoleId from aspnet_Roles where rolename = 'Consultant'))
GO
delete from system_configuration where SystemConfigType in ('AmendOrder',
'SitePhysicalPath','DisplaySaveOrderButton','DisplayCustomStockLabel','DisplayEstimatedDeliveryOption',
'VisibilityGroup','GoogleAdword','CustomerOrderReference','StockLevel Qty Break','StockLevelPercentage',
'HideEstimatedDeliveryOption','GenericProductAllFilterItem','CarrierDeliveryInstructions',
'RecentlyViewProductCount','CustomerSpecificDeliveryOptions','ProductSingleVariationsQuantitySetOne')
GO
delete FROM System_Configuration WHERE MainCategory = '3rd Party Integrations'
AND SubCategory = 'Mailchimp' AND SystemConfigType = 'Mailchimp'
GO
DELETE FROM System_Configuration WHERE MainCategory='System' AND SubCategory='Email' AND SystemConfigType='OrderEmailConfirmation'
GO
update system_configuration set SubCategory='ERP System Setup' where SystemConfigType='ERPCredentials'
GO
update system_configuration set 
SubCategory='Configuration',
Notes ='1=true Hide/Show(false/true) 2=AlternativeAddressServiceId'
where SystemConfigType='AlternativeAddress'
GO
update system_configuration set SystemConfigType='CustomFieldSalesDashboard',
SubCategory='Field Sales Dashboard' where SystemConfigType='FieldSalesDashboard'
GO
update system_configuration set 
MainCategory='Page Settings', 
SubCategory='My Account Page',
SystemConfigType='MyAccountPage'
where SystemConfigType='MyAccountLinks'
GO
update system_configuration set 
MainCategory='Page Settings', 
SubCategory='My Favourite Page',
SystemConfigType='MyFavouritePage'
where SystemConfigType='MyFavouritePage'
GO
update system_configuration set 
MainCategory='Page Settings', 
SubCategory='Basket Page',
SystemConfigType='BasketPage'
where SystemConfigType='BasketPage'
GO
update system_configuration set 
MainCategory='Page Settings', 
SubCategory='Checkout Page',
SystemConfigType='CheckoutPage'
where SystemConfigType='CheckoutPage'
GO
update system_configuration set 
MainCategory='System', 
SubCategory='FormBuilder',
SystemConfigType='MailAndAmazon'
where SystemConfigType='FormBuilderMailAndAmazon'

update system_configuration set 
MainCategory='System', 
SubCategory='FormBuilder',
SystemConfigType='FormBuilderForm'
where SystemConfigType='FormBuilder'
GO
update system_configuration set 
MainCategory='Product Detail Page Settings', 
SubCategory='Configuration',
SystemConfigType='ProductPage',
SystemConfigColumn3='15',
Notes =N'1 = Display Recently View Product(true/false), 
2 = Display Best Selling Brand Product(true/false),
3 = RecentlyViewProductCount'
where SystemConfigType='ProductPageWidgets'
GO
update system_configuration set 
MainCategory='Product Detail Page Settings', 
SubCategory='Configuration',
SystemConfigType='ProductPage',
SystemConfigColumn3='15',
Notes =N'1 = Display Recently View Product(true/false), 
2 = Display Best Selling Brand Product(true/false),
3 = RecentlyViewProductCount'
where SystemConfigType='ProductPageWidgets'
GO
update system_configuration set 
MainCategory='Page Settings', 
SubCategory='Login Page',
SystemConfigType='RedirectAfterLogin'
where SystemConfigType='RedirectAfterLogin'
GO
update system_configuration set 
Notes=N'1 - PostCodeValidation (true/false)
2- MultipleShipTo (true/false)
3 - IncludeVatOnFreeDeliveryCalculation (true/false)
4 - CarrierServiceSelection (radio/dropdown)
5 - (true/false) Display customer specific delivery options',
SystemConfigColumn5='false',
SystemConfigType='ShippingSettings'
where SystemConfigType='ShippingSettings' and SubCategory='Configuration' and MainCategory='Shipping Settings'
GO
update system_configuration set 
MainCategory='Page Settings',
SubCategory='Quick Order Page',
SystemConfigType='QuickOrderPage'
where SystemConfigType='QuickOrderQuantityLevelLimit'
GO
update system_configuration set 
MainCategory='Listing Page Settings',
SubCategory='Display Options',
SystemConfigType='PagingAndSorting'
where SystemConfigType='ProductListingPagingAndSorting'
GO
update system_configuration set 
MainCategory='Listing Page Settings',
SubCategory='Display Options',
SystemConfigType='ProductListing'
where SystemConfigType='DisplayOptions'
GO
update System_Configuration set Notes ='1 - Google Site Verification Token,
2 - Google Analytics Account Detail, 
3 - Exclude google_conversion_value' ,
SystemConfigColumn3=N'var google_conversion_id = 0000000000; var google_conversion_language = ''en''; var google_conversion_format = ''3''; var google_conversion_color = ''ffffff''; var google_conversion_label = ''GOOGLE_CONVERSION_LABEL''; var google_conversion_currency = ''GBP''; var google_remarketing_only = false;', 
SystemConfigType = 'GoogleAnalyticsAdward',
SubCategory = 'Google Analytics Adward'
where SystemConfigType = 'GoogleVerificationandAnalytics'
GO
update System_Configuration set Notes ='1 -  StockValidation (true/false)
2 - StockLevelQtyBreak
3 - StockLevelPercentage',
SystemConfigColumn1=N'false', 
SystemConfigColumn2=N'0',
SystemConfigColumn3=N'0'
where SystemConfigType = 'StockSettings' and maincategory = 'System' and SubCategory = 'Stock'
GO
update System_Configuration set 
Notes ='1 - ProductListingPageView (List/Narrow)
2 - GenericProductsOnly (true/false)
3 - Search_DisplayAllFilters (including generic products, true/false)',
SystemConfigColumn3=N'false'
where SystemConfigType = 'ProductListing' and MainCategory='Listing Page Settings' and SubCategory='Display Options'
GO
UPDATE System_Configuration SET 
SystemConfigType='Mailchimp',
Notes='1 = Subscribe Newsletter(true/false), 2 = Display Terms Condition(true/false), 3 = ExcludeTypes(commma seprated value OR all)',
SystemConfigColumn3='NOTYPE'
WHERE SystemConfigType='SubscribeNewsletterAndTermsCondition'
GO
UPDATE System_Configuration SET 
MainCategory='Order Settings',
SubCategory='AdditionalCharges',
SystemConfigType='AdditionalCharges'
WHERE SystemConfigType='OrderAdditionalCharges'
GO
UPDATE System_Configuration SET 
MainCategory='Order Settings',
SubCategory='ERP Order API',
SystemConfigType='ERPOrderAPI'
WHERE SystemConfigType='ERPOrderAPI'
GO
UPDATE System_Configuration SET 
MainCategory='Order Settings',
SubCategory='Order Retry Limit',
SystemConfigType='OrderRetryTransferCount'
WHERE SystemConfigType='OrderRetryTransferCount'
GO
UPDATE System_Configuration SET 
MainCategory='Order Settings',
SubCategory='Licenced Limit',
SystemConfigType='LicencedNumberOfLines'
WHERE SystemConfigType='LicencedNumberOfLines'
GO
UPDATE System_Configuration SET 
MainCategory='Order Settings',
SubCategory='Email',
SystemConfigType='OrderConfirmationDisplay',
SystemConfigColumn3='receipt of payment',
Notes='1=Display Columns in OrderEmail(ProductName/ProductDescription/Both) , 2=Free Stock Display (true/false), 3=Send Mail(receipt of payment/creation of order)'
WHERE SystemConfigType='OrderEmailShowHideFeatures'
GO
UPDATE System_Configuration SET 
MainCategory='Order Settings',
SubCategory='Print Order',
SystemConfigType='OrderConfirmation'
WHERE SystemConfigType='PrintOrderPageConfiguration'
GO
UPDATE System_Configuration SET
MainCategory='Page Settings',
SubCategory='Login Page'
WHERE SystemConfigType='UserTimeouts'
GO
UPDATE System_Configuration SET
  MainCategory='Promotion Settings',
  SubCategory='Configuration',
  SystemConfigcolumn1='true',
  Notes='1=If Generic Items should be flagged when a variation item is on Promotion(true/false)'
 where SystemConfigType = 'GenericItemShouldbeFlaggedIsOnPromotion'
GO
UPDATE System_Configuration SET 
MainCategory='Home Page Settings',
SubCategory='Widgets',
SystemConfigType='FeaturedMergeBestSellingProduct',
Notes='1=Featured Panel 1 to 3, 2= Merge BestSellingProduct (true/false)'
WHERE SystemConfigType='FeaturedMergeBestSellingProduct'
GO
UPDATE System_Configuration SET
  MainCategory='Tele Sales',
  SubCategory='Configuration',
  SystemConfigType='LicencedTeleSales',
  Notes='1=Tele Sales Max.Users '
WHERE SystemConfigType = 'MaxUsersTeleSales'
GO
UPDATE System_Configuration SET
  MainCategory='Field Sales',
  SubCategory='Configuration',
  SystemConfigType='LicencedFieldSales',
  Notes='1=Field Sales Max.Users '
WHERE SystemConfigType = 'MaxUsersFieldSales'
GO
UPDATE System_Configuration SET 
MainCategory='System',
SubCategory='Configuration',
SystemConfigType='GoogleMerchantAPI'
WHERE SystemConfigType='GoogleMerchantAPI'
GO
UPDATE System_Configuration SET   
SubCategory='Configuration',
Notes = '1= false(true/false), 2=SlaveDBName, 3=Master Master/Slave'
WHERE SystemConfigType ='MediaLibrarySlaveDB'
GO
UPDATE System_Configuration SET   
SystemConfigType='AnalysisCode'
WHERE SystemConfigType ='Analysis Code'
GO
UPDATE System_Configuration SET   
SystemConfigType='TaxCodes',
Notes ='1=TaxCodeType (1,2,3) ,2=TaxCodeDescription, 3=VatRate'
WHERE SystemConfigType ='Tax Codes'
GO
UPDATE System_Configuration SET   
SystemConfigType='PriceOverFreeDelivery'
WHERE SystemConfigType ='Price Over Free Delivery'
GO
UPDATE System_Configuration SET   
SystemConfigType='CustomStockLabels'
WHERE SystemConfigType ='Custom Stock Labels'
GO
UPDATE System_Configuration SET   
SystemConfigType='InTestMode',
SystemConfigColumn1='false',
Notes ='1=inTestMode (true/false), 2=testModeMaxRows'
WHERE SystemConfigType ='InTestMode'
GO
UPDATE System_Configuration SET   
SystemConfigType = 'DefaultCashAccountCode',
Notes = '1=CurrencyCode, 2=AccountCode, 3=UserId, 4=Default user (true/false)'
WHERE SystemConfigType = 'ChannelUtility' and SubCategory = 'Configuration' and MainCategory = 'Pricing Settings'
GO
UPDATE System_Configuration SET   
SystemConfigType = 'DefaultCashAccountCode',
Notes = '1=CurrencyCode, 2=AccountCode, 3=UserId, 4=Default user (true/false)'
WHERE SystemConfigType = 'Default Cash Account Code'
GO
UPDATE System_Configuration SET   
Notes ='1=(true/false), 2=MaintenanceModeMessage, 3=FromDate, 4=ToDate'
WHERE SystemConfigType ='MaintenanceMode'
GO
 UPDATE System_Configuration SET
SystemConfigType = 'CustomerSpecific'
WHERE systemconfigcolumn1 = 'CustomerSpecific'
GO
UPDATE System_Configuration SET   
SystemConfigType='BackOfficeSystemCodes',
Notes='1=ShipCharge (fixed value) ,2=ExpenseCode(ExpenseCode,3) ,3=TaxLiable(TaxLiable,N), 4=VatGroup(TaxType,Y), 5=TaxType(VatGroup,O1)'
WHERE SystemConfigType ='Back Office System Codes'
GO
IF NOT EXISTS (SELECT * FROM System_Configuration  WHERE SystemConfigType ='Mailchimp')
INSERT INTO System_Configuration (MainCategory, SubCategory, SystemConfigType, SystemConfigColumn1, 
   SystemConfigColumn2, SystemConfigColumn3, Notes, DateTimeStamp, RoleId)
VALUES ('3rd Party Integrations','Mailchimp','Mailchimp','true','true','NOTYPE',
  '1 = Subscribe Newsletter(true/false), 2 = Display Terms Condition(true/false), 3 = ExcludeTypes(commma seprated value)',
  GetDate(), (SELECT RoleId from aspnet_Roles where RoleName='Administrator'))
GO
UPDATE System_Configuration SET   
SystemConfigColumn4='false',
Notes='1 = Display Recently View Product(true/false), 2 = Display Best Selling Brand Product(true/false),3 = RecentlyViewProductCount, 4-Single product variation active quantity set to one(true/false).'
WHERE SystemConfigType ='ProductPage' and MainCategory='Product Detail Page Settings' and SubCategory='Configuration'
GO
UPDATE System_Configuration SET   
SystemConfigType='APSupplier',
MainCategory='ERP System Setup',
SubCategory='ERP System Setup'
WHERE SystemConfigType ='AP Supplier' 
GO
UPDATE System_Configuration SET   
SystemConfigType='Manager',
MainCategory='ERP System Setup',
SubCategory='ERP System Setup'
WHERE SystemConfigType ='Manager' 
GO
UPDATE System_Configuration SET   
SystemConfigType='BOProduct',
MainCategory='ERP System Setup',
SubCategory='ERP System Setup'
WHERE SystemConfigType ='BO Product' 
GO
UPDATE System_Configuration SET   
SystemConfigType='Buying Scheme',
MainCategory='ERP System Setup',
SubCategory='ERP System Setup'
WHERE SystemConfigType ='Buying Scheme' 
GO
IF NOT EXISTS (SELECT * FROM System_Configuration  WHERE SystemConfigType ='APIOrderPrefix')
INSERT INTO System_Configuration (MainCategory, SubCategory, SystemConfigType,
 SystemConfigColumn1, Notes, DateTimeStamp, RoleId)
VALUES ('Order Settings','Order Prefix','APIOrderPrefix','',
'1 = order referance prefix (put empty if no prefix)',
  GetDate(), (SELECT RoleId from aspnet_Roles where RoleName='Administrator'))
GO
UPDATE System_Configuration SET   
SystemConfigType='APIOrderPrefix',
MainCategory='Order Settings',
SubCategory='Order Prefix'
WHERE SystemConfigType ='APIOrderPrefix' 
GO
UPDATE System_Configuration SET 
  SystemConfigColumn4='API_KEY',
  SystemConfigColumn5='1',
  SystemConfigColumn6='html',
  Notes='1 = Subscribe Newsletter(true/false), 2 = Display Terms Condition(true/false), 3 = ExcludeTypes(commma seprated value),
    4 = Mailchimp_API_KEY, 5 = Mailchimp_LIST_ID, 6 = Mailchimp_EMAIL_TYPE(html)'
WHERE SystemConfigType= 'MailChimp'
GO
UPDATE System_Configuration SET   
SystemConfigType='APIOrderPrefix',
MainCategory='Order Settings',
SubCategory='Order Prefix'
WHERE SystemConfigType ='APIOrderPrefix' 
GO
UPDATE System_Configuration SET   
SystemConfigType='AnalysisCode',
MainCategory='ERP System Setup',
SubCategory='ERP System Setup'
WHERE SystemConfigType ='Analysis Code' 
GO
delete from system_configuration where SystemConfigType in 
('FormBuilderForm','BasePriceList')
GO
update system_configuration 
SET Notes = Replace(Replace(Notes,CHAR(10),''),CHAR(13),'') from System_Configuration
GO
-- 201801301200230_AddRow_SystemConfiguration_ShowRetailPriceWithoutAddtoBasket
INSERT INTO dbo.System_Configuration
                ( MainCategory,
                  SubCategory, 
                  SystemConfigType,
		          SystemConfigColumn1,
                  SystemConfigColumn2,
		          DateTimeStamp, 
		          Notes,
                  RoleId
	            )
            VALUES  ( 'Pricing Settings',
                      'Configuration',
                      'ShowRetailPriceWithoutAddtoBasket' , 
                      'false' ,
                        0,
                      GETDATE(),
                      N'1 = ShowRetailPriceWithoutAddtoBasket(true/false), 2 = userid for which prices will be displayed',
                      (SELECT RoleId from aspnet_Roles where rolename = 'Administrator')
                    )
GO
-- 201801301200243_Sys_Config_CalculatePaymentAmountBasedOnSupplyQuantity
If Not Exists (Select * from System_Configuration where SystemConfigType = 'OrderConfiguration')
                    Begin 
                    Insert Into System_Configuration (SystemConfigType,MainCategory,SubCategory,SystemConfigColumn1,DateTimeStamp,Notes)
                    Values
                    ('OrderConfiguration','Order Settings','Configuration','false',GetDate(),'1-false '+CHAR(13)+'Credit Card Payment Amount to be based Supply Quantity (true/false)')
                    END
GO
-- 201802021200233_Update_WebContent_HomePage_HtmlHeader
DELETE FROM WebContent WHERE ContentType in (41,1)
GO
INSERT INTO WebContent 
                  (ContentType,Area,Content,Active,BranchNumber,ItemDescription,SortOrder,DocumentName,CustomerTypeId,PageAccess)
                  VALUES (41, 0, '', 1, 1, '', 0, 'Home page', 0, 'All')
                  
                  INSERT INTO WebContent 
                  (ContentType,Area,Content,Active,BranchNumber,ItemDescription,SortOrder,DocumentName,CustomerTypeId,PageAccess)
                  VALUES (1, 1, '', 1, 1, '', 0, 'Top header', 0, 'All')
                  
                  INSERT INTO WebContent
                  (ContentType,Area,Content,Active,BranchNumber,ItemDescription,SortOrder,DocumentName,CustomerTypeId,PageAccess)
                  VALUES (1, 2, '', 1, 1, '', 0, 'Bottom header', 0, 'All')
GO
-- 201802051200234_AddRow_WebContent_ProductDetailsPage3
IF NOT EXISTS (SELECT * FROM WebContent WHERE ContentType=42)
                    INSERT INTO WebContent (ContentType,Area,Content,Active,BranchNumber,SortOrder,DocumentName,PageAccess)
                    VALUES (42, 0, '<div class="send - quote - block">
                            <button type = "button" class="btn btn-primary btn-sendQuote" data-toggle="modal" data-target="#ModalProductQuote">
                               Request A Quote
                            </button>
                        </div>', 1, 1, 0, 'Product Details Page 3', 'All')
GO
-- 201802081200231_Update_System_Configuration_MainCategory_SubCategory_SystemConfigType
UPDATE System_Configuration SET MainCategory='System', SubCategory='Admin Settings' WHERE SystemConfigType='PagingNoofRowsDisplay'
                    UPDATE System_Configuration SET MainCategory='Page Settings', SubCategory='Home Page Settings' WHERE SystemConfigType='ProductGroupWidget'
                    UPDATE System_Configuration SET SystemConfigType='Google Analytics & Adwords', MainCategory='3rd Party Integrations', SubCategory='Google Analytics & Adwords' WHERE SystemConfigType='GoogleAnalyticsAdward'
                    UPDATE System_Configuration SET MainCategory='Page Settings', SubCategory='Home Page Settings' WHERE SystemConfigType='WidgetInstagram'
                    UPDATE System_Configuration SET MainCategory='Page Settings', SubCategory='Product Detail Page Settings' WHERE SystemConfigType='WidgetUpsellProduct'
                    UPDATE System_Configuration SET SystemConfigType='Reviews.co.uk', MainCategory='3rd Party Integrations', SubCategory='Reviews.co.uk' WHERE SystemConfigType='UKReviews'
                    UPDATE System_Configuration SET MainCategory='Page Settings', SubCategory='Product Detail Page Settings' WHERE SystemConfigType='WidgetYouMayAlsoLike'
                    UPDATE System_Configuration SET SystemConfigType='My Account Category Display' WHERE SystemConfigType='MyAccountPage'
                    UPDATE System_Configuration SET MainCategory='Shipping Settings', SubCategory='Free Delivery Settings' WHERE SystemConfigType='PromoFreeShippingRules'
                    UPDATE System_Configuration SET SystemConfigType='ChannelUnity', MainCategory='3rd Party Integrations', SubCategory='ChannelUnity' WHERE SystemConfigType='ChannelUtility'
                    UPDATE System_Configuration SET MainCategory='Page Settings', SubCategory='Home Page Settings' WHERE SystemConfigType='FeaturedMergeBestSellingProduct'
                    UPDATE System_Configuration SET MainCategory='Page Settings', SubCategory='Listing Page Settings' WHERE SystemConfigType='KittedProduct'
                    UPDATE System_Configuration SET SystemConfigType='DVLA search', MainCategory='3rd Party Integrations', SubCategory='DVLA Search' WHERE SystemConfigType='DVLASearch'
                    UPDATE System_Configuration SET SystemConfigType='Alternative Address', MainCategory='Page Settings', SubCategory='Checkout Page' WHERE SystemConfigType='AlternativeAddress'
                    UPDATE System_Configuration SET SystemConfigType='Payment Log Path', MainCategory='Card Payments', SubCategory='Payment Log' WHERE SystemConfigType='PaymentGateway'
                    UPDATE System_Configuration SET MainCategory='Page Settings', SubCategory='Listing Page Settings' WHERE SystemConfigType='PagingAndSorting'
                    UPDATE System_Configuration SET MainCategory='Page Settings', SubCategory='Product Detail Page Settings' WHERE SystemConfigType='ProductPage'
                    UPDATE System_Configuration SET SystemConfigType='ERP Order API', MainCategory='3rd Party Integrations', SubCategory='ERP Order API' WHERE SystemConfigType='ERPOrderAPI'
                    UPDATE System_Configuration SET SystemConfigType='Google Merchant API', MainCategory='3rd Party Integrations', SubCategory='Google Merchant API' WHERE SystemConfigType='GoogleMerchantAPI'
                    UPDATE System_Configuration SET MainCategory='System', SubCategory='Search' WHERE SystemConfigType='DisplaySearchJson'
                    UPDATE System_Configuration SET SystemConfigType='Back Office System Codes', MainCategory='ERP System Setup', SubCategory='Back Office System Codes' WHERE SystemConfigType='BackOfficeSystemCodes'
                    UPDATE System_Configuration SET SystemConfigType='Tax Codes', MainCategory='Pricing and Promotions Settings', SubCategory='VAT Settings' WHERE SystemConfigType='TaxCodes'
                    UPDATE System_Configuration SET SystemConfigType='Analysis Codes', MainCategory='ERP System Setup', SubCategory='Analysis Codes' WHERE SystemConfigType='AnalysisCode'
                    UPDATE System_Configuration SET SystemConfigType='SAP Company Number', MainCategory='ERP System Setup', SubCategory='SAP B1 Integration' WHERE SystemConfigType='Company'
                    UPDATE System_Configuration SET SubCategory='TestMode' WHERE SystemConfigType='InTestMode'
                    UPDATE System_Configuration SET MainCategory='Pricing and Promotions Settings', SubCategory='Pricing Configuration' WHERE SystemConfigType='DefaultCashAccountCode'
                    UPDATE System_Configuration SET MainCategory='Pricing and Promotions Settings', SubCategory='Configuration' WHERE SystemConfigType='GenericItemShouldbeFlaggedIsOnPromotion'
                    UPDATE System_Configuration SET SystemConfigType='Maintenance Mode', SubCategory='Maintenance Mode' WHERE SystemConfigType='MaintenanceMode'
                    UPDATE System_Configuration SET SubCategory='Media Settings' WHERE SystemConfigType='MediaLibrarySlaveDB'
                    UPDATE System_Configuration SET SubCategory='Group Mapping' WHERE SystemConfigType='Group'
                    UPDATE System_Configuration SET MainCategory='Shipping Settings', SubCategory='Free Delivery Settings' WHERE SystemConfigType='PriceOverFreeDelivery'
                    UPDATE System_Configuration SET SystemConfigType='AP Supplier', MainCategory='ERP System Setup', SubCategory='AP Supplier' WHERE SystemConfigType='APSupplier'
                    UPDATE System_Configuration SET SystemConfigType='Media Sizes', SubCategory='Media Settings' WHERE SystemConfigType='MediaSettings'
                    UPDATE System_Configuration SET SystemConfigType='ERP Credentials', MainCategory='ERP System Setup', SubCategory='ERP Credentials' WHERE SystemConfigType='ERPCredentials'
                    UPDATE System_Configuration SET MainCategory='Page Settings', SubCategory='Listing Page Settings' WHERE SystemConfigType='ProductListing'
                    UPDATE System_Configuration SET MainCategory='Pricing and Promotions Settings', SubCategory='Pricing Configuration' WHERE SystemConfigType='ShowRetailPriceWithoutAddtoBasket'
                
GO
-- 201802131200235_AddRow_Sys_Config_ReplaceZeroPrices
If Not Exists (Select * from System_Configuration where SystemConfigType='PriceConfiguration')
                    Begin
	                  Insert Into System_Configuration 
                            (SystemConfigType,
                            MainCategory, 
                            SubCategory,
                            SystemConfigColumn1,
                            DateTimeStamp,
                            Notes) 
                      Values 
                            ('PriceConfiguration',
                            'Pricing and Promotions Settings',
                            'Configuration',
                            'false',
                            GETDATE(),
                            '1=Replace Zero Prices(true/false)')
                    End
GO
-- 201802191200236_AddTable_Resellers_And_Map_SystemConfiguration
If Not Exists (Select * from System_Configuration where SystemConfigType='GoogleMaps' and MainCategory='3rd Party Integrations' and  SubCategory= 'Google Map API')
                    Begin
	                   Insert Into System_Configuration 
		                        (SystemConfigType,
		                        MainCategory,
		                        SubCategory,
		                        SystemConfigColumn1,
		                        SystemConfigColumn2,
		                        SystemConfigColumn3,
		                        SystemConfigColumn4,
		                        SystemConfigColumn5,
		                        DateTimeStamp,Notes)
                        Values ('GoogleMaps',
		                        '3rd Party Integrations',
		                        'Google Map API',
		                        'false',
		                        'YOUR_GOOGLE_MAPS_API_KEY',
		                        '51.509865','-0.118092',
		                        '/All_Media/map_pointer_small.png',
		                        GETDATE(),
		                        '1=show map or not (true/false), 2=google maps api key, 3=default latitude, 4=default longitude,5=media path')
                    End
GO
-- 201802251200236_Merge_WebContentTypes
update webcontent set contenttype=38, Area=1,DocumentName='Trade Details' where ContentType = 29 and Area=0
                    update webcontent set contenttype=38, Area=2,DocumentName='Delivery Details' where ContentType = 28 and Area=0
                    update webcontent set contenttype=38, Area=3,DocumentName='Details Footer'where ContentType = 30 and Area=0
                    update webcontent set contenttype=38, Content='<div class="send-quote-block form-group">
                    <button type="button" class="btn btn-primary btn-sendQuote" data-toggle="modal" data-target="#ModalProductQuote">Request A Quote</button>
                    </div>', Area=4,DocumentName='Request A Quote Button' where ContentType = 42 and Area=0
                    delete from WebContent where ContentType in (28,29,30,42)
GO
INSERT INTO [dbo].[WebContent]
           ([ContentType]
           ,[Area]
           ,[Content]
           ,[Active]
           ,[BranchNumber]
           ,[SortOrder]
           ,[DocumentName]
           ,[PageAccess])
     VALUES
           (38
           ,5
           ,'<p>DVLA Search is a leading UK vehicle query service, providing Fast, easy to use.</p>'
           ,1
           ,1
           ,0
           ,'DVLA Text'
           ,'All')
GO
INSERT INTO [dbo].[WebContent]
           ([ContentType]
           ,[Area]
           ,[Content]
           ,[Active]
           ,[BranchNumber]
           ,[SortOrder]
           ,[DocumentName]
           ,[PageAccess])
     VALUES
           (38
           ,6
           ,'<div class="row form-group">
<div class="col-md-12">
<div class="col-md-6">
<div class="input-group"><input class="form-control" id="txtAddress" autocomplete="new-password" placeholder="Search for an Oakridge Dealer. Enter your address" type="text" />
<div class="input-group-addon btnResellerSearch"><i class="fa fa-search"></i></div>
</div>
</div>
<div class="col-md-6"><select id="ddlResellers" class="select-default form-control valid">
<option value="-1">Click here for the list of resellers</option>
</select></div>
</div>
</div>
<div class="row form-group">
<div class="col-md-12">
<div id="map"></div>
</div>
</div>'
           ,1	
           ,1
           ,0
           ,'Search Reseller Map'
           ,'All')
GO
INSERT INTO [dbo].[WebContent]
           ([ContentType]
           ,[Area]
           ,[Content]
           ,[Active]
           ,[BranchNumber]
           ,[SortOrder]
           ,[DocumentName]
           ,[PageAccess])
     VALUES
           (38
           ,7
           ,'<div class="reseller-map-popup form-group"><button type="button" class="btn btn-primary btn-showMap" data-toggle="modal" data-target="#ShowResellerMapModel">Show Reseller Map</button></div>
<div id="ShowResellerMapModel" class="modal fade bs-example-modal-lg" role="dialog" aria-labelledby="myLargeModalLabel" tabindex="-1">
<div class="modal-dialog modal-lg" role="document">
<div class="modal-content">
<div class="modal-header"><button type="button" class="close" data-dismiss="modal">&times;</button>
<h4 class="modal-title">Find your nearest Oakridge resellers below</h4>
</div>
<div class="modal-body">
<div class="row form-group">
<div class="col-md-12">
<div class="col-md-6">
<div class="input-group"><input class="form-control" id="txtAddress" autocomplete="new-password" placeholder="Search for an Oakridge Dealer. Enter your address" type="text" />
<div class="input-group-addon btnResellerSearch"><i class="fa fa-search"></i></div>
</div>
</div>
<div class="col-md-6"><select id="ddlResellers" class="select-default form-control valid">
<option value="-1">Click here for the list of resellers</option>
</select></div>
</div>
</div>
<div class="row form-group">
<div class="col-md-12">
<div id="map"></div>
</div>
</div>
</div>
<div class="modal-footer"><button type="button" class="btn button-default2" data-dismiss="modal">Close</button></div>
</div>
</div>
</div>'
           ,0	
           ,1
           ,0
           ,'Search Reseller Map With Popup'
           ,'All')
GO
-- 201803071200237_Update_ProductPageWidgets_UpsellHideShow
update System_Configuration set                    
                    SystemConfigColumn5='false',
                    SystemConfigColumn6='false',
                    DateTimeStamp=GETDATE(),
                    Notes = '1 = Display Recently View Product(true/false),'+CHAR(13)+'
                        2 = Display Best Selling Brand Product(true/false),'+CHAR(13)+'
                        3 = RecentlyViewProductCount,'+CHAR(13)+'
                        4 = Single product variation active quantity set to one(true/false),'+CHAR(13)+'
                        5 = Display Upsell Product(true/false)'+CHAR(13)+'
                        6 = Display You may also like(true/false)'
                        where SystemConfigType='ProductPage' and 
                        MainCategory='Page Settings' and
                        SubCategory ='Product Detail Page Settings'
GO
-- 201803071200238_AddRow_WebContent_ForgotPasswordPageMessage
If Not Exists (Select * from WebContent where ContentType=44)
                Begin
                INSERT INTO [dbo].[WebContent]
                           ([ContentType], [Area], [Content], [Active], [BranchNumber], [SortOrder], [DocumentName], [CustomerTypeId] ,[PageAccess])
                     VALUES
                           (44, 0, 
                     '<p><strong>Please Contact us at 555-010-0100,</strong><br /><strong> Fax us at 555-010-0101 or email us at <a href="mailto: info@store.example">info@store.example</a></strong></p>', 
                   1, 1, 0, 'Forgot Password Page', 0, 'All')
                End
GO
-- 201803161200239_DeleteAndCreate_SystemConfiguration_PagingAndSorting
DELETE FROM System_Configuration WHERE SystemConfigType 
                    IN ('ProductListingDefaultPagingAndSorting',
	                    'ProductListingPagingAndSorting',
	                    'PagingAndSorting',
	                    'ProductListingPageSize')
GO
DECLARE @RoleId NVARCHAR(max)
                    SELECT @RoleId = (SELECT RoleId FROM aspnet_Roles WHERE RoleName = 'Administrator')

                    IF NOT EXISTS (SELECT * FROM System_Configuration WHERE SystemConfigType='PagingAndSorting')
                    INSERT INTO [dbo].[System_Configuration]
                               ([SystemConfigType]
                               ,[SystemConfigColumn1]
                               ,[SystemConfigColumn2]
                               ,[SystemConfigColumn3]
                               ,[SystemConfigColumn4]
                               ,[DateTimeStamp]
                               ,[Notes]
                               ,[RoleId]
                               ,[MainCategory]
                               ,[SubCategory])
                         VALUES
                               ('PagingAndSorting',
                               '12,24,36,48,100',
                               '12',
                               'PriceLowHigh,PriceHighLow,NameAscending,NameDescending,CodeAscending,CodeDescending',
                               'PriceLowHigh',
                                GETDATE(),
                               '1= PageSize (comma separated values), 2 = Default PageSize, 3 = SortOrder (comma separated values), 4 = Default SortOrder'
                               ,@RoleId
                               ,'Page Settings'
                               ,'Listing Page Settings')
GO
-- 201803181200243_Update_Dictionary_Lookup_Data1_ShipCharge_Data2_VatGroup
Update System_Configuration set
                        SystemConfigColumn6='E1',
                        SystemConfigColumn7='X0',
                        Notes='1=ShipCharge (fixed value),'+CHAR(13)+
                        '2=ExpenseCode(ExpenseCode,3),'+CHAR(13)+
                        '3=TaxLiable(TaxLiable,N),'+CHAR(13)+
                        '4=VatGroup(TaxType,Y),'+CHAR(13)+
                        '5=TaxType(VatGroup,O1),'+CHAR(13)+
                        '6=TaxType(VatGroup,E1),'+CHAR(13)+
                        '7=TaxType(VatGroup,X0)'
                        where
                        SystemConfigType='Back Office System Codes' and 
                        SystemConfigColumn1='ShipCharge' and 
                        MainCategory='ERP System Setup' and 
                        SubCategory='Back Office System Codes' and 
                        (SystemConfigColumn6 = '' Or SystemConfigColumn6 is null) and
                        (SystemConfigColumn7 = '' Or SystemConfigColumn7 is null)
GO
Update System_Configuration set SystemConfigColumn7 = 'E2', SystemConfigColumn8='X1',
                    Notes='1=Name of Charge,'+CHAR(13)+
					'2=Expense Code in ERP,'+CHAR(13)+
					'3=Charge Amount,'+CHAR(13)+
					'4=Vatable(True or False),'+CHAR(13)+
					'5=TaxCode(Applicable if Vatable is set to True),'+CHAR(13)+
					'6=SAP Vat Group1'+CHAR(13)+
					'7=SAP Vat Group2'+CHAR(13)+
					'8=SAP Vat Group3'
                     where SystemConfigType='AdditionalCharges' and 
					MainCategory='Order Settings' and 
					SubCategory='AdditionalCharges' and
					(SystemConfigColumn7 = '' Or SystemConfigColumn7 is null) and
					(SystemConfigColumn8 = '' Or SystemConfigColumn8 is null)
GO
-- 201804111200247_Add_Row_Sys_Config_FieldsSalesConfiguration
Update System_Configuration set SystemConfigType='LicencedFieldSales' 
                        where SystemConfigType='FieldSalesConfiguration' and (Notes like '%Max.Users%' or Notes like '%Max. Users%') and 
                        MainCategory='Field Sales' and SubCategory='Configuration'
GO
Update System_Configuration set SystemConfigType='LicencedTeleSales' 
                    where SystemConfigType='TeleSalesConfiguration' and (Notes like '%Max.Users%' or Notes like '%Max. Users%') and 
                    MainCategory='Tele Sales' and SubCategory='Configuration'
GO
If Not Exists(Select * from System_Configuration where SystemConfigType = 'FieldSalesConfiguration' and MainCategory='Field Sales' and SubCategory='Configuration')
                    Begin
                    Insert into System_Configuration (SystemConfigType,SystemConfigColumn1,Notes,DateTimeStamp,MainCategory,SubCategory,RoleId)
                    Values ('FieldSalesConfiguration','false','1=false/true'+ CHAR(13)+' Allow Telesales Create Order in Field Sales',GETDATE(),
                    'Field Sales','Configuration',(Select RoleId from aspnet_Roles where rolename='Consultant'))
                    End
GO
-- 201804181200244_Update_Row_Sys_Config_ProductPageWidgets_BestSellingProduct
 If Exists (Select * from System_Configuration 
		            where SystemConfigType='ProductPageWidgets' and 
		            (SystemConfigColumn5 = '' OR SystemConfigColumn5 IS NULL))
		            Begin		
			            Update System_Configuration set
			            SystemConfigColumn5='false',
			            Notes='1=Display Recently View Product(true/false),'+CHAR(13)+'
				            2=Display Best Selling Brand Product(true/false),'+CHAR(13)+'
				            3=Display Upsell Product(true/false),'+CHAR(13)+'
				            4=Display You may also like(true/false),'+CHAR(13)+'
				            5=Display Best Selling Product(true/false)',
			            DateTimeStamp=GetDate()
				            Where SystemConfigType='ProductPageWidgets'
		            End
GO
-- 201805021200245_Add_Row_Sys_Config_StickyNavigationMenu
INSERT INTO System_Configuration (
                    MainCategory,
					SubCategory,
                    SystemConfigType,
                    SystemConfigColumn1,
                    Notes,
                    DateTimeStamp,
                    RoleId)
                VALUES('System',
					   'Basic Settings',
                       'UseStickyNavigationMenu',
                       'false',
                       '1 = Is sticky navigation (true/false)',
                       GETDATE(),
                       (Select RoleId from aspnet_Roles where rolename='Consultant'))
GO
-- 201805021200246_Add_WebContent_NavigationMenu
IF NOT EXISTS (SELECT * FROM WebContent WHERE ContentType = 1 AND Area = 4)
INSERT INTO WebContent (
			ContentType,
			Area,			
			Content,
			Active,
			BranchNumber,
			ItemDescription,			
			SortOrder,
			DocumentName,
			CustomerTypeId,
			PageAccess)
VALUES (1, 4,'@model NORDEMEX.eCommerce.Web.Models.MenuModel
@using NORDEMEX.eCommerce.Domain.Enums
@using NORDEMEX.eCommerce.Web.Areas.CommonFunctions
@{ 
    var stickyNavigationClass = "non-sticky-header";
    string themeLogo = System.Configuration.ConfigurationManager.AppSettings.Get("Theme");
    if (CommonFunctions.stickyNavigationConfiguration.IsStickyMenu)
    {
        stickyNavigationClass = "header_sticky";
    }
}
<nav class="navbar navbar-default @stickyNavigationClass">
    <div class="container">
        <ul class="nav navbar-nav nav-primary">
            @foreach (var item in Model.Items)
            {
                if (item.MenuName.ToLower().Contains("home"))
                {
                }
                else if (item.MenuName.ToLower() == "offers")
                {
                    <li>
                        <a class="menulink" href=''@Url.Content("~/" + item.MenuName)'' target="@item.Target">@item.MenuName</a>
                    </li>
                }
                else
                {
                    if (item.ChildMenuItems.Any())
                    {
                        //If one child item
                        if (item.ChildMenuItems.Count == 1)
                        {
                            if (!string.IsNullOrEmpty(item.ChildMenuItems.FirstOrDefault().Slug))
                            {
                                <li>
                                    <a class="menulink" href="@Url.Content("~/"+ item.ChildMenuItems.FirstOrDefault().Slug)"
                                       target="@item.ChildMenuItems.FirstOrDefault().Target">
                                        @item.ChildMenuItems.FirstOrDefault().MenuName
                                    </a>
                                </li>
                            }
                            else
                            {
                                <li>
                                    <a class="menulink" href="@item.ChildMenuItems.FirstOrDefault().URL"
                                       target="@item.ChildMenuItems.FirstOrDefault().Target">
                                        @item.ChildMenuItems.FirstOrDefault().MenuName
                                    </a>
                                </li>
                            }
                        }
                        //Greater than one child items
                        else
                        {
                            var MenuBackgroundColor = "";
                            if (!string.IsNullOrEmpty(item.BackgroundColor))
                            {
                                MenuBackgroundColor = "background-color:#" + item.BackgroundColor + "!important";
                            }
                            if (item.ChildMenuItems.Any())
                            {
                                <li style="@MenuBackgroundColor">

                                    @if (!string.IsNullOrEmpty(item.Slug))
                                    {
                                        <a class="menulink" href="@Url.Content("~/"+item.Slug)" target="@item.Target">@item.MenuName</a>
                                    }
                                    else
                                    {
                                        <a class="menulink" href="@item.URL" target="@item.Target">@item.MenuName</a>
                                    }
                                    <ul class="submenu">
                                        <li class="navigation-view-all">
                                            <a href="@Url.Content("~/" + item.Slug)"
                                               target="@item.Target">View All&nbsp;@item.MenuName</a>
                                        </li>
                                        @for (int index = 1; index <= item.ChildMenuItems.Count; index++)
                                        {
                                            if (!string.IsNullOrEmpty(item.ChildMenuItems[index - 1].Slug))
                                            {
                                                if (@item.ChildMenuItems[index - 1].SubChildMenuItemModel.Any())
                                                {
                                                    <li class="has-children">
                                                        <a href="@Url.Content("~/" + item.ChildMenuItems[index - 1].Slug)"
                                                           target="@item.ChildMenuItems[index - 1].Target">@item.ChildMenuItems[index - 1].MenuName</a>
                                                        <ul>
                                                            <li class="navigation-view-all">
                                                                <a href="@Url.Content("~/" + item.ChildMenuItems[index - 1].Slug)"
                                                                   target="@item.ChildMenuItems[index - 1].Target">View All&nbsp;@item.ChildMenuItems[index - 1].MenuName</a>
                                                            </li>
                                                            @foreach (var subChildMenu in @item.ChildMenuItems[index - 1].SubChildMenuItemModel)
                                                            {
                                                                <li>
                                                                    @if (!string.IsNullOrEmpty(subChildMenu.Slug))
                                                                    {
                                                                        <a href="@Url.Content("~/" + subChildMenu.Slug)">
                                                                            @if (!string.IsNullOrEmpty(subChildMenu.ImageURL))
                                                                            {
                                                                                <img src="@Url.Content(subChildMenu.ImageURL)" alt="@subChildMenu.MenuName" title="@subChildMenu.MenuName" />
                                                                            }
                                                                            @subChildMenu.MenuName
                                                                        </a>
                                                                    }
                                                                    else
                                                                    {
                                                                        <a href="@subChildMenu.URL" target="@subChildMenu.Target">
                                                                            @if (!string.IsNullOrEmpty(subChildMenu.ImageURL))
                                                                            {
                                                                                <img src="@Url.Content(subChildMenu.ImageURL)" alt="@subChildMenu.MenuName" title="@subChildMenu.MenuName" />
                                                                            }
                                                                            @subChildMenu.MenuName
                                                                        </a>
                                                                    }
                                                                </li>
                                                            }
                                                        </ul>
                                                    </li>
                                                }
                                                else
                                                {
                                                    <li>
                                                        <a href="@Url.Content("~/" + item.ChildMenuItems[index - 1].Slug)"
                                                           target="@item.ChildMenuItems[index - 1].Target">
                                                            @if (!string.IsNullOrEmpty(item.ChildMenuItems[index - 1].ImageURL))
                                                            {
                                                                <img src="@Url.Content(item.ChildMenuItems[index - 1].ImageURL)" alt="@item.ChildMenuItems[index - 1].MenuName" title="@item.ChildMenuItems[index - 1].MenuName" />
                                                            }
                                                            @item.ChildMenuItems[index - 1].MenuName
                                                        </a>
                                                    </li>
                                                }
                                            }
                                            else
                                            {
                                                <li>
                                                    <a href="@item.ChildMenuItems[index - 1].URL" target="@item.ChildMenuItems[index - 1].Target">
                                                        @if (!string.IsNullOrEmpty(item.ChildMenuItems[index - 1].ImageURL))
                                                        {
                                                            <img src="@Url.Content(item.ChildMenuItems[index - 1].ImageURL)" alt="@item.ChildMenuItems[index - 1].MenuName" title="@item.ChildMenuItems[index - 1].MenuName" />
                                                        }
                                                        @item.ChildMenuItems[index - 1].MenuName
                                                    </a>
                                                </li>
                                            }
                                        }
                                    </ul>
                                </li>
                            }
                        }
                    }
                    else
                    {
                        <li>
                            <a href="@item.URL" class="menulink" target="@item.Target">                               
                                @item.MenuName
                            </a>
                        </li>
                    }
                }
            }
        </ul>
    </div>
</nav>',1,1,'',0,'Navigation Menu',0, 'All')
GO
-- 201805061200256_Update_Sys_Config_PriceConfiguration
              
Update System_Configuration
SET
SystemConfigColumn1='false',
SystemConfigColumn2='false',
SystemConfigColumn3='Trade Price :',
SystemConfigColumn4='Sales Price :',
SystemConfigColumn5='false',
SystemConfigColumn6='RRP :',
SystemConfigColumn7='false',
SystemConfigColumn8='POR :',
SystemConfigColumn9='0',
Notes='1. Replace Zero Prices (true/false)
2. Display PriceList and Sales Price labels (true/false)
3. PriceList Price Label
4. Sales Price Label
5. Show RRP Price (true/false - applied for login/logout both)
6. RRP Price Label
7. Show POR Percentage (true/false - applied for login/logout both)
8. POR Percentage Label
9. UserId for RRP Price and POR Percentage (when user not logged in)' 
Where SystemConfigType='PriceConfiguration'
GO
-- 201805101200248_Update_System_Configuration_CheckoutPageConfiguration
Update System_Configuration set SystemConfigColumn3 = 'false', Notes ='1. Checkout CustomerOrderRef Mandatory  (true/false) 2. Hide delivery date (true/false), 3. Hide Delivery Option (true/false)'
		        where SystemConfigType ='CheckoutPageConfiguration'
GO
-- 201805161200036_Add_Row_NORDEMEX_eCommerce_Agent_DB_and_Service_Configuration_ExportSalesOrder
if Not Exists(Select * from Service_Configuration where ServiceType='SapB1'and ServiceName='ExportSalesOrderV2')
                BEGIN
                Insert into Service_Configuration (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,
                LoggingEnabled,IntervalMinutes,Flag,Alert)
                Values ('ExportSalesOrder','ExportSalesOrderV2',1,365,GETDATE(),1,GETDATE(),0,0,'I',1)
                END
                else
                BEGIN
                Update Service_Configuration set ServiceType='ExportSalesOrder' where ServiceType='SapB1'and ServiceName='ExportSalesOrderV2'
                END
GO
-- 201805261200254_Update_SystemConfiguration_BasketPage
UPDATE System_Configuration SET
		SystemConfigColumn5='false',
		Notes = '1 - DisplayTotalItemsOrQuantity (TotalItems/TotalQuantity)' + CHAR(13) + '
				2 - DisplaySaveOrderButton (true/false)' + CHAR(13) + '
				3 - DisplayEstimatedDeliveryOption (true/false)' + CHAR(13) + '
				4 - DisplayCustomStockLabel(true/false)' + CHAR(13) + '
				5 - DisplayCancelOrderButton (true/false)'
WHERE SystemConfigType ='BasketPage'
GO
-- 201805261200255_AddRow_WebContent_ProductPageTabs
Delete From WebContent where ContentType=38 and Area In (1,2)
GO
IF NOT EXISTS (SELECT * FROM WebContent WHERE ContentType = 45)
INSERT INTO WebContent (
			ContentType,
			Area,			
			Content,
			Active,
			BranchNumber,
			ItemDescription,			
			SortOrder,
			DocumentName,
			CustomerTypeId,
			PageAccess)
VALUES (45, 0,'@model NORDEMEX.eCommerce.Web.Areas.ShoppingCart.Models.ProductPage.SelectedProduct
@using NORDEMEX.eCommerce.Web.Areas.CommonFunctions
@using NORDEMEX.eCommerce.Web.Models.Shared
<div class="tab-section description-details">
    <ul class="nav nav-tabs">
        <li class="active">
            <a data-toggle="tab" href="#description"><span data-localize="Description">Description</span></a>
        </li>
        <li>
            <a data-toggle="tab" href="#description2"><span data-localize="Description2">Specification</span></a>
        </li>
        <li>
            <a data-toggle="tab" href="#deliveryDetails"><span data-localize="Delivery Details">delivery details</span></a>
        </li>
        <li>
            <a data-toggle="tab" href="#tradeDetails"><span data-localize="Trade">trade</span></a>
        </li>
        <li>
            <a data-toggle="tab" href="#additionalinfo"><span data-localize="AdditionalInfo">Additional Info</span></a>
        </li>
        <li>
            <a data-toggle="tab" href="#retunpolicy"><span data-localize="RetunPolicy">Retun Policy</span></a>
        </li>
        <li>
            <a data-toggle="tab" href="#reviewsdata"><span data-localize="Reviews">Reviews</span></a>
        </li>

    </ul>
    <div class="tab-content">
        <div itemprop="description" id="description" class="tab-pane fade in active">
            <p>@Html.Raw(Model.ProductDescription)</p>
        </div>
        <div itemprop="description" id="description2" class="tab-pane fade">
            <p>@Html.Raw(Model.ProductDescription2)</p>
            @if (!string.IsNullOrEmpty(Model.ProductDetailHyperLink))
            {
                <p><a href="@Model.ProductDetailHyperLink" target="_blank" style="text-decoration:underline" data-localize="HyperlinkUrl">Product More Info...</a></p>
            }
        </div>
        <div id="deliveryDetails" class="tab-pane fade">
            @if (!string.IsNullOrEmpty(Model.TextField1))
            {
                <p>@Html.Raw(Model.TextField1)</p>
            }
            else
            {
                <p>All orders are shipped on the day of purchase and are fully trackable.</p>  <p><strong>Delivery Options:</strong></p>  <p>&bull; Standard delivery: 2-3 working days</p>  <p>&bull; Next Day delivery: next working day</p>  <p>Standard Delivery and Charges &ndash; UK Mainland</p>  <p>Order &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; Value&nbsp;Delivery &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; Method&nbsp;Cost<br />&pound;0 - &pound;6 &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; Royal Mail Tracked &nbsp; &nbsp;&nbsp;&pound;1.95<br />&pound;6 - &pound;39.99 &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; FedEx Signed For &nbsp; &nbsp; &nbsp; &pound;4.95<br />Over &pound;40 &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp; &nbsp;FedEx Signed For &nbsp; &nbsp; &nbsp;&nbsp;Free</p>  <p><br /><strong>Delivery During Holidays:</strong></p>  <p>&bull; Orders placed on weekends and bank holidays are dispatched on the next working day.</p>  <p>&bull; Orders placed during Christmas holidays orders are sent on the first working day in January.</p>  <p><strong>Extra Charges</strong></p>  <p>Channel Islands, Scottish Highlands, and overseas deliveries. For more information, please call us on 01632 960 000 or email us at sales@shop.example.</p>
            }
        </div>
        <div id="tradeDetails" class="tab-pane fade">
            <p>This is product trade information.</p>
        </div>
        <div id="additionalinfo" class="tab-pane fade">
            <p>
                @foreach (var item in Model.ProductFilterDetails)
                {
                    <div class="row dl">
                        <div class="col-md-4 col-sm-6 col-xs-12">
                            <strong>@item.FilterHeading</strong>
                        </div>
                        <div class="col-md-8 col-sm-6 col-xs-12">@item.FilterDescription</div>
                    </div>
                }

                @if (!string.IsNullOrEmpty(Model.GtinNumber))
                {
                    <div class="row dl">
                        <div class="col-md-4 col-sm-6 col-xs-12">
                            <strong data-localize="@Html.DisplayNameFor(model => model.GtinNumber)">Barcode:</strong>
                        </div>
                        <div class="col-md-8 col-sm-6 col-xs-12">@Html.DisplayFor(model => model.GtinNumber)</div>
                    </div>
                }
                <div class="row dl">
                    <div class="col-md-4 col-sm-6 col-xs-12">
                        <strong data-localize="@Html.DisplayNameFor(model => model.VatPercentage)">VAT Rate:</strong>
                    </div>
                    <div class="col-md-8 col-sm-6 col-xs-12">@string.Format("{0:F2}", @Model.VatPercentage)%</div>
                </div>

                @foreach (var item in Model.ProductSpecificationSheetList)
                {
                    if (item.MediaLibrary != null)
                    {
                        <div class="row dl">
                            <div class="col-md-4 col-sm-6 col-xs-12">
                                <strong>
                                    <span data-localize="SpecificationSheetFileName">Specification Sheet FileName</span>
                                </strong>
                            </div>
                            <ul>
                                <li>
                                    <div class="col-md-4 col-sm-3 col-xs-6"><a href="@Url.Content("~" + item.MediaLibrary.FolderPath + item.MediaLibrary.Name)" target="_blank" data-localize="View">View</a></div>
                                </li>
                            </ul>
                            <ul>
                                <li>
                                    <div class="col-md-4 col-sm-3 col-xs-6"><a href="@Url.Content("~" + item.MediaLibrary.FolderPath + item.MediaLibrary.Name)" download><span data-localize="Download">Download</span></a></div>
                                </li>
                            </ul>
                        </div>
                    }

                }
                @foreach (var item in Model.ProductManualList)
                {
                    if (item.MediaLibrary != null)
                    {
                        <div class="row dl">
                            <div class="col-md-4 col-sm-6 col-xs-12">
                                <strong>
                                    <label data-localize="Product Manual">Product Manual</label>
                                </strong><a data-placement="right" data-toggle="tooltip" class="info" data-original-title="How much food can be frozen over 24 hours"></a>
                            </div>
                            <ul>
                                <li>
                                    <div class="col-md-4 col-sm-3 col-xs-4"><a href="@Url.Content("~" + item.MediaLibrary.FolderPath + item.MediaLibrary.Name)" target="_blank" data-localize="View">View</a></div>
                                </li>
                            </ul>
                            <ul>
                                <li>
                                    <div class="col-md-4 col-sm-3 col-xs-4"><a href="@Url.Content("~" + item.MediaLibrary.FolderPath + item.MediaLibrary.Name)" download target="_blank"><span data-localize="Download">DownLoad</span></a></div>
                                </li>
                            </ul>
                        </div>
                    }
                }
                @foreach (var item in Model.ProductOtherDocumentationList)
                {
                    if (item.MediaLibrary != null)
                    {
                        <div class="row dl">
                            <div class="col-md-4 col-sm-6 col-xs-12">
                                <strong>
                                    <label data-localize="Other Documentation">Other Documentation</label>
                                </strong><a data-placement="right" data-toggle="tooltip" class="info" data-original-title="How much food can be frozen over 24 hours"></a>
                            </div>
                            <ul>
                                <li>
                                    <div class="col-md-4 col-sm-3 col-xs-6"><a href="@Url.Content("~" + item.MediaLibrary.FolderPath + item.MediaLibrary.Name)" target="_blank" data-localize="View">View</a></div>
                                </li>
                            </ul>
                            <ul>
                                <li>
                                    <div class="col-md-4 col-sm-3 col-xs-6"><a href="@Url.Content("~" + item.MediaLibrary.FolderPath + item.MediaLibrary.Name)" download target="_blank"><span data-localize="Download">Download</span></a></div>
                                </li>
                            </ul>
                        </div>
                    }
                }
            </p>
        </div>
        <div id="retunpolicy" class="tab-pane fade">
            <h4 class="border_bottom" data-localize="Returns">Returns</h4>
            <p style="margin-left:36.0pt">
                We carefully wrap your parcel(s) in order to
                minimise the likelihood of damage during transit. However, in the unlikely
                event something on your order is damaged, please contact us within 24 hours of
                your delivery and we will be happy to arrange collection and replacement of the
                item at the earliest convenience.
            </p>
            <p style="margin-left:36.0pt">
                Should you wish to return an item for any other
                reason you must do so within 30 days from initial purchase.&nbsp;
            </p>
            <p align="right" style="margin-left:36.0pt;text-align:right">
                <a href="/returns" target="_self">
                    Please click here to see our full returns
                    policy &gt;
                </a>
            </p>
        </div>

        @{
            var reviewWidgets = CommonFunctions.reviewsWidget;
        }
        <div id="reviewsdata" class="tab-pane fade">
            @if (!string.IsNullOrEmpty(reviewWidgets.ReviewStoreName))
            {
                <div id="productReviews" style="width:100%"></div>
            }
            else
            {
                @Html.Partial(Model.CommentListURL, Model.BlogComments.ToList())
                if (SessionVariables.Anonymous == "false" && Request.IsAuthenticated)
                {
                    <button type="button" class="button"
                            data-toggle="modal" data-target="#ModalProductReview">
                        Write a Review
                    </button>
                }
                else
                {
                    <a style="margin-bottom:10px;text-transform:none !Important" href="@Url.Action("LogOn", "Account", new { ReturnUrl = ViewBag.ReturnUrl })" class="btn btn-primary btn-lg">
                        Login to Write a Review
                    </a>
                }
            }
        </div>
    </div>
</div>', 1, 1, '', 0, 'Product Page Tabs', 0, 'All')
GO
-- 201806051200256_Add_Row_Service_Configuration_ImportProductBuilds
Insert Into Service_Configuration (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,
                    UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes,Flag,Alert)
                    Values
                    ('SapB1','ImportProductBuilds',0,14,GETDATE(),
                    1,GETDATE(),1,0,'I',0)
GO
-- 201806251200257_Add_Rows_For_Customer_Product_Price
INSERT INTO System_Configuration (
                    MainCategory,
					SubCategory,
                    SystemConfigType,
                    SystemConfigColumn1,
					SystemConfigColumn2,
                    Notes,
                    DateTimeStamp,
                    RoleId)
                VALUES('Pricing and Promotions Settings',
					   'Configuration',
                       'CreatePriceConfiguration',
                       'Setting up prices for your account',
                       '10',
                       N'1 = Progress bar text, 2 = No of days to purge customer price records if they did not used system',
                       GETDATE(),
                       (Select RoleId from aspnet_Roles where rolename='Administrator'))
GO
DELETE FROM System_Configuration where SystemConfigType='ShowRetailPriceWithoutAddtoBasket'
GO
Update System_Configuration set 
                  SystemConfigColumn1='false',
                  SystemConfigColumn2='false',
                  SystemConfigColumn3='false',
                  SystemConfigColumn4='Trade Price :',
                  SystemConfigColumn5='Sales Price :',
                  SystemConfigColumn6='false',
                  SystemConfigColumn7='RRP :',
                  SystemConfigColumn8='false',
                  SystemConfigColumn9='POR :',
                  Notes='1. Show Retail Price Without AddtoBasket (true/false)  2. Replace Zero Prices (true/false)  3. Display PriceList and Sales Price labels (true/false)  4. PriceList Price Label  5. Sales Price Label  6. Show RRP Price (true/false - applied for login/logout both)  7. RRP Price Label  8. Show POR Percentage (true/false - applied for login/logout both)  9. POR Percentage Label '
                  where 
                  MainCategory='Pricing and Promotions Settings' AND
                  SubCategory='Configuration' AND
                  SystemConfigType='PriceConfiguration'
GO
Update System_Configuration set 
                 SystemConfigType='B2CAnonymUserAccount',
                 SystemConfigColumn2 = SystemConfigColumn3, 
                 SystemConfigColumn3 = NULL,
                 SystemConfigColumn4 = NULL,
                 Notes ='1= CurrencyCode, 2= UserId (this user must have same currency as SystemConfigColumn1)'
                 where SystemConfigType='DefaultCashAccountCode'
GO
Update System_Configuration set SubCategory='Configuration' where SystemConfigType='B2CAnonymUserAccount'
GO
Update Service_Configuration SET ServiceName='UpdateProductPriceB2CUsers' where ServiceName='ProductCustomerPrice'
GO
Insert Into Service_Configuration (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,
                  UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes,Flag,Alert)
                  Values
                  ('NORDEMEXTasks','PurgeCustomerProductPrice',0,14,GETDATE(),1,GETDATE(),1,0,'I',0)
GO
-- 201806251200257_Add_SystemConfig_MyAccounInvoiceColumn
IF Not EXISTS(SELECT 1 FROM System_Configuration
              WHERE SystemConfigType = N'Invoice Summary Column Display')
                BEGIN
                INSERT[dbo].[System_Configuration]
                ([MainCategory], 
                [SubCategory], 
                [SystemConfigType], 
                [Notes],
                [SystemConfigColumn1],
                [SystemConfigColumn2], 
                [SystemConfigColumn3], 
                [SystemConfigColumn4],
                [SystemConfigColumn5], 
                [DateTimeStamp], 
                [SystemConfigColumn6], 
                [SystemConfigColumn7], 
                [SystemConfigColumn8], 
                [SystemConfigColumn9],
                [SystemConfigColumn10], 
                [SystemConfigColumn11],
                [SystemConfigColumn12],
                [SystemConfigColumn13], 
                [SystemConfigColumn14],
                [SystemConfigColumn15],
                [RoleId]) 
                  VALUES(
                N'Page Settings',
                N'My Account Page', 
                N'Invoice Summary Column Display',
                N'1-ADLDate (Date) , 2-ASDType (Type) , 3-ADLDocNo (Document), 4-ASDIdentity (Id) ,5-ADLRef (Reference), 6-ADLDueDate (Due Date), 7-ADCOutstanding (Owing), 8-Image [IsDisplayed (true/false)]',
                N'true', 
                N'true',
                N'true', 
                N'true',
                N'true',
                GETDATE(), 
                N'true',
                N'true',
                N'true',
                NULL, 
                NULL,
                NULL,
                NULL, 
                NULL,
                NULL,
                NULL,
                (SELECT RoleId from aspnet_Roles where rolename = 'Administrator')) END
GO
-- 201806251200258_Add_SystemConfig_PasswordValidation
IF Not EXISTS(SELECT 1 FROM System_Configuration
              WHERE SystemConfigType = N'Password Validation')
                BEGIN
                INSERT[dbo].[System_Configuration]
                ([MainCategory], 
                [SubCategory], 
                [SystemConfigType], 
                [Notes],
                [SystemConfigColumn1],
                [SystemConfigColumn2], 
                [SystemConfigColumn3], 
                [SystemConfigColumn4],
                [SystemConfigColumn5], 
                [DateTimeStamp], 
                [SystemConfigColumn6], 
                [SystemConfigColumn7], 
                [SystemConfigColumn8], 
                [SystemConfigColumn9],
                [SystemConfigColumn10], 
                [SystemConfigColumn11],
                [SystemConfigColumn12],
                [SystemConfigColumn13], 
                [SystemConfigColumn14],
                [SystemConfigColumn15],
                [RoleId]) 
                  VALUES(
                N'System',
                N'Basic Settings', 
                N'Password Validation',
                N'1-Regex',
                N'^[\w0-9]{7,}$', 
                NULL,
                NULL, 
                NULL,
                NULL,
                GETDATE(), 
                NULL,
                NULL,
                NULL,
                NULL, 
                NULL,
                NULL,
                NULL, 
                NULL,
                NULL,
                NULL,
                (SELECT RoleId from aspnet_Roles where rolename = 'Consultant')) END
GO
-- 201806281200258_Alter_SystemConfig_MyAccounInvoiceColumn
DELETE FROM System_Configuration
              WHERE SystemConfigType = N'Invoice Summary Column Display'
GO
INSERT[dbo].[System_Configuration]
                ([MainCategory], 
                [SubCategory], 
                [SystemConfigType], 
                [Notes],
                [SystemConfigColumn1],
                [SystemConfigColumn2], 
                [SystemConfigColumn3], 
                [SystemConfigColumn4],
                [SystemConfigColumn5], 
                [DateTimeStamp], 
                [SystemConfigColumn6], 
                [SystemConfigColumn7], 
                [SystemConfigColumn8], 
                [SystemConfigColumn9],
                [SystemConfigColumn10], 
                [SystemConfigColumn11],
                [SystemConfigColumn12],
                [SystemConfigColumn13], 
                [SystemConfigColumn14],
                [SystemConfigColumn15],
                [RoleId]) 
                  VALUES(
                N'Page Settings',
                N'My Account Page', 
                N'Invoice Summary Column Display',
                N'1-ADLDate (Date) , 2-ASDType (Type) , 3-ADLDocNo (Document), 4-ASDIdentity (Id) ,5-ADLRef (Reference), 6-ADLDueDate (Due Date), 7-ADCOutstanding (Owing), 8-Image, 9-ADCGoods (Goods), 10-ADCVat (VAT), 11-ADCAmountCur (Total)  [IsDisplayed (true/false)]',
                N'true', 
                N'true',
                N'true', 
                N'true',
                N'true',
                GETDATE(), 
                N'true',
                N'true',
                N'true',
                N'true',
                N'true',
                N'true',
                NULL, 
                NULL,
                NULL,
                NULL,(SELECT RoleId from aspnet_Roles where rolename = 'Administrator'))
GO
-- 201806291200059_Update_SystemConfiguration_UPSParcelWeightCalculation
Update System_Configuration set 
SystemConfigColumn10 = 'https://wwwcie.ups.com/webservices/TimeInTransit', 
SystemConfigColumn11 = 'C:\\NORDEMEX\\Logs\\LogUPSXml',      
Notes ='1=Calculate Shipping Weight based on Parcel Weight (true/false)'+CHAR(13)+
'2=MaximumParcelWeight Value'+CHAR(13)+
'3=Weight Unit'+CHAR(13)+
'4=UPS Carrier API in use (True/False)'+CHAR(13)+
'5=UPS Rate URL Test Url =https://wwwcie.ups.com/webservices/Rate Production Url=https://onlinetools.ups.com/webservices/Rate '+CHAR(13)+
'6=username' +CHAR(13)+
'7=password'+CHAR(13)+
'8=AccessLicenseNumber'+CHAR(13)+
'9=Logging enabled (true/false)'+CHAR(13)+
'10=UPS TimeInTransit URL Test Url =https://wwwcie.ups.com/webservices/TimeInTransit Production Url=https://onlinetools.ups.com/webservices/TimeInTransit '+CHAR(13)+
'11=Logging file path (C:\\NORDEMEX\\Logs\\LogUPSXml)'      
where SystemConfigType ='UPSParcelWeightCalculation'
GO
-- 201806291200259_Add_WebContent_SocialLink
IF NOT EXISTS (SELECT * FROM WebContent WHERE ContentType = 38 and Area=2)
            INSERT INTO WebContent (
			ContentType,
			Area,			
			Content,
			Active,
			BranchNumber,
			ItemDescription,			
			SortOrder,
			DocumentName,
			CustomerTypeId,
			PageAccess)
            VALUES (38, 2,
            '<div class="detail - links"><a href="#ModalEmailFriend" data-toggle="modal" ><span class="glyphicon glyphicon-envelope" aria -hidden="true" ></span>  Email a friend</a></div>
            <div><span>No Pricing Displayed</span></div>'
            ,1, 1, '', 0, 'Social Links', 0, 'All')
GO
-- 201806291200260_Update_SystemConfiguration_MyAccountCategoryDisplay
UPDATE System_Configuration
  SET SystemConfigColumn10 = 'false,true',
    DateTimeStamp = getdate()
    WHERE SystemConfigType='My Account Category Display'
GO
-- 201807111200044_Update_SubCategory_AuthoriseNet_To_AuthorizeNet
update System_Configuration set SubCategory = 'Authorize.Net' where SystemConfigID = (
Select SystemConfigID from System_Configuration where SystemConfigType='AuthorizeNetPayment')
GO
-- 201807131200045_Update_SysConfig_CheckoutPage_HideShowAddressRadio
Update System_Configuration set SystemConfigColumn4 = 'true,true,true,true',
                    Notes ='1 = Checkout CustomerOrderRef Mandatory  (true/false)'+CHAR(13)+                            
                    '2 = Hide delivery date (true/false)'+CHAR(13)+ 
                    '3 = Hide Delivery Option (true/false)'+CHAR(13)+ 
                    '4 = true,true,true,true'+CHAR(13)+ 
                    'Display as Shipping address  (true/false)'+CHAR(13)+
                    'Billing Address'+CHAR(13)+
                    'Shipping Address'+CHAR(13)+
                    'Collection Address'+CHAR(13)+
                    'Alternative Address'
                    where SystemConfigType ='CheckoutPage' and 
                    MainCategory = 'Page Settings' and  SubCategory = 'Checkout Page'
GO
-- 201807241200046_AddRow_Service_Configuration_SAPV3
Delete From Service_Configuration where ServiceType='SapB1'
GO
Insert Into Service_Configuration (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,
                    UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes,Flag,Alert)
                    Values ('SapB1','ImportPricePointers',0,14,GETDATE(),0,GETDATE(),1,0,'I',0)
GO
Insert Into Service_Configuration (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,
                    UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes,Flag,Alert)
                    Values ('SapB1','ImportUsersV3',0,14,GETDATE(),0,GETDATE(),1,0,'I',0)
GO
Insert Into Service_Configuration (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,
                    UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes,Flag,Alert)
                    Values ('SapB1','ImportPriceListV3',0,14,GETDATE(),0,GETDATE(),1,0,'I',0)
GO
Insert Into Service_Configuration (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,
                    UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes,Flag,Alert)
                    Values ('SapB1','ExportSalesOrderV4',0,14,GETDATE(),0,GETDATE(),1,0,'I',0)
GO
Insert Into Service_Configuration (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,
                    UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes,Flag,Alert)
                    Values ('SapB1','ImportProductsV2',0,14,GETDATE(),0,GETDATE(),1,0,'I',0)
GO
Insert Into Service_Configuration (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,
                    UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes,Flag,Alert)
                    Values ('SapB1','ImportInStockFlag',0,14,GETDATE(),0,GETDATE(),1,0,'I',0)
GO
Insert Into Service_Configuration (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,
                    UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes,Flag,Alert)
                    Values ('SapB1','ImportUserAddressesV3',0,14,GETDATE(),0,GETDATE(),1,0,'I',0)
GO
Insert Into Service_Configuration (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,
                    UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes,Flag,Alert)
                    Values ('SapB1','PurgeLogs',0,14,GETDATE(),0,GETDATE(),1,0,'I',0)
GO
Insert Into Service_Configuration (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,
                    UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes,Flag,Alert)
                    Values ('SapB1','ExportSalesOrderV3',0,14,GETDATE(),0,GETDATE(),1,0,'I',0)
GO
-- 201807241200047_AddDefaultNotApplicableRows
-- (the groups' and subgroups' media ids NULL, as 202003201200095_Add_Non_Clustered_Index leaves them:
-- it nulls the ids that no MediaLibrarys row has and adds the foreign keys this schema has from the start)
                -- insert N/A rows
                IF NOT EXISTS (SELECT * FROM All_Groups WHERE UPPER(GroupName) = 'N/A')
                BEGIN
                INSERT INTO All_Groups (GroupName,GroupDescription,GroupMediaId,GroupDefaultFolderMediaId,ProductLayoutType,DateTimeStamp)
                VALUES
                ('N/A','N/A',NULL,NULL,1,GETDATE())
                END
                
                IF NOT EXISTS (SELECT * FROM All_SubGroups WHERE UPPER(SubGroupName) = 'N/A')
                BEGIN
                INSERT INTO All_SubGroups (SubGroupName,SubGroupDescription,SubGroupMediaId,SubGroupDefaultFolderMediaId,ProductLayoutType,DateTimeStamp)
                VALUES
                ('N/A','N/A',NULL,NULL,1,GETDATE())
                END
                
                IF NOT EXISTS (SELECT * FROM All_Colours WHERE UPPER(ColourName) = 'N/A')
                BEGIN
                INSERT INTO All_Colours (ColorCode,ColourName,PatternImage,DateTimeStamp)
                VALUES
                ('FFFFFF','N/A',NULL,GETDATE())
                END
                
                IF NOT EXISTS (SELECT * FROM All_Sizes WHERE UPPER(SizeCode) = 'N/A')
                BEGIN
                INSERT INTO All_Sizes (SizeCode,SizeDesc,DateTimeStamp)
                VALUES
                ('N/A','N/A',GETDATE())
                END
                
                IF NOT EXISTS (SELECT * FROM SizeGrouping WHERE UPPER(SizeGroupingDesc) = 'N/A')
                BEGIN
                INSERT INTO SizeGrouping (SizeGroupingDesc,DateTimeStamp)
                VALUES
                ('N/A',GETDATE())
                END
                
                IF NOT EXISTS (SELECT * FROM All_Configuration_Options WHERE UPPER(ConfigurationDesc) = 'N/A')
                BEGIN
                INSERT INTO All_Configuration_Options (ConfigurationDesc,DateTimeStamp)
                VALUES
                ('N/A',GETDATE())
                END
                
                -- update N/A rows to capital as standard
                UPDATE All_Groups SET GroupName ='N/A', GroupDescription='N/A' WHERE LTRIM(RTRIM(LOWER(Groupname))) = 'n/a'
                UPDATE All_SubGroups SET SubGroupName ='N/A', SubGroupDescription='N/A' WHERE LTRIM(RTRIM(LOWER(SubGroupname))) = 'n/a'
                UPDATE All_Colours SET ColourName ='N/A' WHERE LTRIM(RTRIM(LOWER(ColourName))) = 'n/a'
                UPDATE All_Sizes SET SizeCode ='N/A', SizeDesc='N/A' WHERE LTRIM(RTRIM(LOWER(SizeCode))) = 'n/a'
                UPDATE SizeGrouping SET SizeGroupingDesc ='N/A' WHERE LTRIM(RTRIM(LOWER(SizeGroupingDesc))) = 'n/a'
                UPDATE All_Configuration_Options SET ConfigurationDesc ='N/A' WHERE LTRIM(RTRIM(LOWER(ConfigurationDesc))) = 'n/a'
            
GO
-- 201807301200048_Add_DefaultCustomStockLabel_Rows
                delete from System_Configuration where SystemConfigType='CustomStockLabels'

                Insert Into System_Configuration (
                MainCategory,
                SubCategory,
                SystemConfigType,
                SystemConfigColumn1,
                SystemConfigColumn2,
                SystemConfigColumn3,
                RoleId,
                DateTimeStamp,
                Notes)
                Values('System', 'Stock','CustomStockLabels',0,0,'CALL',
                (select RoleId from aspnet_Roles where RoleName='Administrator'),
                GETDATE(),
                '1=FromRange,'+CHAR(13)+
                '2=ToRange,'+CHAR(13)+
                '3=DisplayValue')

                Insert Into System_Configuration (
                MainCategory,
                SubCategory,
                SystemConfigType,
                SystemConfigColumn1,
                SystemConfigColumn2,
                SystemConfigColumn3,
                RoleId,
                DateTimeStamp,
                Notes)
                Values('System', 'Stock','CustomStockLabels',1,100,'50+',
                (select RoleId from aspnet_Roles where RoleName='Administrator'),
                GETDATE(),
                '1=FromRange,'+CHAR(13)+
                '2=ToRange,'+CHAR(13)+
                '3=DisplayValue')

                Insert Into System_Configuration (
                MainCategory,
                SubCategory,
                SystemConfigType,
                SystemConfigColumn1,
                SystemConfigColumn2,
                SystemConfigColumn3,
                RoleId,
                DateTimeStamp,
                Notes)
                Values('System', 'Stock','CustomStockLabels',101,200,'150+',
                (select RoleId from aspnet_Roles where RoleName='Administrator'),
                GETDATE(),
                '1=FromRange,'+CHAR(13)+
                '2=ToRange,'+CHAR(13)+
                '3=DisplayValue')

                Insert Into System_Configuration (
                MainCategory,
                SubCategory,
                SystemConfigType,
                SystemConfigColumn1,
                SystemConfigColumn2,
                SystemConfigColumn3,
                RoleId,
                DateTimeStamp,
                Notes)
                Values('System', 'Stock','CustomStockLabels',201,300,'250+',
                (select RoleId from aspnet_Roles where RoleName='Administrator'),
                GETDATE(),
                '1=FromRange,'+CHAR(13)+
                '2=ToRange,'+CHAR(13)+
                '3=DisplayValue')

                Insert Into System_Configuration (
                MainCategory,
                SubCategory,
                SystemConfigType,
                SystemConfigColumn1,
                SystemConfigColumn2,
                SystemConfigColumn3,
                RoleId,
                DateTimeStamp,
                Notes)
                Values('System', 'Stock','CustomStockLabels',301,400,'350+',
                (select RoleId from aspnet_Roles where RoleName='Administrator'),
                GETDATE(),
                '1=FromRange,'+CHAR(13)+
                '2=ToRange,'+CHAR(13)+
                '3=DisplayValue')

                Insert Into System_Configuration (
                MainCategory,
                SubCategory,
                SystemConfigType,
                SystemConfigColumn1,
                SystemConfigColumn2,
                SystemConfigColumn3,
                RoleId,
                DateTimeStamp,
                Notes)
                Values('System', 'Stock','CustomStockLabels',401,500,'450+',
                (select RoleId from aspnet_Roles where RoleName='Administrator'),
                GETDATE(),
                '1=FromRange,'+CHAR(13)+
                '2=ToRange,'+CHAR(13)+
                '3=DisplayValue')
            
GO
-- 201807301200049_Update_SystemConfiguration_MyAccountCategoryDisplay_Notes
UPDATE System_Configuration
                  SET Notes = 'Data Elements Format :            Show on B2C (true/false) , Show on B2B(true/false)             Example : true,false'+CHAR(13)+
                              '1 - Change User Password'+CHAR(13)+
                              '2 - Change Billing Address'+CHAR(13)+
                              '3 - Change Shipping Address'+CHAR(13)+
                              '4 - Store Credits'+CHAR(13)+
                              '5 - Saved Orders'+CHAR(13)+
                              '6 - View My Orders'+CHAR(13)+
                              '7 - View My Invoices'+CHAR(13)+
                              '8 - View Orders -> Allocation Qty'+CHAR(13)+
                              '9 - View External ERP Orders'+CHAR(13)+
                              '10 - View Account Number', 
                    DateTimeStamp = getdate()
                    WHERE SystemConfigType='My Account Category Display'
GO
-- 201808021200050_Update_SystemConfiguration_ExportSalesOrder
      
                -- change servie type to ExportSalesOrder       
                UPDATE Service_Configuration SET ServiceType='ExportSalesOrder' WHERE ServiceName like '%ExportSalesOrder%'
                
                -- update current pending exported order data exchange records to ExportSalesOrderV3
                UPDATE Data_Exchange SET ServiceConfigurationId = 
                (SELECT ServiceConfigurationId from Service_Configuration WHERE ServiceName = 'ExportSalesOrderV3')
                 WHERE ServiceConfigurationId =
                (SELECT ServiceConfigurationId from Service_Configuration WHERE ServiceName = 'ExportSalesOrderV2')

                -- delete Service_Configuration for ExportSalesOrderV2
                DELETE FROM Service_Configuration where ServiceName='ExportSalesOrderV2'
GO
-- 201808201200051_ImportProductBuilds_ServiceConfiguration
			INSERT INTO [dbo].[Service_Configuration]
           ([ServiceType],[ServiceName],[Enabled],[PurgeNoOfDays],[DateTimeStamp],[UpdateDateTimeOnFailure]
           ,[LatestServiceUpdateDateTimeStamp],[LoggingEnabled],[IntervalMinutes],[Flag]
           ,[IntervalHours],[Alert],[AlertEmailAddress],[FetchRecordsByTypeFlag],[LastUniqueId])
            VALUES
           ('SapB1','ImportProductBuilds',0,14,getdate(),1,
            getdate(),1,0,'I',
            null,0,null,'D',null)
GO
-- 201808201200052_ImportItems_ServiceConfiguration
			INSERT INTO [dbo].[Service_Configuration]
           ([ServiceType],[ServiceName],[Enabled],[PurgeNoOfDays],[DateTimeStamp],[UpdateDateTimeOnFailure]
           ,[LatestServiceUpdateDateTimeStamp],[LoggingEnabled],[IntervalMinutes],[Flag]
           ,[IntervalHours],[Alert],[AlertEmailAddress],[FetchRecordsByTypeFlag],[LastUniqueId])
            VALUES
           ('SapB1','ExportItems',0,14,getdate(),1,
            getdate(),1,0,'I',
            null,0,null,'D',null)
GO
			INSERT INTO [dbo].[Service_Configuration]
           ([ServiceType],[ServiceName],[Enabled],[PurgeNoOfDays],[DateTimeStamp],[UpdateDateTimeOnFailure]
           ,[LatestServiceUpdateDateTimeStamp],[LoggingEnabled],[IntervalMinutes],[Flag]
           ,[IntervalHours],[Alert],[AlertEmailAddress],[FetchRecordsByTypeFlag],[LastUniqueId])
            VALUES
           ('SapB1','ExportPartNos',0,14,getdate(),1,
            getdate(),1,0,'I',
            null,0,null,'D',null)
GO
-- 201808221200052_Add_SystemConfiguration_TelesalesPriceListChoice
IF Not EXISTS(SELECT 1 FROM System_Configuration
              WHERE SystemConfigType = N'Choice of Price List')
                BEGIN
                INSERT[dbo].[System_Configuration]
                ([MainCategory], 
                [SubCategory], 
                [SystemConfigType], 
                [Notes],
                [SystemConfigColumn1],
                [SystemConfigColumn2], 
                [SystemConfigColumn3], 
                [SystemConfigColumn4],
                [SystemConfigColumn5], 
                [DateTimeStamp], 
                [SystemConfigColumn6], 
                [SystemConfigColumn7], 
                [SystemConfigColumn8], 
                [SystemConfigColumn9],
                [SystemConfigColumn10], 
                [SystemConfigColumn11],
                [SystemConfigColumn12],
                [SystemConfigColumn13], 
                [SystemConfigColumn14],
                [SystemConfigColumn15],
                [RoleId]) 
                  VALUES(
                N'Tele Sales',
                N'Configuration', 
                N'Choice of Price List',
                N'1 - Allow Operator to select Price List in Telesales Screen (True/False)
2 - Choose from All Price Lists or From a selection (All/Selection)
3 - Selected Prices Lists seperated by comma, eg. PriceList1,PriceList2,PriceList5
4 - Default Selected Price List',
                N'false', 
                N'Selection', 
                N'PriceList1,PriceList2,PriceList5', 
                N'PriceList1', 
                NULL,
                GETDATE(), 
                NULL,
                NULL,
                NULL,
                NULL, 
                NULL,
                NULL,
                NULL, 
                NULL,
                NULL,
                NULL,
                (SELECT RoleId from aspnet_Roles where rolename = 'Consultant')) END
GO
-- 201808301200052_Update_SystemConfiguration_BasketPage_DisplayDiscountCodeOption
UPDATE System_Configuration set 
		                SystemConfigColumn6='true', 
		                Notes='1 - DisplayTotalItemsOrQuantity (TotalItems/TotalQuantity)'+CHAR(13)+
		                '2 - DisplaySaveOrderButton (true/false)'+CHAR(13)+
		                '3 - DisplayEstimatedDeliveryOption (true/false)'+CHAR(13)+
		                '4 - DisplayCustomStockLabel(true/false)'+CHAR(13)+
		                '5 - DisplayCancelOrderButton (true/false)'+CHAR(13)+
		                '6 - DisplayDiscountCodeOption (true/false)'+CHAR(13),
		                DateTimeStamp = GETDATE()
                WHERE MainCategory='Page Settings' AND 
                SubCategory='Basket Page' AND 
                SystemConfigType='BasketPage'
GO
-- 201809031200053_Remove_SystemConfiguration_ExportSalesOrderV4
      
                -- change servie type to ExportSalesOrder       
                DELETE Service_Configuration WHERE ServiceName = 'ExportSalesOrderV4'
GO
-- 201809051200053_Add_Row_Sys_Confi_Move_WebConfig_Sagepay_And_NORDEMEXWebServiceURL.cs
If Not Exists(Select * from System_Configuration where 
                    SystemConfigType ='SagepayPayment' and MainCategory ='Card Payments' and 
                    SubCategory = 'Sagepay')
                    Begin
                    Insert into System_Configuration (SystemConfigType,SystemConfigColumn1,SystemConfigColumn2,SystemConfigColumn3,MainCategory,SubCategory,RoleId,Notes,DateTimeStamp) Values
                    ('SagepayPayment','YOUR_SAGEPAY_VENDOR','Test','1','Card Payments','Sagepay',(Select top 1 RoleId from aspnet_Roles where RoleName ='Administrator'),'1 - Vender Name'+CHAR(13)+'2 - Mode'+CHAR(13)+'3 - Vat Multiplier',GETDATE())
                    End
                    
GO
If Not Exists (Select * from System_Configuration where 
                    SystemConfigType = 'NORDEMEXWebServiceUrls' and MainCategory = 'System' and SubCategory = 'Web Service')
                    Begin 
                    Insert Into System_Configuration (SystemConfigType,
                    SystemConfigColumn1,SystemConfigColumn2,SystemConfigColumn3,SystemConfigColumn4,
                    MainCategory,SubCategory,RoleId,Notes,DateTimeStamp)
                    Values
                    ('NORDEMEXWebServiceUrls',
                    'http://api.services.example/CrystalToPDFService.asmx',
                    'http://api.services.example/EnquiryService.asmx',
                    'http://api.services.example/AddressService.asmx',
                    'http://203.0.113.10/NORDEMEX.Licence.WebServices/LicenceService.asmx',
                    'System','Web Service',
                    (Select top 1 RoleId from aspnet_Roles where RoleName ='Consultant'),
                    '1 - Astute Crystal To PDF Service url'+CHAR(13)+
                    '2 - Astute Enquiry Service url'+CHAR(13)+
                    '3 - Astute Address Service url'+CHAR(13)+
                    '4 - NORDEMEX Licence Service url',
                    GetDate());
                    END
GO
-- 201809071200053_Remove_SysConfig_Auth_Net_Surcharge_Only
update System_Configuration set SystemConfigColumn4 = null,
                        Notes = '1-APILOGINID,'+CHAR(13)+'2-TRANSACTIONKEY,'+CHAR(13)+'3-Mode(Test/Live)'
                         from System_Configuration where SystemConfigType = 'AuthorizeNetPayment'
GO
-- 201809141200054_NewServices_ServiceConfiguration
			INSERT INTO [dbo].[Service_Configuration]
           ([ServiceType],[ServiceName],[Enabled],[PurgeNoOfDays],[DateTimeStamp],[UpdateDateTimeOnFailure]
           ,[LatestServiceUpdateDateTimeStamp],[LoggingEnabled],[IntervalMinutes],[Flag]
           ,[IntervalHours],[Alert],[AlertEmailAddress],[FetchRecordsByTypeFlag],[LastUniqueId])
            VALUES
           ('SapB1','CheckItemsExist',0,14,getdate(),1,
            getdate(),1,0,'I',
            null,0,null,'D',null)
GO
			INSERT INTO [dbo].[Service_Configuration]
           ([ServiceType],[ServiceName],[Enabled],[PurgeNoOfDays],[DateTimeStamp],[UpdateDateTimeOnFailure]
           ,[LatestServiceUpdateDateTimeStamp],[LoggingEnabled],[IntervalMinutes],[Flag]
           ,[IntervalHours],[Alert],[AlertEmailAddress],[FetchRecordsByTypeFlag],[LastUniqueId])
            VALUES
           ('SapB1','GetItemDetails',0,14,getdate(),1,
            getdate(),1,0,'I',
            null,0,null,'D',null)
GO
			INSERT INTO [dbo].[Service_Configuration]
           ([ServiceType],[ServiceName],[Enabled],[PurgeNoOfDays],[DateTimeStamp],[UpdateDateTimeOnFailure]
           ,[LatestServiceUpdateDateTimeStamp],[LoggingEnabled],[IntervalMinutes],[Flag]
           ,[IntervalHours],[Alert],[AlertEmailAddress],[FetchRecordsByTypeFlag],[LastUniqueId])
            VALUES
           ('SapB1','GetItemPartNos',0,14,getdate(),1,
            getdate(),1,0,'I',
            null,0,null,'D',null)
GO
			INSERT INTO [dbo].[Service_Configuration]
           ([ServiceType],[ServiceName],[Enabled],[PurgeNoOfDays],[DateTimeStamp],[UpdateDateTimeOnFailure]
           ,[LatestServiceUpdateDateTimeStamp],[LoggingEnabled],[IntervalMinutes],[Flag]
           ,[IntervalHours],[Alert],[AlertEmailAddress],[FetchRecordsByTypeFlag],[LastUniqueId])
            VALUES
           ('SapB1','GetItemPrices',0,14,getdate(),1,
            getdate(),1,0,'I',
            null,0,null,'D',null)
GO
			INSERT INTO [dbo].[Service_Configuration]
           ([ServiceType],[ServiceName],[Enabled],[PurgeNoOfDays],[DateTimeStamp],[UpdateDateTimeOnFailure]
           ,[LatestServiceUpdateDateTimeStamp],[LoggingEnabled],[IntervalMinutes],[Flag]
           ,[IntervalHours],[Alert],[AlertEmailAddress],[FetchRecordsByTypeFlag],[LastUniqueId])
            VALUES
           ('SapB1','GetCommPrices',0,14,getdate(),1,
            getdate(),1,0,'I',
            null,0,null,'D',null)
GO
-- 201809261200255_Update_AuthorizeNet_SysConfig_Transfer_Bill_to_from_Auth_Net
If Exists (Select * from System_Configuration where SystemConfigType = 'AuthorizeNetPayment' and (SystemConfigColumn4 = '' OR SystemConfigColumn4 is null ))
                    BEGIN
                    Update System_Configuration set SystemConfigColumn4 = 'true', 
                    Notes = '1-APILOGINID,'+CHAR(13)+'2-TRANSACTIONKEY,'+CHAR(13)+'3-Mode(Test/Live),'+CHAR(13)+'4-Transfer Bill-to from Authorize.net(true/false)'
                    where SystemConfigType = 'AuthorizeNetPayment'
                    End
GO
-- 201810031200257_Service_Configuration_Remove_UpdateProductPriceB2CUsers
Delete From Service_Configuration where ServiceName='UpdateProductPriceB2CUsers'
GO
-- 201810051200257_Add_Row_Sys_Config_Telesales_CreateAccount
IF Not EXISTS(SELECT 1 FROM System_Configuration
              WHERE SystemConfigType = N'CreateAccountTelesales')
                BEGIN
                INSERT[dbo].[System_Configuration]
                ([SystemConfigType]
                ,[SystemConfigColumn1]
                ,[SystemConfigColumn2]
                ,[SystemConfigColumn3]
                ,[SystemConfigColumn4]
                ,[SystemConfigColumn5]
                ,[DateTimeStamp]                
                ,[Notes]
                ,[RoleId]
                ,[MainCategory]
                ,[SubCategory])
            VALUES
                ( N'CreateAccountTelesales'
                ,'','','',0,'Trade',GETDATE()                            
                ,'1=Default Notes, 2=Price List, 3=Payment Profile, 4=Sales Rep (UserId), 5=Customer Type(Trade,Retail)'
                , (SELECT RoleId from aspnet_Roles where rolename = 'Consultant')
                ,'ERP System Setup'
                ,'Telesales Create Account Defaults') END
GO
-- 201810081200258_Add_SystemConfiguration_AvalaraConfiguration
IF Not EXISTS(SELECT 1 FROM System_Configuration
              WHERE SystemConfigType = N'Avalara Tax API')
                BEGIN
                INSERT[dbo].[System_Configuration]
                ([MainCategory], 
                [SubCategory], 
                [SystemConfigType], 
                [Notes],
                [SystemConfigColumn1],
                [SystemConfigColumn2], 
                [SystemConfigColumn3], 
                [SystemConfigColumn4],
                [SystemConfigColumn5], 
                [SystemConfigColumn6], 
                [SystemConfigColumn7], 
                [SystemConfigColumn8], 
                [SystemConfigColumn9],
                [SystemConfigColumn10], 
                [SystemConfigColumn11],
                [SystemConfigColumn12],
                [SystemConfigColumn13], 
                [SystemConfigColumn14],
                [DateTimeStamp],
                [RoleId]) 
                  VALUES(
                N'3rd Party Integrations',
                N'Avalara Tax API', 
                N'Avalara Tax API',
                N'1 - Apply Avalara Tax (True/False)
2 - AppName,AppVersion,MachineName,AvaTaxEnvironment
3 - AccountId
4 - LicenseKey
5 - CompanyCode
6 - LogToFile - Add log path ex - C:\Logs
7 - ProductTaxCode - Keep blank if you want to use : P0000000
8 - ProductItemCode (SKU,BuildCode,NewProductCode)
9 - DeliveryChargeTaxCode - Keep blank if you want to use : P0000000
10 - DeliveryChargeItemCode - Keep blank if you do not want to send item code for delivery charge item 
11 - DeliveryChargeItemDescription - Keep blank if you do not want to send item description for delivery charge item
12 - ShipFromLocationCode - LocationCode of your company addrees - keep blank if you want to send order delivery address
13 - TaxCalculationType (LineItem/Header)
14 - DocumentType (SalesOrder,SalesInvoice)
',
                N'false', 
                N'ExitStore,6.0,NORDEMEX,SandBox', 
                N'YOUR_ACCOUNT_ID', 
                N'YOUR_LICENSE_KEY', 
                N'talribex_Live',
                N'C:\Logs', 
                N'',
                N'SKU',
                N'', 
                N'',
                N'', 
                N'', 
                N'LineItem',
                N'SalesOrder',
                GETDATE(),
                (SELECT RoleId from aspnet_Roles where rolename = 'Consultant')) 
                END
GO
-- 201810121200258_Update_Sys_Confi_BackOfficeSystemCodes
UPDATE System_Configuration SET   
                    SystemConfigColumn8='66',
                    Notes='1=ShipCharge (fixed value), 2=ExpenseCode(ExpenseCode,3), 3=TaxLiable(TaxLiable,N), 4=VatGroup(TaxType,Y), 5=TaxType(VatGroup,O1), 6=TaxType(VatGroup,E1), 7=TaxType(VatGroup,X0), 8=Series'
                    WHERE SystemConfigType ='Back Office System Codes'
GO
-- 201810161200259_Update_Sys_Confi_PasswordValidation
UPDATE System_Configuration SET   
                    SystemConfigColumn2='^[\w0-9]{8,8}$',
                    Notes='1-Regex, 2-Regex (Used For Telesales, Maximum Length Should be 8, Because SAP Allow Maximum 8 length Password.)'
                    WHERE SystemConfigType ='Password Validation'
GO
-- 201810191200261_Update_SystemConfiguration_AvalaraConfiguration
IF Not EXISTS(SELECT 1 FROM System_Configuration
              WHERE SystemConfigType = N'Avalara Tax API' AND Notes like N'%DeliveryChargeIncluded%')
                BEGIN

                DELETE FROM System_Configuration WHERE SystemConfigType = N'Avalara Tax API'

                INSERT[dbo].[System_Configuration]
                ([MainCategory], 
                [SubCategory], 
                [SystemConfigType], 
                [Notes],
                [SystemConfigColumn1],
                [SystemConfigColumn2], 
                [SystemConfigColumn3], 
                [SystemConfigColumn4],
                [SystemConfigColumn5], 
                [SystemConfigColumn6], 
                [SystemConfigColumn7], 
                [SystemConfigColumn8], 
                [SystemConfigColumn9],
                [SystemConfigColumn10], 
                [SystemConfigColumn11],
                [SystemConfigColumn12],
                [SystemConfigColumn13], 
                [SystemConfigColumn14],
                [SystemConfigColumn15],
                [DateTimeStamp],
                [RoleId]) 
                  VALUES(
                N'3rd Party Integrations',
                N'Avalara Tax API', 
                N'Avalara Tax API',
                N'1 - Apply Avalara Tax (True/False)
2 - AppName,AppVersion,MachineName,AvaTaxEnvironment
3 - AccountId
4 - LicenseKey
5 - CompanyCode
6 - LogToFile - Add log path ex - C:\Logs
7 - ProductTaxCode - Keep blank if you want to use : P0000000
8 - ProductItemCode (SKU,BuildCode,NewProductCode)
9 - DeliveryChargeIncluded - To include delivery charges in tax calculation (True/False)
10 - DeliveryChargeTaxCode - Keep blank if you want to use : P0000000
11 - DeliveryChargeItemCode - Keep blank if you do not want to send item code for delivery charge item 
12 - DeliveryChargeItemDescription - Keep blank if you do not want to send item description for delivery charge item
13 - ShipFromLocationCode - LocationCode of your company addrees - keep blank if you want to send order delivery address
14 - TaxCalculationType (LineItem/Header)
15 - DocumentType (SalesOrder,SalesInvoice)
',
                N'False', 
                N'ExitStore,6.0,NORDEMEX,SandBox', 
                N'YOUR_ACCOUNT_ID', 
                N'YOUR_LICENSE_KEY', 
                N'talribex_Live',
                N'C:\Logs', 
                N'',
                N'SKU',
                N'False',
                N'', 
                N'',
                N'', 
                N'', 
                N'LineItem',
                N'SalesOrder',
                GETDATE(),
                (SELECT RoleId from aspnet_Roles where rolename = 'Consultant')) 
                END
GO
-- 201810221200262_Add_Row_Service_Config_for_UpdateProductSalesScore_NORDEMEXDeleteErrorLog
Insert Into Service_Configuration 
                    (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,
                    LoggingEnabled,IntervalMinutes,Flag,Alert,FetchRecordsByTypeFlag)
                    Values
                    ('NORDEMEXTasks','UpdateProductSalesScore',0,14,GETDATE(),0,GETDATE(),0,720,'I',0,'D')
GO
Insert Into Service_Configuration (ServiceType,ServiceName,Enabled,PurgeNoOfDays,
                    DateTimeStamp,UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes,Flag,IntervalHours,Alert,FetchRecordsByTypeFlag)
                    Values
                    ('NORDEMEXTasks','NORDEMEXDeleteErrorLog',0,14,GETDATE(),0,GETDATE(),0,0,'T','24:00',0,'D')
GO
-- 201810221200262_SystemConfiguration_AddB2COnlyConfigAvalara
IF Not EXISTS(SELECT 1 FROM System_Configuration
              WHERE SystemConfigType = N'Avalara Tax API' AND Notes like N'%DeliveryChargeDetails%')
                BEGIN

                DELETE FROM System_Configuration WHERE SystemConfigType = N'Avalara Tax API'

                INSERT[dbo].[System_Configuration]
                ([MainCategory], 
                [SubCategory], 
                [SystemConfigType], 
                [Notes],
                [SystemConfigColumn1],
                [SystemConfigColumn2], 
                [SystemConfigColumn3], 
                [SystemConfigColumn4],
                [SystemConfigColumn5], 
                [SystemConfigColumn6], 
                [SystemConfigColumn7], 
                [SystemConfigColumn8], 
                [SystemConfigColumn9],
                [SystemConfigColumn10], 
                [SystemConfigColumn11],
                [SystemConfigColumn12],
                [SystemConfigColumn13],
                [DateTimeStamp],
                [RoleId]) 
                  VALUES(
                N'3rd Party Integrations',
                N'Avalara Tax API', 
                N'Avalara Tax API',
                N'1 - ApplyAvalaraTax (True/False)
2 - CollectTax (All/B2COnly)
3 - AppName,AppVersion,MachineName,AvaTaxEnvironment
4 - AccountId
5 - LicenseKey
6 - CompanyCode
7 - LogToFile - Add log path ex - C:\Logs
8 - ProductTaxCode - Keep blank if you want to use : P0000000
9 - ProductItemCode (SKU/BuildCode/NewProductCode)
10 - DeliveryChargeDetails (Included(True/False),TaxCode(Keep blank if you want to use : P0000000),ItemCode,ItemDescription)
11 - ShipFromLocationCode - LocationCode of your company addrees - keep blank if you want to send order delivery address
12 - TaxCalculationType (LineItem/Header)
13 - DocumentType (SalesOrder/SalesInvoice)
',
                N'False', 
                N'All', 
                N'ExitStore,6.0,NORDEMEX,SandBox', 
                N'YOUR_ACCOUNT_ID', 
                N'YOUR_LICENSE_KEY', 
                N'talribex_Live',
                N'C:\Logs', 
                N'',
                N'SKU',
                N'False',
                N'', 
                N'LineItem',
                N'SalesOrder',
                GETDATE(),
                (SELECT RoleId from aspnet_Roles where rolename = 'Consultant')) 
                END
GO
-- 201810221200262_Update_SystemConfiguration_AuthorizeNet_Add_Surcharge
if Exists (Select * from System_Configuration where SystemConfigType ='AuthorizeNetPayment' and 
                    (SystemConfigColumn5 is null OR SystemConfigColumn5 = ''))
                    BEGIN
	                    update System_Configuration set SystemConfigColumn5 = '0', Notes='1-APILOGINID, 2-TRANSACTIONKEY, 3-Mode(Test/Live), 4-Transfer Bill-to from Authorize.net(true/false), 5-Surcharge'	
	                     where SystemConfigType ='AuthorizeNetPayment' 
                    END
GO
-- 201810241200263_Add_SystemConfiguration_Ziptastic_API
IF Not EXISTS(SELECT 1 FROM System_Configuration
              WHERE SystemConfigType = N'Ziptastic API')
                BEGIN
                INSERT[dbo].[System_Configuration]
                ([MainCategory], 
                [SubCategory], 
                [SystemConfigType], 
                [Notes],
                [SystemConfigColumn1],
                [SystemConfigColumn2], 
                [SystemConfigColumn3], 
                [SystemConfigColumn4],
                [SystemConfigColumn5], 
                [SystemConfigColumn6], 
                [SystemConfigColumn7], 
                [SystemConfigColumn8], 
                [SystemConfigColumn9],
                [SystemConfigColumn10], 
                [SystemConfigColumn11],
                [SystemConfigColumn12],
                [SystemConfigColumn13], 
                [SystemConfigColumn14],
                [DateTimeStamp],
                [RoleId]) 
                  VALUES(
                N'3rd Party Integrations',
                N'Ziptastic API', 
                N'Ziptastic API',
                N'1 - API URL, 2 - API Key (for free version this should be empty), Free API URL : https://ziptasticapi.com/ and Paid Service URL : https://zip.getziptastic.com/v3/US/' ,
                N'https://ziptasticapi.com/', 
                N'', 
                N'', 
                N'', 
                N'',
                N'', 
                N'',
                N'',
                N'', 
                N'',
                N'', 
                N'', 
                N'',
                N'',
                GETDATE(),
                (SELECT RoleId from aspnet_Roles where rolename = 'Consultant')) 
                END
GO
-- 201810311200264_Move_SysConfig_B2CAnonymousUseAccount_To_BasicSettings
If Exists (Select * from System_Configuration where SystemConfigType = 'B2CAnonymUserAccount')
                BEGIN
	                Update System_Configuration set MainCategory ='System',
	                SubCategory ='Basic Settings',
                    DateTimeStamp = GETDATE()
					where SystemConfigType='B2CAnonymUserAccount'
                END
GO
-- 201811021200266_Update_System_Configuration_OrderConfiguration
UPDATE System_Configuration SET   
                    SystemConfigColumn2='false',
                    Notes='1 - Credit Card Payment Amount to be based Supply Quantity (True/False) 
2 - Display Vat (True/False)'
                    WHERE SystemConfigType ='OrderConfiguration'
GO
-- 201811121200260_Add_Update_Row_Sys_Config_DisplayProductCodeAndBrand
Update System_Configuration set SystemConfigColumn4 ='false,false',SystemConfigColumn5='false,false',
                    Notes='1=ListingPageView (Grid/List/Narrow)'+CHAR(13)+'
					2=genericProductsOnly (true/false)'+CHAR(13)+ '
					3=Display Add To Cart Button if Product variance.  (true/false)'+CHAR(13)+'
                    4=Display Product Code B2B,B2C (true/false)'+CHAR(13)+'
                    5=Display Brand Name B2B,B2C (true/false)'
                    where SystemConfigType='ProductListing' and MainCategory ='Page Settings' and SubCategory='Listing Page Settings'
GO
Update System_Configuration set SystemConfigColumn7='false,false',
				Notes = '1 = Display Recently View Product(true/false),'+CHAR(13)+'
						 2 = Display Best Selling Brand Product(true/false),'+CHAR(13)+'
						 3 = Recently View Product Count,'+CHAR(13)+'
						 4 = Single product variation active quantity set to one(true/false).'+CHAR(13)+'
                         5 = Display UpSell product (true/false)'+CHAR(13)+'
                         6 = Display You May Also Like Product (true/false)'+CHAR(13)+'
						 7 = Display Product Code B2B,B2C (true/false)'
						 where SystemConfigType='ProductPage' and MainCategory='Page Settings' and SubCategory='Product Detail Page Settings'
GO
-- 201811171200266_Add_Telesales_Configuration
IF Not EXISTS(SELECT 1 FROM System_Configuration
              WHERE SystemConfigType = N'TeleSalesConfiguration')
                BEGIN
                INSERT[dbo].[System_Configuration]
                ([MainCategory], 
                [SubCategory], 
                [SystemConfigType], 
                [Notes],
                [SystemConfigColumn1],
                [DateTimeStamp],
                [RoleId]) 
                  VALUES(
                N'Tele Sales',
                N'Configuration', 
                N'TeleSalesConfiguration',
                N'1=Item code of cancelled order line (amend order)' ,
                N'CANCELLED-LINE',
                GETDATE(),
                (SELECT RoleId from aspnet_Roles where rolename = 'Consultant')) 
                END
GO
UPDATE System_Configuration 
                  SET SystemConfigColumn1='CANCELLED-LINE', SystemConfigColumn2 ='',
                  Notes='1=Item code of cancelled order line (amend order)'
                  Where SystemConfigType='TeleSalesConfiguration'
GO
IF Not EXISTS(SELECT 1 FROM System_Configuration
              WHERE SystemConfigType = N'LicencedFieldSales')
                BEGIN
                INSERT[dbo].[System_Configuration]
                ([MainCategory], 
                [SubCategory], 
                [SystemConfigType], 
                [Notes],
                [SystemConfigColumn1],
                [DateTimeStamp],
                [RoleId]) 
                  VALUES(
                N'Field Sales',
                N'Configuration', 
                N'LicencedFieldSales',
                N'1=Field Sales Max.Users ' ,
                N'5',
                GETDATE(),
                (SELECT RoleId from aspnet_Roles where rolename = 'Consultant')) 
                END
GO
IF Not EXISTS(SELECT 1 FROM System_Configuration
              WHERE SystemConfigType = N'LicencedTeleSales')
                BEGIN
                INSERT[dbo].[System_Configuration]
                ([MainCategory], 
                [SubCategory], 
                [SystemConfigType], 
                [Notes],
                [SystemConfigColumn1],
                [DateTimeStamp],
                [RoleId]) 
                  VALUES(
                N'Tele Sales',
                N'Configuration', 
                N'LicencedTeleSales',
                N'1=Tele Sales Max.Users ' ,
                N'5',
                GETDATE(),
                (SELECT RoleId from aspnet_Roles where rolename = 'Consultant')) 
                END
GO
-- 201812141200269_Update_Sys_Config_Notes_DisplayProductGenericCode
Update System_Configuration set
                    Notes='1=ListingPageView (Grid/List/Narrow)'+CHAR(13)+'
					2=genericProductsOnly (true/false)'+CHAR(13)+ '
					3=Display Add To Cart Button if Product variance.  (true/false)'+CHAR(13)+'
                    4=Display Product Generic Code B2B,B2C (true/false)'+CHAR(13)+'
                    5=Display Brand Name B2B,B2C (true/false)'
                    where SystemConfigType='ProductListing' and MainCategory ='Page Settings' and SubCategory='Listing Page Settings'
GO
-- 201812181200264_Remove_Customer_Type_HomePage
Update WebContent set CustomerTypeId = (select CustomerTypeId from Customer_Type where Code='N/A')
                where CustomerTypeId in (select CustomerTypeId from Customer_Type where Code='HomePage')
GO
-- 201812201200270_Update_Service_Configuration_GoogleMaps
UPDATE System_Configuration 
                  SET MainCategory='3rd Party Integrations',
                  SubCategory='Google Map API' WHERE 
                  SystemConfigType ='GoogleMaps'
GO
-- 201812311200271_Update_Row_Sys_Config_GoogleMaps_CountryList
update System_Configuration set SystemConfigColumn6 ='uk',SystemConfigColumn7 ='25',
                    Notes='1=show map or not (true/false),'+CHAR(13)+
	                      '2=google maps api key,'+CHAR(13)+
	                      '3=default latitude,'+CHAR(13)+
	                      '4=default longitude,'+CHAR(13)+
	                      '5=media path'+CHAR(13)+
                          '6=Allow comma separated countries 2 digit ISO code (uk,us)'+CHAR(13)+
	                      '7=Display resellers within X Miles'
                     where SystemConfigType='GoogleMaps'
GO
-- 201901031200270_Update_Sys_Config_BasketPage_DisplayLowStockMessage
update System_Configuration set SystemConfigColumn7='false',Notes='1 - DisplayTotalItemsOrQuantity (TotalItems/TotalQuantity)  2 - DisplaySaveOrderButton (true/false)  3 - DisplayEstimatedDeliveryOption (true/false)  4 - DisplayCustomStockLabel(true/false)  5 - DisplayCancelOrderButton (true/false)  6 - DisplayDiscountCodeOption (true/false)  7 - DisplayLowStockMessage (true/false)' where SystemConfigType='BasketPage'
GO
-- 201901031200271_Update_Config_CreatePriceConfiguration
Update System_Configuration set SystemConfigColumn1=SystemConfigColumn2,SystemConfigColumn2=null,Notes='1 = No of days to purge customer price records if they did not used system'
                  where SystemConfigType='CreatePriceConfiguration'
GO
-- 201901031200272_Add_Row_Sys_Config_Sap_DiscountCodes
IF NOT EXISTS (SELECT * FROM System_Configuration where SystemConfigType='Assign SapB1 Discount Codes')
                INSERT INTO System_Configuration (
                    SystemConfigType,
                    SystemConfigColumn1,
                    Notes,
                    DateTimeStamp)
                VALUES('Assign SapB1 Discount Codes',
                       'false',
                       '1 = Assign Order Discount to Freight Charge Codes in SAP (True/False) 
                        2 = SAP Freight Charge Code (Discount)
                        3 = DiscountVatGroup = (O1)
                        4 = DiscountTaxPercentage = 20.00',
                       GETDATE())
GO
-- 201901091200273_Add_Sys_Config_OrderConfiguration_Tax_And_SupplyProduct
If Not Exists (Select * from System_Configuration where SystemConfigType='OrderConfiguration')
                    BEGIn
                    Insert into System_Configuration (SystemConfigType,MainCategory,SubCategory,SystemConfigColumn1,SystemConfigColumn2,RoleId,DateTimeStamp,Notes)
                    Values ('OrderConfiguration','Order Settings','Configuration','false','false',
                    (Select Top 1 RoleId from aspnet_Roles where RoleName='Administrator'),GETDATE(),'
                    1 - Credit Card Payment Amount to be based Supply Quantity (true/false)'+CHAR(13)+'
                    2 - Display Vat/Tax (true/false)')
                    END
                    
GO
-- 201901091200274_Update_Sys_Config_ShippingSettings_Delivery_charge_calculation
update System_Configuration set SystemConfigColumn3 = 'OrderGoodsValue',
 Notes='1 - PostCodeValidation (true/false)'+CHAR(13)+'
2 - MultipleShipTo (true/false)'+CHAR(13)+'
3 - Calculate DeliveryCharge Based on (' +CHAR(13)+ '
	3.1 - OrderGoodsValue ' +CHAR(13)+ '
	3.2 - OrderTotalValue = OrderGoodsValue + OrderVatValue ' +CHAR(13)+ '
	3.3 - PaymentGoodsValue ' +CHAR(13)+ '
	3.4 - PaymentTotalValue = PaymentGoodsValue + PaymentVatValue) '+CHAR(13)+'
4 - CarrierServiceSelection (radio/dropdown) '+CHAR(13)+'
5 - (true/false) Display customer specific delivery options'
where SystemConfigType = 'ShippingSettings'
GO
-- 201901181200275_Update_WebContent_TopHeader_GetReviewWidget
DECLARE @oldContent NVARCHAR(max);
DECLARE @newContent NVARCHAR(max);
SET @oldContent = (Select Content from WebContent where ContentType=1 and Area = 1)
SET @newContent = (Select REPLACE(@oldContent, 'GetReviewWidget()', 'reviewsWidget'))

Update WebContent Set Content = @newContent
where ContentType=1 and Area = 1
GO
-- 201901191200272_Add_System_Configuration_OrderSummaryConfiguration
IF Not EXISTS(SELECT 1 FROM System_Configuration
                WHERE SystemConfigType = N'Order Summary Display')
                BEGIN
                INSERT[dbo].[System_Configuration]
                ([MainCategory], 
                [SubCategory], 
                [SystemConfigType], 
                [Notes],
                [SystemConfigColumn1],
                [SystemConfigColumn2], 
                [SystemConfigColumn3], 
                [SystemConfigColumn4],
                [SystemConfigColumn5], 
                [SystemConfigColumn6], 
                [SystemConfigColumn7], 
                [SystemConfigColumn8], 
                [SystemConfigColumn9],
                [SystemConfigColumn10], 
                [SystemConfigColumn11],
                [SystemConfigColumn12],
                [SystemConfigColumn13], 
                [SystemConfigColumn14],
                [DateTimeStamp],
                [RoleId]) 
                  VALUES(
                N'Page Settings', 
                N'My Account Page',
                N'Order Summary Display',
                N'1 - Copy Order (True/False),
2 - Tracking (True/False)
',
                N'false', 
                N'false', 
                N'', 
                N'', 
                N'',
                N'', 
                N'',
                N'',
                N'', 
                N'',
                N'', 
                N'', 
                N'',
                N'',
                GETDATE(),
                (SELECT RoleId from aspnet_Roles where rolename = 'Administrator')) 
                END
GO
-- 201901281200276_Add_Column_All_Countries_AddressValidation
update System_Configuration set SystemConfigColumn1 = null, Notes = '2 - MultipleShipTo (true/false)    3 - Calculate DeliveryCharge Based on (     3.1 - OrderGoodsValue      3.2 - OrderTotalValue = OrderGoodsValue + OrderVatValue      3.3 - PaymentGoodsValue      3.4 - PaymentTotalValue = PaymentGoodsValue + PaymentVatValue)     4 - CarrierServiceSelection (radio/dropdown)     5 - (true/false) Display customer specific delivery options',DateTimeStamp = GETDATE() where SystemConfigType = 'ShippingSettings'
GO
-- 201902051200273_Add_Sys_Config_ShowGenericDescription
Update System_Configuration set SystemConfigColumn6 ='false',Notes = '1-ListingPageView (List/Narrow/Grid)'+CHAR(13)+'2-GenericProductsOnly (true/false)'+CHAR(13)+'3-Search_DisplayAllFilters (true/false)'+CHAR(13)+'4-Display Product Generic Code B2B,B2C (comma seprated value - true/false)'+CHAR(13)+'5-Display Brand Name B2B,B2C (comma seprated value - true/false)'+CHAR(13)+' 6-Display Product Generic Description(true/false)',DateTimeStamp= GETDATE() where SystemConfigType='ProductListing'
GO
-- 201902061200073_Add_SystemConfiguration_FieldSalesPriceListChoice
IF Not EXISTS(SELECT 1 FROM System_Configuration
              WHERE SystemConfigType = N'Field Sales Choice of Price List')
                BEGIN
                INSERT[dbo].[System_Configuration]
                ([MainCategory], 
                [SubCategory], 
                [SystemConfigType], 
                [Notes],
                [SystemConfigColumn1],
                [SystemConfigColumn2], 
                [SystemConfigColumn3], 
                [SystemConfigColumn4],
                [SystemConfigColumn5], 
                [DateTimeStamp], 
                [SystemConfigColumn6], 
                [SystemConfigColumn7], 
                [SystemConfigColumn8], 
                [SystemConfigColumn9],
                [SystemConfigColumn10], 
                [SystemConfigColumn11],
                [SystemConfigColumn12],
                [SystemConfigColumn13], 
                [SystemConfigColumn14],
                [SystemConfigColumn15],
                [RoleId]) 
                  VALUES(
                N'Field Sales',
                N'Configuration', 
                N'Field Sales Choice of Price List',
                N'1 - Allow Operator to select Price List in fieldsales Screen (True/False)
2 - Choose from All Price Lists or From a selection (All/Selection)
3 - Selected Prices Lists seperated by comma, eg. PriceList1,PriceList2,PriceList5
4 - Default Selected Price List',
                N'false', 
                N'Selection', 
                N'PriceList1,PriceList2,PriceList5', 
                N'PriceList1', 
                NULL,
                GETDATE(), 
                NULL,
                NULL,
                NULL,
                NULL, 
                NULL,
                NULL,
                NULL, 
                NULL,
                NULL,
                NULL,
                (SELECT RoleId from aspnet_Roles where rolename = 'Consultant')) END
GO
-- 201902191200074_Update_SystemConfiguration_Notes_Ziptastic_API
update System_Configuration set Notes='1 - API URL'+Char(13)+'Free API URL: https://zip.getziptastic.com/v2/'+CHAR(13)+'Paid API URL: https://zip.getziptastic.com/v3/'+CHAR(13)+'2 - API Licence Key (for free version this should be empty)' where SystemConfigType='Ziptastic API'
GO
-- 201903071200076_Update_Top_Header
Update WebContent 
                  set Content = REPLACE(Content, '@Html.HiddenFor(m => m.ciphertext)', '')
                  where Area=1 and ContentType=1
GO
-- 201903091200077_Update_SystemConfiguration_ShippingSettings
UPDATE System_Configuration SET SystemConfigColumn1='1000',
Notes='1 - Quantity Limit of Maximum Order(1000)'  + CHAR(13) + '2 - MultipleShipTo (true/false)' + CHAR(13) +'3 - Calculate DeliveryCharge Based on (' + CHAR(13) + '   3.1 - OrderGoodsValue' + CHAR(13) +'   3.2 - OrderTotalValue = OrderGoodsValue + OrderVatValue'+ CHAR(13) +'   3.3 - PaymentGoodsValue'+ CHAR(13) +'   3.4 - PaymentTotalValue = PaymentGoodsValue + PaymentVatValue)'+ CHAR(13) +'4 - CarrierServiceSelection (radio/dropdown)'+ CHAR(13) +'5 - (true/false) Display customer specific delivery options'
WHERE SystemConfigType = 'ShippingSettings' AND MainCategory='Shipping Settings' AND SubCategory = 'Configuration'
GO
-- 201903251200078_Update_SystemConfiguration_ProductListing
UPDATE System_Configuration SET SystemConfigColumn7='false',
Notes='1-ListingPageView (List/Narrow/Grid)' + CHAR(13) + '2-GenericProductsOnly (true/false)' + CHAR(13) + '3-Search_DisplayAllFilters (true/false)' + CHAR(13) + '4-Display Product Generic Code B2B,B2C (comma seprated value - true/false)' + CHAR(13) + '5-Display Brand Name B2B,B2C (comma seprated value - true/false)' + CHAR(13) + '6-Display Product Generic Description(true/false)' + CHAR(13) + '7-Display Collapsible Filter Options(true/false)'
WHERE SystemConfigType = 'ProductListing' AND MainCategory='Page Settings' AND SubCategory = 'Listing Page Settings'
GO
-- 201903291200079_Update_SystemConfiguration_NORDEMEXWebServiceUrls
UPDATE System_Configuration SET SystemConfigColumn4 ='http://www.licensing-demo.example/NORDEMEX.Licence.WebServices/LicenceService.asmx' WHERE SystemConfigType='NORDEMEXWebServiceUrls'
GO
-- 201904191200080_Add_SystemConfiguration_DisplayRandomFeatureProducts
IF NOT EXISTS(SELECT 1 FROM System_Configuration WHERE SystemConfigType = N'DisplayRandomFeatureProducts')
BEGIN
    INSERT[dbo].[System_Configuration](
	[MainCategory], 
    [SubCategory], 
    [SystemConfigType], 
    [Notes],
    [SystemConfigColumn1],
    [DateTimeStamp],
    [RoleId]) 
VALUES(
    N'Page Settings',
    N'Home Page Settings', 
    N'Display Random Feature Products',
    N'1 - Display Random Feature Products on Homepage (True/False)',
    N'false',
    GETDATE(),
    (SELECT RoleId from aspnet_Roles where rolename = 'Consultant')) 
END
GO
-- 201904191200080_Update_Sys_Config_ListingDisplayOptions_Colour_Variation_And_FilterItemAsSize
Update System_Configuration set SystemConfigColumn8='false',SystemConfigColumn9='Teeth,Grade', Notes = '1-ListingPageView (List/Narrow/Grid)'+CHAR(13)+'2-GenericProductsOnly (true/false)'+CHAR(13)+'3-Search_DisplayAllFilters (true/false)'+CHAR(13)+'4-Display Product Generic Code B2B,B2C (comma seprated value - true/false)'+CHAR(13)+'5-Display Brand Name B2B,B2C (comma seprated value - true/false)'+CHAR(13)+'6-Display Product Generic Description(true/false)'+CHAR(13)+'7-Display Collapsible Filter Options(true/false)'+CHAR(13)+'8-Display Colour Variation (true/false)'+CHAR(13)+'9-Teeth,Grade comma seprated FilterTypeDescription'
                    where SystemConfigType='ProductListing'
GO
Insert into System_Configuration 
(SystemConfigType,SystemConfigColumn1,SystemConfigColumn2,SystemConfigColumn3,DateTimeStamp,Notes,MainCategory,SubCategory,RoleId)
  Values ('AddtoBasketOutOfStock','false','#F4E900','#05161c',GETDATE(),'1-Change button Color & Text when Product Out of Stock (true/false)'+CHAR(13)+'2-Button Color hexcode (#F4E900)'+CHAR(13)+'3-Button Text Color hexcode (#05161c)'
,'Page Settings','Product Detail Page Settings',(Select top 1 RoleId from aspnet_Roles where RoleName='Administrator'))
GO
-- 201904251200081_Update_Sys_Config_OrderConfirmation_And_Display_Stock
update System_Configuration set SystemConfigColumn4 = 'false',
                    Notes='1-Logo Name(full name with extension)'+CHAR(13)+'2-Logo Height (in pixel)'+CHAR(13)+'3-Logo Width (in pixel)'+CHAR(13)+'4-Display Stock in Product Column(true/false)'
                    where SystemConfigType='OrderConfirmation'
GO
update System_Configuration set SystemConfigColumn4 = 'false',
                    Notes='1-Display Columns in OrderEmail(ProductName/ProductDescription/Both)'+CHAR(13)+'2-Free Stock Display (true/false), 3'+CHAR(13)+'Send Mail(receipt of payment/creation of order)'+CHAR(13)+'4-Display Stock in Product Column(true/false)'
                    where SystemConfigType='OrderConfirmationDisplay'
GO
-- 201905031200081_Update_Sys_Config_OrderConfiguration_And_DisplayStock
update System_Configuration set SystemConfigColumn4 = 'false',
                    Notes='1-Logo Name(full name with extension)'+CHAR(13)+'2-Logo Height (in pixel)'+CHAR(13)+'3-Logo Width (in pixel)'+CHAR(13)+'4-Display Stock in Product Column(true/false)'
                    where SystemConfigType='OrderConfirmation' And MainCategory='Order Settings' And SubCategory='Print Order'
GO
update System_Configuration set SystemConfigColumn4 = 'false',
                    Notes='1-Display Columns in OrderEmail(ProductName/ProductDescription/Both)'+CHAR(13)+'2-Free Stock Display (true/false), 3'+CHAR(13)+'Send Mail(receipt of payment/creation of order)'+CHAR(13)+'4-Display Stock in Product Column(true/false)'
                    where SystemConfigType='OrderConfirmationDisplay' And MainCategory='Order Settings' And SubCategory='Email'
GO
-- 201905141200082_Update_Sys_Config_PriceConfiguration_RRP_PriceList
update System_Configuration set SystemConfigColumn10='Trade Prices',
                    SystemConfigColumn11='Cost Prices',SystemConfigColumn12='Retail Prices', 
                    Notes='1-Show Retail Price Without AddtoBasket (true/false)'+CHAR(13)+'2-Replace Zero Prices (true/false)'+CHAR(13)+'3-Display PriceList and Sales Price labels (true/false)'+CHAR(13)+'4-PriceList Price Label'+CHAR(13)+'5-Sales Price Label'+CHAR(13)+'6-Show RRP Price (true/false - applied for login/logout both)'+CHAR(13)+'7-RRP Price Label'+CHAR(13)+'8-Show POR Percentage (true/false - applied for login/logout both)'+CHAR(13)+'9-POR Percentage Label'+CHAR(13)+'10-Trade price list name'+CHAR(13)+'11-Cost price list name'+CHAR(13)+'12-Retail price list name'
                    where SystemConfigType='PriceConfiguration'
GO
-- 201905151200083_Update_Sys_Config_Media_Size_DefaultImagePath
Update System_Configuration set SystemConfigColumn6='true', SystemConfigColumn7 = '/Content/img/default.png',
                    Notes='1-Thumb Image (85*85)'+CHAR(13)+'2-Small Image (100*100)'+CHAR(13)+'3-Mediam Image (200*200)'+CHAR(13)+'4-Large Image (300*300)'+CHAR(13)+'5-XLarge Image (500*500)'+CHAR(13)+'6-Display Default Image'+CHAR(13)+'7-Default Image Path'
                    where SystemConfigType='Media Sizes'
GO
-- 201905211200083_Update_Sys_Config_OrderSetting_PrintOrder
Update System_Configuration set SystemConfigColumn1 = '/Content/img/default.png',
                    Notes='1-Logo Path(eg. /All_Media/TestFolder/logo.png)'+CHAR(13)+'2-Logo Height (in pixel)'+CHAR(13)+'3-Logo Width (in pixel)'+CHAR(13)+'4-Display Stock in Product Column(true/false)'
                    where MainCategory='Order Settings' AND SubCategory='Print Order' AND
					SystemConfigType='OrderConfirmation'
GO
-- 201905221200075_Add_SystemConfiguration_CustomOrderType
-- (without its UPDATE from ECommerce_Control.BOOrderTypeId, the column its next statement drops)
INSERT[dbo].[System_Configuration]
                ([MainCategory], 
                [SubCategory], 
                [SystemConfigType], 
                [Notes],
                [SystemConfigColumn1],
                [SystemConfigColumn2], 
                [SystemConfigColumn3], 
                [SystemConfigColumn4],
                [SystemConfigColumn5], 
                [SystemConfigColumn6], 
                [SystemConfigColumn7], 
                [SystemConfigColumn8], 
                [SystemConfigColumn9],
                [SystemConfigColumn10], 
                [SystemConfigColumn11],
                [SystemConfigColumn12],
                [SystemConfigColumn13], 
                [SystemConfigColumn14],
                [DateTimeStamp],
                [RoleId]) 
                  VALUES(
                N'ERP System Setup', 
                N'SAP B1 Integration',
                N'BackOfficeOrderType',
                N'1 - Ecommerce,
2 - Field Sales,
3 - Tele Sales,
4 - Amazon,
5 - Ebay,
6 - ERP Order (API order)
',
                N'0', 
                N'0', 
                N'0', 
                N'0', 
                N'0',
                N'0', 
                N'',
                N'',
                N'', 
                N'',
                N'', 
                N'', 
                N'',
                N'',
                GETDATE(),
                (SELECT RoleId from aspnet_Roles where rolename = 'Administrator'))
GO
-- 201905281200085_Update_SysConfig_MyAccountCategoryDisplay_AddressChangeSendEmail
UPDATE System_Configuration SET
	SystemConfigColumn11 = 'true,false',
	Notes = 'Data Elements Format :Show on B2C (true/false), Show on B2B(true/false)' + CHAR(13) + 'Example : true,false' + CHAR(13) + '1 - Change User Password' + CHAR(13) + '2 - Change Billing Address' + CHAR(13) + '3 - Change Shipping Address' + CHAR(13) + '4 - Store Credits' + CHAR(13) + '5 - Saved Orders' + CHAR(13) + '6 - View My Orders' + CHAR(13) + '7 - View My Invoices' + CHAR(13) + '8 - View Orders -> Allocation Qty' + CHAR(13) + '9 - View External ERP Orders' + CHAR(13) + '10 - View Account Number' + CHAR(13) + '11 - Send Email for Address Changes',
	DateTimeStamp = GETDATE()
WHERE MainCategory='Page Settings' AND SubCategory='My Account Page' AND SystemConfigType='My Account Category Display'
GO
-- 201906041200086_Add_WebContent_EmailTemplate_ChangeAddress
IF NOT EXISTS (SELECT * FROM WebContent WHERE ContentType = 25 and ItemDescription ='Change Address')
                    BEGIN
                    INSERT [dbo].[WebContent] (
	                    [ContentType], 
	                    [Area], 
	                    [ItemId], 
	                    [Content], 
	                    [Active], 
	                    [BranchNumber], 
	                    [ItemDescription], 
	                    [ItemType], 
	                    [SortOrder], 
	                    [DocumentName], 
	                    [CustomerTypeId], 
	                    [PageAccess])
                    VALUES (25, 
		                    1, 
		                    0,
		                    N'<html><body><table width=~750~border=~0~>
                    <caption><strong> @SubjectText </strong></caption>
                    <tr><td width=~238~></td><td width=~502~></td></tr>
                    <tr><td>User Name</td><td><strong> @Username </strong></td></tr>
                    <tr><td>Email Address</td><td><strong> @EmailAddress </strong></td></tr>
                    <tr><td>&nbsp;</td><td>&nbsp;</td></tr>
                    <tr><td>@LabelContactName</td><td><strong> @ContactName </strong></td></tr>
                    <tr><td>@LabelCompanyName</td><td><strong> @CompanyName </strong></td></tr>
                    <tr><td>&nbsp;</td><td>&nbsp;</td></tr>
                    <tr><td>@LabelTelephoneNumber</td><td><strong> @TelePhoneNumber </td></tr>
                    <tr><td>Fax Number</td><td><strong> @FaxNumber </strong></td></tr>
                    <tr><td>Mobile Number</td><td><strong> @MobileNumber </strong></td></tr>
                    <tr><td>&nbsp;</td><td>&nbsp;</td></tr>
                    <tr><td></td><td><strong>New Address Details</strong></td></tr>
                    <tr><td>&nbsp;</td><td>&nbsp;</td></tr>
                    <tr><td>Address</td><td><strong> @CompanyAddress1 </strong></td></tr>
                    <tr><td>&nbsp;</td><td><strong> @CompanyAddress2 </strong></td></tr>
                    <tr><td>&nbsp;</td><td><strong> @CompanyAddress3 </strong></td></tr>
                    <tr><td>Town</td><td><strong> @Town </td></tr>
                    <tr><td>County</td><td><strong> @County </strong></td></tr>
                    <tr><td>Post Code</td><td><strong> @PostCode </strong></td></tr>
                    <tr><td>Country</td><td><strong> @CountryName </strong></td></tr>
                    <tr><td>&nbsp;</td><td>&nbsp;</td></tr></br>
                    </table><pre style=~font-family: Times New Roman; font-size: 16px;~> @MessageText </pre>
                    </body></html>', 
		                    1, 
		                    1, 
		                    N'Change Address', 
		                    N'E', 
		                    0, 
		                    N'Change Address', 
		                    0, 
		                    N'All')
                    END
GO
-- 201906041200087_Update_SystemConfiguration_TelesalesConfiguration
UPDATE System_Configuration SET
		SystemConfigColumn2 = 'true',
		Notes = '1 - Item code of cancelled order line (amend order)' + CHAR(13) + '2 - Send Order Confirmation Email(true/false)',
		DateTimeStamp = GETDATE()
WHERE SystemConfigType = 'TeleSalesConfiguration' AND MainCategory = 'Tele Sales' AND SubCategory = 'Configuration'
GO
-- 201906131200089_Update_SystemConfiguration_TelesalesConfiguration_DeliveryLimit
UPDATE System_Configuration SET
		SystemConfigColumn3 = '40',
        RoleId = (SELECT RoleId from aspnet_Roles where rolename = 'Consultant'),
		Notes = '1 - Item code of cancelled order line (amend order),
2 - Send Order Confirmation Email(true/false),
3 - Delivery instructions length',
		DateTimeStamp = GETDATE()
WHERE SystemConfigType = 'TeleSalesConfiguration' AND MainCategory = 'Tele Sales' AND SubCategory = 'Configuration'
GO
-- 201906131200090_Update_Configuration_CheckoutConfiguration
Update System_Configuration set SystemConfigColumn5 = '40', 
                  RoleId = (SELECT RoleId from aspnet_Roles where rolename = 'Administrator'),
                  Notes = N'1 - Checkout CustomerOrderRef Mandatory  (true/false) 
2 - Hide delivery date (true/false)
3 - Hide Delivery Option (true/false) 
4 - Allow Delivery address as BillingAddress,ShippingAddress,CollectionAddress,AlternativeAddress (true/false,true/false,true/false,true/false)
5 - Delivery instructions length'
		        where SystemConfigType ='CheckoutPage'
GO
-- 201906131200091_Update_DVLA_SystemConfiguration
Update System_Configuration
  SET SystemConfigColumn1 = SystemConfigColumn3,
  SystemConfigColumn2 = 'https://api.vehiclesmart.com',
  SystemConfigColumn3 = SystemConfigColumn1,
  SystemConfigColumn4 = SystemConfigColumn2,
  NOTES = '1 = Use DVLA (true/false),
2 = Api URL,
3 = Api Key,
4 = Types Of Goods'
  WHERE SystemConfigType='DVLA Search'
GO
-- 201906221200090_Update_SystemConfiguration_CheckoutPageNotes
UPDATE System_Configuration SET
	Notes = '1 = Checkout CustomerOrderRef Mandatory  (true/false)' + CHAR(13) + '2 = Hide delivery date (true/false)' + CHAR(13) + '3 = Hide Delivery Option (true/false)' + CHAR(13) + '4 = true,true,true,true  Display as Shipping address  (true/false)  Billing Address  Shipping Address  Collection Address  Alternative Address' + CHAR(13) + '5 = Hide Shipping Fields (ShipToContact,ShipToCompany,ShipToTelephone) (true/false)'
WHERE MainCategory = 'Page Settings' AND SubCategory = 'Checkout Page' And SystemConfigType = 'CheckoutPage'
GO
UPDATE System_Configuration SET
	Notes = '1 = Item code of cancelled order line (amend order)' + CHAR(13) + '2 = Hide Shipping Fields (ShipToContact,ShipToCompany,ShipToTelephone) (true/false)'
WHERE MainCategory = 'Tele Sales' AND SubCategory = 'Configuration' And SystemConfigType = 'TeleSalesConfiguration'
GO
-- 201906241200094_Update_SystemConfiguration_CheckoutPage_TelesalesConfiguration
UPDATE System_Configuration SET 
SystemConfigColumn6 = 'true',
Notes = '1 - Checkout CustomerOrderRef Mandatory  (true/false)' + CHAR(13) + '2 - Hide delivery date (true/false)' + CHAR(13) + '3 - Hide Delivery Option (true/false)' + CHAR(13) + '4 - Allow Delivery address as BillingAddress,ShippingAddress,CollectionAddress,AlternativeAddress (true/false,true/false,true/false,true/false)' + CHAR(13) + '5 - Delivery instructions length' + CHAR (13) + '6 - Hide Alternative Shipping Fields(ShipToContact,ShipToCompany,ShipToTelephone) (true/false)'
WHERE MainCategory = 'Page Settings' AND SubCategory = 'Checkout Page' And SystemConfigType = 'CheckoutPage'
GO
UPDATE System_Configuration SET 
SystemConfigColumn4 = 'true',
Notes = '1 - Item code of cancelled order line (amend order)' + CHAR(13) + '2 - Send Order Confirmation Email(true/false)' + CHAR(13) + '3 - Delivery instructions length' + CHAR(13) + '4 - Hide Alternative Shipping Fields(ShipToContact,ShipToCompany,ShipToTelephone) (true/false)'
WHERE MainCategory = 'Tele Sales' AND SubCategory = 'Configuration' And SystemConfigType = 'TeleSalesConfiguration'
GO
-- 201906271200091_Update_System_Configuration_Checkout_Shipping_Fields
UPDATE System_Configuration SET
                  SystemConfigColumn7 = 'false,false',
				  SystemConfigColumn8 = 'false,false',
				  SystemConfigColumn9 = 'false,false',
	              Notes = '1 = Checkout CustomerOrderRef Mandatory  (true/false)' + CHAR(13) +
                          '2 = Hide delivery date (true/false)' + CHAR(13) + 
                          '3 = Hide Delivery Option (true/false)' + CHAR(13) + 
                          '4 = true,true,true,true  Display as Shipping address  (true/false)  Billing Address  Shipping Address  Collection Address  Alternative Address' + CHAR(13) +
                          '5 = Delivery instructions length' + CHAR(13) +
                          '6 = Hide Shipping Fields (ShipToContact,ShipToCompany,ShipToTelephone) (true/false)' + CHAR(13) +
                          '7 = Default ShipToContact based on priority, Set both to false for empty (First - UserAddresses.ShipToContact (true/false), Second - Users.UserFullName (true/false)' + CHAR(13) +
                          '8 = Default ShipToCompany based on priority, Set both to false for empty (First - UserAddresses.ShipToCompany (true/false), Second - Users.UserCompanyName (true/false)' + CHAR(13) +
                          '9 = Default ShipToTelephone based on priority, Set both to false for empty (First - UserAddresses.ShipToTelephone (true/false), Second - Users.UserTelephone (true/false)'
                  WHERE MainCategory = 'Page Settings' AND SubCategory = 'Checkout Page' And SystemConfigType = 'CheckoutPage'
GO
UPDATE System_Configuration SET
                  SystemConfigColumn5 = 'false,false',
				  SystemConfigColumn6 = 'false,false',
				  SystemConfigColumn7 = 'false,false',
                  Notes = '1 = Item code of cancelled order line (amend order)' + CHAR(13) + 
                          '2 = Send Order Confirmation Email(True/False)' + CHAR(13) +
                          '3 = Delivery instructions length' + CHAR(13) +
                          '4 = Hide Shipping Fields (ShipToContact,ShipToCompany,ShipToTelephone) (true/false)' + CHAR(13) +
                          '5 = Default ShipToContact based on priority, Set both to false for empty (First - UserAddresses.ShipToContact (true/false), Second - Users.UserFullName (true/false)' + CHAR(13) +
                          '6 = Default ShipToCompany based on priority, Set both to false for empty (First - UserAddresses.ShipToCompany (true/false), Second - Users.UserCompanyName (true/false)' + CHAR(13) +
                          '7 = Default ShipToTelephone based on priority, Set both to false for empty (First - UserAddresses.ShipToTelephone (true/false), Second - Users.UserTelephone (true/false)'
                  WHERE MainCategory = 'Tele Sales' AND SubCategory = 'Configuration' And SystemConfigType = 'TeleSalesConfiguration'
GO
-- 201907181200097_Update_Sys_Config_DisplaySearchJson
UPDATE System_Configuration SET 
		SystemConfigColumn6='Both',
		SystemConfigColumn7='100' ,
		Notes='1 = Search Brand(true/false),'+CHAR(13)+'2 = Search Group(true/false),'+CHAR(13)+'3 = Search SubGroup(true/false),'+CHAR(13)+'4 = Search Product(true/false),'+CHAR(13)+'5 = Search TypeOfGood(true/false)'+CHAR(13)+'6 = Search Product Setting - Values: DetailCode, ProductDetailName, Both (For both - Product:DetailCode - ProductDetailName)'+CHAR(13)+'7 = Search Product display content length (applicable only if you selected Both in config 6)'
WHERE SystemConfigType='DisplaySearchJson' AND MainCategory='System' AND SubCategory='Search'
GO
-- 201907181200098_Add_SystemConfiguration_EmailSettings
IF NOT EXISTS (SELECT 1 FROM System_Configuration WHERE SystemConfigType='Welcome Email')
INSERT INTO System_Configuration (
MainCategory,
SubCategory,
SystemConfigType,
SystemConfigColumn1,
Notes,
RoleId,
DateTimeStamp)
VALUES (
'System',
'Email Settings',
'Welcome Email',
'false,false',
'1. Send new user welcome email (B2C,B2B)',
(SELECT RoleId from aspnet_Roles where rolename = 'Administrator'),
GETDATE())
GO
-- 201908081200101_Add_System_Configuration_Custom_Stock_Levels_AND_Order_API
UPDATE System_Configuration SET
MainCategory = '3rd Party Integrations',
SubCategory = 'LorviVia Order API',
SystemConfigType = 'Configuration',
SystemConfigColumn3='false',
SystemConfigColumn4='false',
SystemConfigColumn5='false',
Notes='1 - WebSite URL,
2 - API Password
3 - Send mail for every order (true/false)
4 - Send mail for every failed order (true/false)
5 - Send mail for out of stock order (true/false)'
where SystemConfigType='ERP Order API'
GO
IF NOT EXISTS(SELECT 1 FROM WebContent WHERE ContentType = 25 AND ItemDescription = 'LorviVia API Order Failure Notification')
                BEGIN
	                INSERT [dbo].[WebContent] ([ContentType], [Area], [ItemId], [Content], [Active], [BranchNumber], [ItemDescription], [ItemType], [SortOrder], [DocumentName], [CustomerTypeId], [PageAccess]) VALUES (25, 0, 0, 
                N'<p>
                        Dear @CompanyName,
                        <br />
                        <br />
                        Orders has failed to be imported, we have attached request and response message.
                        <br />
                        @OrderFailureReasons
                        <br />
                        If you still have an issue please contact your support department.
                        <br />
                        <br />
                        Regards,
                        <br />
                        @FooterCompany
                        <br />
                        @FooterNumber
                        <br />
                        Sales Email Address : @FooterEmail
                    </p>', 1, 1, N'LorviVia API Order Failure Notification', N'E', 0, N'LorviVia API Order Failure Notification', 0, 'All')
                END
GO
IF NOT EXISTS(SELECT 1 FROM System_Configuration WHERE MainCategory = '3rd Party Integrations' AND SubCategory= 'LorviVia Stock Level API' AND SystemConfigType = 'Configuration')
                BEGIN
	                INSERT INTO dbo.System_Configuration
                    (   MainCategory, 
                        SubCategory, 
                        SystemConfigType, 
		                SystemConfigColumn1,
                        SystemConfigColumn2,
		                DateTimeStamp, 
                        RoleId,
		                Notes
	                )
                VALUES  ('3rd Party Integrations' , 
                            'LorviVia Stock Level API' , 
                            'Configuration', 
                            'false',
                            'StockLevelAPIPassword',
                            GETDATE(),
                            (SELECT RoleId from aspnet_Roles where rolename = 'Administrator'),
                            N'1 = Limit Qty (true/false)' + char(13) + '2 = API Password'
                        )
                END
GO
IF NOT EXISTS(SELECT 1 FROM System_Configuration WHERE MainCategory = '3rd Party Integrations' AND SubCategory= 'LorviVia Stock Level API' AND SystemConfigType = 'Stock Ranges' AND SystemConfigColumn2 = '1')
                BEGIN
	                INSERT INTO dbo.System_Configuration
	                ( MainCategory, 
		                SubCategory, 
		                SystemConfigType, 
		                SystemConfigColumn1,
		                SystemConfigColumn2,
		                SystemConfigColumn3,
		                SystemConfigColumn4,    
		                DateTimeStamp, 
		                RoleId,
		                Notes
	                )
	                VALUES  ( '3rd Party Integrations' , 
			                'LorviVia Stock Level API' , 
			                'Stock Ranges' ,
			                'false' ,
			                '1',
			                '100',
			                '50',
			                GETDATE(),
			                (SELECT RoleId from aspnet_Roles where rolename = 'Administrator'),
			                N'1 - Limit Qty Settings (true,false) (true - Percentage, false - MaxValue)' + char(13) +  '2 - From ' + char(13) +  '3 - To ' + char(13) +  '4 - Value (set to zero if you want to display stock returned)'
		                )
                END
GO
IF NOT EXISTS(SELECT 1 FROM System_Configuration WHERE MainCategory = '3rd Party Integrations' AND SubCategory= 'LorviVia Stock Level API' AND SystemConfigType = 'Stock Ranges' AND SystemConfigColumn2 = '101')
                BEGIN
	                INSERT INTO dbo.System_Configuration
                    ( MainCategory, 
                        SubCategory, 
                        SystemConfigType, 
		                SystemConfigColumn1,
                        SystemConfigColumn2,
                        SystemConfigColumn3,
                        SystemConfigColumn4,    
		                DateTimeStamp, 
                        RoleId,
		                Notes
	                )
                VALUES  ( '3rd Party Integrations' , 
                            'LorviVia Stock Level API' , 
                            'Stock Ranges' ,
                            'false' ,
                            '101',
                            '200',
                            '150',
                            GETDATE(),
                            (SELECT RoleId from aspnet_Roles where rolename = 'Administrator'),
                            N'1 - Limit Qty Settings (true,false) (true - Percentage, false - MaxValue)' + char(13) +  '2 - From ' + char(13) +  '3 - To ' + char(13) +  '4 - Value (set to zero if you want to display stock returned)'
                        )
                END
GO
IF NOT EXISTS(SELECT 1 FROM System_Configuration WHERE MainCategory = '3rd Party Integrations' AND SubCategory= 'LorviVia Stock Level API' AND SystemConfigType = 'Stock Ranges' AND SystemConfigColumn2 = '201')
                BEGIN
	                INSERT INTO dbo.System_Configuration
                    ( MainCategory, 
                        SubCategory, 
                        SystemConfigType, 
		                SystemConfigColumn1,
                        SystemConfigColumn2,
                        SystemConfigColumn3,
                        SystemConfigColumn4,    
		                DateTimeStamp, 
                        RoleId,
		                Notes
	                )
                VALUES  ('3rd Party Integrations' , 
                            'LorviVia Stock Level API' , 
                            'Stock Ranges' ,
                            'false' ,
                            '201',
                            '300',
                            '250',
                            GETDATE(),
                            (SELECT RoleId from aspnet_Roles where rolename = 'Administrator'),
                            N'1 - Limit Qty Settings (true,false) (true - Percentage, false - MaxValue)  2 - From  3 - To  4 - Value (set to zero if you want to display stock returned)'
                        )
                END
GO
IF NOT EXISTS(SELECT 1 FROM System_Configuration WHERE MainCategory = '3rd Party Integrations' AND SubCategory= 'LorviVia Stock Level API' AND SystemConfigType = 'Stock Ranges' AND SystemConfigColumn2 = '301')
                BEGIN	 
                    INSERT INTO dbo.System_Configuration
                    ( MainCategory, 
                        SubCategory, 
                        SystemConfigType, 
		                SystemConfigColumn1,
                        SystemConfigColumn2,
                        SystemConfigColumn3,
                        SystemConfigColumn4,    
		                DateTimeStamp, 
                        RoleId,
		                Notes
	                )
                VALUES  ( '3rd Party Integrations' , 
                            'LorviVia Stock Level API' ,  
                            'Stock Ranges' ,
                            'false' ,
                            '301',
                            '400',
                            '350',
                            GETDATE(),
                            (SELECT RoleId from aspnet_Roles where rolename = 'Administrator'),
                            N'1 - Limit Qty Settings (true,false) (true - Percentage, false - MaxValue)  2 - From  3 - To  4 - Value (set to zero if you want to display stock returned)'
                        )
                END
GO
IF NOT EXISTS(SELECT 1 FROM System_Configuration WHERE MainCategory = '3rd Party Integrations' AND SubCategory= 'LorviVia Stock Level API' AND SystemConfigType = 'Stock Ranges' AND SystemConfigColumn2 = '401')
                BEGIN	 
                    INSERT INTO dbo.System_Configuration
                    ( MainCategory, 
                        SubCategory, 
                        SystemConfigType, 
		                SystemConfigColumn1,
                        SystemConfigColumn2,
                        SystemConfigColumn3,
                        SystemConfigColumn4,    
		                DateTimeStamp,
                        RoleId,
		                Notes
	                )
                VALUES  ( '3rd Party Integrations' , 
                            'LorviVia Stock Level API' ,  
                            'Stock Ranges' , 
                            'false' ,
                            '401',
                            '500',
                            '450',
                            GETDATE(),
                            (SELECT RoleId from aspnet_Roles where rolename = 'Administrator'),
                            N'1 - Limit Qty Settings (true,false) (true - Percentage, false - MaxValue)  2 - From  3 - To  4 - Value (set to zero if you want to display stock returned)'
                        )
                END
GO
-- 201908141200100_Create_View_ProductVisibility_ExportProduct
Update System_Configuration set SystemConfigColumn12='false,false', SystemConfigColumn13='false,false',
                    Notes='Data Elements Format :Show on B2C (true/false), Show on B2B(true/false)'+CHAR(13)+'
                    Example : true,false'+CHAR(13)+'
                    1 - Change User Password'+CHAR(13)+'
                    2 - Change Billing Address'+CHAR(13)+'
                    3 - Change Shipping Address'+CHAR(13)+'
                    4 - Store Credits'+CHAR(13)+'
                    5 - Saved Orders'+CHAR(13)+'
                    6 - View My Orders'+CHAR(13)+'
                    7 - View My Invoices'+CHAR(13)+'
                    8 - View Orders -> Allocation Qty'+CHAR(13)+'
                    9 - View External ERP Orders'+CHAR(13)+'
                    10 - View Account Number'+CHAR(13)+'
                    11 - Send Email for Address Changes'+CHAR(13)+'
                    12 - Download Product'+CHAR(13)+'
                    13 - Download Price'
                    where SystemConfigType='My Account Category Display'
GO
-- 201908271200103_Update_Sys_Config_NORDEMEXWebServiceUrls
UPDATE System_Configuration SET 
SystemConfigColumn5='http://stocklevel.ws.dev.example/StockLevelList.asmx',
Notes='1 - Astute Crystal To PDF Service'+CHAR(13)+'2 - Astute Enquiry Service'+CHAR(13)+'3 - Astute Address Service'+CHAR(13)+'4 - Licence Service'+CHAR(13)+'5 - Astute Stock Level List Service'
WHERE SystemConfigType='NORDEMEXWebServiceUrls'
GO
-- 201909161200105_Add_Sys_Config_TeleSales_ProductSearch
IF NOT EXISTS(SELECT 1 FROM System_Configuration WHERE SystemConfigType = 'ProductSearch' AND MainCategory= 'Tele Sales' AND SubCategory = 'Configuration')
BEGIN
INSERT INTO System_Configuration (
SystemConfigType,
SystemConfigColumn1,
SystemConfigColumn2,
SystemConfigColumn3,
SystemConfigColumn4,
SystemConfigColumn5,
SystemConfigColumn6,
SystemConfigColumn7,
MainCategory,
SubCategory,
RoleId,
DateTimeStamp,
Notes)
VALUES('ProductSearch','N,K,M','false','false','N,K,M','N,K,M','false','false','Tele Sales','Configuration',
(Select top 1 RoleId from aspnet_Roles where RoleName='Administrator'),GetDate(),'
		                1 = Lookup Search Include ProductTypes - Comma separated product types N,K,C,O,M,D
		                2 = Lookup Search Include Non-sale products - true/false
		                3 = Lookup Search Include Non-Active products - true/false
		                4 = Lookup Selected ProductTypes - Comma separated product types which should be selected when lookup is first loaded
		                5 = AutoFill Search Include ProductTypes - Comma separated product types N,K,C,O,M,D
		                6 = AutoFill Search Include Non-sale products - true/false
		                7 = AutoFill Search Include Non-Active products - true/false')
END
GO
-- 201910161200106_Webcontent_Data_Migrate_V5ToDev
update webcontent set content = REPLACE(Content,'../../cssvariables/wsp/variables','../../cssvariables/standard/variables.less') where Area=1 and ContentType=7
GO
update webcontent set Content ='@using NORDEMEX.eCommerce.Web.Views.Shared.Helpers  @using NORDEMEX.eCommerce.Web.Models.Shared  @*Section will be only displayed if MaintenanceMode = "off"*@  @if (SessionVariables.MaintenanceMode == "off")  {      <div class="bottom-header">          <div class="row">              <div class="col-sm-8">                  <div id="search-box-section" class="search-box">                      <form id="searchform" name="headersearchform"                            action=@Url.Action("SearchByString","ProductDisplay",new { Area = "" })                            method="get">                       <div class="typeahead-container typeahead__container">                              <div class="input-group typeahead__field">                                  <div class="input-group-btn">                                      <div class="search-box typeahead__query">                                          <input type="text" id="bootstrap_v1-query" class="js-typeahead-input search-input" placeholder="Search" data-localize="Search" name="searchterm" value="@Request.QueryString["searchterm"]" autocomplete="off">                                          <button type="button" onclick="document.forms[''headersearchform''].submit(); return false;">                                              <i class="fa fa-search"></i>                                          </button>                                      </div>                                  </div>                              </div>                          </div>                      </form>                  </div>              </div>              <div class="col-sm-4">                  <div class="header-minicart">                      @if (Request.IsAuthenticated && SessionVariables.Anonymous != null && (SessionVariables.Anonymous == "true" || SessionVariables.Anonymous == "false"))                      {                          <a href="@Url.Action("ViewBasket","ShoppingCart")">                              <i class="fa fa-shopping-cart"></i>                              <span class="item basketitems">@SessionVariables.NoOfItemsInCart <span data-localize="items">ITEMS</span> - </span>                              <text class="baskettotal">@this.Html.ShowPrice(SessionVariables.OrderValue)</text>                          </a>                      }                      else                      {                          <a href="@Url.Action("LogOn", "Account", new { Area="" })"                             id="pleaselogin" data-localize="Please login">Please login</a>                      }                  </div>              </div>          </div>      </div>  }' where Area=2 and ContentType=1
GO
update webcontent set Content = REPLACE(Content,'SessionVariables.UserType == "A"','SessionVariables.UserType == "A" || SessionVariables.UserType == "C"') where Area = 1 and ContentType = 1 and Content not like '%SessionVariables.UserType == "C"%'
GO
update webcontent set Content = REPLACE(Content,'Dashboard/Admin','Dashboard/DataExchange') where Area=1 and ContentType=1
GO
-- 201910171200106_Add_Sys_Config_SiteStartupPopup
IF NOT EXISTS(SELECT 1 FROM System_Configuration where SystemConfigType = 'SiteStartupPopup' AND MainCategory = 'System' AND SubCategory = 'Basic Settings')
                BEGIN
                INSERT INTO System_Configuration (
	                MainCategory,
	                SubCategory,
	                SystemConfigType,
                    RoleId,
	                SystemConfigColumn1,
	                SystemConfigColumn2,
	                Notes,
	                DateTimeStamp)
                VALUES (
	                'System',
	                'Basic Settings',
	                'SiteStartupPopup',
                    (Select top 1 RoleId from aspnet_Roles where RoleName='Administrator'),
	                'false',
	                '15',
                    '1 - Display popup window (true/false)' + CHAR(13) + '2 - Popup Window Delay Timeout (Default time 15 seconds)',
	                GETDATE())
                END
GO
IF NOT EXISTS(SELECT 1 FROM WebContent WHERE ContentType = 24 AND Area = 1 And DocumentName = 'Site Startup Popup')
                BEGIN
	                INSERT INTO WebContent(
		                ContentType,
		                Area,
		                Content,
		                Active,
		                BranchNumber,
		                ItemDescription,
		                SortOrder,
		                DocumentName,
		                CustomerTypeId,
		                PageAccess)
	                VALUES(24,1,'<div><img src="/All_Media/Site_Media/Talribex-Website-Homepage-About-BG.jpg" class="img-responsive" /></div>
	                <div class="model-detail"><button type="button" class="close close-icon btnSitePopup" data-dismiss="modal"><span aria-hidden="true">&times;</span><span class="sr-only">Close</span></button>
	                <h1 class="model-header-title">OPEN A <br /><span class="color-change">TRADE</span> ACCOUNT?</h1>
	                <p class="parag-text">Save up to 20% when you order with our trade accounts</p>
	                <a href="#" class="find-more-button btnSitePopup">Find out more</a></div>', 0, 1, '', 0, 'Site Startup Popup', 0, 'All')
                END
GO
-- 201910181200081_UpdateSystemConfiguration_BasketPage
UPDATE System_Configuration
                  SET SystemConfigColumn8='false',
				  Notes='1 - DisplayTotalItemsOrQuantity (TotalItems/TotalQuantity)  2 - DisplaySaveOrderButton (true/false)  3 - DisplayEstimatedDeliveryOption (true/false)  4 - DisplayCustomStockLabel(true/false)  5 - DisplayCancelOrderButton (true/false)  6 - DisplayDiscountCodeOption (true/false)  7 - DisplayLowStockMessage (true/false)  8 - DisplayFutureStockDetails (true/false)'
                  WHERE systemconfigtype='BasketPage' and SubCategory='Basket Page'
                  AND MainCategory='Page Settings'
GO
-- 201910231200107_Update_Sys_Config_FullTextSearch
IF EXISTS (SELECT 1 FROM System_Configuration WHERE SystemConfigType = 'FullTextSearch')
                BEGIN
	                UPDATE System_Configuration SET 
	                MainCategory='System', 
	                SubCategory = 'Search' 
	                WHERE SystemConfigType = 'FullTextSearch'
                END
GO
-- 201910231200108_Update_Sys_Config_ProductPage
DELETE FROM System_Configuration 
            WHERE SystemConfigType = 'ProductPage'
            AND ISNULL(SystemConfigColumn2, '') = ''
            AND ISNULL(SystemConfigColumn3, '') = ''
            AND NOT (ISNULL(MainCategory, '') = 'Page Settings' AND ISNULL(SubCategory, '') = 'Product Detail Page Settings')
GO
IF EXISTS (SELECT 1 FROM System_Configuration WHERE SystemConfigType = 'ProductPage' AND MainCategory = 'Page Settings' AND SubCategory = 'Product Detail Page Settings')
                BEGIN
	                UPDATE System_Configuration SET
	                SystemConfigColumn1 = 'true',
	                SystemConfigColumn2 = 'true',
	                SystemConfigColumn3 = '15',
	                SystemConfigColumn4 = 'false',
	                SystemConfigColumn5 = 'false',
	                SystemConfigColumn6 = 'false',
	                SystemConfigColumn7 = 'false,false',
	                SystemConfigColumn8 = 'false',
	                DateTimeStamp=GETDATE(),
	                Notes = '1 - Display Recently View Product(true/false)' + CHAR(13) + ' 2 - Display Best Selling Brand Product(true/false)' + CHAR(13) + '3 - RecentlyViewProductCount' + CHAR(13) + ' 4 - Single product variation active quantity set to one(true/false)' + CHAR(13) + '5 - Display Upsell Product(true/false)' + CHAR(13) + '6 - Display You may also like(true/false)' + CHAR(13) + '7 - Display Product Code B2B,B2C (true/false)' + CHAR(13) + '8 - Display BuildCode and BuildPrice(true/false)'
	                WHERE systemconfigtype = 'ProductPage' 
	                AND MainCategory = 'Page Settings'
	                AND SubCategory = 'Product Detail Page Settings'
                END
GO
-- 201910241200109_Add_Row_Sys_Config_FormBuilder
IF NOT EXISTS(SELECT 1 FROM System_Configuration WHERE SystemConfigType = 'FormBuilder')
                BEGIN 
	                INSERT INTO System_Configuration(
	                SystemConfigType,
	                MainCategory,
	                SubCategory,
	                SystemConfigColumn1,
	                SystemConfigColumn2,
	                SystemConfigColumn3,
	                Notes,
	                DateTimeStamp)
                VALUES (
	                'FormBuilder',
	                'System',
	                'Configuration',
	                '5',
	                'Customer Registration',
	                'false',
	                '1 = FormId' + CHAR(13) + '2 = Form Heading' + CHAR(13) +'3 = Enable Capcha (true/false)',
	                GETDATE())
                END
GO
-- 201911011200110_Update_Sys_Config_OrderConfiguration
IF EXISTS (SELECT 1 FROM System_Configuration WHERE SystemConfigType = 'OrderConfiguration')
BEGIN
	UPDATE System_Configuration SET 
		MainCategory = 'Order Settings',
		SubCategory = 'Configuration',
		DateTimeStamp = GETDATE()
	WHERE SystemConfigType = 'OrderConfiguration'
END
GO
-- 201911221200107_Add_Table_CustomField_Validations
INSERT [dbo].[WebContent] (
	                    [ContentType], 
	                    [Area], 
	                    [ItemId], 
	                    [Content], 
	                    [Active], 
	                    [BranchNumber], 
	                    [ItemDescription], 
	                    [ItemType], 
	                    [SortOrder], 
	                    [DocumentName], 
	                    [CustomerTypeId], 
	                    [PageAccess])
                    VALUES (46, 
		                    1, 
		                    0,
		                    N'<h3>Custom Fields</h3><br><p>These are user defined fields</p>', 
		                    1, 
		                    1, 
		                    N'Custom Fields Heading', 
		                    N'E', 
		                    0, 
		                    N'Custom Fields Heading', 
		                    0, 
		                    N'All')
GO
-- 201912091200111_AddB2C_RepLink_Configuration
Update System_Configuration set SystemConfigColumn2='false',
Notes='1=Allow Telesales Create Order in Field Sales(true/false) 2=Use B2CAnonymUserAccount(true/false)'
 where MainCategory='Field Sales' AND SubCategory='Configuration' AND SystemConfigType='FieldSalesConfiguration'
GO
Update System_Configuration set SystemConfigColumn8='false',
Notes='1 - Item code of canceled order line (amend order)
2 - Send Order Confirmation Email(True/False)
3 - Delivery instructions length
4 - Hide Alternative Shipping Fields(ShipToContact,ShipToCompany,ShipToTelephone) (true/false)
5 - Default ShipToContact based on priority, Set both to false for empty (First - UserAddresses.ShipToContact (true/false), Second - Users.UserFullName (true/false)
6 - Default ShipToCompany based on priority, Set both to false for empty (First - UserAddresses.ShipToCompany (true/false), Second - Users.UserCompanyName (true/false)
7 - Default ShipToTelephone based on priority, Set both to false for empty (First - UserAddresses.ShipToTelephone (true/false), Second - Users.UserTelephone (true/false)
8 - Use B2CAnonymUserAccount(true/false)'
where MainCategory='Tele Sales' AND SubCategory='Configuration' AND SystemConfigType='TeleSalesConfiguration'
GO
-- 202001011200086_Add_SystemConfiguration_FedexRateAPI
IF EXISTS(SELECT 1 FROM System_Configuration WHERE SystemConfigType = 'UPSParcelWeightCalculation')
                    BEGIN
                    UPDATE System_Configuration SET
                    SubCategory = 'Rate API',
                    SystemConfigType = 'UPS',
                    SystemConfigColumn1 = SystemConfigColumn4,
                    SystemConfigColumn2 = SystemConfigColumn6,
                    SystemConfigColumn3 = SystemConfigColumn7,
                    SystemConfigColumn4 = SystemConfigColumn8,
                    SystemConfigColumn5 = 'false',
                    SystemConfigColumn6 = SystemConfigColumn2,
                    SystemConfigColumn7 = SystemConfigColumn9,
                    SystemConfigColumn8 = SystemConfigColumn11,
                    SystemConfigColumn9='',
                    SystemConfigColumn10='',
                    SystemConfigColumn11='',
                    Notes = '1 = Use UPS API (true/false)' + CHAR(13 ) + '2 = Username' + CHAR(13) + '3 = Password' + CHAR(13) + '4 = Access License Number' + CHAR(13) + '5 = Use Production Environment (true/false)' + CHAR(13) + '6 = Maximum Parcel Weight Value' + CHAR(13) + '7 = Logging Enabled (true/false)' + CHAR(13) + '8 = Logging File Path (C:\\NORDEMEX\\Logs\\LogUPSXml)',
                    DateTimeStamp = GETDATE()
                    WHERE SystemConfigType = 'UPSParcelWeightCalculation'
                    END
                
GO
                IF NOT EXISTS(SELECT 1 FROM System_Configuration WHERE SystemConfigType = N'Fedex')
                BEGIN
                INSERT [dbo].[System_Configuration]
                ([MainCategory],
                [SubCategory],
                [SystemConfigType],
                [SystemConfigColumn1],
                [SystemConfigColumn2],
                [SystemConfigColumn3],
                [SystemConfigColumn4],
                [SystemConfigColumn5],
                [SystemConfigColumn6],
                [SystemConfigColumn7],
                [SystemConfigColumn8],
                [SystemConfigColumn9],
                [SystemConfigColumn10],
                [SystemConfigColumn11],
                [Notes],
                [DateTimeStamp],
                [RoleId])
                VALUES(
                N'Shipping Settings',
                N'Rate API',
                N'Fedex',
                N'true',
                N'YOUR_FEDEX_KEY',
                N'YOUR_FEDEX_PASSWORD',
                N'YOUR_FEDEX_ACCOUNT_NUMBER',
                N'YOUR_FEDEX_METER_NUMBER',
                N'5531',
                N'false',
				N'https://wsbeta.fedex.com:443/web-services/addressvalidation',
                N'50',
                N'true',
                N'C:\\NORDEMEX\\Logs\\LogFedexXml',
                N'1 = Use Fedex API (true/false)' + CHAR(13 ) + '2 = Key' + CHAR(13) + '3 = Password' + CHAR(13) + '4 = Account Number' + CHAR(13) + '5 = Meter Number' + CHAR(13) + '6 = HubId' + CHAR(13) + '7 = Use Production (true/false)' + CHAR(13) + '8 = Address validation URL for residential address check (keep empty if want to pass every address as business) (Sandbox - https://wsbeta.fedex.com:443/web-services/addressvalidation) (Production - https://ws.fedex.com:443/webservices/addressvalidation)' + CHAR(13) + '9 = Maximum Parcel Weight Value' + CHAR(13) + '10 = Logging Enabled (true/false)' + CHAR(13) + '11 = Logging File Path (C:\\NORDEMEX\\Logs\\LogFedexXml)',
                GETDATE(),
                (SELECT RoleId from aspnet_Roles where rolename = 'Administrator'))
                END
GO
-- 202001011200112_Add_SystemConfiguration_AdditionalCustomerTypeLink
IF NOT EXISTS(SELECT 1 FROM System_Configuration WHERE SystemConfigType = N'AdditionalCustomerTypeLink')
                BEGIN
                INSERT[dbo].[System_Configuration]
		                ([MainCategory], 
		                [SubCategory], 
		                [SystemConfigType], 		
		                [SystemConfigColumn1],
		                [SystemConfigColumn2],
		                [SystemConfigColumn3],
		                [Notes],
		                [DateTimeStamp],
		                [RoleId]) 
                VALUES(
		                N'System', 
		                N'User Setting',
		                N'AdditionalCustomerTypeLink',
		                N'false',
		                N'B2CPromo',
		                N'B2BPromo',
		                N'1 - Add additional customer type link (true/false)' + CHAR(13) + '2 - CustomerType Code For Retail User' + CHAR(13) + '3 - CustomerType Code For Trade User',
		                GETDATE(),
		                (SELECT RoleId from aspnet_Roles where rolename = 'Consultant')) 
                END
GO
-- 202001021200113_Update_WebContent_EmailTemlate_ChangeAddress_AddShipToFields
IF EXISTS(SELECT 1 FROM WebContent where ContentType = 25 And ItemDescription = 'Change Address')
BEGIN 
	UPDATE WebContent SET
	ContentType = 25,
	Area = 1,
	ItemId = 0,
	Content = '<html>
<body>
    <table width=~750~border =~0~>
        <caption><strong> @SubjectText </strong></caption>
        <tr><td width=~238~></td><td width=~502~></td></tr>
        <tr><td>User Account Code</td><td><strong> @UserAccountCode </strong></td></tr>
        <tr><td>User Name</td><td><strong> @Username </strong></td></tr>
        <tr><td>Email Address</td><td><strong> @EmailAddress </strong></td></tr>
        <tr><td>&nbsp;</td><td>&nbsp;</td></tr>
        <tr><td>@LabelContactName</td><td><strong> @ContactName </strong></td></tr>
        <tr><td>@LabelCompanyName</td><td><strong> @CompanyName </strong></td></tr>
        <tr><td>&nbsp;</td><td>&nbsp;</td></tr>
        <tr><td>@LabelTelephoneNumber</td><td><strong> @TelePhoneNumber </td></tr>
        <tr><td>Fax Number</td><td><strong> @FaxNumber </strong></td></tr>
        <tr><td>Mobile Number</td><td><strong> @MobileNumber </strong></td></tr>
        <tr><td>&nbsp;</td><td>&nbsp;</td></tr>
        <tr><td></td><td><strong>New Address Details</strong></td></tr>
        <tr><td>&nbsp;</td><td>&nbsp;</td></tr>
        <tr><td>Address</td><td><strong> @CompanyAddress1 </strong></td></tr>
        <tr><td>&nbsp;</td><td><strong> @CompanyAddress2 </strong></td></tr>
        <tr><td>&nbsp;</td><td><strong> @CompanyAddress3 </strong></td></tr>
        <tr><td>Ship To Company</td><td><strong> @ShipToCompany </strong></td></tr>
        <tr><td>Ship To Contact</td><td><strong> @ShipToContact </strong></td></tr>
        <tr><td>Ship To Telephone</td><td><strong> @ShipToTelephone </strong></td></tr>
        <tr><td>Town</td><td><strong> @Town </strong> </td></tr>
        <tr><td>County</td><td><strong> @County </strong></td></tr>
        <tr><td>Post Code</td><td><strong> @PostCode </strong></td></tr>
        <tr><td>Location Id</td><td><strong> @LocationId </strong></td></tr>
        <tr><td>AreaCode</td><td><strong> @AreaCode </strong></td></tr>
        <tr><td>DeliveryService</td><td><strong> @DeliveryService </strong></td></tr>
        <tr><td>ShipTo Address Active</td><td><strong> @ShipToAddressActive </strong></td></tr>
        <tr><td>Default ShipTo</td><td><strong> @DefaultShipTo </strong></td></tr>
        <tr><td>Country</td><td><strong> @CountryName </strong></td></tr>
        <tr><td>&nbsp;</td><td>&nbsp;</td></tr></br>
    </table><pre style=~font-family: Times New Roman; font-size 16px;~> @MessageText </pre>
</body>
</html>',
	Active = 1,
	BranchNumber = 1,
	ItemDescription = 'Change Address',
	ItemType = 'E',
	SortOrder = 0,
	DocumentName = 'Change Address',
	CustomerTypeId = 0,
	PageAccess = 'All'
WHERE ContentType = 25 And ItemDescription = 'Change Address'
END
GO
-- 202001111200087_Update_SystemConfiguration_FedexRateAPI
                    UPDATE System_Configuration SET
                    SystemConfigColumn5 ='https://wwwcie.ups.com/webservices/Rate',
                    Notes = '1 = Use UPS API (true/false) 2 = Username 3 = Password 4 = Access License Number 5 = Rate URL (Sandbox - https://wwwcie.ups.com/webservices/Rate) (Production - https://onlinetools.ups.com/webservices/Rate) 6 = Maximum Parcel Weight Value 7 = Logging Enabled (true/false) 8 = Logging File Path (C:\\NORDEMEX\\Logs\\LogUPSXml)',
                    DateTimeStamp = GETDATE()
                    WHERE SystemConfigType = 'UPS'
                
GO
                    UPDATE System_Configuration SET
                    SystemConfigType = 'FedEx',
                    SystemConfigColumn7 ='https://wsbeta.fedex.com:443/web-services/rate',
                    Notes = '1 = Use Fedex API (true/false)' + CHAR(13 ) + '2 = Key' + CHAR(13) + '3 = Password' + CHAR(13) + '4 = Account Number' + CHAR(13) + '5 = Meter Number' + CHAR(13) + '6 = HubId' + CHAR(13) + '7 = Rate URL (Sandbox - https://wsbeta.fedex.com:443/web-services/rate) (Production - https://ws.fedex.com:443/web-services/rate)' + CHAR(13) + '8 = Address Validation URL for residential address check (keep empty if want to pass every address as business) (Sandbox - https://wsbeta.fedex.com:443/web-services/addressvalidation) (Production - https://ws.fedex.com:443/webservices/addressvalidation)' + CHAR(13) + '9 = Maximum Parcel Weight Value' + CHAR(13) + '10 = Logging Enabled (true/false)' + CHAR(13) + '11 = Logging File Path (C:\\NORDEMEX\\Logs\\LogFedexXml)',
                    DateTimeStamp = GETDATE()
                    WHERE SystemConfigType = 'Fedex'
                
GO
-- 202001131200114_Add_SystemConfiguration_PriceTypeSaleConfiguration
IF NOT EXISTS(SELECT 1 FROM System_Configuration WHERE SystemConfigType = 'PriceTypeSaleConfiguration')
                BEGIN
                INSERT INTO System_Configuration(
	                MainCategory,
	                SubCategory,
	                SystemConfigType,
                    RoleId,
	                SystemConfigColumn1,
	                SystemConfigColumn2,
	                SystemConfigColumn3,
	                SystemConfigColumn4,
	                SystemConfigColumn5,
	                Notes,
	                DateTimeStamp)
                VALUES (
	                'Pricing and Promotions Settings',
	                'Configuration',
	                'PriceTypeSaleConfiguration',
                    (SELECT TOP 1 RoleId FROM aspnet_Roles WHERE RoleName='Administrator'),
	                'true',
	                'true',
	                'true',
                    'true',
                    'true',
	                '1. Special Price (true/false)' + char(13) + '2. Discount - Item Level (true/false)' + CHAR(13) + '3. Discount - Specific Group (true/false)' + CHAR(13) + '4. Discount - Specific Manufacturer (true/false)' + CHAR(13) + '5. Volume Price (true/false)',
	                GETDATE())
                END
GO
-- 202001151200088_Update_SystemConfiguration_FedexRateAPI_Notes
UPDATE System_Configuration SET
Notes = '1 = Use FedEx API (true/false)' + CHAR(13 ) + '2 = Key' + CHAR(13) + '3 = Password' + CHAR(13) + '4 = Account Number' + CHAR(13) + '5 = Meter Number' + CHAR(13) + '6 = HubId' + CHAR(13) + '7 = Rate URL (Sandbox - https://wsbeta.fedex.com:443/web-services/rate) (Production - https://ws.fedex.com:443/web-services/rate)' + CHAR(13) + '8 = Address Validation URL for residential address check (keep empty if want to pass every address as business) (Sandbox - https://wsbeta.fedex.com:443/web-services/addressvalidation) (Production - https://ws.fedex.com/web-services/addressvalidation)' + CHAR(13) + '9 = Maximum Parcel Weight Value' + CHAR(13) + '10 = Logging Enabled (true/false)' + CHAR(13) + '11 = Logging File Path (C:\\\\NORDEMEX\\\\Logs\\\\LogFedExXml)',
DateTimeStamp = GETDATE()
WHERE SystemConfigType = 'FedEx'
GO
-- 202001151200089_Update_SystemConfiguration_UPSRateAPI_Notes
                    UPDATE System_Configuration SET
                    SystemConfigColumn6 ='https://wwwcie.ups.com/webservices/TimeInTransit',
                    SystemConfigColumn7 ='50',
                    SystemConfigColumn8 ='false',
                    SystemConfigColumn9 ='C:\\NORDEMEX\\Logs\\LogUPSXml',
                    Notes = '1 = Use UPS API (true/false) 2 = Username 3 = Password 4 = Access License Number 5 = Rate URL (Sandbox - https://wwwcie.ups.com/webservices/Rate) (Production - https://onlinetools.ups.com/webservices/Rate) 6 = TimeInTransit URL (keep empty if do not want to calc delivery date from UPS) (Sandbox - https://wwwcie.ups.com/webservices/TimeInTransit) (Production - https://onlinetools.ups.com/webservices/TimeInTransit) 7 = Maximum Parcel Weight Value 8 = Logging Enabled (true/false) 9 = Logging File Path (C:\\NORDEMEX\\Logs\\LogUPSXml)',
                    DateTimeStamp = GETDATE()
                    WHERE SystemConfigType = 'UPS'
                
GO
-- 202002061200091_Remove_Duplicate_System_Configuration
                DECLARE @SystemConfigType NVARCHAR(MAX)

                DECLARE duplicate_systemConfig_cursor CURSOR FOR
                SELECT 
                    SystemConfigType
                FROM system_configuration
                WHERE SystemConfigType not in ('Group','Tax Codes','CustomStockLabels')
                GROUP BY
                    SystemConfigType
                HAVING 
                    COUNT(*) > 1;

                OPEN duplicate_systemConfig_cursor

                FETCH NEXT FROM duplicate_systemConfig_cursor INTO @SystemConfigType
                WHILE @@Fetch_Status <> -1
                BEGIN
	
	                WITH T
                     AS (SELECT TOP 1 *
                         FROM  system_configuration
		                 where SystemConfigType=@SystemConfigType
                         ORDER  BY datetimestamp)
	                DELETE FROM T

                FETCH NEXT FROM duplicate_systemConfig_cursor INTO @SystemConfigType
                END

                DEALLOCATE duplicate_systemConfig_cursor
GO
-- 202002101200090_Update_SystemConfiguration_MainCategory_SubCategory
UPDATE System_Configuration SET MainCategory = 'Page Settings', SubCategory = 'My Account Page' WHERE SystemConfigType = 'MyAccountPageWidgets'
                UPDATE System_Configuration SET MainCategory = 'Field Sales', SubCategory = 'Configuration' WHERE SystemConfigType = 'FieldSalesConfiguration'
                UPDATE System_Configuration SET MainCategory = 'Pricing and Promotions Settings', SubCategory = 'Configuration' WHERE SystemConfigType = 'PriceConfiguration'
                UPDATE System_Configuration SET MainCategory = 'Pricing and Promotions Settings', SubCategory = 'Configuration' WHERE SystemConfigType = 'CreatePriceConfiguration'
                UPDATE System_Configuration SET MainCategory = 'Page Settings', SubCategory = 'Product Detail Page Settings' WHERE SystemConfigType = 'AddtoBasketOutOfStock'
                UPDATE System_Configuration SET MainCategory = 'Page Settings', SubCategory = 'Home Page Settings', SystemConfigType = 'DisplayRandomFeatureProducts' WHERE SystemConfigType = 'Display Random Feature Products'
                UPDATE System_Configuration SET MainCategory = 'ERP System Setup', SubCategory = 'Assign SapB1 Discount Codes' WHERE SystemConfigType = 'Assign SapB1 Discount Codes'
GO
DELETE FROM System_Configuration 
                WHERE SystemConfigType IN ('BasketPageConfiguration', 'CalculatePaymentAmountBasedOnSupplyQuantity', 'ReplaceZeroPrices',
                    'UseStickyNavigationMenu', 'ListingDisplayOptions', 'VoucherFreeShippingRules', 'DisplayRandomFeatureProducts') 
                AND SubCategory IS NULL 
                AND MainCategory IS NULL
GO
-- 202002111200090_Add_SystemConfiguration_Fields
UPDATE System_Configuration SET SetupOnSite = 1 
GO
UPDATE System_Configuration SET ReleaseVersion = '4.0.0_DEV' WHERE MainCategory= '3rd Party Integrations' AND SubCategory = 'LorviVia Order API' AND SystemConfigType = 'Configuration'
UPDATE System_Configuration SET ReleaseVersion = '4.0.0_DEV' WHERE MainCategory= '3rd Party Integrations' AND SubCategory = 'LorviVia Stock Level API' AND SystemConfigType = 'Configuration'
UPDATE System_Configuration SET ReleaseVersion = '4.0.0_DEV' WHERE MainCategory= '3rd Party Integrations' AND SubCategory = 'LorviVia Stock Level API' AND SystemConfigType = 'Stock Ranges'
UPDATE System_Configuration SET ReleaseVersion = '6.0.0' WHERE MainCategory= '3rd Party Integrations' AND SubCategory = 'Mailchimp' AND SystemConfigType = 'Mailchimp'
UPDATE System_Configuration SET ReleaseVersion = '6.2.0' WHERE MainCategory= '3rd Party Integrations' AND SubCategory = 'DVLA Search' AND SystemConfigType = 'DVLA search'
UPDATE System_Configuration SET ReleaseVersion = '5.2.0_DEV' WHERE MainCategory= '3rd Party Integrations' AND SubCategory = 'ChannelUnity' AND SystemConfigType = 'ChannelUnity'
UPDATE System_Configuration SET ReleaseVersion = '6.0.0' WHERE MainCategory= '3rd Party Integrations' AND SubCategory = 'Google Analytics & Adwords' AND SystemConfigType = 'Google Analytics & Adwords'
UPDATE System_Configuration SET ReleaseVersion = '5.1.0' WHERE MainCategory= '3rd Party Integrations' AND SubCategory = 'Reviews.co.uk' AND SystemConfigType = 'Reviews.co.uk'
UPDATE System_Configuration SET ReleaseVersion = '4.0.0' WHERE MainCategory= '3rd Party Integrations' AND SubCategory = 'Google Merchant API' AND SystemConfigType = 'Google Merchant API'
UPDATE System_Configuration SET ReleaseVersion = '6.1.0' WHERE MainCategory= '3rd Party Integrations' AND SubCategory = 'Google Map API' AND SystemConfigType = 'GoogleMaps'
UPDATE System_Configuration SET ReleaseVersion = '5.1.0' WHERE MainCategory= 'Card Payments' AND SubCategory = 'SagePay' AND SystemConfigType = 'AcceptedSagepayCardTypes'
UPDATE System_Configuration SET ReleaseVersion = '6.0.0' WHERE MainCategory= 'Card Payments' AND SubCategory = 'WorldPay' AND SystemConfigType = 'WorldPay'
UPDATE System_Configuration SET ReleaseVersion = '4.0.0' WHERE MainCategory= 'Card Payments' AND SubCategory = 'Payment Log' AND SystemConfigType = 'Payment Log Path'
UPDATE System_Configuration SET ReleaseVersion = '6.0.0' WHERE MainCategory= 'Card Payments' AND SubCategory = 'Authorize.Net' AND SystemConfigType = 'AuthorizeNetPayment'
UPDATE System_Configuration SET ReleaseVersion = '5.3.0' WHERE MainCategory= 'ERP System Setup' AND SubCategory = 'Assign SapB1 Discount Codes' AND SystemConfigType = 'Assign SapB1 Discount Codes'
UPDATE System_Configuration SET ReleaseVersion = '4.0.0' WHERE MainCategory= 'ERP System Setup' AND SubCategory = 'SAP B1 Integration' AND SystemConfigType = 'SapB1PDFPath'
UPDATE System_Configuration SET ReleaseVersion = '4.0.0' WHERE MainCategory= 'ERP System Setup' AND SubCategory = 'AP Supplier' AND SystemConfigType = 'AP Supplier'
UPDATE System_Configuration SET ReleaseVersion = '4.0.0' WHERE MainCategory= 'ERP System Setup' AND SubCategory = 'ERP System Setup' AND SystemConfigType = 'Manager'
UPDATE System_Configuration SET ReleaseVersion = '6.0.0' WHERE MainCategory= 'ERP System Setup' AND SubCategory = 'ERP Credentials' AND SystemConfigType = 'ERP Credentials'
UPDATE System_Configuration SET ReleaseVersion = '6.0.0' WHERE MainCategory= 'ERP System Setup' AND SubCategory = 'Back Office System Codes' AND SystemConfigType = 'Back Office System Codes'
UPDATE System_Configuration SET ReleaseVersion = '4.0.0' WHERE MainCategory= 'ERP System Setup' AND SubCategory = 'Analysis Codes' AND SystemConfigType = 'Analysis Codes'
UPDATE System_Configuration SET ReleaseVersion = '6.0.0' WHERE MainCategory= 'ERP System Setup' AND SubCategory = 'SAP B1 Integration' AND SystemConfigType = 'SAP Company Number'
UPDATE System_Configuration SET ReleaseVersion = '4.0.0' WHERE MainCategory= 'ERP System Setup' AND SubCategory = 'TestMode' AND SystemConfigType = 'InTestMode'
UPDATE System_Configuration SET ReleaseVersion = '4.0.0' WHERE MainCategory= 'ERP System Setup' AND SubCategory = 'Group Mapping' AND SystemConfigType = 'Group'
UPDATE System_Configuration SET ReleaseVersion = '6.0.0' WHERE MainCategory= 'ERP System Setup' AND SubCategory = 'SAP B1 Integration' AND SystemConfigType = 'BackOfficeOrderType'
UPDATE System_Configuration SET ReleaseVersion = '6.0.0' WHERE MainCategory= 'Field Sales' AND SubCategory = 'Field Sales Dashboard' AND SystemConfigType = 'CustomFieldSalesDashboard'
UPDATE System_Configuration SET ReleaseVersion = '5.3.0' WHERE MainCategory= 'Field Sales' AND SubCategory = 'Configuration' AND SystemConfigType = 'FieldSalesConfiguration'
UPDATE System_Configuration SET ReleaseVersion = '4.0.0' WHERE MainCategory= 'Field Sales' AND SubCategory = 'Configuration' AND SystemConfigType = 'LicencedFieldSales'
UPDATE System_Configuration SET ReleaseVersion = '4.0.0' WHERE MainCategory= 'Field Sales' AND SubCategory = 'Field Sales Report' AND SystemConfigType = 'CustomFieldSalesReport'
UPDATE System_Configuration SET ReleaseVersion = '4.0.0' WHERE MainCategory= 'ERP System Setup' AND SubCategory = 'AdditionalCharges' AND SystemConfigType = 'AdditionalCharges'
UPDATE System_Configuration SET ReleaseVersion = '5.1.0' WHERE MainCategory= 'ERP System Setup' AND SubCategory = 'Order Retry Limit' AND SystemConfigType = 'OrderRetryTransferCount'
UPDATE System_Configuration SET ReleaseVersion = '5.1.0' WHERE MainCategory= 'Order Settings' AND SubCategory = 'Licenced Limit' AND SystemConfigType = 'LicencedNumberOfLines'
UPDATE System_Configuration SET ReleaseVersion = '6.0.0' WHERE MainCategory= 'Order Settings' AND SubCategory = 'Email' AND SystemConfigType = 'OrderConfirmationDisplay'
UPDATE System_Configuration SET ReleaseVersion = '4.0.0' WHERE MainCategory= 'ERP System Setup' AND SubCategory = 'Order Prefix' AND SystemConfigType = 'APIOrderPrefix'
UPDATE System_Configuration SET ReleaseVersion = '6.1.0' WHERE MainCategory= 'Order Settings' AND SubCategory = 'Print Order' AND SystemConfigType = 'OrderConfirmation'
UPDATE System_Configuration SET ReleaseVersion = '6.1.0' WHERE MainCategory= 'Page Settings' AND SubCategory = 'Listing Page Settings' AND SystemConfigType = 'ProductListing'
UPDATE System_Configuration SET ReleaseVersion = '6.0.0' WHERE MainCategory= 'Page Settings' AND SubCategory = 'Basket Page' AND SystemConfigType = 'BasketPage'
UPDATE System_Configuration SET ReleaseVersion = '6.0.0' WHERE MainCategory= 'Page Settings' AND SubCategory = 'My Favourite Page' AND SystemConfigType = 'MyFavouritePage'
UPDATE System_Configuration SET ReleaseVersion = '6.0.0' WHERE MainCategory= 'Page Settings' AND SubCategory = 'Quick Order Page' AND SystemConfigType = 'QuickOrderPage'
UPDATE System_Configuration SET ReleaseVersion = '6.1.0' WHERE MainCategory= 'Page Settings' AND SubCategory = 'Checkout Page' AND SystemConfigType = 'CheckoutPage'
UPDATE System_Configuration SET ReleaseVersion = '5.3.0' WHERE MainCategory= 'Page Settings' AND SubCategory = 'Home Page Settings' AND SystemConfigType = 'DisplayRandomFeatureProducts'
UPDATE System_Configuration SET ReleaseVersion = '5.1.0' WHERE MainCategory= 'Page Settings' AND SubCategory = 'Home Page Settings' AND SystemConfigType = 'ProductGroupWidget'
UPDATE System_Configuration SET ReleaseVersion = '4.0.0' WHERE MainCategory= 'Page Settings' AND SubCategory = 'Listing Page Settings' AND SystemConfigType = 'KittedProduct'
UPDATE System_Configuration SET ReleaseVersion = '5.3.0' WHERE MainCategory= 'Page Settings' AND SubCategory = 'Home Page Settings' AND SystemConfigType = 'FeaturedMergeBestSellingProduct'
UPDATE System_Configuration SET ReleaseVersion = '5.3.0' WHERE MainCategory= 'Page Settings' AND SubCategory = 'My Account Page' AND SystemConfigType = 'MyAccountPageWidgets'
UPDATE System_Configuration SET ReleaseVersion = '6.0.0' WHERE MainCategory= 'Page Settings' AND SubCategory = 'My Account Page' AND SystemConfigType = 'My Account Category Display'
UPDATE System_Configuration SET ReleaseVersion = '6.0.0' WHERE MainCategory= 'Page Settings' AND SubCategory = 'My Account Page' AND SystemConfigType = 'Invoice Summary Column Display'
UPDATE System_Configuration SET ReleaseVersion = '6.0.0' WHERE MainCategory= 'Page Settings' AND SubCategory = 'My Account Page' AND SystemConfigType = 'Order Summary Display'
UPDATE System_Configuration SET ReleaseVersion = '5.1.0' WHERE MainCategory= 'Page Settings' AND SubCategory = 'Login Page' AND SystemConfigType = 'UserTimeouts'
UPDATE System_Configuration SET ReleaseVersion = '5.1.0' WHERE MainCategory= 'Page Settings' AND SubCategory = 'Product Detail Page Settings' AND SystemConfigType = 'WidgetYouMayAlsoLike'
UPDATE System_Configuration SET ReleaseVersion = '5.3.0' WHERE MainCategory= 'Page Settings' AND SubCategory = 'Product Detail Page Settings' AND SystemConfigType = 'AddtoBasketOutOfStock'
UPDATE System_Configuration SET ReleaseVersion = '5.1.0' WHERE MainCategory= 'Page Settings' AND SubCategory = 'Home Page Settings' AND SystemConfigType = 'WidgetInstagram'
UPDATE System_Configuration SET ReleaseVersion = '5.1.0' WHERE MainCategory= 'Page Settings' AND SubCategory = 'Product Detail Page Settings' AND SystemConfigType = 'WidgetUpsellProduct'
UPDATE System_Configuration SET ReleaseVersion = '6.2.0' WHERE MainCategory= 'Page Settings' AND SubCategory = 'Product Detail Page Settings' AND SystemConfigType = 'ProductPage'
UPDATE System_Configuration SET ReleaseVersion = '5.1.0' WHERE MainCategory= 'Page Settings' AND SubCategory = 'Login Page' AND SystemConfigType = 'RedirectAfterLogin'
UPDATE System_Configuration SET ReleaseVersion = '5.1.0' WHERE MainCategory= 'Page Settings' AND SubCategory = 'Listing Page Settings' AND SystemConfigType = 'PagingAndSorting'
UPDATE System_Configuration SET ReleaseVersion = '6.0.0' WHERE MainCategory= 'Page Settings' AND SubCategory = 'Checkout Page' AND SystemConfigType = 'Alternative Address'
UPDATE System_Configuration SET ReleaseVersion = '4.0.0' WHERE MainCategory= 'Pricing and Promotions Settings' AND SubCategory = 'VAT Settings' AND SystemConfigType = 'Tax Codes'
UPDATE System_Configuration SET ReleaseVersion = '6.0.0' WHERE MainCategory= 'Pricing and Promotions Settings' AND SubCategory = 'Configuration' AND SystemConfigType = 'GenericItemShouldbeFlaggedIsOnPromotion'
UPDATE System_Configuration SET ReleaseVersion = '6.1.0' WHERE MainCategory= 'Pricing and Promotions Settings' AND SubCategory = 'Configuration' AND SystemConfigType = 'PriceConfiguration'
UPDATE System_Configuration SET ReleaseVersion = '6.2.0' WHERE MainCategory= 'Pricing and Promotions Settings' AND SubCategory = 'Configuration' AND SystemConfigType = 'PriceTypeSaleConfiguration'
UPDATE System_Configuration SET ReleaseVersion = '6.1.0' WHERE MainCategory= 'Shipping Settings' AND SubCategory = 'Configuration' AND SystemConfigType = 'ShippingSettings'
UPDATE System_Configuration SET ReleaseVersion = '6.0.0' WHERE MainCategory= 'Shipping Settings' AND SubCategory = 'Rate API' AND SystemConfigType = 'UPS'
UPDATE System_Configuration SET ReleaseVersion = '6.0.0' WHERE MainCategory= 'Shipping Settings' AND SubCategory = 'Rate API' AND SystemConfigType = 'FedEx'
UPDATE System_Configuration SET ReleaseVersion = '5.1.0' WHERE MainCategory= 'Shipping Settings' AND SubCategory = 'Free Delivery Settings' AND SystemConfigType = 'PromoFreeShippingRules'
UPDATE System_Configuration SET ReleaseVersion = '6.1.0' WHERE MainCategory= 'Shipping Settings' AND SubCategory = 'Free Delivery Settings' AND SystemConfigType = 'PriceOverFreeDelivery'
UPDATE System_Configuration SET ReleaseVersion = '5.1.0' WHERE MainCategory= 'System' AND SubCategory = 'Admin Settings' AND SystemConfigType = 'PagingNoofRowsDisplay'
UPDATE System_Configuration SET ReleaseVersion = '4.0.0' WHERE MainCategory= 'System' AND SubCategory = 'Basic Settings' AND SystemConfigType = 'ProductIndexAndCache'
UPDATE System_Configuration SET ReleaseVersion = '5.1.0' WHERE MainCategory= 'System' AND SubCategory = 'FormBuilder' AND SystemConfigType = 'MailAndAmazon'
UPDATE System_Configuration SET ReleaseVersion = '6.0.0' WHERE MainCategory= 'System' AND SubCategory = 'Basic Settings' AND SystemConfigType = 'BasicSiteSettings'
UPDATE System_Configuration SET ReleaseVersion = '6.0.0' WHERE MainCategory= 'System' AND SubCategory = 'Media Settings' AND SystemConfigType = 'Media Sizes'
UPDATE System_Configuration SET ReleaseVersion = '6.0.0' WHERE MainCategory= 'System' AND SubCategory = 'Stock' AND SystemConfigType = 'StockSettings'
UPDATE System_Configuration SET ReleaseVersion = '6.0.0' WHERE MainCategory= 'System' AND SubCategory = 'Maintenance Mode' AND SystemConfigType = 'Maintenance Mode'
UPDATE System_Configuration SET ReleaseVersion = '6.0.0' WHERE MainCategory= 'System' AND SubCategory = 'Media Settings' AND SystemConfigType = 'MediaLibrarySlaveDB'
UPDATE System_Configuration SET ReleaseVersion = '5.3.0' WHERE MainCategory= 'System' AND SubCategory = 'Search' AND SystemConfigType = 'FullTextSearch'
UPDATE System_Configuration SET ReleaseVersion = '6.1.0' WHERE MainCategory= 'System' AND SubCategory = 'Search' AND SystemConfigType = 'DisplaySearchJson'
UPDATE System_Configuration SET ReleaseVersion = '6.3.0' WHERE MainCategory= 'Tele Sales' AND SubCategory = 'Configuration' AND SystemConfigType = 'TeleSalesConfiguration'
UPDATE System_Configuration SET ReleaseVersion = '6.1.0' WHERE MainCategory= 'Tele Sales' AND SubCategory = 'Configuration' AND SystemConfigType = 'ProductSearch'
UPDATE System_Configuration SET ReleaseVersion = '5.1.0' WHERE MainCategory= 'Tele Sales' AND SubCategory = 'Configuration' AND SystemConfigType = 'LicencedTeleSales'
UPDATE System_Configuration SET ReleaseVersion = '6.1.0' WHERE MainCategory= 'Order Settings' AND SubCategory = 'Configuration' AND SystemConfigType = 'OrderConfiguration'
UPDATE System_Configuration SET ReleaseVersion = '6.0.0' WHERE MainCategory= 'System' AND SubCategory = 'Basic Settings' AND SystemConfigType = 'Password Validation'
UPDATE System_Configuration SET ReleaseVersion = '5.3.0' WHERE MainCategory= 'Pricing and Promotions Settings' AND SubCategory = 'Configuration' AND SystemConfigType = 'CreatePriceConfiguration'
UPDATE System_Configuration SET ReleaseVersion = '6.0.0' WHERE MainCategory= 'System' AND SubCategory = 'Basic Settings' AND SystemConfigType = 'B2CAnonymUserAccount'
UPDATE System_Configuration SET ReleaseVersion = '6.0.0' WHERE MainCategory= 'Card Payments' AND SubCategory = 'Sagepay' AND SystemConfigType = 'SagepayPayment'
UPDATE System_Configuration SET ReleaseVersion = '6.2.0' WHERE MainCategory= 'System' AND SubCategory = 'Web Service' AND SystemConfigType = 'NORDEMEXWebServiceUrls'
UPDATE System_Configuration SET ReleaseVersion = '6.0.0' WHERE MainCategory= 'Tele Sales' AND SubCategory = 'Configuration' AND SystemConfigType = 'Choice of Price List'
UPDATE System_Configuration SET ReleaseVersion = '6.1.0' WHERE MainCategory= 'Field Sales' AND SubCategory = 'Configuration' AND SystemConfigType = 'Field Sales Choice of Price List'
UPDATE System_Configuration SET ReleaseVersion = '6.0.0' WHERE MainCategory= 'ERP System Setup' AND SubCategory = 'Telesales Create Account Defaults' AND SystemConfigType = 'CreateAccountTelesales'
UPDATE System_Configuration SET ReleaseVersion = '6.0.0' WHERE MainCategory= '3rd Party Integrations' AND SubCategory = 'Avalara Tax API' AND SystemConfigType = 'Avalara Tax API'
UPDATE System_Configuration SET ReleaseVersion = '6.0.0' WHERE MainCategory= '3rd Party Integrations' AND SubCategory = 'Ziptastic API' AND SystemConfigType = 'Ziptastic API'
UPDATE System_Configuration SET ReleaseVersion = '6.0.0' WHERE MainCategory= 'ERP System Setup' AND SubCategory = 'SAP B1 Integration' AND SystemConfigType = 'Export Sales Order Fields'
UPDATE System_Configuration SET ReleaseVersion = '4.0.0' WHERE MainCategory= 'System' AND SubCategory = 'Stock' AND SystemConfigType = 'CustomStockLabels'
UPDATE System_Configuration SET ReleaseVersion = '6.1.0' WHERE MainCategory= 'System' AND SubCategory = 'Email Settings' AND SystemConfigType = 'Welcome Email'
UPDATE System_Configuration SET ReleaseVersion = '6.0.0' WHERE MainCategory= 'System' AND SubCategory = 'User Setting' AND SystemConfigType = 'AdditionalCustomerTypeLink'
UPDATE System_Configuration SET ReleaseVersion = '5.3.0' WHERE MainCategory= 'System' AND SubCategory = 'Basic Settings' AND SystemConfigType = 'UseStickyNavigationMenu'
UPDATE System_Configuration SET ReleaseVersion = '6.0.0' WHERE MainCategory= 'Order Settings' AND SubCategory = 'Configuration' AND SystemConfigType = 'ERPSalesMonthOfHistory'
UPDATE System_Configuration SET ReleaseVersion = '6.2.0' WHERE MainCategory= 'System' AND SubCategory = 'Basic Settings' AND SystemConfigType = 'SiteStartupPopup'
UPDATE System_Configuration SET ReleaseVersion = '4.0.0' WHERE MainCategory= 'System' AND SubCategory = 'Configuration' AND SystemConfigType = 'FormBuilder'
UPDATE System_Configuration SET Notes='1.FromRange 2.ToRange 3.DisplayValue' WHERE SystemConfigType='CustomStockLabels'
                
GO
-- 202003031200092_Update_SystemConfiguration_MyAccountCategory
IF EXISTS(SELECT 1 FROM System_Configuration WHERE SystemConfigType = 'My Account Category Display')
                BEGIN
	                UPDATE System_Configuration SET Notes = 'Data Elements Format :Show on B2C (true/false), Show on B2B(true/false)'+ CHAR(13) + 'Example : true,false' + CHAR(13) + '1 - Change User Password' + CHAR(13) + '2 - Change Billing Address' + CHAR(13) + '3 - Change Shipping Address' + CHAR(13) + '4 - Store Credits' + CHAR(13) + '5 - Saved Orders' + CHAR(13) + '6 - View My Orders' + CHAR(13) + '7 - View My Invoices' + CHAR(13) + '8 - View Orders -> Allocation Qty' + CHAR(13) + '9 - View External ERP Orders' + CHAR(13) + '10 - View Account Number' + CHAR(13) + '11 - Send Request for Address Change' + CHAR(13) + '12 - Download Product' + CHAR(13) + '13 - Download Price',
	                DateTimeStamp = GETDATE()
	                WHERE SystemConfigType = 'My Account Category Display'
	                AND MainCategory = 'Page Settings'
	                AND SubCategory = 'My Account Page'
                END
GO
-- 202003061200093_Update_SystemConfiguration_ProductListing_ViewDetailButton
IF EXISTS (SELECT 1 FROM System_Configuration WHERE SystemConfigType = 'ProductListing' AND MainCategory = 'Page Settings' AND SubCategory = 'Listing Page Settings')
BEGIN
	UPDATE System_Configuration SET SystemConfigColumn10 = 'false' ,
	Notes = '1-ListingPageView (List/Narrow/Grid)'+ CHAR(13) +'2-GenericProductsOnly (true/false)'+ CHAR(13) +'3-Search_DisplayAllFilters (true/false)'+ CHAR(13) +'4-Display Product Generic Code B2B,B2C (comma seprated value - true/false)'+ CHAR(13) +'5-Display Brand Name B2B,B2C (comma seprated value - true/false)'+ CHAR(13) +'6-Display Product Generic Description(true/false)'+ CHAR(13) +'7-Display Collapsible Filter Options(true/false)'+ CHAR(13) +'8-Display Colour Variation (true/false)'+ CHAR(13) +'9-Teeth,Grade comma seprated FilterTypeDescription'+ CHAR(13) +'10-Display ViewDetail Button without login (true/false)',
	DateTimeStamp = GETDATE()
	WHERE SystemConfigType = 'ProductListing'
	AND MainCategory = 'Page Settings'
	AND SubCategory = 'Listing Page Settings'
END
GO
-- 202003121200092_Update_Config_ListingPage
UPDATE System_Configuration SET ReleaseVersion='6.4.0', SystemConfigColumn11='false',SystemConfigColumn12='false',
                Notes='1-ListingPageView (List/Narrow/Grid)  2-GenericProductsOnly (true/false)  3-Search_DisplayAllFilters (true/false)  4-Display Product Generic Code B2B,B2C (comma seprated value - true/false)  5-Display Brand Name B2B,B2C (comma seprated value - true/false)  6-Display Product Generic Description(true/false)  7-Display Collapsible Filter Options(true/false)  8-Display Colour Variation (true/false)  9-Teeth,Grade comma seprated FilterTypeDescription 10-Display You May Also Like Products (true/false) 11-Display Recently View Product (true/false) '
                where SystemConfigType='ProductListing'
GO
UPDATE System_Configuration SET ReleaseVersion='6.4.0', SystemConfigColumn9='false',SystemConfigColumn10='false',
                Notes='1 - DisplayTotalItemsOrQuantity (TotalItems/TotalQuantity)  2 - DisplaySaveOrderButton (true/false)  3 - DisplayEstimatedDeliveryOption (true/false)  4 - DisplayCustomStockLabel(true/false)  5 - DisplayCancelOrderButton (true/false)  6 - DisplayDiscountCodeOption (true/false)  7 - DisplayLowStockMessage (true/false)  8 - DisplayFutureStockDetails (true/false) 9-Display You May Also Like Products (true/false) 10-Display Recently View Product (true/false) '
                where SystemConfigType='BasketPage'
GO
UPDATE System_Configuration SET ReleaseVersion='6.4.0', SystemConfigColumn10 = 'false', SystemConfigColumn11 = 'false',
                  Notes = '1 = Checkout CustomerOrderRef Mandatory  (true/false)  2 = Hide delivery date (true/false)  3 = Hide Delivery Option (true/false)  4 = true,true,true,true  Display as Shipping address  (true/false)  Billing Address  Shipping Address  Collection Address  Alternative Address  5 = Delivery instructions length  6 = Hide Shipping Fields (ShipToContact,ShipToCompany,ShipToTelephone) (true/false)  7 = Default ShipToContact based on priority, Set both to false for empty (First - UserAddresses.ShipToContact (true/false), Second - Users.UserFullName (true/false)  8 = Default ShipToCompany based on priority, Set both to false for empty (First - UserAddresses.ShipToCompany (true/false), Second - Users.UserCompanyName (true/false)  9 = Default ShipToTelephone based on priority, Set both to false for empty (First - UserAddresses.ShipToTelephone (true/false), Second - Users.UserTelephone (true/false) 10-Display You May Also Like Products (true/false) 11-Display Recently View Product (true/false) '
                  where SystemConfigType = 'CheckoutPage'
            
GO
-- 202003131200094_Update_WebContent_Replace_Content
UPDATE WebContent SET 
                Content = REPLACE(Content,'CommonFunctions.reviewsWidget','NORDEMEX.eCommerce.Web.Models.Shared.SystemConfigVariables.ReviewsWidgetConfig') 
                WHERE ContentType IN (1,45) And Area = 1

            UPDATE WebContent SET 
            Content = REPLACE(Content,'CommonFunctions.stickyNavigationConfiguration','NORDEMEX.eCommerce.Web.Models.Shared.SystemConfigVariables.StickyNavigationConfiguration') 
            WHERE ContentType IN (1) And Area = 4
GO
-- 202003201200095_Add_Non_Clustered_Index
delete from MyFavorites where productdetailid not in (select productdetailid from product_detail)
            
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
            
GO
-- 202003261200095_Update_SystemConfiguration_TelesalesConfiguration_ShipingFields
IF EXISTS (SELECT 1 FROM System_Configuration WHERE SystemConfigType = 'TeleSalesConfiguration' AND MainCategory= 'Tele Sales' AND SubCategory = 'Configuration')
                BEGIN
	                UPDATE System_Configuration SET 
		                SystemConfigColumn4 = 'false,false,false',
		                SystemConfigColumn9 = 'false,false,false',
		                DateTimeStamp = GETDATE(),
		                ReleaseVersion = '6.4.0_DEV',
                        SetupOnSite = 0,
		                Notes= '1 - Item code of canceled order line (amend order)' +CHAR(13)+ '2 - Send Order Confirmation Email(True/False)' +CHAR(13)+ '3 - Delivery instructions length' +CHAR(13)+ '4 - Checkout Display Shipping Fields - Comma separated value (ShipToContact,ShipToCompany,ShipToTelephone) eg. (true,false,false)' +CHAR(13)+ '5 - Default ShipToContact based on priority, Set both to false for empty (First - UserAddresses.ShipToContact (true/false), Second - Users.UserFullName (true/false)' +CHAR(13)+ '6 - Default ShipToCompany based on priority, Set both to false for empty (First - UserAddresses.ShipToCompany (true/false), Second - Users.UserCompanyName (true/false)' +CHAR(13)+ '7 - Default ShipToTelephone based on priority, Set both to false for empty (First - UserAddresses.ShipToTelephone (true/false), Second - Users.UserTelephone (true/false)' +CHAR(13)+ '8 - Use B2CAnonymUserAccount(true/false)' +CHAR(13)+ '9 - Alternative Display Shipping Fields - Comma separated value (ShipToContact,ShipToCompany,ShipToTelephone) eg. (true,false,false)'
	                WHERE SystemConfigType = 'TeleSalesConfiguration'
	                AND MainCategory= 'Tele Sales' 
	                AND SubCategory = 'Configuration'
                END
GO
-- 202003301200096_Update_ChannelUnity_Configuration
                    Update System_Configuration set SystemConfigColumn14='false', Notes='SystemConfigColumn1 = Merchant Name
SystemConfigColumn2 = User Name
SystemConfigColumn3 = Password
SystemConfigColumn4 = API Key
SystemConfigColumn5 = Website URL
SystemConfigColumn6 = Store Name
SystemConfigColumn7 = Amazon VisibiltyId
SystemConfigColumn8 = Ebay VisibilityId
SystemConfigColumn9 = DeliveryChargeId
SystemConfigColumn10 = Amazon SubscriptionId
SystemConfigColumn11 = Ebay SubscriptionId
SystemConfigColumn12 = StockValue
SystemConfigColumn13 = Use prices from Channel Unity (true/false)
SystemConfigColumn14 = Update Listing Settings (true/false)',
ReleaseVersion = '5.2.0_DEV',
SetupOnSite = 0
WHERE SystemConfigType='ChannelUnity'
                
GO
-- 202004101200096_Remove_Extra_Service_Configuration
delete from Data_Exchange_Audit where DataExchangeId in 
                (select DataExchangeId from Data_Exchange where ServiceConfigurationId IN 
                (select ServiceConfigurationId from Service_Configuration where 
                (ServiceName ='ImportPriceLists' OR ServiceName ='ImportPriceListV3' OR 
                ServiceName ='ImportUserAddressesV2' or ServiceName ='ImportUsersV2'
                ) and ServiceType='SapB1'))

                delete from Data_Exchange_Message where DataExchangeId in 
                (select DataExchangeId from Data_Exchange where ServiceConfigurationId IN 
                (select ServiceConfigurationId from Service_Configuration where 
                (ServiceName ='ImportPriceLists' OR ServiceName ='ImportPriceListV3' OR 
                ServiceName ='ImportUserAddressesV2' or ServiceName ='ImportUsersV2'
                ) and ServiceType='SapB1'))

                delete from Data_Exchange where ServiceConfigurationId IN 
                (select ServiceConfigurationId from Service_Configuration where 
                (ServiceName ='ImportPriceLists' OR ServiceName ='ImportPriceListV3' OR 
                ServiceName ='ImportUserAddressesV2' or ServiceName ='ImportUsersV2'
                ) and ServiceType='SapB1')

                delete from Service_Configuration where 
                (ServiceName ='ImportPriceLists' OR ServiceName ='ImportPriceListV3' OR 
                ServiceName ='ImportUserAddressesV2' or ServiceName ='ImportUsersV2'
                ) and ServiceType='SapB1'

                delete from Data_Exchange_Audit where DataExchangeId in 
                (select DataExchangeId from Data_Exchange where ServiceConfigurationId IN 
                (select ServiceConfigurationId from Service_Configuration where 
                ServiceName ='ExportSalesOrderV4' and ServiceType='ExportSalesOrder'))

                delete from Data_Exchange_Message where DataExchangeId in 
                (select DataExchangeId from Data_Exchange where ServiceConfigurationId IN 
                (select ServiceConfigurationId from Service_Configuration where 
                ServiceName ='ExportSalesOrderV4' and ServiceType='ExportSalesOrder'))

                delete from Data_Exchange where ServiceConfigurationId IN 
                (select ServiceConfigurationId from Service_Configuration where 
                ServiceName ='ExportSalesOrderV4' and ServiceType='ExportSalesOrder')

                delete from Service_Configuration where ServiceName ='ExportSalesOrderV4' 
                and ServiceType='ExportSalesOrder'
GO
-- 202005051200098_Update_SystemConfiguration_MyFavouritePage
UPDATE System_Configuration SET
SystemConfigColumn1 = 'false',
SystemConfigColumn2 = SystemConfigColumn1,
SystemConfigColumn3 = SystemConfigColumn2,
Notes = '1 - Enable MyFavorite(true/false)' + CHAR(13) + '2 - EnableMoodBoard (true/false)' + CHAR(13) + '3 - PluralFavouritesLabel',
DateTimeStamp = GETDATE(),
ReleaseVersion = '6.0.0_DEV',
SetupOnSite = 0
WHERE SystemConfigType = 'MyFavouritePage'
AND SystemConfigColumn3 IS NULL
GO
-- 202006111200099_Add_Service_Configuration_GetSkuCodes
IF NOT EXISTS (SELECT 1 FROM Service_Configuration WHERE ServiceName = 'GetSkuCodes')
            BEGIN
	            INSERT INTO [dbo].[Service_Configuration]
	            (
		            [ServiceType],[ServiceName],[Enabled],[PurgeNoOfDays],
		            [DateTimeStamp],[UpdateDateTimeOnFailure],[LatestServiceUpdateDateTimeStamp],[LoggingEnabled],
		            [IntervalMinutes],[Flag],[IntervalHours],[Alert],
		            [AlertEmailAddress],[FetchRecordsByTypeFlag],[LastUniqueId])
	            VALUES
                    ('SapB1','GetSkuCodes',1,14,
		            GETDATE(),1,GETDATE(),1,
		            0,'I',null,0,
		            null,'D',null)
            END
GO
-- 202006151200102_Service_Configuration_BPCodes
IF NOT EXISTS (SELECT 1 FROM Service_Configuration WHERE ServiceName='GetBPCodes')
            Insert INTO Service_Configuration (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,
                  UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes,Flag,Alert)
                  VALUES
                  ('SapB1','GetBPCodes',0,14,GETDATE(),1,GETDATE(),1,0,'I',0)
GO
IF NOT EXISTS (SELECT 1 FROM Service_Configuration WHERE ServiceName='DeleteBPCodes')
            Insert INTO Service_Configuration (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,
                  UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes,Flag,Alert)
                  VALUES
                  ('SapB1','DeleteBPCodes',0,14,GETDATE(),1,GETDATE(),1,0,'I',0)
GO
IF NOT EXISTS (SELECT 1 FROM Service_Configuration WHERE ServiceName='UpdateItems')
            Insert INTO Service_Configuration (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,
                  UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes,Flag,Alert)
                  VALUES
                  ('SapB1','UpdateItems',0,14,GETDATE(),1,GETDATE(),1,0,'I',0)
GO
-- 202007021200104_Update_SystemConfig_TeleSalesConfiguration
IF EXISTS (SELECT 1 FROM System_Configuration WHERE SystemConfigType = 'TeleSalesConfiguration')
                BEGIN
	                UPDATE System_Configuration SET 
		                SystemConfigColumn10 = 'true',
		                Notes = '1 - Item code of canceled order line (amend order)' + CHAR(13) + '2 - Send Order Confirmation Email(True/False)' + CHAR(13) + '3 - Delivery instructions length' + CHAR(13) + '4 - Checkout Display Shipping Fields - Comma separated value (ShipToContact,ShipToCompany,ShipToTelephone) eg. (true,false,false)' + CHAR(13) + '5 - Default ShipToContact based on priority, Set both to false for empty (First - UserAddresses.ShipToContact (true/false), Second - Users.UserFullName (true/false)' + CHAR(13) + '6 - Default ShipToCompany based on priority, Set both to false for empty (First - UserAddresses.ShipToCompany (true/false), Second - Users.UserCompanyName (true/false)'+ CHAR(13) +'7 - Default ShipToTelephone based on priority, Set both to false for empty (First - UserAddresses.ShipToTelephone (true/false), Second - Users.UserTelephone (true/false)'+ CHAR(13) +'8 - Use B2CAnonymUserAccount(true/false)'+ CHAR(13) +'9 - Alternative Display Shipping Fields - Comma separated value (ShipToContact,ShipToCompany,ShipToTelephone) eg. (true,false,false)'+ CHAR(13) +'10 - Use Amend Order(true/false)',
		                DateTimeStamp = GETDATE(),
                        ReleaseVersion = '6.5.0_DEV',
		                SetupOnSite = 0
		                WHERE SystemConfigType = 'TeleSalesConfiguration'
		                AND MainCategory = 'Tele Sales'
		                AND SubCategory = 'Configuration'
                END
GO
-- 202007071200105_Add_Column_Group_Filter_Type_ShowAsTechnicalInfo
UPDATE System_Configuration SET 
		                SystemConfigColumn2 = 'false',
		                Notes = '1 - Enable Full-Text Search (true/false)' + CHAR(13) + '2 - Search in Technical Data (true/false)',
		                DateTimeStamp = GETDATE(),
                        ReleaseVersion = '6.5.0_DEV',
		                SetupOnSite = 0
		                WHERE SystemConfigType = 'FullTextSearch'
		                AND MainCategory = 'System'
		                AND SubCategory = 'Search'
                
GO
Insert INTO Service_Configuration (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,
                  UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes,Flag,Alert)
                  VALUES
                  ('SapB1','GetProductAttributes',0,14,GETDATE(),1,GETDATE(),1,0,'I',0)
GO
-- 202007231200107_Add_Series_Table
            Insert into Order_Series
            (OrderType,SeriesNumber,DateTimeStamp) Values(1,
            (select SystemConfigColumn1 from System_Configuration where
            SystemConfigType ='BackOfficeOrderType'),GETDATE())

            Insert into Order_Series
            (OrderType,SeriesNumber,DateTimeStamp) Values(2,
            (select SystemConfigColumn2 from System_Configuration where
            SystemConfigType ='BackOfficeOrderType'),GETDATE())

            Insert into Order_Series
            (OrderType,SeriesNumber,DateTimeStamp) Values(3,
            (select SystemConfigColumn3 from System_Configuration where
            SystemConfigType ='BackOfficeOrderType'),GETDATE())

            Insert into Order_Series
            (OrderType,SeriesNumber,DateTimeStamp) Values(4,
            (select SystemConfigColumn4 from System_Configuration where
            SystemConfigType ='BackOfficeOrderType'),GETDATE())

            Insert into Order_Series
            (OrderType,SeriesNumber,DateTimeStamp) Values(5,
            (select SystemConfigColumn5 from System_Configuration where
            SystemConfigType ='BackOfficeOrderType'),GETDATE())

            Insert into Order_Series
            (OrderType,SeriesNumber,DateTimeStamp) Values(6,
            (select SystemConfigColumn6 from System_Configuration where
            SystemConfigType ='BackOfficeOrderType'),GETDATE())

            Insert into Order_Series
            (OrderType,SeriesNumber,DateTimeStamp) Values(7,
            (select SystemConfigColumn1 from System_Configuration where
            SystemConfigType ='BackOfficeOrderType'),GETDATE())

            delete from System_Configuration where SystemConfigType ='BackOfficeOrderType'
GO
-- 202007231200108_Update_SystemConfig_TeleSalesConfiguration_TrackingOrder
IF EXISTS (SELECT 1 FROM System_Configuration WHERE SystemConfigType = 'TeleSalesConfiguration')
                BEGIN
	                UPDATE System_Configuration SET 
		                SystemConfigColumn11 = 'true',
		                Notes = '1 - Item code of canceled order line (amend order)' + CHAR(13) + '2 - Send Order Confirmation Email(True/False)' + CHAR(13) + '3 - Delivery instructions length' + CHAR(13) + '4 - Checkout Display Shipping Fields - Comma separated value (ShipToContact,ShipToCompany,ShipToTelephone) eg. (true,false,false)' + CHAR(13) + '5 - Default ShipToContact based on priority, Set both to false for empty (First - UserAddresses.ShipToContact (true/false), Second - Users.UserFullName (true/false)' + CHAR(13) + '6 - Default ShipToCompany based on priority, Set both to false for empty (First - UserAddresses.ShipToCompany (true/false), Second - Users.UserCompanyName (true/false)'+ CHAR(13) +'7 - Default ShipToTelephone based on priority, Set both to false for empty (First - UserAddresses.ShipToTelephone (true/false), Second - Users.UserTelephone (true/false)'+ CHAR(13) +'8 - Use B2CAnonymUserAccount(true/false)'+ CHAR(13) +'9 - Alternative Display Shipping Fields - Comma separated value (ShipToContact,ShipToCompany,ShipToTelephone) eg. (true,false,false)'+ CHAR(13) +'10 - Use Amend Order(true/false)'+ CHAR(13) +'11 - Display Tracking Information(true/false)',
		                DateTimeStamp = GETDATE(),
                        ReleaseVersion = '6.5.0_DEV',
		                SetupOnSite = 0
		                WHERE SystemConfigType = 'TeleSalesConfiguration'
		                AND MainCategory = 'Tele Sales'
		                AND SubCategory = 'Configuration'
                END
GO
-- 202007311200109_Add_ServiceConfig_CreateBussinessPartner
IF NOT EXISTS (SELECT 1 FROM Service_Configuration WHERE ServiceName='CreateBusinessPartner')
            Insert INTO Service_Configuration (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,
                  UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes,Flag,Alert)
                  VALUES
                  ('SapB1','CreateBusinessPartner',0,14,GETDATE(),1,GETDATE(),1,0,'I',0)
GO
-- 202008101200109_Update_SystemConfig_CheckoutPage_CustomerOrderRef
IF EXISTS(SELECT 1 FROM System_Configuration Where SystemConfigType = 'CheckoutPage')
                BEGIN
                UPDATE System_Configuration SET 
		                SystemConfigColumn1 = 'true,true',
		                SystemConfigColumn12 = 'true,true',
		                Notes = '1 - Customer Order Ref B2C (Display,Required) (true,false)' + CHAR(13) + '2 - Hide delivery date (true/false)'+ CHAR(13) +'3 - Hide Delivery Option (true/false)'+ CHAR(13) +'4 - true,true,true,true  Display as Shipping address  (true/false)  Billing Address  Shipping Address  Collection Address  Alternative Address'+ CHAR(13) +'5 - Delivery instructions length'+ CHAR(13) +'6 - Hide Shipping Fields (ShipToContact,ShipToCompany,ShipToTelephone) (true/false)'+ CHAR(13) +'7 - Default ShipToContact based on priority, Set both to false for empty (First - UserAddresses.ShipToContact (true/false), Second - Users.UserFullName (true/false)'+ CHAR(13) +'8 - Default ShipToCompany based on priority, Set both to false for empty (First - UserAddresses.ShipToCompany (true/false), Second - Users.UserCompanyName (true/false)'+ CHAR(13) +'9 - Default ShipToTelephone based on priority, Set both to false for empty (First - UserAddresses.ShipToTelephone (true/false), Second - Users.UserTelephone (true/false)'+ CHAR(13) +'10 - Display You May Also Like Products (true/false)'+ CHAR(13) +'11-Display Recently View Product (true/false)'+ CHAR(13) +'12 - Customer Order Ref B2B (Display,Required) (true,false)',
		                DateTimeStamp = GETDATE(),
		                ReleaseVersion = '6.5.0_DEV',
		                SetupOnSite = 0
                WHERE SystemConfigType = 'CheckoutPage'
                END
GO
-- 202008101200111_Update_SystemConfig_Avalara_Config
UPDATE System_Configuration SET 
		                SystemConfigColumn14 = '6',
		                Notes = '1 - ApplyAvalaraTax (True/False)  2 - CollectTax (All/B2COnly)  3 - AppName,AppVersion,MachineName,AvaTaxEnvironment  4 - AccountId  5 - LicenseKey  6 - CompanyCode  7 - LogToFile - Add log path ex - C:\Logs  8 - ProductTaxCode - Keep blank if you want to use : P0000000  9 - ProductItemCode (SKU/BuildCode/NewProductCode)  10 - DeliveryChargeDetails (Included(True/False),TaxCode(Keep blank if you want to use : P0000000),ItemCode,ItemDescription)  11 - ShipFromLocationCode - LocationCode of your company addrees - keep blank if you want to send order delivery address  12 - TaxCalculationType (LineItem/Header)  13 - DocumentType (SalesOrder/SalesInvoice)  14 - SAP Back Office Code for Avatax Expense Line',
		                DateTimeStamp = GETDATE(),
		                ReleaseVersion = '6.5.0_DEV',
		                SetupOnSite = 0
                WHERE SystemConfigType = 'Avalara Tax API'
GO
-- 202008141200109_Add_Warehouse_OrderLines
IF NOT EXISTS(SELECT 1 FROM System_Configuration WHERE SystemConfigType = 'ShippingWarehouseCalculation')
                BEGIN
                INSERT INTO System_Configuration(
	                MainCategory,
	                SubCategory,
	                SystemConfigType,
                    RoleId,
                    ReleaseVersion,
                    SetupOnSite,
	                SystemConfigColumn1,
	                SystemConfigColumn2,
	                Notes,
	                DateTimeStamp)
                VALUES (
	                'Shipping Settings',
	                'Configuration',
	                'ShippingWarehouseCalculation',
                    (SELECT TOP 1 RoleId FROM aspnet_Roles WHERE RoleName='Administrator'),
                    '6.5.0_DEV',
                     0,
	                'false',
	                '01',
	                '1. Shipping Calculation Warehouse in Use (true/false)' + char(13) + '2. Shipping Warehouse to use when we have multiple Order Lines with Different Warehouses (Warehouse Code)',
	                GETDATE())
                END
GO
IF NOT EXISTS(SELECT 1 FROM System_Configuration WHERE SystemConfigType = 'OrderWarehouseCalculation')
                BEGIN
                INSERT INTO System_Configuration(
	                MainCategory,
	                SubCategory,
	                SystemConfigType,
                    RoleId,
                    ReleaseVersion,
                    SetupOnSite,
	                SystemConfigColumn1,
	                SystemConfigColumn2,
	                SystemConfigColumn3,
	                Notes,
	                DateTimeStamp)
                VALUES (
	                'Order Settings',
	                'Configuration',
	                'OrderWarehouseCalculation',
                    (SELECT TOP 1 RoleId FROM aspnet_Roles WHERE RoleName='Administrator'),
                    '6.5.0_DEV',
                     0,
	                'false',
	                '01',
                    '01',
	                '1. Populate warehouse code in order line (true/false)' + char(13) + '2. Default Warehouse where we have stock in more than one warehouse (Warehouse Code)' + char(13) + '3. Default Warehouse where no stock exists (Warehouse Code)',
	                GETDATE())
                END
GO
-- 202008241200110_Update_SystemConfig_CreatePriceConfiguration
IF EXISTS(SELECT 1 FROM System_Configuration WHERE SystemConfigType='CreatePriceConfiguration')
                BEGIN 
                UPDATE System_Configuration SET 
	                SystemConfigColumn2 = 'false',
	                SystemConfigColumn3 = 'Setting up prices for your account...',
	                SystemConfigColumn4 = 'Prices has been created successfully.',
	                SystemConfigColumn5 = 'View Latest',
	                Notes = '1 = No of days to purge customer price records if they did not used system' +CHAR(13)+ '2 = Display Progress Bar (true/false)'+CHAR(13)+'3 = Progress Bar Text' +CHAR(13)+ '4 = Progress Bar Success Text' +CHAR(13)+'5 = Reload Button Text',
	                DateTimeStamp = GETDATE(),
	                SetupOnSite = 0,
	                ReleaseVersion='6.5.0_DEV'
                WHERE SystemConfigType='CreatePriceConfiguration'
                END
GO
-- 202009121200112_Update_SystemConfig_FieldSalesConfiguration
IF EXISTS(SELECT 1 FROM System_Configuration WHERE SystemConfigType = 'FieldSalesConfiguration')
                BEGIN
	                UPDATE System_Configuration SET 
	                SystemConfigColumn3 = 'false',
	                Notes = '1 = Allow Telesales Create Order in Field Sales(true/false)' + CHAR(13) + '2 = Use B2CAnonymUserAccount(true/false)' + CHAR(13) + '3 = Use Commission Views(true/false)',
	                DateTimeStamp = GETDATE(),
	                SetupOnSite = 0,
	                ReleaseVersion='6.5.0_DEV'
	                WHERE SystemConfigType = 'FieldSalesConfiguration'
                END
GO
-- 202009291200113_Add_ServiceConfiguration_GetPreferredVendor
IF NOT EXISTS (SELECT 1 FROM Service_Configuration WHERE ServiceName = 'GetPreferredVendor')
                BEGIN
	                INSERT INTO Service_Configuration (
		                ServiceType,
		                ServiceName,
		                Enabled,
		                PurgeNoOfDays,
		                DateTimeStamp,
		                UpdateDateTimeOnFailure,
		                LatestServiceUpdateDateTimeStamp,
		                LoggingEnabled,
		                IntervalMinutes,
		                Flag,
		                Alert,
		                FetchRecordsByTypeFlag)
                VALUES
	                ('SapB1','GetPreferredVendor',1,14,GETDATE(),1,GETDATE(),1,0,'I',0,'D')
                END
GO
-- 202010131200116_Update_SystemConfig_NORDEMEXWebServiceUrls
UPDATE System_Configuration SET SystemConfigColumn3 = 'http://webservices.example/AddressService.asmx'
                WHERE SystemConfigType = 'NORDEMEXWebServiceUrls'
GO
-- 202010141200117_Add_SystemConfig_PromoStandardLogPath
IF NOT EXISTS (SELECT 1 FROM Service_Configuration WHERE ServiceName = 'NORDEMEXDeletePromoStandardLog')
                BEGIN
	                INSERT INTO Service_Configuration (
		                ServiceType,
		                ServiceName,
		                Enabled,
		                PurgeNoOfDays,
		                DateTimeStamp,
		                UpdateDateTimeOnFailure,
		                LatestServiceUpdateDateTimeStamp,
		                LoggingEnabled,
		                IntervalMinutes,
		                Flag,
		                Alert,
		                FetchRecordsByTypeFlag)
                VALUES
	                ('NORDEMEXTasks','NORDEMEXDeletePromoStandardLog',1,14,GETDATE(),1,GETDATE(),1,60,'I',0,'D')
                END
GO
IF NOT EXISTS(SELECT 1 FROM System_Configuration WHERE SystemConfigType = 'PromoStandardLogPath')
                BEGIN
                INSERT INTO System_Configuration(
	                MainCategory,
	                SubCategory,
	                SystemConfigType,
	                SystemConfigColumn1,
	                SystemConfigColumn2,
	                ReleaseVersion,
	                SetupOnSite,
	                RoleId,
	                Notes,
	                DateTimeStamp)
                VALUES (
	                '3rd Party Integrations',
	                'PromoStandard',
	                'PromoStandardLogPath',
	                'C:\Logs\PromoStandard\Success',
	                'C:\Logs\PromoStandard\Failed',
	                '6.5.0_DEV',
	                0,
	                (SELECT TOP 1 RoleId FROM aspnet_Roles WHERE RoleName='Administrator'),
	                '1 = PromoStandard Success Logs Path' + char(13) + '2 = PromoStandard Fail Logs Path',
	                GETDATE())
                END
GO
-- 202010281200118_Update_SystemConfig_Checkout
IF EXISTS(SELECT 1 FROM System_Configuration Where SystemConfigType = 'CheckoutPage')
                BEGIN
                UPDATE System_Configuration SET 
		                SystemConfigColumn13 = 'false',
		                Notes = '1 - Customer Order Ref B2C (Display,Required) (true,false)  2 - Hide delivery date (true/false)  3 - Hide Delivery Option (true/false)  4 - true,true,true,true  Display as Shipping address  (true/false)  Billing Address  Shipping Address  Collection Address  Alternative Address  5 - Delivery instructions length  6 - Hide Shipping Fields (ShipToContact,ShipToCompany,ShipToTelephone) (true/false)  7 - Default ShipToContact based on priority, Set both to false for empty (First - UserAddresses.ShipToContact (true/false), Second - Users.UserFullName (true/false)  8 - Default ShipToCompany based on priority, Set both to false for empty (First - UserAddresses.ShipToCompany (true/false), Second - Users.UserCompanyName (true/false)  9 - Default ShipToTelephone based on priority, Set both to false for empty (First - UserAddresses.ShipToTelephone (true/false), Second - Users.UserTelephone (true/false)  10 - Display You May Also Like Products (true/false)  11-Display Recently View Product (true/false)  12 - Customer Order Ref B2B (Display,Required) (true,false) 13 - Ship to telephone number Required (true,false)',
		                DateTimeStamp = GETDATE(),
		                ReleaseVersion = '6.3.0_DEV',
		                SetupOnSite = 0
                WHERE SystemConfigType = 'CheckoutPage'
                END
GO
-- 202010291200119_Add_Tables_UOM
UPDATE System_Configuration SET 
		                SystemConfigColumn14 = 'false',
		                Notes = '1-Show Retail Price Without AddtoBasket (true/false) 2-Replace Zero Prices (true/false) 3-Display PriceList and Sales Price labels (true/false) 4-PriceList Price Label 5-Sales Price Label 6-Show RRP Price (true/false - applied for login/logout both) 7-RRP Price Label 8-Show POR Percentage (true/false - applied for login/logout both) 9-POR Percentage Label 10-Trade price list name 11-Cost price list name 12-Retail price list name 13-Build Product Default Price list code (keep empty if not want to use) 14-Display Unit Of Measurement (true,false)',
		                DateTimeStamp = GETDATE(),
		                ReleaseVersion = '6.6.0',
		                SetupOnSite = 0
                WHERE SystemConfigType = 'PriceConfiguration'
                
GO
-- 202011091200121_AddDefaultPriceBuildProduct
IF EXISTS(SELECT 1 FROM System_Configuration Where SystemConfigType = 'CheckoutPage')
                BEGIN
                UPDATE System_Configuration SET 
		                SystemConfigColumn13 = 'DefaultWebPrices',
		                Notes = '1-Show Retail Price Without AddtoBasket (true/false) 2-Replace Zero Prices (true/false) 3-Display PriceList and Sales Price labels (true/false) 4-PriceList Price Label 5-Sales Price Label 6-Show RRP Price (true/false - applied for login/logout both) 7-RRP Price Label 8-Show POR Percentage (true/false - applied for login/logout both) 9-POR Percentage Label 10-Trade price list name 11-Cost price list name 12-Retail price list name 13-Build Product Default Price list code (keep empty if not want to use)',
		                DateTimeStamp = GETDATE(),
		                ReleaseVersion = '6.5.0_DEV',
		                SetupOnSite = 0
                WHERE SystemConfigType = 'PriceConfiguration'
                END
GO
-- 202011121200122_Update_SystemConfig_CheckoutPage_Add_Records_Series
IF EXISTS(SELECT 1 FROM System_Configuration WHERE SystemConfigType = 'CheckoutPage')
                BEGIN
                UPDATE System_Configuration SET 
	                SystemConfigColumn14 = 'false,false,false,false',
	                ReleaseVersion = '6.4.0_DEV',
	                SetupOnSite = 0,
	                Notes = '1 - Customer Order Ref B2C (Display,Required) (true,false)  2 - Hide delivery date (true/false)  3 - Hide Delivery Option (true/false)  4 - true,true,true,true  Display as Shipping address  (true/false)  Billing Address  Shipping Address  Collection Address  Alternative Address  5 - Delivery instructions length  6 - Hide Shipping Fields (ShipToContact,ShipToCompany,ShipToTelephone) (true/false)  7 - Default ShipToContact based on priority, Set both to false for empty (First - UserAddresses.ShipToContact (true/false), Second - Users.UserFullName (true/false)  8 - Default ShipToCompany based on priority, Set both to false for empty (First - UserAddresses.ShipToCompany (true/false), Second - Users.UserCompanyName (true/false)  9 - Default ShipToTelephone based on priority, Set both to false for empty (First - UserAddresses.ShipToTelephone (true/false), Second - Users.UserTelephone (true/false)  10 - Display You May Also Like Products (true/false)  11-Display Recently View Product (true/false)  12 - Customer Order Ref B2B (Display,Required) (true,false) 13 - Ship to telephone number Required (true,false) 14 - Decoration Order Type (B2B Display,B2B Required,B2C Display,B2C Required)(false,false,false,false)',
	                DateTimeStamp = GETDATE()
                WHERE SystemConfigType = 'CheckoutPage'
                END
GO
-- 202101011200125_Add_Customer_PartNumber
IF NOT EXISTS(SELECT 1 FROM System_Configuration where SystemConfigType = 'CustomerOrderTemplates' AND MainCategory = 'System' AND SubCategory = 'Basic Settings')
                BEGIN
                INSERT INTO System_Configuration (
	                MainCategory,
	                SubCategory,
	                SystemConfigType,
                    RoleId,
                    ReleaseVersion,
                    SetupOnSite,
	                SystemConfigColumn1,
	                SystemConfigColumn2,
                    SystemConfigColumn3,
	                Notes,
	                DateTimeStamp)
                VALUES (
	                'System',
	                'Configuration',
	                'CustomerOrderTemplates',
                    (Select top 1 RoleId from aspnet_Roles where RoleName='Administrator'),
                    '6.6.0',
                     '0',
	                'false',
	                'false',
					'false',
                    '1 - Search in Order Templates (true/false)' + CHAR(13) + '2 - Fast Order - Populate Order Templates (true/false)'+ CHAR(13) + '3 - Telesales/FieldSales - Populate Order Templates (true/false)',
	                GETDATE())
                END
GO
-- 202101081200125_Alter_Product_Detail_Discountinued
                Update System_Configuration 
                SET 
                SystemConfigColumn8 = SystemConfigColumn9,
                SystemConfigColumn9 = SystemConfigColumn10,
                SystemConfigColumn10 = SystemConfigColumn11,
                SystemConfigColumn11 = NULL,
                Notes='1 - DisplayTotalItemsOrQuantity (TotalItems/TotalQuantity)  2 - DisplaySaveOrderButton (true/false)  3 - DisplayEstimatedDeliveryOption (true/false)  4 - DisplayCustomStockLabel(true/false)  5 - DisplayCancelOrderButton (true/false)  6 - DisplayDiscountCodeOption (true/false)  7 - DisplayLowStockMessage (true/false) 8-Display You May Also Like Products (true/false) 9-Display Recently View Product (true/false) 10 - DisplayEstimatedDeliveryAddressLine (AddressLine1/AddressLine2/AddressLine3)'
                where SystemConfigType = 'BasketPage'
                
GO
                Update System_Configuration 
                SET 
                SystemConfigColumn4 = 'false',
                SystemConfigColumn5 = 'false',
				ReleaseVersion = '6.5.0',
				SetupOnSite = 0,
                Notes='1 -  StockValidation (true/false) 2 - StockLevelQtyBreak 3 - StockLevelPercentage 4 - DisplayFutureStockDetails (true/false) 5 - FutureDisplayDate (true/false)'
                where SystemConfigType = 'StockSettings'
                
GO
IF NOT EXISTS (SELECT 1 FROM Service_Configuration WHERE ServiceName = 'SendDiscountinuedItemEmail')
                BEGIN
	                INSERT INTO Service_Configuration (
		                ServiceType,
		                ServiceName,
		                Enabled,
		                PurgeNoOfDays,
		                DateTimeStamp,
		                UpdateDateTimeOnFailure,
		                LatestServiceUpdateDateTimeStamp,
		                LoggingEnabled,
		                IntervalMinutes,
		                Flag,
		                Alert,
		                FetchRecordsByTypeFlag)
                VALUES
	                ('NORDEMEXTasks','SendDiscountinuedItemEmail',0,14,GETDATE(),1,GETDATE(),1,0,'I',0,'D')
                END
GO
            INSERT  [dbo].[WebContent]
        ( [ContentType] ,
          [Area] ,
          [ItemId] ,
          [Content] ,
          [Active] ,
          [BranchNumber] ,
          [ItemDescription] ,
          [ItemType] ,
          [SortOrder] ,
          [DocumentName] ,
          [CustomerTypeId] ,
          [PageAccess] ,
          [MediaId] ,
          [PageURL]
        )
VALUES  ( 25 ,
          1 ,
          0 ,
          N'<p>      Dear @CompanyName,      <br />      <br />      The below items are discountinued and have no stock. Please set to InActive in SAP.      <br />      @ProductDetailCodes <br />      Regards,      <br />      @FooterCompany      <br />      @FooterNumber      <br />      Sales Email Address : @FooterEmail  </p>' ,
          1 ,
          1 ,
          'Discontinued Item Notification' ,
          NULL ,
          0 ,
          N'Discontinued Item Notification' ,
          0 ,
          N'All' ,
          NULL ,
          NULL
        )
GO
-- 202101131200127_UpdateBasketPageConfiguration
IF EXISTS(SELECT 1 FROM System_Configuration WHERE SystemConfigType = 'BasketPage')
                BEGIN
                UPDATE System_Configuration SET 
	                SystemConfigColumn11 = 'AddressLine1',
	                ReleaseVersion = '6.5.0_DEV',
	                SetupOnSite = 0,
	                Notes = '1 - DisplayTotalItemsOrQuantity (TotalItems/TotalQuantity)  2 - DisplaySaveOrderButton (true/false)  3 - DisplayEstimatedDeliveryOption (true/false)  4 - DisplayCustomStockLabel(true/false)  5 - DisplayCancelOrderButton (true/false)  6 - DisplayDiscountCodeOption (true/false)  7 - DisplayLowStockMessage (true/false)  8 - DisplayFutureStockDetails (true/false) 9-Display You May Also Like Products (true/false) 10-Display Recently View Product (true/false) 11 - DisplayEstimatedDeliveryAddressLine (AddressLine1/AddressLine2/AddressLine3)',
	                DateTimeStamp = GETDATE()
                WHERE SystemConfigType = 'BasketPage'
                END
GO
-- 202101211200128_Add_System_Configuration_UserAddressDisplayConfig
IF NOT EXISTS(SELECT 1 FROM System_Configuration WHERE SystemConfigType = 'UserAddressFieldsConfiguration')
                BEGIN
                INSERT INTO System_Configuration(
	                MainCategory,
	                SubCategory,
	                SystemConfigType,
	                SystemConfigColumn1,
	                SystemConfigColumn2,
	                SystemConfigColumn3,
	                SystemConfigColumn4,
	                SystemConfigColumn5,
	                SystemConfigColumn6,
	                SystemConfigColumn7,
	                SystemConfigColumn8,
	                SystemConfigColumn9,
	                SystemConfigColumn10,
	                ReleaseVersion,
	                SetupOnSite,
	                RoleId,
	                Notes,
	                DateTimeStamp)
                VALUES (
	                'Page Settings',
	                'Checkout Page',
	                'UserAddressFieldsConfiguration',
	                'false,1,true,false',
	                'false,2,true,false',
	                'false,3,true,false',
	                'true,4',
	                'true,5',
	                'true,6',
	                'true,7',
	                'true,8',
	                'true,9',
	                'true,10',
	                '6.5.0_DEV',
	                0,
	                (SELECT TOP 1 RoleId FROM aspnet_Roles WHERE RoleName='Administrator'),
	                '1 - ShipToContact (Display,SortOrder, DefaultValue(First - UserAddresses.ShipToContact(true,false), Second - Users.UserFullName(true,false)) (false,1,true,false)' + char(13) + '2 - ShipToCompany (Display,SortOrder, DefaultValue(First - UserAddresses.ShipToCompany(true/false), Second - Users.UserCompanyName(true/false))) (false,2,true,false)' + char(13) + '3 - ShipToTelephone (Display,SortOrder, DefaultValue(First - UserAddresses.ShipToTelephone(true/false), Second - Users.UserTelephone(true/false))) (false,3,true/false)' + CHAR(13) + '4 - AddressLine1 (Display,SortOrder) (true,4)' + CHAR(13) + '5 - AddressLine2 (Display,SortOrder) (true,5)' + CHAR(13) + '6 - AddressLine3 (Display,SortOrder) (true,6)' + CHAR(13) + '7 - UserTown (Display,SortOrder) (true,7)' + CHAR(13) + '8 - UserCounty (Display,SortOrder) (true,8)' + CHAR(13) + '9 - UserPostCode (Display,SortOrder) (true,9)' + CHAR(13) + '10 - CountryName (Display,SortOrder) (true,10)' + CHAR(13) + '11 - UserFullName (Display,SortOrder) (true,11)' + CHAR(13) + '12 - UserTelephone (Display,SortOrder) (true,12)' + CHAR(13) + '13 - UserCompanyName (Display,SortOrder) (true,13)',
	                GETDATE())
                END
GO
-- 202102161200129_Add_ServiceConfiguration_ImportProductUOM
IF NOT EXISTS (SELECT 1 FROM Service_Configuration WHERE ServiceName = 'ImportProductUOM')
                BEGIN
	                INSERT INTO Service_Configuration (
		                ServiceType,
		                ServiceName,
		                Enabled,
		                PurgeNoOfDays,
		                DateTimeStamp,
		                UpdateDateTimeOnFailure,
		                LatestServiceUpdateDateTimeStamp,
		                LoggingEnabled,
		                IntervalMinutes,
		                Flag,
		                Alert,
		                FetchRecordsByTypeFlag)
                VALUES
	                ('SapB1','ImportProductUOM',1,14,GETDATE(),1,GETDATE(),1,0,'I',0,'D')
                END
GO
-- 202102171200130_Update_System_Configuration_Choice_PriceList_Telesales
IF EXISTS (SELECT * FROM System_Configuration WHERE SystemConfigType = 'Choice of Price List')
                BEGIN
                UPDATE System_Configuration SET 
	                SystemConfigColumn5 = 'false',
	                Notes = '1 - Allow Operator to select Price List in Telesales Screen (True/False)' + CHAR(13) + '2 - Choose from All Price Lists or From a selection (All/Selection)' + CHAR(13) + '3 - Selected Prices Lists seperated by comma, eg. PriceList1,PriceList2,PriceList5' + CHAR(13) + '4 - Default Selected Price List' + CHAR(13) + '5 - Use Customer Price as Default Price (true/false)',
	                DateTimeStamp = GETDATE(),
	                ReleaseVersion = '6.5.0_DEV'
                WHERE SystemConfigType = 'Choice of Price List'
                END

                IF EXISTS (SELECT * FROM System_Configuration WHERE SystemConfigType = 'Field Sales Choice of Price List')
                BEGIN
                UPDATE System_Configuration SET 
	                SystemConfigColumn5 = 'false',
	                Notes = '1 - Allow Operator to select Price List in fieldsales Screen (True/False)' + CHAR(13) + '2 - Choose from All Price Lists or From a selection (All/Selection)' + CHAR(13) + '3 - Selected Prices Lists seperated by comma, eg. PriceList1,PriceList2,PriceList5' + CHAR(13) + '4 - Default Selected Price List' + CHAR(13) + '5 - Use Customer Price as Default Price (true/false)',
	                DateTimeStamp = GETDATE(),
	                ReleaseVersion = '6.5.0_DEV'
                WHERE SystemConfigType = 'Field Sales Choice of Price List'
                END
GO
-- 202102171200131_Update_System_Configuration_UserAddressDisplayConfig
IF EXISTS(SELECT 1 FROM System_Configuration WHERE SystemConfigType = 'UserAddressFieldsConfiguration')
                BEGIN
	                UPDATE System_Configuration SET
		                SystemConfigColumn9 = '9',
		                SystemConfigColumn10 = '10',
		                Notes = '1 - ShipToContact (Display,SortOrder, DefaultValue(First - UserAddresses.ShipToContact(true,false), Second - Users.UserFullName(true,false)) (false,1,true,false)' + char(13) + '2 - ShipToCompany (Display,SortOrder, DefaultValue(First - UserAddresses.ShipToCompany(true/false), Second - Users.UserCompanyName(true/false))) (false,2,true,false)' + char(13) + '3 - ShipToTelephone (Display,SortOrder, DefaultValue(First - UserAddresses.ShipToTelephone(true/false), Second - Users.UserTelephone(true/false))) (false,3,true/false)' + CHAR(13) + '4 - AddressLine1 (Display,SortOrder) (true,4)' + CHAR(13) + '5 - AddressLine2 (Display,SortOrder) (true,5)' + CHAR(13) + '6 - AddressLine3 (Display,SortOrder) (true,6)' + CHAR(13) + '7 - UserTown (Display,SortOrder) (true,7)' + CHAR(13) + '8 - UserCounty (Display,SortOrder) (true,8)' + CHAR(13) + '9 - UserPostCode (SortOrder) (9)' + CHAR(13) + '10 - CountryName (SortOrder) (10)',
		                DateTimeStamp = GETDATE()
	                WHERE SystemConfigType = 'UserAddressFieldsConfiguration'
                END

                IF NOT EXISTS(SELECT 1 FROM System_Configuration WHERE SystemConfigType = 'TelesalesUserAddressFieldsConfiguration')
                BEGIN
                INSERT INTO System_Configuration(
	                MainCategory,
	                SubCategory,
	                SystemConfigType,
	                SystemConfigColumn1,
	                SystemConfigColumn2,
	                SystemConfigColumn3,
	                SystemConfigColumn4,
	                SystemConfigColumn5,
	                SystemConfigColumn6,
	                SystemConfigColumn7,
	                SystemConfigColumn8,
	                SystemConfigColumn9,
	                SystemConfigColumn10,
	                ReleaseVersion,
	                SetupOnSite,
	                RoleId,
	                Notes,
	                DateTimeStamp)
                VALUES (
	                'Tele Sales',
	                'UserAddress',
	                'TelesalesUserAddressFieldsConfiguration',
	                'false,1,true,false',
	                'false,2,true,false',
	                'false,3,true,false',
	                'true,4',
	                'true,5',
	                'true,6',
	                'true,7',
	                'true,8',
	                '9',
	                '10',
	                '6.5.0',
	                0,
	                (SELECT TOP 1 RoleId FROM aspnet_Roles WHERE RoleName='Administrator'),
	                '1 - ShipToContact (Display,SortOrder, DefaultValue(First - UserAddresses.ShipToContact(true,false), Second - Users.UserFullName(true,false)) (false,1,true,false)' + char(13) + '2 - ShipToCompany (Display,SortOrder, DefaultValue(First - UserAddresses.ShipToCompany(true/false), Second - Users.UserCompanyName(true/false))) (false,2,true,false)' + char(13) + '3 - ShipToTelephone (Display,SortOrder, DefaultValue(First - UserAddresses.ShipToTelephone(true/false), Second - Users.UserTelephone(true/false))) (false,3,true/false)' + CHAR(13) + '4 - AddressLine1 (Display,SortOrder) (true,4)' + CHAR(13) + '5 - AddressLine2 (Display,SortOrder) (true,5)' + CHAR(13) + '6 - AddressLine3 (Display,SortOrder) (true,6)' + CHAR(13) + '7 - UserTown (Display,SortOrder) (true,7)' + CHAR(13) + '8 - UserCounty (Display,SortOrder) (true,8)' + CHAR(13) + '9 - UserPostCode (SortOrder) (9)' + CHAR(13) + '10 - CountryName (SortOrder) (10)',
	                GETDATE())
                END

                IF EXISTS (SELECT 1 FROM System_Configuration WHERE SystemConfigType = 'CheckoutPage')
                BEGIN
	                Update System_Configuration SET 
	                SystemConfigColumn6 = SystemConfigColumn10,
	                SystemConfigColumn7 = SystemConfigColumn11,
	                SystemConfigColumn8 = SystemConfigColumn12,
	                SystemConfigColumn9 = SystemConfigColumn13,
	                SystemConfigColumn10 = SystemConfigColumn14,
	                SystemConfigColumn11 = null,
	                SystemConfigColumn12 = null,
	                SystemConfigColumn13 = null,
	                SystemConfigColumn14 = null,
	                Notes = '1 - Customer Order Ref B2C (Display,Required) (true,false)' + CHAR(13) + '2 - Hide delivery date (true/false)' + CHAR(13) + '3 - Hide Delivery Option (true/false)' + CHAR(13) + '4 - true,true,true,true  Display as Shipping address  (true/false)  Billing Address  Shipping Address  Collection Address  Alternative Address' + CHAR(13) + '5 - Delivery instructions length' + CHAR(13) + '6 - Display You May Also Like Products (true/false)' + CHAR(13) + '7-Display Recently View Product (true/false)' + CHAR(13) + '8 - Customer Order Ref B2B (Display,Required) (true,false)' + CHAR(13) + '9 - Ship to telephone number Required (true,false)' + CHAR(13) + '10 - Decoration Order Selection(B2B Display,B2B Required,B2C Display,B2C Required)(false,false,false,false)',
	                DateTimeStamp = GETDATE(),
	                ReleaseVersion = '6.5.0_DEV'
                WHERE SystemConfigType = 'CheckoutPage'
                END

                IF EXISTS (SELECT 1 FROM System_Configuration WHERE SystemConfigType = 'TeleSalesConfiguration')
                BEGIN
	                Update System_Configuration SET 
	                SystemConfigColumn4 = SystemConfigColumn8,
	                SystemConfigColumn5 = SystemConfigColumn10,
	                SystemConfigColumn6 =  SystemConfigColumn11,
	                SystemConfigColumn7 = null,
	                SystemConfigColumn8 = null,
	                SystemConfigColumn9 = null,
	                SystemConfigColumn10 = null,
	                SystemConfigColumn11 = null,
	                Notes = '1 - Item code of canceled order line (amend order)' + CHAR(13) + '2 - Send Order Confirmation Email(True/False)' + CHAR(13) + '3 - Delivery instructions length' + CHAR(13) + '4 - Use B2CAnonymUserAccount(true/false)' + CHAR(13) + '5 - Use Amend Order(true/false)' + CHAR(13) + '6 - Display Tracking Information(true/false)',
	                DateTimeStamp = GETDATE(),
	                ReleaseVersion = '6.5.0_DEV'
                WHERE SystemConfigType = 'TeleSalesConfiguration'
                END
GO
-- 202102221200132_Update_MainCategory_Subcategory_UserAddressDisplayConfig
UPDATE System_Configuration SET
	                MainCategory = 'System',
	                SubCategory = 'UserAddress',
	                DateTimeStamp = GETDATE()
                WHERE SystemConfigType = 'UserAddressFieldsConfiguration'
GO
-- 202102221200133_Update_SystemConfig_CheckoutPage
IF NOT EXISTS(SELECT 1 FROM System_Configuration WHERE SystemConfigType = 'ValidateMobileNumber')
                BEGIN
	                INSERT INTO System_Configuration(
		                MainCategory, 
		                SubCategory, 
		                SystemConfigType,
		                SystemConfigColumn1,
		                SystemConfigColumn2,
		                ReleaseVersion,
		                SetupOnSite,
		                Notes,
		                RoleId,
		                DateTimeStamp)
                VALUES ('System',
		                'UserAddress',
		                'ValidateMobileNumber',
		                'false',
		                '^\(?07( *\d\)?){9}$',
		                '4.0.0_DEV', 
                        0,
                        N'1 - Validate Mobile Numbers (true/false)' + CHAR(13) + '2 - Regex For Mobile Number (^\(?07( *\d\)?){9}$)'')''' + CHAR(13) + '- Where 07 country code' + CHAR(13) + '- Where 9 is lenght of mobile no.',
		                (SELECT TOP 1 RoleId FROM aspnet_Roles WHERE RoleName='Administrator'),
		                GETDATE())
                END
GO
IF EXISTS (SELECT 1 FROM System_Configuration WHERE SystemConfigType = 'UserAddressFieldsConfiguration')
                BEGIN
	                UPDATE System_Configuration SET
		                SystemConfigColumn13 =  SystemConfigColumn10,
		                SystemConfigColumn12 =  SystemConfigColumn9,
		                SystemConfigColumn11 =  SystemConfigColumn8,
		                SystemConfigColumn10 =  SystemConfigColumn7,
		                SystemConfigColumn9 =  SystemConfigColumn6,
		                SystemConfigColumn8 =  SystemConfigColumn5,
		                SystemConfigColumn7 =  SystemConfigColumn4,
		                SystemConfigColumn6 = 'true,6,true,false',
		                SystemConfigColumn5 = 'true,5,true,false',
		                SystemConfigColumn4 = 'true,4',
		                Notes = '1 - ShipToContact (Display,SortOrder, DefaultValue(First - UserAddresses.ShipToContact(true,false), Second - Users.UserFullName(true,false)) (false,1,true,false)' + CHAR(13) + '2 - ShipToCompany (Display,SortOrder, DefaultValue(First - UserAddresses.ShipToCompany(true/false), Second - Users.UserCompanyName(true/false))) (false,2,true,false)' + CHAR(13) + '3 - ShipToTelephone (Display,SortOrder, DefaultValue(First - UserAddresses.ShipToTelephone(true/false), Second - Users.UserTelephone(true/false))) (false,3,true/false)' + CHAR(13) + '4 - ShipToMobileNo (Display,SortOrder) (true,4)' + CHAR(13) + '5 - ShipToEmailAddress (Display,SortOrder, DefaultValue(First - UserAddresses.ShipToEmailAddress(true/false), Second - Users.UserEmailAddress(true/false))) (false,5,true,false)' + CHAR(13) + '6 - ProofOfDeliveryNotifcationEmailAddress (Display,SortOrder, DefaultValue(First - ShipTo UserAddresses.ProofOfDeliveryNotifcationEmailAddress(true/false), Second - BillTo UserAddresses.ProofOfDeliveryNotifcationEmailAddress(true/false))) (false,6,true,false)' + CHAR(13) + '7 - AddressLine1 (Display,SortOrder) (true,7)' + CHAR(13) + '8 - AddressLine2 (Display,SortOrder) (true,8)' + CHAR(13) + '9 - AddressLine3 (Display,SortOrder) (true,9)' + CHAR(13) + '10 - UserTown (Display,SortOrder) (true,10)' + CHAR(13) + '11 - UserCounty (Display,SortOrder) (true,11)' + CHAR(13) + '12 - UserPostCode (SortOrder) (12)' + CHAR(13) + '13 - CountryName (SortOrder) (13)',
		                DateTimeStamp = GETDATE()
                WHERE SystemConfigType = 'UserAddressFieldsConfiguration'
                END
GO
IF EXISTS (SELECT 1 FROM System_Configuration WHERE SystemConfigType = 'TelesalesUserAddressFieldsConfiguration')
                BEGIN
	                UPDATE System_Configuration SET
		                SystemConfigColumn13 =  SystemConfigColumn10,
		                SystemConfigColumn12 =  SystemConfigColumn9,
		                SystemConfigColumn11 =  SystemConfigColumn8,
		                SystemConfigColumn10 =  SystemConfigColumn7,
		                SystemConfigColumn9 =  SystemConfigColumn6,
		                SystemConfigColumn8 =  SystemConfigColumn5,
		                SystemConfigColumn7 =  SystemConfigColumn4,
		                SystemConfigColumn6 = 'true,6,true,false',
		                SystemConfigColumn5 = 'true,5,true,false',
		                SystemConfigColumn4 = 'true,4',
		                Notes = '1 - ShipToContact (Display,SortOrder, DefaultValue(First - UserAddresses.ShipToContact(true,false), Second - Users.UserFullName(true,false)) (false,1,true,false)' + CHAR(13) + '2 - ShipToCompany (Display,SortOrder, DefaultValue(First - UserAddresses.ShipToCompany(true/false), Second - Users.UserCompanyName(true/false))) (false,2,true,false)' + CHAR(13) + '3 - ShipToTelephone (Display,SortOrder, DefaultValue(First - UserAddresses.ShipToTelephone(true/false), Second - Users.UserTelephone(true/false))) (false,3,true/false)' + CHAR(13) + '4 - ShipToMobileNo (Display,SortOrder) (true,4)' + CHAR(13) + '5 - ShipToEmailAddress (Display,SortOrder, DefaultValue(First - UserAddresses.ShipToEmailAddress(true/false), Second - Users.UserEmailAddress(true/false))) (false,5,true,false)' + CHAR(13) + '6 - ProofOfDeliveryNotifcationEmailAddress (Display,SortOrder, DefaultValue(First - ShipTo UserAddresses.ProofOfDeliveryNotifcationEmailAddress(true/false), Second - BillTo UserAddresses.ProofOfDeliveryNotifcationEmailAddress(true/false))) (false,6,true,false)' + CHAR(13) + '7 - AddressLine1 (Display,SortOrder) (true,7)' + CHAR(13) + '8 - AddressLine2 (Display,SortOrder) (true,8)' + CHAR(13) + '9 - AddressLine3 (Display,SortOrder) (true,9)' + CHAR(13) + '10 - UserTown (Display,SortOrder) (true,10)' + CHAR(13) + '11 - UserCounty (Display,SortOrder) (true,11)' + CHAR(13) + '12 - UserPostCode (SortOrder) (12)' + CHAR(13) + '13 - CountryName (SortOrder) (13)',
		                DateTimeStamp = GETDATE()
                WHERE SystemConfigType = 'TelesalesUserAddressFieldsConfiguration'
                END
GO
-- 202103011200133_Update_SystemConfig_ValidateMobileNumber
UPDATE System_Configuration SET 
	                MainCategory = 'System', 
	                SubCategory = 'UserAddress',
	                ReleaseVersion = '4.0.0_DEV',
	                SetupOnSite = 0,
	                DateTimeStamp = GETDATE()
                Where SystemConfigType = 'ValidateMobileNumber'
GO
-- 202103051200129_Add_Column_WebContent
IF NOT EXISTS(SELECT 1 FROM sys.columns WHERE Name IN (N'Email_From', 'Email_To', 'Email_CC','Email_BCC','DeliveryAddrees','OrderType')
                AND Object_ID = Object_ID(N'dbo.WebContent'))
                BEGIN
                    ALTER TABLE WebContent
	                ADD Email_From NVARCHAR(50) NULL,
		                Email_To NVARCHAR(100) NULL,
		                Email_CC NVARCHAR(100) NULL,
		                Email_BCC NVARCHAR(100) NULL,
		                DeliveryAddrees NVARCHAR(100) NULL,
                        OrderType INT NOT NULL DEFAULT(0)
                END
                GO

            UPDATE WebContent SET  Email_From ='CompanyEmailSupport',	Email_To ='UserEmailAddress',Email_CC ='CompanyEmailSupport',	Email_BCC='CompanyEmailSalesBcc2'
            WHERE ContentType = 25 

            UPDATE WebContent SET  Email_From ='CompanyEmailSupport',	Email_To ='UserEmailAddress',Email_CC ='CompanyEmailSupport',	Email_BCC='CompanyEmailSalesBcc2' , DeliveryAddrees ='Shipping',OrderType =1
            WHERE ContentType = 25 AND ItemDescription ='Order Confirmation'

            UPDATE WebContent SET ordertype = 9, DeliveryAddrees='Shipping', ItemDescription ='Order Confirmation' WHERE ItemDescription ='Decoration Order Confirmation'
               GO

            IF NOT EXISTS (SELECT 1 FROM Service_Configuration WHERE ServiceName = 'ImportProductCustPartNo')
            BEGIN
                INSERT INTO Service_Configuration (
                    ServiceType,
                    ServiceName,
                    Enabled,
                    PurgeNoOfDays,
                    DateTimeStamp,
                    UpdateDateTimeOnFailure,
                    LatestServiceUpdateDateTimeStamp,
                    LoggingEnabled,
                    IntervalMinutes,
                    Flag,
                    Alert,
                    FetchRecordsByTypeFlag)
            VALUES
                ('SapB1','ImportProductCustPartNo',1,14,GETDATE(),1,GETDATE(),1,0,'I',0,'D')
            END
GO
-- 202103051200134_SystemConfig_Missing_Fixes
IF NOT EXISTS(SELECT 1 FROM System_Configuration WHERE SystemConfigType = 'MyAccountPageWidgets')
                BEGIN
	                INSERT INTO System_Configuration(
		                MainCategory, 
		                SubCategory, 
		                SystemConfigType,
		                SystemConfigColumn1,
		                SystemConfigColumn2,
                        SystemConfigColumn3,
                        SystemConfigColumn4,
                        SystemConfigColumn5,
                        SystemConfigColumn6,
		                ReleaseVersion,
		                SetupOnSite,
		                Notes,
		                RoleId,
		                DateTimeStamp)
                VALUES ('Page Settings',
		                'My Account Page',
		                'MyAccountPageWidgets',
		                'false',
		                'false',
                        'false',
                        'false',
                        'false',
                        'false',
		                '5.3.0_DEV', 
                        0,
                        N'1= Display Tab Section(true/false), 2= Display HomepageDesignPanel1(true/false), 3= Display HomepageDesignPanel2(true/false), 4= Display HomepageDesignPanel3(true/false), 5= Display HomepageDesignPanel4(true/false), 6= Display HomepageDesignPanel5(true/false)',
		                (SELECT TOP 1 RoleId FROM aspnet_Roles WHERE RoleName='Administrator'),
		                GETDATE())
                END
GO
IF NOT EXISTS(SELECT 1 FROM System_Configuration WHERE SubCategory='LorviVia Order API' AND SystemConfigType = 'Configuration')
                BEGIN
	                INSERT INTO System_Configuration(
		                MainCategory, 
		                SubCategory, 
		                SystemConfigType,
		                SystemConfigColumn1,
		                SystemConfigColumn2,
                        SystemConfigColumn3,
                        SystemConfigColumn4,
                        SystemConfigColumn5,
		                ReleaseVersion,
		                SetupOnSite,
		                Notes,
		                RoleId,
		                DateTimeStamp)
                VALUES ('3rd Party Integrations',
		                'LorviVia Order API',
		                'Configuration',
		                'https://www.shop.example/',
		                'API_PASSWORD_PLACEHOLDER',
                        'false',
                        'false',
                        'false',
		                '4.0.0_DEV', 
                        0,
                        N'1 - WebSite URL 2 - API Password 3 - Send mail for every order (true/false) 4 - Send mail for every failed order (true/false) 5 - Send mail for out of stock order (true/false)',
		                (SELECT TOP 1 RoleId FROM aspnet_Roles WHERE RoleName='Administrator'),
		                GETDATE())
                END
GO
DELETE FROM System_Configuration
                Where SystemConfigType = 'LorviVia Stock Level API Ranges'
GO
DELETE FROM System_Configuration
                Where SystemConfigType = 'LorviVia Stock Level API Configuration'
GO
-- 202103121200135_Update_SystemCofig_FinancialData
                  UPDATE System_Configuration
                  SET
                  ReleaseVersion = '6.6.0_DEV',
                  SetupOnSite = 0,
                  SystemConfigColumn14='false,false',
                  Notes ='Data Elements Format :Show on B2C (true/false), Show on B2B(true/false)  Example : true,false  1 - Change User Password  2 - Change Billing Address  3 - Change Shipping Address  4 - Store Credits  5 - Saved Orders  6 - View My Orders  7 - View My Invoices  8 - View Orders -> Allocation Qty  9 - View External ERP Orders  10 - View Account Number  11 - Send Request for Address Change  12 - Download Product  13 - Download Price 14 - View Financial Data'
                  where SystemConfigType ='My Account Category Display'

                  UPDATE System_Configuration
                  SET
                  ReleaseVersion = '6.6.0_DEV',
                  SetupOnSite = 0,
                  SystemConfigColumn7='false',
                  Notes ='1 - Item code of canceled order line (amend order) 2 - Send Order Confirmation Email(True/False) 3 - Delivery instructions length 4 - Use B2CAnonymUserAccount(true/false) 5 - Use Amend Order(true/false) 6 - Display Tracking Information(true/false) 7 - View Financial Data(true/false)'
                  where SystemConfigType ='TeleSalesConfiguration'

                  UPDATE System_Configuration
                  SET
                  ReleaseVersion = '6.6.0_DEV',
                  SetupOnSite = 0,
                  SystemConfigColumn4='false',
                  Notes ='1 = Allow Telesales Create Order in Field Sales(true/false)  2 = Use B2CAnonymUserAccount(true/false)  3 = Use Commission Views(true/false) 4 = View Financial Data'
                  where SystemConfigType ='FieldSalesConfiguration'
GO
-- 202103161200138_Config_DisplayProductsWithoutLogin.cs
UPDATE System_Configuration
                  SET
                  ReleaseVersion = '6.6.0_DEV',
                  SetupOnSite = 0,
                  SystemConfigColumn13='false',
                  Notes ='1 - SitePhysicalPath2 - SiteTitle3 - HostName (ex : webshop.example)4 - DefaultLanguage5 - IsB2CAvailable (true/false)6 - VisibilityGroup (true/false)7 - PVCustomerTypeId (if VisibilityGroup is true, when logged out this customer products will be displayed)8 - UseAmendOrder (true/false)9 - IsProductVariationsActive (true/false)10 - ActivePaymentGateWay11 - IISLogPath 12 - BranchNumber 13 - For B2B site, Display products without login (true/false)'
                  where SystemConfigType ='BasicSiteSettings'
GO
-- 202103221200139_Update_SystemConfig_MyAccount_Dashboard.cs
UPDATE System_Configuration
                  SET
                  ReleaseVersion = '6.6.0',
                  SetupOnSite = 0,
                  SystemConfigColumn15='false,false',
                  Notes ='Data Elements Format :Show on B2C (true/false), Show on B2B(true/false)  Example : true,false  1 - Change User Password  2 - Change Billing Address  3 - Change Shipping Address  4 - Store Credits  5 - Saved Orders  6 - View My Orders  7 - View My Invoices  8 - View Orders -> Allocation Qty  9 - View External ERP Orders  10 - View Account Number  11 - Send Request for Address Change  12 - Download Product  13 - Download Price 14 - View Financial Data 15 - Sales Dashboard'
                  where SystemConfigType ='My Account Category Display'
GO
-- 202103261200141_Update_SystemConfig_ProductListing_ProductCode.cs
UPDATE System_Configuration SET
	SystemConfigColumn13='false,false',
	ReleaseVersion = '6.6.0',
	SetupOnSite = 0,
	DateTimeStamp = GETDATE(),
	Notes ='1-ListingPageView (List/Narrow/Grid)' + CHAR(13) + '2-GenericProductsOnly (true/false)' + CHAR(13) + '3-Search_DisplayAllFilters (true/false)' + CHAR(13) + '4-Display Product Generic Code B2B,B2C (comma seprated value - true/false)' + CHAR(13) + '5-Display Brand Name B2B,B2C (comma seprated value - true/false)' + CHAR(13) + '6-Display Product Generic Description(true/false)' + CHAR(13) + '7-Display Collapsible Filter Options(true/false)' + CHAR(13) + '8-Display Colour Variation (true/false)' + CHAR(13) + '9-Teeth,Grade comma seprated FilterTypeDescription' + CHAR(13) + '10 - Display ViewDetail Button without login (true/false)' + CHAR(13) + '11 - Display You May Also Like Products (true/false)' + CHAR(13) + '12-Display Recently View Product (true/false)' + CHAR(13) + '13 - Display Product Code B2B,B2C (true/false)'
	where SystemConfigType ='ProductListing'
GO
-- 202103271200142_Update_SystemConfig_CheckoutPage_SaveLocation.cs
UPDATE System_Configuration SET
	SystemConfigColumn11='false',
	ReleaseVersion = '6.6.0',
	SetupOnSite = 0,
	DateTimeStamp = GETDATE(),
	Notes ='1 - Customer Order Ref B2C (Display,Required) (true,false)' + CHAR(13) + '2 - Hide delivery date (true/false)' + CHAR(13) + '3 - Hide Delivery Option (true/false)' + CHAR(13) + '4 - true,true,true,true  Display as Shipping address  (true/false)  Billing Address  Shipping Address  Collection Address  Alternative Address' + CHAR(13) + '5 - Delivery instructions length' + CHAR(13) + '6 - Display You May Also Like Products (true/false)' + CHAR(13) + '7-Display Recently View Product (true/false)' + CHAR(13) + '8 - Customer Order Ref B2B (Display,Required) (true,false)' + CHAR(13) + '9 - Ship to telephone number Required (true,false)' + CHAR(13) + '10 - Decoration Order Selection(B2B Display,B2B Required,B2C Display,B2C Required)(false,false,false,false)' + CHAR(13) + '11 - Display Save Location Checkbox(true/flase)'
WHERE SystemConfigType ='CheckoutPage'
GO
IF NOT EXISTS(SELECT 1 FROM System_Configuration WHERE SystemConfigType = 'TypeOfGoodPage')
                BEGIN
                INSERT INTO System_Configuration(
	                MainCategory,
	                SubCategory,
	                SystemConfigType,
	                SystemConfigColumn1,
	                ReleaseVersion,
	                SetupOnSite,
	                RoleId,
	                Notes,
	                DateTimeStamp)
                VALUES (
	                'Page Settings',
	                'Type Of Good',
	                'TypeOfGoodPage',
	                'Products',
	                '6.6.0',
	                0,
	                (SELECT TOP 1 RoleId FROM aspnet_Roles WHERE RoleName='Administrator'),
	                '1 - Display (Products/Groups)',
	                GETDATE())
                END
GO
-- 202103301200143_Update_SystemConfig_OrderConfiguration_ProductInfo.cs
UPDATE System_Configuration SET
	SystemConfigColumn3 = 'Both',
	DateTimeStamp = GETDATE(),
	ReleaseVersion = '6.6.0',
	SetupOnSite = 0,
	Notes = '1 - Credit Card Payment Amount to be based Supply Quantity (True/False)' + CHAR(13) + '2 - Display Vat (True/False)' + CHAR(13) + '3 - Display Product Information (Values: ProductDetailCode, ProductDetailName, Both (For both - Product:ProductDetailCode - ProductDetailName))'
WHERE SystemConfigType = 'OrderConfiguration'
GO
-- 202104021200144_Update_SystemConfig_OrderConfiguration_QuantityInfo
UPDATE System_Configuration SET
	              SystemConfigColumn4 = 'false',
	              DateTimeStamp = GETDATE(),
	              ReleaseVersion = '6.6.0',
	              SetupOnSite = 0,
	              Notes = '1 - Credit Card Payment Amount to be based Supply Quantity (True/False)' + CHAR(13) + '2 - Display Vat (True/False)' + CHAR(13) + '3 - Display Product Information (Values: ProductDetailCode, ProductDetailName, Both (For both - Product:ProductDetailCode - ProductDetailName) 4 - Display Live Stock Information (True/False))' 
                  WHERE SystemConfigType = 'OrderConfiguration'
GO
-- 202104081200145_Update_SystemConfig_ProductListing_DisplayAppliedFilter
UPDATE System_Configuration SET
	                SystemConfigColumn14 = 'false',
	                DateTimeStamp = GETDATE(),
	                ReleaseVersion = '6.6.0',
	                SetupOnSite = 0,
	                Notes = '1 - ListingPageView (List/Narrow/Grid)' + CHAR(13) + '2 - GenericProductsOnly (true/false)' + CHAR(13) + '3 - Search_DisplayAllFilters (true/false)' + CHAR(13) + '4 - Display Product Generic Code B2B,B2C (comma seprated value - true/false)' + CHAR(13) + '5 - Display Brand Name B2B,B2C (comma seprated value - true/false)' + CHAR(13) + '6 - Display Product Generic Description(true/false)' + CHAR(13) + '7 - Display Collapsible Filter Options(true/false)' + CHAR(13) + '8 - Display Colour Variation (true/false)' + CHAR(13) + '9 - Teeth,Grade comma seprated FilterTypeDescription' + CHAR(13) + '10 - Display ViewDetail Button without login (true/false)' + CHAR(13) + '11 - Display You May Also Like Products (true/false)' + CHAR(13) + '12 - Display Recently View Product (true/false)' + CHAR(13) + '13 - Display Product Code B2B,B2C (true/false)' + CHAR(13) + '14 - Display Applied Filters (true/false)'
                WHERE SystemConfigType = 'ProductListing'
GO
-- 202104091200146_Update_SystemConfig_SaveOrder
IF NOT EXISTS(SELECT 1 FROM System_Configuration WHERE SystemConfigType = 'SaveOrderConfiguration')
                BEGIN
	                INSERT INTO System_Configuration(
		                MainCategory, 
		                SubCategory, 
		                SystemConfigType,
		                SystemConfigColumn1,
		                SystemConfigColumn2,
                        SystemConfigColumn3,
                        SystemConfigColumn4,
		                ReleaseVersion,
		                SetupOnSite,
		                Notes,
		                RoleId,
		                DateTimeStamp)
                VALUES ('Order Settings',
		                'Configuration',
		                'SaveOrderConfiguration',
		                (SELECT SystemConfigColumn2 FROM System_Configuration WHERE SystemConfigType = 'BasketPage'),
		                'false',
                        'false',
                        'false',
		                '6.6.0', 
                        0,
                        N'1 - DisplaySaveOrderButton (true/false) 2 - DisplayCustomerOrderRef (true/false) 3 - CustomerOrderRef Mandatory (true/false) 4 - Clear basket (true,false)',
		                (SELECT TOP 1 RoleId FROM aspnet_Roles WHERE RoleName='Administrator'),
		                GETDATE())
                END
GO
  UPDATE System_Configuration SET
	                SystemConfigColumn2 = SystemConfigColumn3,
                    SystemConfigColumn3 = SystemConfigColumn4,
                    SystemConfigColumn4 = SystemConfigColumn5,
                    SystemConfigColumn5 = SystemConfigColumn6,
                    SystemConfigColumn6 = SystemConfigColumn7,
                    SystemConfigColumn7 = SystemConfigColumn8,
                    SystemConfigColumn8 = SystemConfigColumn9,
                    SystemConfigColumn9 = SystemConfigColumn10,
                    SystemConfigColumn10 = '',
	                DateTimeStamp = GETDATE(),
	                ReleaseVersion = '6.6.0',
	                SetupOnSite = 0,
	                Notes = '1 - DisplayTotalItemsOrQuantity (TotalItems/TotalQuantity) 2 - DisplayEstimatedDeliveryOption (true/false)  3 - DisplayCustomStockLabel(true/false)  4 - DisplayCancelOrderButton (true/false)  5 - DisplayDiscountCodeOption (true/false)  6 - DisplayLowStockMessage (true/false) 7 - Display You May Also Like Products (true/false) 8 - Display Recently View Product (true/false) 9 - DisplayEstimatedDeliveryAddressLine (AddressLine1/AddressLine2/AddressLine3)'
                WHERE SystemConfigType = 'BasketPage'
GO
UPDATE System_Configuration SET
                  SystemConfigColumn6 = 'EmailAddress',
	              DateTimeStamp = GETDATE(),
	              ReleaseVersion = '6.6.0',
	              SetupOnSite = 0,
	              Notes = '1 - WebSite URL 2 - API Password 3 - Send mail for every order (true/false) 4 - Send mail for every failed order (true/false) 5 - Send mail for out of stock order (true/false) 6 - Send mail for every order to EmailAddress - Keep blank if no need'
                WHERE MainCategory='3rd Party Integrations' AND
				SubCategory='LorviVia Order API' AND
				SystemConfigType = 'Configuration'
GO
UPDATE System_Configuration SET
                  SystemConfigColumn12 = 'false',
	              DateTimeStamp = GETDATE(),
	              ReleaseVersion = '6.6.0',
	              SetupOnSite = 0,
	              Notes = '1 - Customer Order Ref B2C (Display,Required) (true,false)  2 - Hide delivery date (true/false)  3 - Hide Delivery Option (true/false)  4 - true,true,true,true  Display as Shipping address  (true/false)  Billing Address  Shipping Address  Collection Address  Alternative Address  5 - Delivery instructions length  6 - Display You May Also Like Products (true/false)  7-Display Recently View Product (true/false)  8 - Customer Order Ref B2B (Display,Required) (true,false)  9 - Ship to telephone number Required (true,false)  10 - Decoration Order Selection(B2B Display,B2B Required,B2C Display,B2C Required)(false,false,false,false)  11 - Display Save Location Checkbox (true/false) 12 - Display Future Delivery Week (true/false)'
                  WHERE SystemConfigType = 'CheckoutPage'
GO
-- 202105031200148_Update_SystemConfig_UserAddressFields
  UPDATE System_Configuration SET
                    SystemConfigColumn14 = 'false',
	                DateTimeStamp = GETDATE(),
	                ReleaseVersion = '6.6.0',
	                SetupOnSite = 0,
	                Notes = 'Notes = 1 - ShipToContact (Display,SortOrder, DefaultValue(First - UserAddresses.ShipToContact(true,false), Second - Users.UserFullName(true,false)) (false,1,true,false)  2 - ShipToCompany (Display,SortOrder, DefaultValue(First - UserAddresses.ShipToCompany(true/false), Second - Users.UserCompanyName(true/false))) (false,2,true,false)  3 - ShipToTelephone (Display,SortOrder, DefaultValue(First - UserAddresses.ShipToTelephone(true/false), Second - Users.UserTelephone(true/false))) (false,3,true/false)  4 - ShipToMobileNo (Display,SortOrder) (true,4)  5 - ShipToEmailAddress (Display,SortOrder, DefaultValue(First - UserAddresses.ShipToEmailAddress(true/false), Second - Users.UserEmailAddress(true/false))) (false,5,true,false)  6 - ProofOfDeliveryNotifcationEmailAddress (Display,SortOrder, DefaultValue(First - ShipTo UserAddresses.ProofOfDeliveryNotifcationEmailAddress(true/false), Second - BillTo UserAddresses.ProofOfDeliveryNotifcationEmailAddress(true/false))) (false,6,true,false)  7 - AddressLine1 (Display,SortOrder) (true,7)  8 - AddressLine2 (Display,SortOrder) (true,8)  9 - AddressLine3 (Display,SortOrder) (true,9)  10 - UserTown (Display,SortOrder) (true,10)  11 - UserCounty (Display,SortOrder) (true,11)  12 - UserPostCode (SortOrder) (12)  13 - CountryName (SortOrder) (13) 14 - Default alternative address fields (true,false)'
                WHERE SystemConfigType = 'UserAddressFieldsConfiguration'
GO
-- 202105031200150_Update_SystemConfig_OrderConfiguration_DownloadInvoive
IF EXISTS (SELECT 1 FROM System_Configuration WHERE SystemConfigType = 'OrderConfiguration')
                    BEGIN
	                    UPDATE System_Configuration SET
                            SystemConfigColumn5 = 'false',
	                        DateTimeStamp = GETDATE(),
	                        ReleaseVersion = '6.6.0',
	                        SetupOnSite = 0,
	                        Notes = '1 - Credit Card Payment Amount to be based Supply Quantity (True/False)' + CHAR(13) + '2 - Display Vat (True/False)' + CHAR(13) + '3 - Display Product Information (Values: ProductDetailCode, ProductDetailName, Both (For both - Product:ProductDetailCode - ProductDetailName)' + CHAR(13) + '4 - Display Live Stock Information (True/False))' + CHAR(13) + '5 - Display Download Invoice Button(true/false)'
                        WHERE SystemConfigType = 'OrderConfiguration'
                    END
GO
DELETE FROM System_Configuration where SystemConfigType = 'OrderConfirmation'
GO
-- 202105121200151_Update_SystemConfig_InvoiceSummaryColumns
IF EXISTS (SELECT 1 FROM System_Configuration WHERE SystemConfigType = 'Invoice Summary Column Display')
                BEGIN
	                UPDATE System_Configuration SET
                        SystemConfigColumn12 = 'true',
	                    DateTimeStamp = GETDATE(),
	                    ReleaseVersion = '6.6.0',
	                    SetupOnSite = 0,
	                    Notes = '1-ADLDate (Date)' + CHAR(13) + '2-ASDType (Type)' + CHAR(13) + '3-ADLDocNo (Document)' + CHAR(13) + '4-ASDIdentity (Id)' + CHAR(13) + '5-ADLRef (Reference)' + CHAR(13) + '6-ADLDueDate (Due Date)' + CHAR(13) + '7-ADCOutstanding (Owing)' + CHAR(13) + '8-Image' + CHAR(13) + '9-ADCGoods (Goods)' + CHAR(13) + '10-ADCVat (VAT)' + CHAR(13) + '11-ADCAmountCur (Total)  [IsDisplayed (true/false)]' + CHAR(13) + '12-ADLOrderNo (Order)'
                    WHERE SystemConfigType = 'Invoice Summary Column Display'
                END
GO
-- 202105271200152_Add_Default_Entry_Of_AnalyticsScript_WebContent
IF NOT EXISTS (SELECT 1 FROM WebContent WHERE ContentType = 48)
                BEGIN
	                Insert INTO WebContent
                    (ContentType,Area,ItemId,Content,Active,BranchNumber,ItemDescription,ItemType,SortOrder,DocumentName,CustomerTypeId,PageAccess,MediaId,
                    PageURL,Email_From,Email_To,Email_CC,Email_BCC,DeliveryAddrees,OrderType)
                    VALUES (48,1,null,'',1,1,null,null,0,'Analytics Scripts',null,'All',null,null,null,null,null,null,null,0)
                END
GO
-- 202109231200154_Update_PagingNoofRowsDisplay_To_AdminConfiguration
IF EXISTS(SELECT 1 FROM System_Configuration 
                WHERE MainCategory = 'System' AND SubCategory='Admin Settings' AND SystemConfigType='PagingNoofRowsDisplay')
                BEGIN
                    UPDATE System_Configuration SET
                    MainCategory = 'System',
                    SubCategory='Admin Settings',
                    SystemConfigType='AdminConfiguration',
                    SystemConfigColumn2 = 'false',
	                DateTimeStamp = GETDATE(),
	                ReleaseVersion = '6.8.0_DEV',
	                SetupOnSite = 0,
	                Notes = '1 - 10No of row display in paing admin side maintenance screen' + CHAR(13) + '2 - Display Product BO Code on Price Detail and Price Break Maintenance(true,false)'
                WHERE MainCategory = 'System' AND SubCategory='Admin Settings' AND SystemConfigType='PagingNoofRowsDisplay'
                END
GO
IF NOT EXISTS(SELECT 1 FROM System_Configuration 
                WHERE MainCategory = 'System' AND SubCategory='Admin Settings' AND SystemConfigType='AdminConfiguration')
                BEGIN
                    INSERT INTO System_Configuration(
	                MainCategory,
	                SubCategory,
	                SystemConfigType,
	                SystemConfigColumn1,
                    SystemConfigColumn2,
	                ReleaseVersion,
	                SetupOnSite,
	                RoleId,
	                Notes,
	                DateTimeStamp)
                VALUES (
	                'System',
	                'Admin Settings',
	                'AdminConfiguration',
                    '10',
	                'false',
	                '6.8.0_DEV',
	                0,
	                (SELECT TOP 1 RoleId FROM aspnet_Roles WHERE RoleName='Administrator'),
	                '1 - 10No of row display in paing admin side maintenance screen' + CHAR(13) + '2 - Display Product BO Code on Price Detail and Price Break Maintenance(true,false)',
	                GETDATE())
                END
GO
-- 202208171200156_Add_Row_SystemConfiguration_OutOfStockCustomStockLabels
IF NOT EXISTS (SELECT 1 FROM System_Configuration WHERE SystemConfigType = 'OutOfStockCustomStockLabels')
                BEGIN
	                INSERT INTO System_Configuration(
	                    MainCategory,
	                    SubCategory,
	                    SystemConfigType,
	                    SystemConfigColumn1,
	                    SystemConfigColumn2,
	                    SystemConfigColumn3,
	                    ReleaseVersion,
	                    SetupOnSite,
	                    RoleId,
	                    Notes,
	                    DateTimeStamp)
                    VALUES (
	                    'System',
	                    'Stock',
	                    'OutOfStockCustomStockLabels',
	                    '',
	                    'Show Alternatives',
	                    'Show Alternatives Below',
	                    '6.6.0',
	                    0,
	                    (SELECT TOP 1 RoleId FROM aspnet_Roles WHERE RoleName='Consultant'),
	                    '1 - Product Back Office Group Codes (Comma seperated)' + char(13) + '2 - Listing page Out of Stock Text' + char(13) + '3 - Detail page Out of Stock Text',
	                    GETDATE())
                END
GO
-- 202210201200157_Add_Row_SystemConfiguration_DisallowAddToBasket
IF NOT EXISTS (SELECT 1 FROM System_Configuration WHERE SystemConfigType = 'DisallowAddToBasket')
                BEGIN
	                INSERT INTO System_Configuration(
	                    MainCategory,
	                    SubCategory,
	                    SystemConfigType,
	                    SystemConfigColumn1,
	                    SystemConfigColumn2,
	                    ReleaseVersion,
	                    SetupOnSite,
	                    RoleId,
	                    Notes,
	                    DateTimeStamp)
                    VALUES (
	                    'Order settings',
	                    'Configuration',
	                    'DisallowAddToBasket',
	                    'Brand1,Brand2',
	                    'Please Call Sales Desk to Order',
	                    '6.6.0',
	                    0,
	                    (SELECT TOP 1 RoleId FROM aspnet_Roles WHERE RoleName='Consultant'),
	                    '1 - Brand Names (Comma seperated)' + char(13) + '2 - Text to show instead of Add To Basket button',
	                    GETDATE())
                END
GO
-- 202312061200158_AddRows_Service_Configuration_FetchStockLevels
                IF NOT EXISTS (SELECT * FROM Service_Configuration WHERE ServiceName = 'FetchStockLevels')
                BEGIN
                    Insert into Service_Configuration (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,
                    LoggingEnabled,IntervalMinutes,Flag,IntervalHours,Alert)
                     Values
                     ('Astute','FetchStockLevels',0,14,GETDATE(),1,GETDATE(),0,0,'I',NULL,0)
                END 
                ELSE BEGIN
                    Update Service_Configuration SET ServiceType='Astute' WHERE ServiceName='FetchStockLevels'
                END
            
GO
-- 202401311200160_Update_SystemConfiguration_Search_With_GtinNumber
IF EXISTS (SELECT 1 FROM System_Configuration WHERE SystemConfigType = 'FullTextSearch' AND MainCategory = 'System' AND SubCategory = 'Search')
                  BEGIN
	                Update System_Configuration SET 
	                SystemConfigColumn4 = 'true',
	                Notes = '1 - Enable Full-Text Search (true/false)' + CHAR(13) + '2 - Search in Technical Data (true/false)' + CHAR(13) + '3 - Search in Filter Items (comma seperated filtertypes - put empty if no filter item search)' + CHAR(13)+ '4 - Search through GtinNumber(true/false)',
	                DateTimeStamp = GETDATE(),
	                ReleaseVersion = '6.5.0_DEV'
                  WHERE SystemConfigType = 'FullTextSearch' 
                  AND MainCategory = 'System' AND SubCategory = 'Search'
                END
GO
-- 202402021200160_AddRows_Service_Configuration_ProductAvailability
                IF NOT EXISTS (SELECT 1 FROM Service_Configuration WHERE ServiceName = 'ProductAvailability')
                BEGIN
                	INSERT INTO Service_Configuration (
                		ServiceType,
                		ServiceName,
                		[Enabled],
                		PurgeNoOfDays,
                		DateTimeStamp,
                		LatestServiceUpdateDateTimeStamp,
                		LoggingEnabled,
                		IntervalMinutes,
                		UpdateDateTimeOnFailure,
                		Flag,
                		Alert,
                		FetchRecordsByTypeFlag)
                VALUES
                	('TradePlace','ProductAvailability',1,14,GETDATE(),GETDATE(),1,0,1,'I', 0, 'D')
                END
            
GO
                IF NOT EXISTS (SELECT 1 FROM Service_Configuration WHERE ServiceName = 'OrderPlacement')
                BEGIN
                    INSERT INTO Service_Configuration (
                        ServiceType,
                        ServiceName,
                        [Enabled],
                        PurgeNoOfDays,
                        DateTimeStamp,
                        LatestServiceUpdateDateTimeStamp,
                        LoggingEnabled,
                        IntervalMinutes,
                        UpdateDateTimeOnFailure,
                        Flag,
                        Alert,
                        FetchRecordsByTypeFlag)
                VALUES
                    ('TradePlace','OrderPlacement',1,14,GETDATE(),GETDATE(),1,0,1,'I', 0, 'D')
                END
            
GO
-- 202402021200161_AddRows_Service_Configuration_MFStockPush
                IF NOT EXISTS (SELECT 1 FROM Service_Configuration WHERE ServiceName = 'MFStockPush')
                BEGIN
                	INSERT INTO Service_Configuration (
                		ServiceType,
                		ServiceName,
                		[Enabled],
                		PurgeNoOfDays,
                		DateTimeStamp,
                		LatestServiceUpdateDateTimeStamp,
                		LoggingEnabled,
                		IntervalMinutes,
                		UpdateDateTimeOnFailure,
                		Flag,
                		Alert,
                		FetchRecordsByTypeFlag)
                VALUES
                	('TradePlace','MFStockPush',1,14,GETDATE(),GETDATE(),1,0,1,'I', 0, 'D')
                END
            
GO
