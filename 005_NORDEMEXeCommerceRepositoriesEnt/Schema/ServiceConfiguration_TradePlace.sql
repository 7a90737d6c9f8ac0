-- The TradePlace service configuration rows that the REST API's exchanges are logged against, as
-- migration AddRows_Service_Configuration_ProductAvailability adds them.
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
