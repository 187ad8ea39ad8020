-- Sample data: a small gam schema in the layout before the reorganization, with the columns
-- that the reorganization reads or alters, for: sqlite3 gam.db < stubs/gam-sample.sql
-- The tables carry no keys, as the old ones are rebuilt or keyed by the reorganization.
CREATE TABLE Session (SesOauthScope VARCHAR(254), SesLastURL VARCHAR(254), SesURL VARCHAR(254));
INSERT INTO Session VALUES ('openid', 'https://sso.example.org/home', 'https://sso.example.org/login');
INSERT INTO Session VALUES ('openid profile', NULL, 'https://sso.example.org/login');

CREATE TABLE SessionHistory (SesHisOauthScope VARCHAR(254), SesHisLastURL VARCHAR(254), SesHisURL VARCHAR(254));
INSERT INTO SessionHistory VALUES ('openid', 'https://sso.example.org/home', 'https://sso.example.org/login');
INSERT INTO SessionHistory VALUES ('email', 'https://sso.example.org/logout', 'https://sso.example.org/login');

CREATE TABLE Auditory (RepId INT, AudId INT, AudSesRepId INT, AudSesToken CHAR(120), AudDate DATETIME,
  AudActId DECIMAL(12), AudPgmName CHAR(254), AudActKey1 DECIMAL(12), AudActKey2 DECIMAL(12),
  AudActKey3 DECIMAL(12), AudActKey4 DECIMAL(12), AudActPreDet VARCHAR(254), AudActCurDet VARCHAR(254));
INSERT INTO Auditory VALUES (1, 1, 1, 'tok-a1', '2024-01-15 10:30:00', 100, 'gamlogin', 7, 0, 0, 0, '', 'login ok');
INSERT INTO Auditory VALUES (1, 2, 1, 'tok-a1', '2024-01-15 10:45:12', 205, 'gamuserupd', 7, 3, 0, 0, 'name=Ann', 'name=Anne');
INSERT INTO Auditory VALUES (2, 1, 2, 'tok-b7', '2024-02-01 08:00:05', 101, 'gamlogout', 9, 0, 1, 2, 'open', 'closed');

CREATE TABLE Application (AppCliLocalLoginURL VARCHAR(254), AppCliSiteDomain VARCHAR(254),
  AppCliSiteURL VARCHAR(254), AppCliImageURL VARCHAR(254));
INSERT INTO Application VALUES ('https://app.example.org/login', 'example.org', 'https://app.example.org', NULL);
INSERT INTO Application VALUES ('https://crm.example.org/login', 'crm.example.org', 'https://crm.example.org', 'https://crm.example.org/logo.png');

CREATE TABLE User (UserGUID CHAR(40), UserNameSpace CHAR(60), UserAutTypeName CHAR(60), UserName VARCHAR(100),
  UserEMail VARCHAR(100), UserExtId VARCHAR(100), UserPwd CHAR(254), UserFirstName CHAR(60), UserLastName CHAR(60),
  UserBirthday DATE, UserGender CHAR(1), UserPhone CHAR(254), UserAddress CHAR(254), UserAddress2 CHAR(254),
  UserCity CHAR(254), UserState CHAR(254), CountryId CHAR(9), UserPostCode CHAR(60), UserLng CHAR(3),
  UserTimeZone CHAR(60), UserPhoto BLOB, UserNotRcvInf BOOLEAN, UserIsBlk BOOLEAN, UserBlkLastDate DATETIME,
  UserIsAct BOOLEAN, UserActKey CHAR(254), UserActDate DATETIME, UserNotChgPwd BOOLEAN, UserChgPwdNexLog BOOLEAN,
  UserPwdNevExp BOOLEAN, UserRecPwdKey CHAR(254), UserRecPwdKeyExp DATETIME, UserDateLastChgPwd DATETIME,
  UserIsDlt BOOLEAN, UserDateLastAuth DATETIME, UserCreDate DATETIME, UserCreUser VARCHAR(250), UserUpdDate DATETIME,
  UserUpdUser VARCHAR(250), UserURLImage VARCHAR(254), UserURLProf VARCHAR(254), UserDataReqComplete BOOLEAN,
  UserDataReqCompleteKey CHAR(254), UserIsDevice BOOLEAN);
INSERT INTO User VALUES ('0b1c6f5e-3f0a-4d8e-9a51-1f2d3c4b5a60', 'example', 'local', 'ann', 'ann@example.org',
  'ext-001', 'pw-hash-1', 'Ann', 'Lee', '1980-05-01', 'F', '555-0100', '1 Main St', 'Apt 2', 'Springfield', 'IL',
  'US', '62701', 'eng', 'America/Chicago', X'89504E470D0A1A0A0000000D49484452', 0, 1, '2024-03-01 09:00:00',
  1, 'act-1', '2023-01-10 12:00:00', 0, 1, 0, 'rec-1', '2024-04-01 00:00:00', '2024-01-01 08:30:00',
  0, '2024-05-02 17:45:30', '2023-01-10 11:59:00', 'admin', '2024-05-02 17:45:30', 'ann',
  'https://img.example.org/ann.png', 'https://example.org/ann', 1, 'req-1', 0);
INSERT INTO User VALUES ('7d2e9a10-55b4-4c3f-8e21-aa90bc12de34', 'example', 'local', 'bob', 'bob@example.org',
  NULL, 'pw-hash-2', NULL, NULL, NULL, 'M', NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, 1, 0, NULL,
  1, NULL, NULL, 1, 0, 1, NULL, NULL, NULL, 0, NULL, NULL, NULL, NULL, NULL, NULL, NULL, 0, NULL, 1);

CREATE TABLE AppAuthReq (AppAuthReqRedirURL VARCHAR(254));
INSERT INTO AppAuthReq VALUES ('https://app.example.org/callback');
INSERT INTO AppAuthReq VALUES ('https://crm.example.org/oauth/callback');

CREATE TABLE AppMenuOption (RepId INT, AppId INT, AppMnuId INT, AppMnuOptOrder INT);
INSERT INTO AppMenuOption VALUES (1, 1, 1, 1);
INSERT INTO AppMenuOption VALUES (1, 1, 1, 2);
INSERT INTO AppMenuOption VALUES (1, 2, 1, 1);
