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
-- A calendar's work days are Monday to Friday that are no holiday, worked from workstart to workend.
CREATE TABLE wfcalendar (
  calendarid SMALLINT NOT NULL PRIMARY KEY,
  calendarname VARCHAR(100) NOT NULL,
  calendardsc VARCHAR(200) NOT NULL DEFAULT '',
  workstart TIME NOT NULL DEFAULT '09:00:00',
  workend TIME NOT NULL DEFAULT '18:00:00'
);
CREATE TABLE wfholiday (
  calendarid SMALLINT NOT NULL,
  holidaydate DATE NOT NULL,
  PRIMARY KEY (calendarid, holidaydate)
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
-- activitycls: T an activity (task), E a business event (the API lists those with class E; eventtarget: the
-- activity a business event is attached to). completeapp: the rule (wfapplicationrule) that sets the instance's
-- subject when a work item of the activity is completed (the deploy package's PWFTaskCmpApp, the subject rule's GUID).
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
  completeapp VARCHAR(40) NOT NULL DEFAULT '',
  PRIMARY KEY (prcdefid, taskid)
);
-- routetype: N a route always taken, O an optional route the user selects (Workitem.SelectSuccessiveActivity),
-- C a conditional route (the deploy package's type C): taken when its condition, the rule conditionapp
-- (wfapplicationrule; the package's PWFNSCndPrg, the rule's GUID), is true on the instance's data; a conditional
-- route that is the default one (isdefault, the package's PWFNSDefault) is taken when no other conditional route
-- of the activity is.
CREATE TABLE wftransition (
  prcdefid INT NOT NULL,
  fromtaskid SMALLINT NOT NULL,
  totaskid SMALLINT NOT NULL,
  routetype CHAR(1) NOT NULL DEFAULT 'N',
  conditionapp VARCHAR(40) NOT NULL DEFAULT '',
  isdefault SMALLINT NOT NULL DEFAULT 0,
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
-- A work item of a collaboration (collaborationof: the work item asking for it) ends without routing the instance.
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
  collaborationof BIGINT NOT NULL DEFAULT 0,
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
-- Organizational units: a definition (restriction definition; type I, or N) and its units (values); the units
-- of a user (for a role, or 0 for all) and of a process instance.
CREATE TABLE wfrestrictiondef (
  rstdefname VARCHAR(100) NOT NULL PRIMARY KEY,
  rstdefdsc VARCHAR(200) NOT NULL DEFAULT '',
  rstdeftype CHAR(1) NOT NULL DEFAULT 'N'
);
CREATE TABLE wfrestriction (
  rstdefname VARCHAR(100) NOT NULL,
  rstvalue VARCHAR(100) NOT NULL,
  rstdsc VARCHAR(200) NOT NULL DEFAULT '',
  PRIMARY KEY (rstdefname, rstvalue)
);
CREATE TABLE wfuserrestriction (
  userid VARCHAR(40) NOT NULL,
  rstdefname VARCHAR(100) NOT NULL,
  rstvalue VARCHAR(100) NOT NULL,
  roleid INT NOT NULL DEFAULT 0,
  PRIMARY KEY (userid, rstdefname, rstvalue, roleid)
);
CREATE TABLE wfinstancerestriction (
  prcinstid BIGINT NOT NULL,
  rstdefname VARCHAR(100) NOT NULL,
  rstvalue VARCHAR(100) NOT NULL,
  PRIMARY KEY (prcinstid, rstdefname, rstvalue)
);
-- Applications (the programs an activity runs), their parameters, and per activity: the application on a platform,
-- its parameters' relevant data and its dynamic form's fields' relevant data.
CREATE TABLE wfapplication (
  appguid VARCHAR(40) NOT NULL PRIMARY KEY,
  appname VARCHAR(100) NOT NULL,
  fullname VARCHAR(200) NOT NULL DEFAULT '',
  filename VARCHAR(200) NOT NULL DEFAULT '',
  isrule SMALLINT NOT NULL DEFAULT 0,
  apptype VARCHAR(20) NOT NULL DEFAULT ''
);
-- A rule of a process (an application with isrule 1): its XML as the deploy package's ApplicationRule line holds
-- it (PWFRuleUID, PWFRulePrcUID, PWFRuleCode), evaluated by the engine's rules (140's RuleEvaluator).
CREATE TABLE wfapplicationrule (
  appguid VARCHAR(40) NOT NULL PRIMARY KEY,
  prcdefguid VARCHAR(40) NOT NULL DEFAULT '',
  rulecode TEXT NOT NULL
);
CREATE TABLE wfapplicationparameter (
  appguid VARCHAR(40) NOT NULL,
  paramindex SMALLINT NOT NULL,
  paramname VARCHAR(100) NOT NULL,
  paramtype VARCHAR(20) NOT NULL DEFAULT '',
  paraminout VARCHAR(10) NOT NULL DEFAULT 'in',
  PRIMARY KEY (appguid, paramindex)
);
CREATE TABLE wftaskapplication (
  prcdefid INT NOT NULL,
  taskid SMALLINT NOT NULL,
  appguid VARCHAR(40) NOT NULL,
  platform VARCHAR(20) NOT NULL DEFAULT '',
  apptype VARCHAR(20) NOT NULL DEFAULT '',
  appversion SMALLINT NOT NULL DEFAULT 1,
  PRIMARY KEY (prcdefid, taskid, appguid)
);
CREATE TABLE wftaskapplicationparameter (
  prcdefid INT NOT NULL,
  taskid SMALLINT NOT NULL,
  appguid VARCHAR(40) NOT NULL,
  paramindex SMALLINT NOT NULL,
  appdataname VARCHAR(100) NOT NULL,
  PRIMARY KEY (prcdefid, taskid, appguid, paramindex)
);
CREATE TABLE wftaskapplicationfield (
  prcdefid INT NOT NULL,
  taskid SMALLINT NOT NULL,
  appguid VARCHAR(40) NOT NULL,
  appversion SMALLINT NOT NULL,
  fieldguid VARCHAR(40) NOT NULL,
  fieldversion SMALLINT NOT NULL DEFAULT 1,
  appdataname VARCHAR(100) NOT NULL,
  PRIMARY KEY (prcdefid, taskid, appguid, appversion, fieldguid)
);
-- Documents: their types; each version of a document instance with its content (state A available, O checked out
-- by checkoutuser); the process instances a document belongs to (made in one of its work items, or shared with
-- it); the actions an activity allows on a document type (required: must be done in the activity's work items).
CREATE TABLE wfdocumenttype (
  doctypeid BIGINT NOT NULL PRIMARY KEY,
  doctypename VARCHAR(100) NOT NULL,
  extension VARCHAR(20) NOT NULL DEFAULT '',
  mimetype VARCHAR(100) NOT NULL DEFAULT ''
);
CREATE TABLE wfdocument (
  docid BIGINT NOT NULL,
  docversion INT NOT NULL,
  doctypeid BIGINT NOT NULL,
  docname VARCHAR(200) NOT NULL,
  docstate CHAR(1) NOT NULL DEFAULT 'A',
  author VARCHAR(40) NOT NULL DEFAULT '',
  created DATETIME NOT NULL,
  updated DATETIME NOT NULL,
  checkoutuser VARCHAR(40) NOT NULL DEFAULT '',
  checkouttime DATETIME NULL,
  comments VARCHAR(1000) NOT NULL DEFAULT '',
  signature VARCHAR(1000) NOT NULL DEFAULT '',
  content LONGBLOB NULL,
  PRIMARY KEY (docid, docversion)
);
CREATE TABLE wfinstancedocument (
  prcinstid BIGINT NOT NULL,
  docid BIGINT NOT NULL,
  PRIMARY KEY (prcinstid, docid)
);
CREATE TABLE wftaskdocumentaction (
  prcdefid INT NOT NULL,
  taskid SMALLINT NOT NULL,
  doctypeid BIGINT NOT NULL,
  docaction SMALLINT NOT NULL,
  required SMALLINT NOT NULL DEFAULT 0,
  PRIMARY KEY (prcdefid, taskid, doctypeid, docaction)
);
-- The version of the engine's tables: the version of the platform's reorganization (ReorgsDescriptor.xml) that Reor
-- made them at, which apwfgetversion answers to the deployer.
CREATE TABLE wfversion (
  version VARCHAR(20) NOT NULL
);
