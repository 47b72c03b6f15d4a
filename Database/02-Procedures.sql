-- Functions and stored procedures the data layer calls (T-SQL, SQL Server 2016 or later).
-- A trip is a run of consecutive GPSHistory reports of one vehicle with the engine on; XI counts its
-- idle reports, overspeed its overspeed reports, HB its harsh brakings (a speed drop of 30 or more
-- from one report to the next), StayMinutes the stop until the vehicle's next trip.
CREATE FUNCTION dbo.Split (@List nvarchar(max), @Delimiter nchar(1))
RETURNS TABLE AS RETURN (SELECT value AS Item FROM STRING_SPLIT(@List, @Delimiter));
GO
CREATE PROCEDURE xFindVehicleCount @VehicleID nvarchar(50), @CustomerID nvarchar(50), @AccountID nvarchar(50), @GroupID nvarchar(50),
  @BranchID nvarchar(50), @FinancerID nvarchar(50), @PackageID nvarchar(50), @RegNo nvarchar(50), @EngineNo nvarchar(50),
  @ChasisNo nvarchar(50), @BrandID nvarchar(50), @InstallationDate nvarchar(50), @ServiceStatusID nvarchar(50), @LocationStatus nvarchar(50)
AS
SELECT COUNT(0) FROM Vehicles WHERE CAST(VehicleID AS nvarchar(20)) LIKE @VehicleID AND ISNULL(CAST(CustomerID AS nvarchar(20)), '') LIKE @CustomerID
  AND ISNULL(AccountID, '') LIKE @AccountID AND ISNULL(GroupID, '') LIKE @GroupID AND ISNULL(BranchID, '') LIKE @BranchID
  AND ISNULL(FinancerID, '') LIKE @FinancerID AND ISNULL(PackageID, '') LIKE @PackageID AND ISNULL(RegNo, '') LIKE @RegNo
  AND ISNULL(EngineNo, '') LIKE @EngineNo AND ISNULL(ChasisNo, '') LIKE @ChasisNo AND ISNULL(BrandID, '') LIKE @BrandID
  AND (@InstallationDate = '%' OR DATEDIFF(day, InstallationDate, @InstallationDate) = 0)
  AND ISNULL(ServiceStatusID, '') LIKE @ServiceStatusID AND ISNULL(LocationStatus, '') LIKE @LocationStatus;
GO
CREATE PROCEDURE GetVehicleTrips @VehicleID bigint, @StartTime datetime, @EndTime datetime
AS
WITH Points AS (SELECT VehicleID, RegNo, GroupID, GpsTime, Odometer, Speed, Location, Engine, CAST(Idle AS int) AS Idle, CAST(Overspeed AS int) AS Overspeed,
    CASE WHEN LAG(Speed) OVER (PARTITION BY VehicleID ORDER BY GpsTime) - Speed >= 30 THEN 1 ELSE 0 END AS HB,
    ROW_NUMBER() OVER (PARTITION BY VehicleID ORDER BY GpsTime) - ROW_NUMBER() OVER (PARTITION BY VehicleID, Engine ORDER BY GpsTime) AS Run
  FROM GPSHistory WHERE VehicleID = @VehicleID AND GpsTime >= @StartTime AND GpsTime <= @EndTime),
Trips AS (SELECT VehicleID, Run, MAX(RegNo) AS RegNo, MAX(GroupID) AS GroupID, MIN(GpsTime) AS TripStartTime, MAX(GpsTime) AS TripEndTime,
    MIN(Odometer) AS TripStartOdometer, MAX(Odometer) AS TripEndOdometer, ISNULL(SUM(Idle), 0) AS XI, ISNULL(SUM(Overspeed), 0) AS overspeed,
    ISNULL(AVG(Speed), 0) AS AvgSpeed, ISNULL(MAX(Speed), 0) AS MaxSpeed, SUM(HB) AS HB
  FROM Points WHERE Engine = 1 GROUP BY VehicleID, Run)
SELECT VehicleID, RegNo, GroupID, TripStartTime, TripEndTime,
  ISNULL(DATEDIFF(minute, TripEndTime, LEAD(TripStartTime) OVER (PARTITION BY VehicleID ORDER BY TripStartTime)), 0) AS StayMinutes,
  ISNULL(TripStartOdometer, 0) AS TripStartOdometer, ISNULL(TripEndOdometer, 0) AS TripEndOdometer, XI, overspeed, AvgSpeed, MaxSpeed, HB,
  (SELECT TOP 1 p.Location FROM Points p WHERE p.VehicleID = Trips.VehicleID AND p.Run = Trips.Run AND p.Engine = 1 ORDER BY p.GpsTime DESC) AS Location
FROM Trips ORDER BY TripStartTime;
GO
CREATE PROCEDURE GetGroupTrips @GroupID nvarchar(50), @StartTime datetime, @EndTime datetime
AS
WITH Points AS (SELECT VehicleID, RegNo, GpsTime, Engine, CAST(Idle AS int) AS Idle, CAST(Overspeed AS int) AS Overspeed,
    CASE WHEN LAG(Speed) OVER (PARTITION BY VehicleID ORDER BY GpsTime) - Speed >= 30 THEN 1 ELSE 0 END AS HB,
    ROW_NUMBER() OVER (PARTITION BY VehicleID ORDER BY GpsTime) - ROW_NUMBER() OVER (PARTITION BY VehicleID, Engine ORDER BY GpsTime) AS Run
  FROM GPSHistory WHERE GroupID = @GroupID AND GpsTime >= @StartTime AND GpsTime <= @EndTime),
Trips AS (SELECT VehicleID, MAX(RegNo) AS RegNo, ISNULL(SUM(Idle), 0) AS XI, ISNULL(SUM(Overspeed), 0) AS overspeed, SUM(HB) AS HB
  FROM Points WHERE Engine = 1 GROUP BY VehicleID, Run)
SELECT VehicleID AS vehicleid, MAX(RegNo) AS regno, SUM(XI) AS XI, SUM(overspeed) AS overspeed, COUNT(0) AS TripCount, SUM(HB) AS HB
FROM Trips GROUP BY VehicleID ORDER BY MAX(RegNo);
GO
CREATE PROCEDURE GetTotalGroupwiseTrips @Groups nvarchar(max), @StartTime datetime, @EndTime datetime
AS
WITH Points AS (SELECT VehicleID, GroupID, GpsTime, Engine, CAST(Idle AS int) AS Idle, CAST(Overspeed AS int) AS Overspeed,
    CASE WHEN LAG(Speed) OVER (PARTITION BY VehicleID ORDER BY GpsTime) - Speed >= 30 THEN 1 ELSE 0 END AS HB,
    ROW_NUMBER() OVER (PARTITION BY VehicleID ORDER BY GpsTime) - ROW_NUMBER() OVER (PARTITION BY VehicleID, Engine ORDER BY GpsTime) AS Run
  FROM GPSHistory WHERE GroupID IN (SELECT * FROM dbo.Split(@Groups, ',')) AND GpsTime >= @StartTime AND GpsTime <= @EndTime),
Trips AS (SELECT MAX(GroupID) AS GroupID, ISNULL(SUM(Idle), 0) AS XI, ISNULL(SUM(Overspeed), 0) AS overspeed, SUM(HB) AS HB
  FROM Points WHERE Engine = 1 GROUP BY VehicleID, Run)
SELECT GroupID AS groupid, SUM(XI) AS xi, SUM(overspeed) AS overspeed, COUNT(0) AS TripCount, SUM(HB) AS HB
FROM Trips GROUP BY GroupID ORDER BY GroupID;
