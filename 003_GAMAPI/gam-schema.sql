-- The GAM database: the tables that the GAM programs' cursors read and write (the business
-- components, brivotor's import, login, user and role procedures). Table names are lower case: the
-- data layer of stubs/GeneXus sends every identifier in lower case, so the names match on any
-- lower_case_table_names setting. Load with: mariadb DATABASE < gam-schema.sql

CREATE TABLE IF NOT EXISTS `appenvironment` (
  `appenvguid` VARCHAR(254) NULL,
  `appid` BIGINT NULL,
  `repid` INT NULL,
  `appenvsrvhost` VARCHAR(254) NULL,
  `appenvid` BIGINT NULL,
  `appenvname` VARCHAR(254) NULL,
  `appenvsrvvirdir` VARCHAR(254) NULL,
  `appenvsrvhttps` VARCHAR(254) NULL,
  `appenvsrvport` VARCHAR(254) NULL,
  `appenvsrvpgmpac` VARCHAR(254) NULL,
  `appenvsrvpgmext` VARCHAR(254) NULL,
  `appenvorder` INT NULL,
  `appenvcredate` DATETIME NULL,
  `appenvcreuser` VARCHAR(254) NULL,
  `appenvupddate` DATETIME NULL,
  `appenvupduser` VARCHAR(254) NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `application` (
  `appname` VARCHAR(140) NULL,
  `repid` INT NOT NULL,
  `appid` BIGINT NOT NULL,
  `appguid` VARCHAR(40) NULL,
  `apptypeid` BIGINT NULL,
  `appver` VARCHAR(254) NULL,
  `appaccessreqprm` VARCHAR(254) NULL,
  `appcreuser` VARCHAR(250) NULL,
  `appupduser` VARCHAR(250) NULL,
  `appdsc` VARCHAR(254) NULL,
  `appclisecret` VARCHAR(254) NULL,
  `appclienckey` VARCHAR(254) NULL,
  `appcliautoreganomymoususer` VARCHAR(254) NULL,
  `appupddate` DATETIME NULL,
  `appcliid` VARCHAR(40) NULL,
  `apporder` INT NULL,
  `appretmnuoptwithoutprm` VARCHAR(254) NULL,
  `appcredate` DATETIME NULL,
  `appisbaseapplication` VARCHAR(254) NULL,
  `appcliuserguid` VARCHAR(254) NULL,
  `appclirevoked` VARCHAR(254) NULL,
  `apptype` VARCHAR(254) NULL,
  `appcliaccessuniquebyuser` VARCHAR(254) NULL,
  `appcurenvid` BIGINT NULL,
  `appcmpname` VARCHAR(254) NULL,
  `appparappid` BIGINT NULL,
  `appcopyright` VARCHAR(254) NULL,
  `appbaseappid` BIGINT NULL,
  PRIMARY KEY (`repid`, `appid`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `applicationnum` (
  `appnumid` VARCHAR(30) NULL,
  `appid` BIGINT NULL,
  `repid` INT NULL,
  `appnumlast` BIGINT NULL,
  `appnumdate` DATE NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `applicationprop` (
  `apppropid` VARCHAR(60) NULL,
  `appid` BIGINT NULL,
  `repid` INT NULL,
  `apppropvalue` VARCHAR(254) NULL,
  `appproptoken` VARCHAR(254) NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `applicationproperties` (
  `apppropid` VARCHAR(40) NOT NULL,
  `appid` BIGINT NOT NULL,
  `repid` INT NOT NULL,
  `apppropvalue` VARCHAR(254) NULL,
  PRIMARY KEY (`repid`, `appid`, `apppropid`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `applicationrole` (
  `roleid` BIGINT NULL,
  `appid` BIGINT NULL,
  `repid` INT NOT NULL,
  `approlecredate` DATETIME NULL,
  `approleappid` BIGINT NOT NULL,
  `approleroleid` BIGINT NOT NULL,
  `approleupduser` VARCHAR(254) NULL,
  `approleupddate` DATETIME NULL,
  `approlecreuser` VARCHAR(254) NULL,
  PRIMARY KEY (`repid`, `approleappid`, `approleroleid`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `appmenu` (
  `appmnuname` VARCHAR(254) NULL,
  `appmnuguid` VARCHAR(254) NULL,
  `repid` INT NULL,
  `appid` BIGINT NULL,
  `appmnuid` BIGINT NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `appmenuoption` (
  `appmnuid` BIGINT NULL,
  `appid` BIGINT NULL,
  `repid` INT NULL,
  `appmnuoptname` VARCHAR(254) NULL,
  `appmnuoptguid` VARCHAR(254) NULL,
  `appmnuoptid` BIGINT NULL,
  `appmnuopttype` VARCHAR(1) NULL,
  `appmnuoptrelprmguid` VARCHAR(254) NULL,
  `appmnuoptrelappid` BIGINT NULL,
  `appmnuoptrelmnuid` BIGINT NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `apppermission` (
  `appprmname` VARCHAR(254) NULL,
  `appid` BIGINT NULL,
  `repid` INT NULL,
  `appprmguid` VARCHAR(254) NULL,
  `appprmisgxauto` VARCHAR(254) NULL,
  `appprmpgmname` VARCHAR(254) NULL,
  `appprmdsc` VARCHAR(254) NULL,
  `appprmupduser` VARCHAR(254) NULL,
  `appprmupddate` DATETIME NULL,
  `appprmdeftype` VARCHAR(254) NULL,
  `appprmcredate` DATETIME NULL,
  `appprmcreuser` VARCHAR(254) NULL,
  `appprmcurenvid` BIGINT NULL,
  `appprmtokentypeguid` VARCHAR(254) NULL,
  `appprmpgmpar` VARCHAR(254) NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `appprmmemprm` (
  `repid` INT NULL,
  `appid` BIGINT NULL,
  `appprmmemprmparent` VARCHAR(254) NULL,
  `appprmmemprmchild` VARCHAR(254) NULL,
  `appprmmemprmcredate` DATETIME NULL,
  `appprmmemprmcreuser` VARCHAR(254) NULL,
  `appprmmemprmupddate` DATETIME NULL,
  `appprmmemprmupduser` VARCHAR(254) NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `appprmtokentype` (
  `appprmtokentypeguid` VARCHAR(254) NULL,
  `appprmtokentypename` VARCHAR(254) NULL,
  `appprmtokentypedsc` VARCHAR(254) NULL,
  `appprmtokentypecredate` DATETIME NULL,
  `appprmtokentypecreuser` VARCHAR(254) NULL,
  `appprmtokentypeupddate` DATETIME NULL,
  `appprmtokentypeupduser` VARCHAR(254) NULL,
  `repid` INT NULL,
  `appid` BIGINT NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `appprmtokentypeele` (
  `appprmtokentypeguid` VARCHAR(40) NULL,
  `appprmtokenelename` VARCHAR(60) NULL,
  `appprmtokeneleorder` VARCHAR(254) NULL,
  `appprmtokeneledsc` VARCHAR(254) NULL,
  `appprmtokenelewshost` VARCHAR(254) NULL,
  `appprmtokenelwsname` VARCHAR(254) NULL,
  `repid` INT NULL,
  `appid` BIGINT NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `appprmtokentypelng` (
  `appprmtokentypeguid` VARCHAR(254) NULL,
  `appprmtokentypelngid` BIGINT NULL,
  `appprmtokentypenamelng` VARCHAR(254) NULL,
  `appprmtokentypedsclng` VARCHAR(254) NULL,
  `repid` INT NULL,
  `appid` BIGINT NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `approle` (
  `repid` INT NULL,
  `approleappid` BIGINT NULL,
  `approleroleid` BIGINT NULL,
  `approletokentypeguid` VARCHAR(254) NULL,
  `approleid` BIGINT NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `apptype` (
  `apptypeid` BIGINT NOT NULL,
  `repid` INT NOT NULL,
  `apptypename` VARCHAR(254) NULL,
  `apptypecredate` DATETIME NULL,
  `apptypecreuser` VARCHAR(254) NULL,
  `apptypedsc` VARCHAR(254) NULL,
  `apptypeguid` VARCHAR(40) NULL,
  `apptypeupddate` DATETIME NULL,
  `apptypeupduser` VARCHAR(254) NULL,
  PRIMARY KEY (`repid`, `apptypeid`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `apptypeaction` (
  `apptypeactid` BIGINT NOT NULL,
  `apptypeid` BIGINT NOT NULL,
  `repid` INT NOT NULL,
  `apptypeactname` VARCHAR(254) NULL,
  `apptypeactupduser` VARCHAR(254) NULL,
  `apptypeactupddate` DATETIME NULL,
  `apptypeactguid` VARCHAR(254) NULL,
  `apptypeactdsc` VARCHAR(254) NULL,
  `apptypeactcredate` DATETIME NULL,
  `apptypeactcreuser` VARCHAR(254) NULL,
  PRIMARY KEY (`repid`, `apptypeid`, `apptypeactid`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `apptypepermission` (
  `apptypeprmid` BIGINT NOT NULL,
  `apptypeid` BIGINT NOT NULL,
  `repid` INT NOT NULL,
  `apptypeprmname` VARCHAR(254) NULL,
  `apptypeprmupduser` VARCHAR(254) NULL,
  `apptypeprmupddate` DATETIME NULL,
  `apptypeprmguid` VARCHAR(254) NULL,
  `apptypeprmisparent` BIT NULL,
  `apptypeprmcredate` DATETIME NULL,
  `apptypeprmcreuser` VARCHAR(254) NULL,
  `apptyperesid` BIGINT NULL,
  `apptypeactid` BIGINT NULL,
  PRIMARY KEY (`repid`, `apptypeid`, `apptypeprmid`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `apptyperesource` (
  `repid` INT NOT NULL,
  `apptypeid` BIGINT NOT NULL,
  `apptyperesid` BIGINT NOT NULL,
  `apptyperesname` VARCHAR(254) NULL,
  `apptyperescredate` DATETIME NULL,
  `apptyperescreuser` VARCHAR(254) NULL,
  `apptyperesdsc` VARCHAR(254) NULL,
  `apptyperesguid` VARCHAR(40) NULL,
  `apptyperesupddate` DATETIME NULL,
  `apptyperesupduser` VARCHAR(254) NULL,
  PRIMARY KEY (`repid`, `apptypeid`, `apptyperesid`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `authenticationtype` (
  `auttypetype` VARCHAR(254) NULL,
  `repid` INT NOT NULL DEFAULT 0,
  `auttypename` VARCHAR(254) NOT NULL DEFAULT '',
  `userauttypename` VARCHAR(60) NOT NULL DEFAULT '',
  `auttypefunc` VARCHAR(40) NULL,
  `auttypeisena` BIT NULL,
  `auttypedsc` VARCHAR(254) NULL,
  PRIMARY KEY (`userauttypename`, `repid`, `auttypename`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `browser` (
  `brwid` SMALLINT NOT NULL,
  `brwdsc` VARCHAR(254) NULL,
  `brwver` VARCHAR(40) NULL,
  PRIMARY KEY (`brwid`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `language` (
  `languageid` VARCHAR(40) NOT NULL,
  `languageiso` VARCHAR(40) NULL,
  `languagename` VARCHAR(254) NULL,
  PRIMARY KEY (`languageid`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `literallocalization` (
  `literal` VARCHAR(254) NULL,
  `languageid` VARCHAR(40) NULL,
  `literallocalized` VARCHAR(254) NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `logintmp` (
  `logintmptokenstate` VARCHAR(254) NULL,
  `logintmpdatetime` DATETIME NULL,
  `logintmpdata` VARCHAR(254) NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `repauttype` (
  `repauttypename` VARCHAR(60) NOT NULL,
  `repid` INT NOT NULL,
  `repauttypeisena` BIT NULL,
  `repauttypeid` VARCHAR(254) NULL,
  `repauttypefun` VARCHAR(254) NULL,
  `repauttypedsc` VARCHAR(254) NULL,
  `repauttypeupduser` VARCHAR(254) NULL,
  `repauttypeupddate` DATETIME NULL,
  `repauttypecredate` DATETIME NULL,
  `repauttypecreuser` VARCHAR(254) NULL,
  PRIMARY KEY (`repid`, `repauttypename`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `repauttypeprop` (
  `repid` INT NOT NULL,
  `repauttypename` VARCHAR(60) NOT NULL,
  `repauttypepropid` VARCHAR(254) NOT NULL,
  `repauttypepropvalue` VARCHAR(254) NULL,
  PRIMARY KEY (`repid`, `repauttypename`, `repauttypepropid`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `replogin` (
  `loguser` VARCHAR(40) NULL,
  `repid` INT NULL,
  `repguid` VARCHAR(40) NULL,
  `logkey` VARCHAR(254) NULL,
  `logpwd` VARCHAR(254) NULL,
  `logsrvspecify` BIT NULL,
  `logchaexpire` SMALLINT NULL,
  `logchadate` DATETIME NULL,
  `logchasrv` VARCHAR(254) NULL,
  `logcha` VARCHAR(254) NULL,
  `logname` VARCHAR(254) NULL,
  `logupduser` VARCHAR(500) NULL,
  `logupddate` DATETIME NULL,
  `logcreuser` VARCHAR(500) NULL,
  `logcredate` DATETIME NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `reploginsrv` (
  `repid` INT NULL,
  `loguser` VARCHAR(40) NULL,
  `logsrvcon` VARCHAR(40) NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `repository` (
  `repid` INT NOT NULL,
  `repdefroleid` BIGINT NULL,
  `repver` VARCHAR(254) NULL,
  `repupg` VARCHAR(254) NULL,
  `repdefauttypename` VARCHAR(60) NULL,
  `repuseracttype` VARCHAR(1) NULL,
  `repgenaud` VARCHAR(20) NULL,
  `repuserremmetimeout` SMALLINT NULL,
  `repgensessta` VARCHAR(20) NULL,
  `repuserchrminlog` SMALLINT NULL,
  `repguid` VARCHAR(40) NULL,
  `repcanreguser` BIT NULL,
  `repuserremmetype` VARCHAR(6) NULL,
  `repgiveanoses` BIT NULL,
  `repanouserid` BIGINT NULL,
  `repnamespace` VARCHAR(100) NULL,
  `repdsc` VARCHAR(60) NULL,
  `repuserreqpwd` BIT NULL,
  `repuserreqemail` BIT NULL,
  `repuserreqfirstname` BIT NULL,
  `repuserreqlastname` BIT NULL,
  `repuserreqbir` BIT NULL,
  `repuserreqgen` BIT NULL,
  `repuserreqphone` BIT NULL,
  `repuserreqaddress` BIT NULL,
  `repuserreqcity` BIT NULL,
  `repuserreqstate` BIT NULL,
  `repuserreqcountry` BIT NULL,
  `repuserreqpostcode` BIT NULL,
  `repuserreqlng` BIT NULL,
  `repuserreqtimezone` BIT NULL,
  `repuserreqphoto` BIT NULL,
  `repuseracttimeout` SMALLINT NULL,
  `repdefsecpolid` INT NULL,
  `repcredate` DATE NULL,
  `repcreuser` VARCHAR(250) NULL,
  `repupddate` DATE NULL,
  `repupduser` VARCHAR(250) NULL,
  `repuserrecpwdkeytimeout` SMALLINT NULL,
  `repuserattloglockuser` SMALLINT NULL,
  `repuserattloglocksession` SMALLINT NULL,
  `repusertimetounblock` SMALLINT NULL,
  `repname` VARCHAR(60) NULL,
  `repuseremailunique` BIT NULL,
  `repallowoauthaccess` BIT NULL,
  `repuseridentification` VARCHAR(6) NULL,
  `repkeepsesonlyoriip` BIT NULL,
  `repusersessioncachetimeout` SMALLINT NULL,
  `repanouserguid` VARCHAR(254) NULL,
  `repuseremailsecadm` VARCHAR(254) NULL,
  `repanousersdroleid` BIGINT NULL,
  PRIMARY KEY (`repid`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `repositoryconnection` (
  `repid` INT NOT NULL,
  `repconuser` VARCHAR(100) NULL,
  `repconname` VARCHAR(120) NOT NULL,
  `repconkey` VARCHAR(254) NULL,
  `repconpwd` VARCHAR(254) NULL,
  `repconlng` VARCHAR(3) NULL,
  `repconchaexpire` INT NULL,
  `repconsrvspecify` BIT NULL,
  PRIMARY KEY (`repid`, `repconname`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `repositorynum` (
  `repnumid` VARCHAR(30) NOT NULL,
  `repid` INT NOT NULL,
  `repnumlast` BIGINT NULL,
  `repnumdate` DATETIME NULL,
  PRIMARY KEY (`repid`, `repnumid`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `repositoryproperties` (
  `repid` INT NOT NULL,
  `reppropid` VARCHAR(60) NOT NULL,
  `reppropval` VARCHAR(254) NULL,
  PRIMARY KEY (`repid`, `reppropid`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `role` (
  `roledsc` VARCHAR(254) NULL,
  `repid` INT NOT NULL,
  `roleid` BIGINT NOT NULL,
  `roleguid` VARCHAR(254) NULL,
  `roleextid` VARCHAR(254) NULL,
  `rolesecpolid` INT NULL,
  `rolecreuser` VARCHAR(254) NULL,
  `roleupduser` VARCHAR(254) NULL,
  `rolecredate` DATETIME NULL,
  `roleupddate` DATETIME NULL,
  `rolename` VARCHAR(254) NULL,
  PRIMARY KEY (`repid`, `roleid`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `roleappprm` (
  `apptypeprmid` BIGINT NOT NULL DEFAULT 0,
  `appid` BIGINT NOT NULL,
  `roleid` BIGINT NOT NULL,
  `repid` INT NOT NULL,
  `roleappprmtype` VARCHAR(254) NULL,
  `roleappprmcreuser` VARCHAR(254) NULL,
  `roleappprmupduser` VARCHAR(254) NULL,
  `appprmguid` VARCHAR(254) NOT NULL DEFAULT '',
  `roleappprmtoken` VARCHAR(254) NOT NULL DEFAULT '',
  `roleappprminh` BIT NULL,
  `roleappprmallitems` BIT NULL,
  `roleappprmcredate` DATETIME NULL,
  `roleappprmupddate` DATETIME NULL,
  PRIMARY KEY (`repid`, `roleid`, `appid`, `apptypeprmid`, `appprmguid`, `roleappprmtoken`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `roleapptypeprm` (
  `apptypeprmid` BIGINT NOT NULL,
  `apptypeid` BIGINT NOT NULL,
  `roleid` BIGINT NOT NULL,
  `repid` INT NOT NULL,
  `roleapptypeprmallitems` BIT NULL,
  `roleapptypeprmupduser` VARCHAR(254) NULL,
  `roleapptypeprmupddate` DATETIME NULL,
  `roleapptypeprmtype` VARCHAR(254) NULL,
  `roleapptypeprminh` BIT NULL,
  `roleapptypeprmcredate` DATETIME NULL,
  `roleapptypeprmcreuser` VARCHAR(254) NULL,
  `roleapptypeprmpropid` VARCHAR(254) NULL,
  `roleapptypeprmpropvalue` VARCHAR(254) NULL,
  `roleapptypeprmpropcredate` DATETIME NULL,
  `roleapptypeprmpropcreuser` VARCHAR(254) NULL,
  `roleapptypeprmpropupddate` DATETIME NULL,
  `roleapptypeprmpropupduser` VARCHAR(254) NULL,
  PRIMARY KEY (`repid`, `roleid`, `apptypeid`, `apptypeprmid`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `rolememrole` (
  `repid` INT NOT NULL,
  `rolememroleparroleid` INT NOT NULL,
  `rolememrolechlroleid` INT NOT NULL,
  `rolememrolecredate` DATETIME NULL,
  `rolememrolecreuser` VARCHAR(254) NULL,
  `rolememroleupddate` DATETIME NULL,
  `rolememroleupduser` VARCHAR(254) NULL,
  PRIMARY KEY (`repid`, `rolememroleparroleid`, `rolememrolechlroleid`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `securitypolicy` (
  `repid` INT NOT NULL,
  `secpolid` INT NOT NULL,
  `secpolguid` VARCHAR(254) NULL,
  `secpolsestimeout` SMALLINT NULL,
  `secpolperchgpwd` SMALLINT NULL,
  `secpolminlenpwd` SMALLINT NULL,
  `secpolamocharnumpwd` SMALLINT NULL,
  `secpolamohispwd` SMALLINT NULL,
  `secpoldsc` VARCHAR(254) NULL,
  `secpolcreuser` VARCHAR(254) NULL,
  `secpolupduser` VARCHAR(254) NULL,
  `secpolname` VARCHAR(254) NULL,
  `secpoloauthtokenexpire` INT NULL,
  `secpolcredate` DATETIME NULL,
  `secpolupddate` DATETIME NULL,
  PRIMARY KEY (`repid`, `secpolid`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `session` (
  `repid` INT NULL,
  `sestoken` VARCHAR(254) NOT NULL,
  `sesuserid` BIGINT NULL,
  `sesexttoken` VARCHAR(120) NULL,
  `userguid` VARCHAR(40) NULL,
  `sesappid` BIGINT NULL,
  `sesenddate` DATETIME NULL,
  `sessts` VARCHAR(1) NULL,
  `sesurl` VARCHAR(254) NULL,
  `sesreload` BIT NULL,
  `sesexttokenrefresh` VARCHAR(2000) NULL,
  `sesexttokenexpires` DATETIME NULL,
  `sesexttoken3` LONGBLOB NULL,
  `sesexttoken2` VARCHAR(1024) NULL,
  `seslastacc` DATETIME NULL,
  `sesotpexpire` DATETIME NULL,
  `sesotp` VARCHAR(250) NULL,
  `sesauttypename` VARCHAR(254) NULL,
  `sestype` VARCHAR(254) NULL,
  `sesapptokenexp` DATETIME NULL,
  `sesdate` DATETIME NULL,
  `seslogdate` DATETIME NULL,
  `seslasturl` LONGTEXT NULL,
  `sesoauthtokenexpires` INT NULL,
  `sesoauthtokenmaxrenew` SMALLINT NULL,
  `sesoauthscope` LONGTEXT NULL,
  `sesidtoken` LONGTEXT NULL,
  `sestimeout` SMALLINT NULL,
  `seslogatt` INT NULL,
  `sesjson` LONGTEXT NULL,
  PRIMARY KEY (`sestoken`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `sessionlogatt` (
  `sesattqtylog` SMALLINT NULL,
  `repid` INT NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `sysconnectionconfig` (
  `sysconncfgrep` VARCHAR(254) NULL,
  `sysconncfgkey` VARCHAR(254) NULL,
  `sysconncfgname` VARCHAR(254) NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `syspar` (
  `sysparid` VARCHAR(30) NOT NULL,
  `sysparval` VARCHAR(254) NULL,
  PRIMARY KEY (`sysparid`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `user` (
  `userid` BIGINT NOT NULL AUTO_INCREMENT,
  `userupduser` VARCHAR(500) NULL,
  `userupddate` DATETIME NULL,
  `userblklastdate` DATETIME NULL,
  `userguid` VARCHAR(40) NULL,
  `usernamespace` VARCHAR(100) NULL,
  `userauttypename` VARCHAR(60) NULL,
  `username` VARCHAR(500) NULL,
  `useremail` VARCHAR(254) NULL,
  `userextid` VARCHAR(500) NULL,
  `userpwd` VARCHAR(254) NULL,
  `userfirstname` VARCHAR(254) NULL,
  `userlastname` VARCHAR(254) NULL,
  `userbir` DATETIME NULL,
  `usergen` VARCHAR(1) NULL,
  `userphone` VARCHAR(254) NULL,
  `useraddress` VARCHAR(254) NULL,
  `useraddress2` VARCHAR(254) NULL,
  `usercity` VARCHAR(254) NULL,
  `userstate` VARCHAR(254) NULL,
  `usercountry` VARCHAR(2) NULL,
  `userpostcode` VARCHAR(60) NULL,
  `userlng` VARCHAR(10) NULL,
  `usertimezone` VARCHAR(254) NULL,
  `userisblk` BIT NULL,
  `userisact` BIT NULL,
  `useractkey` VARCHAR(254) NULL,
  `useractdate` DATETIME NULL,
  `usernotchgpwd` BIT NULL,
  `userchgpwdnexlog` BIT NULL,
  `userpwdnevexp` BIT NULL,
  `userrecpwdkey` VARCHAR(254) NULL,
  `userrecpwdkeyexp` DATETIME NULL,
  `userrecpwdqst` VARCHAR(254) NULL,
  `userrecpwdans` VARCHAR(254) NULL,
  `userdatelastchgpwd` DATETIME NULL,
  `userisdlt` BIT NULL,
  `usercredate` DATETIME NULL,
  `usercreuser` VARCHAR(500) NULL,
  `userphoto` LONGBLOB NULL,
  `av29userid` BIGINT NULL,
  `userpwdencryption` VARCHAR(254) NULL,
  `rownum` VARCHAR(254) NULL,
  `userisdevice` VARCHAR(254) NULL,
  `userotplastdaterequestcode` DATE NULL,
  `userotpdailynumbercodes` SMALLINT NULL,
  `userdatelastauth` DATETIME NULL,
  `userbirthday` VARCHAR(254) NULL,
  `usergender` VARCHAR(254) NULL,
  `userurlimage` VARCHAR(254) NULL,
  `userurlprof` VARCHAR(254) NULL,
  `usernotrcvinf` VARCHAR(254) NULL,
  `userdatareqcomplete` BIT NULL,
  `userdatareqcompletekey` VARCHAR(254) NULL,
  `userotpfailedattempts` VARCHAR(254) NULL,
  `userotplastlockeddate` DATETIME NULL,
  `userotpnumberlocked` VARCHAR(254) NULL,
  PRIMARY KEY (`userid`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `useratt` (
  `userid` BIGINT NOT NULL,
  `userattid` VARCHAR(254) NOT NULL,
  `userguid` VARCHAR(254) NULL,
  `userattismv` BIT NULL,
  `userattval` VARCHAR(254) NULL,
  PRIMARY KEY (`userid`, `userattid`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `userhispwd` (
  `userid` BIGINT NOT NULL,
  `userhispwddate` DATETIME NOT NULL,
  `userhispwdpwd` VARCHAR(254) NULL,
  PRIMARY KEY (`userid`, `userhispwddate`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `usermemapprole` (
  `roleid` BIGINT NULL,
  `appid` BIGINT NULL,
  `userid` BIGINT NOT NULL,
  `repid` INT NOT NULL,
  `usermemapproleroleid` BIGINT NOT NULL,
  `usermemapproleappid` BIGINT NOT NULL,
  `usermemapproleupduser` VARCHAR(254) NULL,
  `usermemapproleupddate` DATETIME NULL,
  `usermemapprolecredate` DATETIME NULL,
  `usermemapprolecreuser` VARCHAR(254) NULL,
  PRIMARY KEY (`userid`, `repid`, `usermemapproleappid`, `usermemapproleroleid`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `usermemrole` (
  `roleid` BIGINT NULL,
  `repid` INT NOT NULL,
  `userid` BIGINT NOT NULL DEFAULT 0,
  `usermemrolecreuser` VARCHAR(254) NULL,
  `usermemroleupduser` VARCHAR(254) NULL,
  `userguid` VARCHAR(254) NOT NULL DEFAULT '',
  `usermemroleroleid` INT NOT NULL,
  `usermemroleupddate` DATETIME NULL,
  `usermemrolecredate` DATETIME NULL,
  PRIMARY KEY (`userid`, `userguid`, `repid`, `usermemroleroleid`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `userrepository` (
  `repid` INT NOT NULL,
  `userid` BIGINT NOT NULL DEFAULT 0,
  `userrepcreuser` VARCHAR(254) NULL,
  `usersecpolid` INT NULL,
  `userroleid` INT NULL,
  `userguid` VARCHAR(254) NOT NULL DEFAULT '',
  `userrepmainroleid` BIGINT NULL,
  `userrepsecpolid` BIGINT NULL,
  `userrepupddate` DATETIME NULL,
  `userrepupduser` VARCHAR(254) NULL,
  `userrepcredate` DATETIME NULL,
  PRIMARY KEY (`userid`, `userguid`, `repid`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Some cursors name the repository table Rep.
CREATE OR REPLACE VIEW `rep` AS SELECT * FROM `repository`;
