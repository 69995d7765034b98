-- The workflow engine's tables (MariaDB) that the engine's programs of 202 (PelnoDor.Programs) read and write.
-- A process definition, its activities (tasks), transitions, roles and relevant data are written by the deployer;
-- instances, work items, data values, sessions and attributes by the programs.
CREATE TABLE wfuser (
  userid VARCHAR(40) NOT NULL PRIMARY KEY,
  username VARCHAR(100) NOT NULL,
  email VARCHAR(100) NOT NULL DEFAULT '',
  password VARCHAR(100) NOT NULL DEFAULT '',
  blocked SMALLINT NOT NULL DEFAULT 0,
  outofoffice SMALLINT NOT NULL DEFAULT 0,
  accesslevel SMALLINT NOT NULL DEFAULT 0,
  substitute VARCHAR(40) NOT NULL DEFAULT ''
);
CREATE TABLE wfrole (
  roleid INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  rolename VARCHAR(100) NOT NULL,
  roleguid VARCHAR(40) NOT NULL DEFAULT '',
  parentroleid INT NOT NULL DEFAULT 0
);
CREATE TABLE wfuserrole (
  userid VARCHAR(40) NOT NULL,
  roleid INT NOT NULL,
  PRIMARY KEY (userid, roleid)
);
CREATE TABLE wfsession (
  sessionid VARCHAR(40) NOT NULL PRIMARY KEY,
  userid VARCHAR(40) NOT NULL,
  created DATETIME NOT NULL,
  autocommit SMALLINT NOT NULL DEFAULT 1,
  autorebuild SMALLINT NOT NULL DEFAULT 1,
  eventsenabled SMALLINT NOT NULL DEFAULT 1,
  documentsenabled SMALLINT NOT NULL DEFAULT 1
);
CREATE TABLE wfpreference (
  prefid SMALLINT NOT NULL PRIMARY KEY,
  prefname VARCHAR(100) NOT NULL,
  prefvalue VARCHAR(1000) NOT NULL DEFAULT ''
);
CREATE TABLE wfcalendar (
  calendarid SMALLINT NOT NULL PRIMARY KEY,
  calendarname VARCHAR(100) NOT NULL,
  calendardsc VARCHAR(200) NOT NULL DEFAULT ''
);
CREATE TABLE wfprocessdefinition (
  prcdefid INT NOT NULL PRIMARY KEY,
  prcdefname VARCHAR(100) NOT NULL,
  prcdefdsc VARCHAR(200) NOT NULL DEFAULT '',
  prcdefversion SMALLINT NOT NULL DEFAULT 1,
  prcdefstate CHAR(1) NOT NULL DEFAULT 'E',
  created DATETIME NOT NULL,
  updated DATETIME NOT NULL,
  main SMALLINT NOT NULL DEFAULT 1,
  prcdefguid VARCHAR(40) NOT NULL DEFAULT ''
);
CREATE TABLE wftask (
  prcdefid INT NOT NULL,
  taskid SMALLINT NOT NULL,
  taskname VARCHAR(100) NOT NULL,
  taskcls SMALLINT NOT NULL DEFAULT 0,
  initial SMALLINT NOT NULL DEFAULT 0,
  final SMALLINT NOT NULL DEFAULT 0,
  subprocess INT NOT NULL DEFAULT 0,
  application VARCHAR(100) NOT NULL DEFAULT '',
  previewapp VARCHAR(100) NOT NULL DEFAULT '',
  consultapp VARCHAR(100) NOT NULL DEFAULT '',
  cancollaborate SMALLINT NOT NULL DEFAULT 0,
  candelegate SMALLINT NOT NULL DEFAULT 0,
  workwithdocuments SMALLINT NOT NULL DEFAULT 0,
  adhoc SMALLINT NOT NULL DEFAULT 0,
  selectableforadhoc SMALLINT NOT NULL DEFAULT 0,
  taskguid VARCHAR(40) NOT NULL DEFAULT '',
  activitycls CHAR(1) NOT NULL DEFAULT 'T',
  tasktype VARCHAR(20) NOT NULL DEFAULT '',
  eventtype VARCHAR(20) NOT NULL DEFAULT '',
  eventtarget SMALLINT NOT NULL DEFAULT 0,
  interrupts SMALLINT NOT NULL DEFAULT 0,
  timertype VARCHAR(20) NOT NULL DEFAULT '',
  PRIMARY KEY (prcdefid, taskid)
);
-- activitycls: T an activity (task), E a business event (the API lists those with class E).
-- routetype: N a route always taken, O an optional route the user selects (SelectOption).
CREATE TABLE wftransition (
  prcdefid INT NOT NULL,
  fromtaskid SMALLINT NOT NULL,
  totaskid SMALLINT NOT NULL,
  routetype CHAR(1) NOT NULL DEFAULT 'N',
  PRIMARY KEY (prcdefid, fromtaskid, totaskid)
);
CREATE TABLE wftaskrole (
  prcdefid INT NOT NULL,
  taskid SMALLINT NOT NULL,
  roleid INT NOT NULL,
  PRIMARY KEY (prcdefid, taskid, roleid)
);
CREATE TABLE wfappdatadef (
  prcdefid INT NOT NULL,
  appdataname VARCHAR(100) NOT NULL,
  appdatatype VARCHAR(20) NOT NULL DEFAULT 'C',
  appdatalength SMALLINT NOT NULL DEFAULT 0,
  appdatadimension SMALLINT NOT NULL DEFAULT 0,
  isconstant SMALLINT NOT NULL DEFAULT 0,
  constantvalue VARCHAR(1000) NOT NULL DEFAULT '',
  PRIMARY KEY (prcdefid, appdataname)
);
CREATE TABLE wfprocessinstance (
  prcinstid BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  prcdefid INT NOT NULL,
  subject VARCHAR(200) NOT NULL DEFAULT '',
  created DATETIME NOT NULL,
  ended DATETIME NULL,
  warningtime DATETIME NULL,
  deadlinetime DATETIME NULL,
  priority SMALLINT NOT NULL DEFAULT 0,
  prcinststate CHAR(1) NOT NULL DEFAULT 'N',
  calendarid SMALLINT NOT NULL DEFAULT 0,
  parent BIGINT NOT NULL DEFAULT 0,
  parentworkitem BIGINT NOT NULL DEFAULT 0,
  owner VARCHAR(40) NOT NULL DEFAULT '',
  comments VARCHAR(1000) NOT NULL DEFAULT ''
);
-- A data value of an instance; index orders the values of a data item with a dimension.
CREATE TABLE wfappdata (
  prcinstid BIGINT NOT NULL,
  appdataname VARCHAR(100) NOT NULL,
  appdataindex SMALLINT NOT NULL DEFAULT 0,
  appdatavalue VARCHAR(1000) NOT NULL DEFAULT '',
  PRIMARY KEY (prcinstid, appdataname, appdataindex)
);
CREATE TABLE wfworkitem (
  workitemid BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  prcinstid BIGINT NOT NULL,
  prcdefid INT NOT NULL,
  taskid SMALLINT NOT NULL,
  created DATETIME NOT NULL,
  ended DATETIME NULL,
  warningtime DATETIME NULL,
  deadlinetime DATETIME NULL,
  priority SMALLINT NOT NULL DEFAULT 0,
  workitemstate CHAR(1) NOT NULL DEFAULT 'N',
  participantid VARCHAR(40) NOT NULL DEFAULT '',
  roleid INT NOT NULL DEFAULT 0,
  workitemindex SMALLINT NOT NULL DEFAULT 1,
  subprocessid BIGINT NOT NULL DEFAULT 0,
  previousworkitemid BIGINT NOT NULL DEFAULT 0,
  comments VARCHAR(1000) NOT NULL DEFAULT '',
  errormessage VARCHAR(1000) NOT NULL DEFAULT ''
);
-- Extended attributes: ownerkind P process definition, A activity (ownerid 'prcdefid@taskid'), I instance,
-- W work item, D document instance ('id@version').
CREATE TABLE wfattribute (
  ownerkind CHAR(1) NOT NULL,
  ownerid VARCHAR(60) NOT NULL,
  attname VARCHAR(100) NOT NULL,
  attvalue VARCHAR(1000) NOT NULL DEFAULT '',
  PRIMARY KEY (ownerkind, ownerid, attname)
);
CREATE TABLE wfevent (
  eventid BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  eventtimestamp DATETIME NOT NULL,
  eventtype SMALLINT NOT NULL,
  source VARCHAR(60) NOT NULL DEFAULT '',
  target SMALLINT NOT NULL DEFAULT 0,
  arg VARCHAR(100) NOT NULL DEFAULT '',
  userid VARCHAR(40) NOT NULL DEFAULT '',
  oldvalue VARCHAR(1000) NOT NULL DEFAULT '',
  newvalue VARCHAR(1000) NOT NULL DEFAULT ''
);
