-- What a first login needs: the database login of the server and the admin client (tfadmin), and one
-- operator member (admin, password Admin#2026 stored as its SHA-512 hash in Base64) in the role the screens
-- read as "Administrator" (any branch), holding every right, with one package and one group of its own
-- (no screen makes packages or puts a member into a group; the New Vehicle wizard lists both).
CREATE LOGIN tfadmin WITH PASSWORD = N'TfAdmin#2026';
CREATE USER tfadmin FOR LOGIN tfadmin;
ALTER ROLE db_owner ADD MEMBER tfadmin;
INSERT INTO Members (MemberID, Password, Comments, CreatedOn, CreatedBy, Enabled, UID)
VALUES (N'admin', N'CuCJUn0F58oUeQm5PcTCh/VHGMAke+KArhBdgBxpVTfiN/Bp0ilGjEtTVBJhX1pjeDMAUXm/KYhD1SNuvqykgg==', N'First operator', GETUTCDATE(), N'setup', 1, NEWID());
INSERT INTO Roles (RoleID, Title, UID) VALUES (N'Administrator', N'Administrator', NEWID());
INSERT INTO MemberRoles (MemberID, RoleID, RoledOn, RoledBy, UID) VALUES (N'admin', N'Administrator', GETUTCDATE(), N'setup', NEWID());
INSERT INTO Rights (RightID, Title, UID) VALUES
  (N'admin', N'Administration', NEWID()), (N'alerts', N'Alerts', NEWID()), (N'booking', N'Booking', NEWID()),
  (N'complaints', N'Complaints', NEWID()), (N'critical-areas', N'Critical areas', NEWID()), (N'customers', N'Customers', NEWID()),
  (N'device-settings', N'Device settings', NEWID()), (N'fuel', N'Fuel', NEWID()), (N'geo-cities', N'Geo cities', NEWID()),
  (N'geo-locations', N'Geo locations', NEWID()), (N'geo-routes', N'Geo routes', NEWID()), (N'geo-zones', N'Geo zones', NEWID()),
  (N'gprs-stats', N'GPRS statistics', NEWID()), (N'gps-history', N'GPS history', NEWID()), (N'maintenance', N'Maintenance', NEWID()),
  (N'nr-vehicles', N'Non-reporting vehicles', NEWID()), (N'pincodes', N'Pin codes', NEWID()), (N'sims', N'SIMs', NEWID()),
  (N'sms-stats', N'SMS statistics', NEWID()), (N'texting', N'Texting', NEWID()), (N'track-events', N'Track events', NEWID()),
  (N'track-vehicles', N'Track vehicles', NEWID()), (N'v-routes', N'Vehicle routes', NEWID()), (N'v-zones', N'Vehicle zones', NEWID()),
  (N'vehicle-commands', N'Vehicle commands', NEWID()), (N'vehicle-summary', N'Vehicle summary', NEWID()), (N'vehicles', N'Vehicles', NEWID()),
  (N'web-accounts', N'Web accounts', NEWID());
INSERT INTO RoleRights (RoleID, RightID, GrantedOn, GrantedBy, UID) SELECT N'Administrator', RightID, GETUTCDATE(), N'setup', NEWID() FROM Rights;
INSERT INTO Packages (PackageID, Name, UID) VALUES (N'standard', N'Standard', NEWID());
INSERT INTO Groups (GroupID, Name, CreatedOn, CreatedBy, UID) VALUES (N'default', N'Default', GETUTCDATE(), N'setup', NEWID());
INSERT INTO MemberGroups (MemberID, GroupID, GroupedOn, GroupedBy, UID) VALUES (N'admin', N'default', GETUTCDATE(), N'setup', NEWID());
