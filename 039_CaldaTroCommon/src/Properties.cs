using System;
using System.Resources;

namespace CaldaTro.Common
{
  /// <summary>
  /// Identifiers for classes, their members and their enumeration values.
  /// </summary>
  public partial class Properties
  {
    /// <summary>
    /// Identifier for the class 'ActionGroupClassThemeStyle'<br />
    ///  Для Class 'ActionGroupClassThemeStyle'.
    /// </summary>
    public const string ActionGroupClassThemeStyleClassName = @"ActionGroupClassThemeStyle";

    /// <summary>
    /// Identifier for the class 'ANDROID'<br />
    ///  Для Class 'ANDROID'.
    /// </summary>
    public const string ANDROIDClassName = @"ANDROID";

    /// <summary>
    /// Identifier for the class 'ApplicationBarsSDClassThemeStyle'<br />
    ///  Для Class 'ApplicationBarsSDClassThemeStyle'.
    /// </summary>
    public const string ApplicationBarsSDClassThemeStyleClassName = @"ApplicationBarsSDClassThemeStyle";

    /// <summary>
    /// Identifier for the class 'ApplicationSDClassThemeStyle'<br />
    ///  Для Class 'ApplicationSDClassThemeStyle'.
    /// </summary>
    public const string ApplicationSDClassThemeStyleClassName = @"ApplicationSDClassThemeStyle";

    /// <summary>
    /// Identifier for the class 'ATT'<br />
    ///  Для Class 'ATT'.
    /// </summary>
    public const string ATTClassName = @"ATT";

    /// <summary>
    /// Identifier for the class 'AttributeClassThemeStyle'<br />
    ///  Для Class 'AttributeClassThemeStyle'.
    /// </summary>
    public const string AttributeClassThemeStyleClassName = @"AttributeClassThemeStyle";

    /// <summary>
    /// Identifier for the class 'AttributeSDClassThemeStyle'<br />
    ///  Для Class 'AttributeSDClassThemeStyle'.
    /// </summary>
    public const string AttributeSDClassThemeStyleClassName = @"AttributeSDClassThemeStyle";

    /// <summary>
    /// Identifier for the class 'BASE'<br />
    ///  Для Class 'BASE'.
    /// </summary>
    public const string BASEClassName = @"BASE";

    /// <summary>
    /// Identifier for the class 'BaseCSSClassThemeStyle'<br />
    ///  Для Class 'BaseCSSClassThemeStyle'.
    /// </summary>
    public const string BaseCSSClassThemeStyleClassName = @"BaseCSSClassThemeStyle";

    /// <summary>
    /// Identifier for the class 'BaseSDBoxClassThemeStyle'<br />
    ///  Для Class 'BaseSDBoxClassThemeStyle'.
    /// </summary>
    public const string BaseSDBoxClassThemeStyleClassName = @"BaseSDBoxClassThemeStyle";

    /// <summary>
    /// Identifier for the class 'BaseSDClassThemeStyle'<br />
    ///  Для Class 'BaseSDClassThemeStyle'.
    /// </summary>
    public const string BaseSDClassThemeStyleClassName = @"BaseSDClassThemeStyle";

    /// <summary>
    /// Identifier for the class 'BaseSDTextClassThemeStyle'<br />
    ///  Для Class 'BaseSDTextClassThemeStyle'.
    /// </summary>
    public const string BaseSDTextClassThemeStyleClassName = @"BaseSDTextClassThemeStyle";

    /// <summary>
    /// Identifier for the class 'ButtonClassThemeStyle'<br />
    ///  Для Class 'ButtonClassThemeStyle'.
    /// </summary>
    public const string ButtonClassThemeStyleClassName = @"ButtonClassThemeStyle";

    /// <summary>
    /// Identifier for the class 'ButtonSDClassThemeStyle'<br />
    ///  Для Class 'ButtonSDClassThemeStyle'.
    /// </summary>
    public const string ButtonSDClassThemeStyleClassName = @"ButtonSDClassThemeStyle";

    /// <summary>
    /// Identifier for the class 'CBL'<br />
    ///  Для Class 'CBL'.
    /// </summary>
    public const string CBLClassName = @"CBL";

    /// <summary>
    /// Identifier for the class 'CONTEXT'<br />
    ///  Для Class 'CONTEXT'.
    /// </summary>
    public const string CONTEXTClassName = @"CONTEXT";

    /// <summary>
    /// Identifier for the class 'CSHARP'<br />
    ///  Для Class 'CSHARP'.
    /// </summary>
    public const string CSHARPClassName = @"CSHARP";

    /// <summary>
    /// Identifier for the class 'CSHARPCF'<br />
    ///  Для Class 'CSHARPCF'.
    /// </summary>
    public const string CSHARPCFClassName = @"CSHARPCF";

    /// <summary>
    /// Identifier for the class 'CSHARPWIN'<br />
    ///  Для Class 'CSHARPWIN'.
    /// </summary>
    public const string CSHARPWINClassName = @"CSHARPWIN";

    /// <summary>
    /// Identifier for the class 'DashboardOptionSDClassThemeStyle'<br />
    ///  Для Class 'DashboardOptionSDClassThemeStyle'.
    /// </summary>
    public const string DashboardOptionSDClassThemeStyleClassName = @"DashboardOptionSDClassThemeStyle";

    /// <summary>
    /// Identifier for the class 'DashboardSDClassThemeStyle'<br />
    ///  Для Class 'DashboardSDClassThemeStyle'.
    /// </summary>
    public const string DashboardSDClassThemeStyleClassName = @"DashboardSDClassThemeStyle";

    /// <summary>
    /// Identifier for the class 'DATASELECTOR'<br />
    ///  Для Class 'DATASELECTOR'.
    /// </summary>
    public const string DATASELECTORClassName = @"DATASELECTOR";

    /// <summary>
    /// Identifier for the class 'DOCPART'<br />
    ///  Для Class 'DOCPART'.
    /// </summary>
    public const string DOCPARTClassName = @"DOCPART";

    /// <summary>
    /// Identifier for the class 'DPRV'<br />
    ///  Для Class 'DPRV'.
    /// </summary>
    public const string DPRVClassName = @"DPRV";

    /// <summary>
    /// Identifier for the class 'DS_AS400NATIVE'<br />
    ///  Для Class 'DS_AS400NATIVE'.
    /// </summary>
    public const string DS_AS400NATIVEClassName = @"DS_AS400NATIVE";

    /// <summary>
    /// Identifier for the class 'DS_DB2400'<br />
    ///  Для Class 'DS_DB2400'.
    /// </summary>
    public const string DS_DB2400ClassName = @"DS_DB2400";

    /// <summary>
    /// Identifier for the class 'DS_DB2COMMONSERVERS'<br />
    ///  Для Class 'DS_DB2COMMONSERVERS'.
    /// </summary>
    public const string DS_DB2COMMONSERVERSClassName = @"DS_DB2COMMONSERVERS";

    /// <summary>
    /// Identifier for the class 'DS_INFORMIX'<br />
    ///  Для Class 'DS_INFORMIX'.
    /// </summary>
    public const string DS_INFORMIXClassName = @"DS_INFORMIX";

    /// <summary>
    /// Identifier for the class 'DS_MYSQL'<br />
    ///  Для Class 'DS_MYSQL'.
    /// </summary>
    public const string DS_MYSQLClassName = @"DS_MYSQL";

    /// <summary>
    /// Identifier for the class 'DS_ORACLE'<br />
    ///  Для Class 'DS_ORACLE'.
    /// </summary>
    public const string DS_ORACLEClassName = @"DS_ORACLE";

    /// <summary>
    /// Identifier for the class 'DS_POSTGRESQL'<br />
    ///  Для Class 'DS_POSTGRESQL'.
    /// </summary>
    public const string DS_POSTGRESQLClassName = @"DS_POSTGRESQL";

    /// <summary>
    /// Identifier for the class 'DS_SQLCE'<br />
    ///  Для Class 'DS_SQLCE'.
    /// </summary>
    public const string DS_SQLCEClassName = @"DS_SQLCE";

    /// <summary>
    /// Identifier for the class 'DS_SQLITE'<br />
    ///  Для Class 'DS_SQLITE'.
    /// </summary>
    public const string DS_SQLITEClassName = @"DS_SQLITE";

    /// <summary>
    /// Identifier for the class 'DS_SQLSERVER'<br />
    ///  Для Class 'DS_SQLSERVER'.
    /// </summary>
    public const string DS_SQLSERVERClassName = @"DS_SQLSERVER";

    /// <summary>
    /// Identifier for the class 'DV_AS400NATIVE'<br />
    ///  Для Class 'DV_AS400NATIVE'.
    /// </summary>
    public const string DV_AS400NATIVEClassName = @"DV_AS400NATIVE";

    /// <summary>
    /// Identifier for the class 'DV_DB2400'<br />
    ///  Для Class 'DV_DB2400'.
    /// </summary>
    public const string DV_DB2400ClassName = @"DV_DB2400";

    /// <summary>
    /// Identifier for the class 'DV_DB2COMMONSERVERS'<br />
    ///  Для Class 'DV_DB2COMMONSERVERS'.
    /// </summary>
    public const string DV_DB2COMMONSERVERSClassName = @"DV_DB2COMMONSERVERS";

    /// <summary>
    /// Identifier for the class 'DV_DBFCDX'<br />
    ///  Для Class 'DV_DBFCDX'.
    /// </summary>
    public const string DV_DBFCDXClassName = @"DV_DBFCDX";

    /// <summary>
    /// Identifier for the class 'DV_DBFIDX'<br />
    ///  Для Class 'DV_DBFIDX'.
    /// </summary>
    public const string DV_DBFIDXClassName = @"DV_DBFIDX";

    /// <summary>
    /// Identifier for the class 'DV_INFORMIX'<br />
    ///  Для Class 'DV_INFORMIX'.
    /// </summary>
    public const string DV_INFORMIXClassName = @"DV_INFORMIX";

    /// <summary>
    /// Identifier for the class 'DV_MYSQL'<br />
    ///  Для Class 'DV_MYSQL'.
    /// </summary>
    public const string DV_MYSQLClassName = @"DV_MYSQL";

    /// <summary>
    /// Identifier for the class 'DV_ORACLE'<br />
    ///  Для Class 'DV_ORACLE'.
    /// </summary>
    public const string DV_ORACLEClassName = @"DV_ORACLE";

    /// <summary>
    /// Identifier for the class 'DV_POSTGRESQL'<br />
    ///  Для Class 'DV_POSTGRESQL'.
    /// </summary>
    public const string DV_POSTGRESQLClassName = @"DV_POSTGRESQL";

    /// <summary>
    /// Identifier for the class 'DV_SQLCE'<br />
    ///  Для Class 'DV_SQLCE'.
    /// </summary>
    public const string DV_SQLCEClassName = @"DV_SQLCE";

    /// <summary>
    /// Identifier for the class 'DV_SQLITE'<br />
    ///  Для Class 'DV_SQLITE'.
    /// </summary>
    public const string DV_SQLITEClassName = @"DV_SQLITE";

    /// <summary>
    /// Identifier for the class 'DV_SQLSERVER'<br />
    ///  Для Class 'DV_SQLSERVER'.
    /// </summary>
    public const string DV_SQLSERVERClassName = @"DV_SQLSERVER";

    /// <summary>
    /// Identifier for the class 'DVI_AS400NATIVE'<br />
    ///  Для Class 'DVI_AS400NATIVE'.
    /// </summary>
    public const string DVI_AS400NATIVEClassName = @"DVI_AS400NATIVE";

    /// <summary>
    /// Identifier for the class 'DVI_DB2400'<br />
    ///  Для Class 'DVI_DB2400'.
    /// </summary>
    public const string DVI_DB2400ClassName = @"DVI_DB2400";

    /// <summary>
    /// Identifier for the class 'DVI_DB2COMMONSERVERS'<br />
    ///  Для Class 'DVI_DB2COMMONSERVERS'.
    /// </summary>
    public const string DVI_DB2COMMONSERVERSClassName = @"DVI_DB2COMMONSERVERS";

    /// <summary>
    /// Identifier for the class 'DVI_DBFCDX'<br />
    ///  Для Class 'DVI_DBFCDX'.
    /// </summary>
    public const string DVI_DBFCDXClassName = @"DVI_DBFCDX";

    /// <summary>
    /// Identifier for the class 'DVI_DBFIDX'<br />
    ///  Для Class 'DVI_DBFIDX'.
    /// </summary>
    public const string DVI_DBFIDXClassName = @"DVI_DBFIDX";

    /// <summary>
    /// Identifier for the class 'DVI_INFORMIX'<br />
    ///  Для Class 'DVI_INFORMIX'.
    /// </summary>
    public const string DVI_INFORMIXClassName = @"DVI_INFORMIX";

    /// <summary>
    /// Identifier for the class 'DVI_MYSQL'<br />
    ///  Для Class 'DVI_MYSQL'.
    /// </summary>
    public const string DVI_MYSQLClassName = @"DVI_MYSQL";

    /// <summary>
    /// Identifier for the class 'DVI_ORACLE'<br />
    ///  Для Class 'DVI_ORACLE'.
    /// </summary>
    public const string DVI_ORACLEClassName = @"DVI_ORACLE";

    /// <summary>
    /// Identifier for the class 'DVI_POSTGRESQL'<br />
    ///  Для Class 'DVI_POSTGRESQL'.
    /// </summary>
    public const string DVI_POSTGRESQLClassName = @"DVI_POSTGRESQL";

    /// <summary>
    /// Identifier for the class 'DVI_SQLCE'<br />
    ///  Для Class 'DVI_SQLCE'.
    /// </summary>
    public const string DVI_SQLCEClassName = @"DVI_SQLCE";

    /// <summary>
    /// Identifier for the class 'DVI_SQLITE'<br />
    ///  Для Class 'DVI_SQLITE'.
    /// </summary>
    public const string DVI_SQLITEClassName = @"DVI_SQLITE";

    /// <summary>
    /// Identifier for the class 'DVI_SQLSERVER'<br />
    ///  Для Class 'DVI_SQLSERVER'.
    /// </summary>
    public const string DVI_SQLSERVERClassName = @"DVI_SQLSERVER";

    /// <summary>
    /// Identifier for the class 'EmbeddedPageClassThemeStyle'<br />
    ///  Для Class 'EmbeddedPageClassThemeStyle'.
    /// </summary>
    public const string EmbeddedPageClassThemeStyleClassName = @"EmbeddedPageClassThemeStyle";

    /// <summary>
    /// Identifier for the class 'ErrorViewerClassThemeStyle'<br />
    ///  Для Class 'ErrorViewerClassThemeStyle'.
    /// </summary>
    public const string ErrorViewerClassThemeStyleClassName = @"ErrorViewerClassThemeStyle";

    /// <summary>
    /// Identifier for the class 'EXO'<br />
    ///  Для Class 'EXO'.
    /// </summary>
    public const string EXOClassName = @"EXO";

    /// <summary>
    /// Identifier for the class 'EXOMETH'<br />
    ///  Для Class 'EXOMETH'.
    /// </summary>
    public const string EXOMETHClassName = @"EXOMETH";

    /// <summary>
    /// Identifier for the class 'EXOPARAM'<br />
    ///  Для Class 'EXOPARAM'.
    /// </summary>
    public const string EXOPARAMClassName = @"EXOPARAM";

    /// <summary>
    /// Identifier for the class 'EXOPROP'<br />
    ///  Для Class 'EXOPROP'.
    /// </summary>
    public const string EXOPROPClassName = @"EXOPROP";

    /// <summary>
    /// Identifier for the class 'FORMATT'<br />
    ///  Для Class 'FORMATT'.
    /// </summary>
    public const string FORMATTClassName = @"FORMATT";

    /// <summary>
    /// Identifier for the class 'FORMBTN'<br />
    ///  Для Class 'FORMBTN'.
    /// </summary>
    public const string FORMBTNClassName = @"FORMBTN";

    /// <summary>
    /// Identifier for the class 'FORMCLASS'<br />
    ///  Для Class 'FORMCLASS'.
    /// </summary>
    public const string FORMCLASSClassName = @"FORMCLASS";

    /// <summary>
    /// Identifier for the class 'FormClassThemeStyle'<br />
    ///  Для Class 'FormClassThemeStyle'.
    /// </summary>
    public const string FormClassThemeStyleClassName = @"FormClassThemeStyle";

    /// <summary>
    /// Identifier for the class 'FORMGRP'<br />
    ///  Для Class 'FORMGRP'.
    /// </summary>
    public const string FORMGRPClassName = @"FORMGRP";

    /// <summary>
    /// Identifier for the class 'FORMIMG'<br />
    ///  Для Class 'FORMIMG'.
    /// </summary>
    public const string FORMIMGClassName = @"FORMIMG";

    /// <summary>
    /// Identifier for the class 'FORMLINE'<br />
    ///  Для Class 'FORMLINE'.
    /// </summary>
    public const string FORMLINEClassName = @"FORMLINE";

    /// <summary>
    /// Identifier for the class 'FORMRECT'<br />
    ///  Для Class 'FORMRECT'.
    /// </summary>
    public const string FORMRECTClassName = @"FORMRECT";

    /// <summary>
    /// Identifier for the class 'FormSDClassThemeStyle'<br />
    ///  Для Class 'FormSDClassThemeStyle'.
    /// </summary>
    public const string FormSDClassThemeStyleClassName = @"FormSDClassThemeStyle";

    /// <summary>
    /// Identifier for the class 'FORMSFC'<br />
    ///  Для Class 'FORMSFC'.
    /// </summary>
    public const string FORMSFCClassName = @"FORMSFC";

    /// <summary>
    /// Identifier for the class 'FORMSFL'<br />
    ///  Для Class 'FORMSFL'.
    /// </summary>
    public const string FORMSFLClassName = @"FORMSFL";

    /// <summary>
    /// Identifier for the class 'FORMTABCTRL'<br />
    ///  Для Class 'FORMTABCTRL'.
    /// </summary>
    public const string FORMTABCTRLClassName = @"FORMTABCTRL";

    /// <summary>
    /// Identifier for the class 'FORMTABPAGE'<br />
    ///  Для Class 'FORMTABPAGE'.
    /// </summary>
    public const string FORMTABPAGEClassName = @"FORMTABPAGE";

    /// <summary>
    /// Identifier for the class 'FORMTBL'<br />
    ///  Для Class 'FORMTBL'.
    /// </summary>
    public const string FORMTBLClassName = @"FORMTBL";

    /// <summary>
    /// Identifier for the class 'FORMTEXT'<br />
    ///  Для Class 'FORMTEXT'.
    /// </summary>
    public const string FORMTEXTClassName = @"FORMTEXT";

    /// <summary>
    /// Identifier for the class 'FORMWND'<br />
    ///  Для Class 'FORMWND'.
    /// </summary>
    public const string FORMWNDClassName = @"FORMWND";

    /// <summary>
    /// Identifier for the class 'FreeStyleGridClassThemeStyle'<br />
    ///  Для Class 'FreeStyleGridClassThemeStyle'.
    /// </summary>
    public const string FreeStyleGridClassThemeStyleClassName = @"FreeStyleGridClassThemeStyle";

    /// <summary>
    /// Identifier for the class 'GenericThemeStyle'<br />
    ///  Для Class 'GenericThemeStyle'.
    /// </summary>
    public const string GenericThemeStyleClassName = @"GenericThemeStyle";

    /// <summary>
    /// Identifier for the class 'GridClassThemeStyle'<br />
    ///  Для Class 'GridClassThemeStyle'.
    /// </summary>
    public const string GridClassThemeStyleClassName = @"GridClassThemeStyle";

    /// <summary>
    /// Identifier for the class 'GridColumnClassThemeStyle'<br />
    ///  Для Class 'GridColumnClassThemeStyle'.
    /// </summary>
    public const string GridColumnClassThemeStyleClassName = @"GridColumnClassThemeStyle";

    /// <summary>
    /// Identifier for the class 'GridRowClassThemeStyle'<br />
    ///  Для Class 'GridRowClassThemeStyle'.
    /// </summary>
    public const string GridRowClassThemeStyleClassName = @"GridRowClassThemeStyle";

    /// <summary>
    /// Identifier for the class 'GridRowSDClassThemeStyle'<br />
    ///  Для Class 'GridRowSDClassThemeStyle'.
    /// </summary>
    public const string GridRowSDClassThemeStyleClassName = @"GridRowSDClassThemeStyle";

    /// <summary>
    /// Identifier for the class 'GridSDClassThemeStyle'<br />
    ///  Для Class 'GridSDClassThemeStyle'.
    /// </summary>
    public const string GridSDClassThemeStyleClassName = @"GridSDClassThemeStyle";

    /// <summary>
    /// Identifier for the class 'GroupClassThemeStyle'<br />
    ///  Для Class 'GroupClassThemeStyle'.
    /// </summary>
    public const string GroupClassThemeStyleClassName = @"GroupClassThemeStyle";

    /// <summary>
    /// Identifier for the class 'GroupSDClassThemeStyle'<br />
    ///  Для Class 'GroupSDClassThemeStyle'.
    /// </summary>
    public const string GroupSDClassThemeStyleClassName = @"GroupSDClassThemeStyle";

    /// <summary>
    /// Identifier for the class 'GroupSeparatorSDClassThemeStyle'<br />
    ///  Для Class 'GroupSeparatorSDClassThemeStyle'.
    /// </summary>
    public const string GroupSeparatorSDClassThemeStyleClassName = @"GroupSeparatorSDClassThemeStyle";

    /// <summary>
    /// Identifier for the class 'GRP'<br />
    ///  Для Class 'GRP'.
    /// </summary>
    public const string GRPClassName = @"GRP";

    /// <summary>
    /// Identifier for the class 'GXThemeFont'<br />
    ///  Для Class 'GXThemeFont'.
    /// </summary>
    public const string GXThemeFontClassName = @"GXThemeFont";

    /// <summary>
    /// Identifier for the class 'GXThemeResponsiveRule'<br />
    ///  Для Class 'GXThemeResponsiveRule'.
    /// </summary>
    public const string GXThemeResponsiveRuleClassName = @"GXThemeResponsiveRule";

    /// <summary>
    /// Identifier for the class 'GXThemeTransform'<br />
    ///  Для Class 'GXThemeTransform'.
    /// </summary>
    public const string GXThemeTransformClassName = @"GXThemeTransform";

    /// <summary>
    /// Identifier for the class 'HELPGENSETTINGS'<br />
    ///  Для Class 'HELPGENSETTINGS'.
    /// </summary>
    public const string HELPGENSETTINGSClassName = @"HELPGENSETTINGS";

    /// <summary>
    /// Identifier for the class 'HELPIMPSETTINGS'<br />
    ///  Для Class 'HELPIMPSETTINGS'.
    /// </summary>
    public const string HELPIMPSETTINGSClassName = @"HELPIMPSETTINGS";

    /// <summary>
    /// Identifier for the class 'HorizontalLineSDClassThemeStyle'<br />
    ///  Для Class 'HorizontalLineSDClassThemeStyle'.
    /// </summary>
    public const string HorizontalLineSDClassThemeStyleClassName = @"HorizontalLineSDClassThemeStyle";

    /// <summary>
    /// Identifier for the class 'HTMLATT'<br />
    ///  Для Class 'HTMLATT'.
    /// </summary>
    public const string HTMLATTClassName = @"HTMLATT";

    /// <summary>
    /// Identifier for the class 'HTMLBODY'<br />
    ///  Для Class 'HTMLBODY'.
    /// </summary>
    public const string HTMLBODYClassName = @"HTMLBODY";

    /// <summary>
    /// Identifier for the class 'HTMLBTN'<br />
    ///  Для Class 'HTMLBTN'.
    /// </summary>
    public const string HTMLBTNClassName = @"HTMLBTN";

    /// <summary>
    /// Identifier for the class 'HTMLCONTHOLDER'<br />
    ///  Для Class 'HTMLCONTHOLDER'.
    /// </summary>
    public const string HTMLCONTHOLDERClassName = @"HTMLCONTHOLDER";

    /// <summary>
    /// Identifier for the class 'HTMLDATAREA'<br />
    ///  Для Class 'HTMLDATAREA'.
    /// </summary>
    public const string HTMLDATAREAClassName = @"HTMLDATAREA";

    /// <summary>
    /// Identifier for the class 'HTMLDIV'<br />
    ///  Для Class 'HTMLDIV'.
    /// </summary>
    public const string HTMLDIVClassName = @"HTMLDIV";

    /// <summary>
    /// Identifier for the class 'HTMLEMBPAGE'<br />
    ///  Для Class 'HTMLEMBPAGE'.
    /// </summary>
    public const string HTMLEMBPAGEClassName = @"HTMLEMBPAGE";

    /// <summary>
    /// Identifier for the class 'HTMLERRVW'<br />
    ///  Для Class 'HTMLERRVW'.
    /// </summary>
    public const string HTMLERRVWClassName = @"HTMLERRVW";

    /// <summary>
    /// Identifier for the class 'HTMLFIELDSET'<br />
    ///  Для Class 'HTMLFIELDSET'.
    /// </summary>
    public const string HTMLFIELDSETClassName = @"HTMLFIELDSET";

    /// <summary>
    /// Identifier for the class 'HTMLIMG'<br />
    ///  Для Class 'HTMLIMG'.
    /// </summary>
    public const string HTMLIMGClassName = @"HTMLIMG";

    /// <summary>
    /// Identifier for the class 'HTMLLAYOUT'<br />
    ///  Для Class 'HTMLLAYOUT'.
    /// </summary>
    public const string HTMLLAYOUTClassName = @"HTMLLAYOUT";

    /// <summary>
    /// Identifier for the class 'HTMLLINK'<br />
    ///  Для Class 'HTMLLINK'.
    /// </summary>
    public const string HTMLLINKClassName = @"HTMLLINK";

    /// <summary>
    /// Identifier for the class 'HTMLSFL'<br />
    ///  Для Class 'HTMLSFL'.
    /// </summary>
    public const string HTMLSFLClassName = @"HTMLSFL";

    /// <summary>
    /// Identifier for the class 'HTMLSFLCOL'<br />
    ///  Для Class 'HTMLSFLCOL'.
    /// </summary>
    public const string HTMLSFLCOLClassName = @"HTMLSFLCOL";

    /// <summary>
    /// Identifier for the class 'HTMLSFLFS'<br />
    ///  Для Class 'HTMLSFLFS'.
    /// </summary>
    public const string HTMLSFLFSClassName = @"HTMLSFLFS";

    /// <summary>
    /// Identifier for the class 'HTMLSPAN'<br />
    ///  Для Class 'HTMLSPAN'.
    /// </summary>
    public const string HTMLSPANClassName = @"HTMLSPAN";

    /// <summary>
    /// Identifier for the class 'HTMLTBL'<br />
    ///  Для Class 'HTMLTBL'.
    /// </summary>
    public const string HTMLTBLClassName = @"HTMLTBL";

    /// <summary>
    /// Identifier for the class 'HTMLTBLCELL'<br />
    ///  Для Class 'HTMLTBLCELL'.
    /// </summary>
    public const string HTMLTBLCELLClassName = @"HTMLTBLCELL";

    /// <summary>
    /// Identifier for the class 'HTMLTBLCOL'<br />
    ///  Для Class 'HTMLTBLCOL'.
    /// </summary>
    public const string HTMLTBLCOLClassName = @"HTMLTBLCOL";

    /// <summary>
    /// Identifier for the class 'HTMLTBLRCELL'<br />
    ///  Для Class 'HTMLTBLRCELL'.
    /// </summary>
    public const string HTMLTBLRCELLClassName = @"HTMLTBLRCELL";

    /// <summary>
    /// Identifier for the class 'HTMLTBLROW'<br />
    ///  Для Class 'HTMLTBLROW'.
    /// </summary>
    public const string HTMLTBLROWClassName = @"HTMLTBLROW";

    /// <summary>
    /// Identifier for the class 'HTMLWEBCOMP'<br />
    ///  Для Class 'HTMLWEBCOMP'.
    /// </summary>
    public const string HTMLWEBCOMPClassName = @"HTMLWEBCOMP";

    /// <summary>
    /// Identifier for the class 'HyperlinkClassThemeStyle'<br />
    ///  Для Class 'HyperlinkClassThemeStyle'.
    /// </summary>
    public const string HyperlinkClassThemeStyleClassName = @"HyperlinkClassThemeStyle";

    /// <summary>
    /// Identifier for the class 'IDX'<br />
    ///  Для Class 'IDX'.
    /// </summary>
    public const string IDXClassName = @"IDX";

    /// <summary>
    /// Identifier for the class 'IMAGE'<br />
    ///  Для Class 'IMAGE'.
    /// </summary>
    public const string IMAGEClassName = @"IMAGE";

    /// <summary>
    /// Identifier for the class 'ImageClassThemeStyle'<br />
    ///  Для Class 'ImageClassThemeStyle'.
    /// </summary>
    public const string ImageClassThemeStyleClassName = @"ImageClassThemeStyle";

    /// <summary>
    /// Identifier for the class 'ImageSDClassThemeStyle'<br />
    ///  Для Class 'ImageSDClassThemeStyle'.
    /// </summary>
    public const string ImageSDClassThemeStyleClassName = @"ImageSDClassThemeStyle";

    /// <summary>
    /// Identifier for the class 'JAVA'<br />
    ///  Для Class 'JAVA'.
    /// </summary>
    public const string JAVAClassName = @"JAVA";

    /// <summary>
    /// Identifier for the class 'JS'<br />
    ///  Для Class 'JS'.
    /// </summary>
    public const string JSClassName = @"JS";

    /// <summary>
    /// Identifier for the class 'KB'<br />
    ///  Для Class 'KB'.
    /// </summary>
    public const string KBClassName = @"KB";

    /// <summary>
    /// Identifier for the class 'KBINFO'<br />
    ///  Для Class 'KBINFO'.
    /// </summary>
    public const string KBINFOClassName = @"KBINFO";

    /// <summary>
    /// Identifier for the class 'LNG'<br />
    ///  Для Class 'LNG'.
    /// </summary>
    public const string LNGClassName = @"LNG";

    /// <summary>
    /// Identifier for the class 'MBR'<br />
    ///  Для Class 'MBR'.
    /// </summary>
    public const string MBRClassName = @"MBR";

    /// <summary>
    /// Identifier for the class 'MBROPTION'<br />
    ///  Для Class 'MBROPTION'.
    /// </summary>
    public const string MBROPTIONClassName = @"MBROPTION";

    /// <summary>
    /// Identifier for the class 'MessagesClassThemeStyle'<br />
    ///  Для Class 'MessagesClassThemeStyle'.
    /// </summary>
    public const string MessagesClassThemeStyleClassName = @"MessagesClassThemeStyle";

    /// <summary>
    /// Identifier for the class 'MNU'<br />
    ///  Для Class 'MNU'.
    /// </summary>
    public const string MNUClassName = @"MNU";

    /// <summary>
    /// Identifier for the class 'MNUOPTION'<br />
    ///  Для Class 'MNUOPTION'.
    /// </summary>
    public const string MNUOPTIONClassName = @"MNUOPTION";

    /// <summary>
    /// Identifier for the class 'MODEL'<br />
    ///  Для Class 'MODEL'.
    /// </summary>
    public const string MODELClassName = @"MODEL";

    /// <summary>
    /// Identifier for the class 'OBJECTIVEC'<br />
    ///  Для Class 'OBJECTIVEC'.
    /// </summary>
    public const string OBJECTIVECClassName = @"OBJECTIVEC";

    /// <summary>
    /// Identifier for the class 'PRC'<br />
    ///  Для Class 'PRC'.
    /// </summary>
    public const string PRCClassName = @"PRC";

    /// <summary>
    /// Identifier for the class 'QueryElementPropertiesObject'<br />
    ///  Для Class 'QueryElementPropertiesObject'.
    /// </summary>
    public const string QueryElementPropertiesObjectClassName = @"QueryElementPropertiesObject";

    /// <summary>
    /// Identifier for the class 'QueryFilterGroupObject'<br />
    ///  Для Class 'QueryFilterGroupObject'.
    /// </summary>
    public const string QueryFilterGroupObjectClassName = @"QueryFilterGroupObject";

    /// <summary>
    /// Identifier for the class 'QueryFilterRangeCollectionObject'<br />
    ///  Для Class 'QueryFilterRangeCollectionObject'.
    /// </summary>
    public const string QueryFilterRangeCollectionObjectClassName = @"QueryFilterRangeCollectionObject";

    /// <summary>
    /// Identifier for the class 'QueryFilterRangeObject'<br />
    ///  Для Class 'QueryFilterRangeObject'.
    /// </summary>
    public const string QueryFilterRangeObjectClassName = @"QueryFilterRangeObject";

    /// <summary>
    /// Identifier for the class 'QueryObjectPropertiesObject'<br />
    ///  Для Class 'QueryObjectPropertiesObject'.
    /// </summary>
    public const string QueryObjectPropertiesObjectClassName = @"QueryObjectPropertiesObject";

    /// <summary>
    /// Identifier for the class 'QueryParameterPropertiesObject'<br />
    ///  Для Class 'QueryParameterPropertiesObject'.
    /// </summary>
    public const string QueryParameterPropertiesObjectClassName = @"QueryParameterPropertiesObject";

    /// <summary>
    /// Identifier for the class 'QueryValueCollectionPropertiesObject'<br />
    ///  Для Class 'QueryValueCollectionPropertiesObject'.
    /// </summary>
    public const string QueryValueCollectionPropertiesObjectClassName = @"QueryValueCollectionPropertiesObject";

    /// <summary>
    /// Identifier for the class 'QueryValuePropertiesObject'<br />
    ///  Для Class 'QueryValuePropertiesObject'.
    /// </summary>
    public const string QueryValuePropertiesObjectClassName = @"QueryValuePropertiesObject";

    /// <summary>
    /// Identifier for the class 'RNTCONTEXT'<br />
    ///  Для Class 'RNTCONTEXT'.
    /// </summary>
    public const string RNTCONTEXTClassName = @"RNTCONTEXT";

    /// <summary>
    /// Identifier for the class 'RPG'<br />
    ///  Для Class 'RPG'.
    /// </summary>
    public const string RPGClassName = @"RPG";

    /// <summary>
    /// Identifier for the class 'RPT'<br />
    ///  Для Class 'RPT'.
    /// </summary>
    public const string RPTClassName = @"RPT";

    /// <summary>
    /// Identifier for the class 'RPT_ATT'<br />
    ///  Для Class 'RPT_ATT'.
    /// </summary>
    public const string RPT_ATTClassName = @"RPT_ATT";

    /// <summary>
    /// Identifier for the class 'RPT_GENERIC'<br />
    ///  Для Class 'RPT_GENERIC'.
    /// </summary>
    public const string RPT_GENERICClassName = @"RPT_GENERIC";

    /// <summary>
    /// Identifier for the class 'RPT_IMG'<br />
    ///  Для Class 'RPT_IMG'.
    /// </summary>
    public const string RPT_IMGClassName = @"RPT_IMG";

    /// <summary>
    /// Identifier for the class 'RPT_LABEL'<br />
    ///  Для Class 'RPT_LABEL'.
    /// </summary>
    public const string RPT_LABELClassName = @"RPT_LABEL";

    /// <summary>
    /// Identifier for the class 'RPT_LAYOUT'<br />
    ///  Для Class 'RPT_LAYOUT'.
    /// </summary>
    public const string RPT_LAYOUTClassName = @"RPT_LAYOUT";

    /// <summary>
    /// Identifier for the class 'RPT_LINE'<br />
    ///  Для Class 'RPT_LINE'.
    /// </summary>
    public const string RPT_LINEClassName = @"RPT_LINE";

    /// <summary>
    /// Identifier for the class 'RPT_PRINTB'<br />
    ///  Для Class 'RPT_PRINTB'.
    /// </summary>
    public const string RPT_PRINTBClassName = @"RPT_PRINTB";

    /// <summary>
    /// Identifier for the class 'RPT_RECT'<br />
    ///  Для Class 'RPT_RECT'.
    /// </summary>
    public const string RPT_RECTClassName = @"RPT_RECT";

    /// <summary>
    /// Identifier for the class 'RUBY'<br />
    ///  Для Class 'RUBY'.
    /// </summary>
    public const string RUBYClassName = @"RUBY";

    /// <summary>
    /// Identifier for the class 'SDT'<br />
    ///  Для Class 'SDT'.
    /// </summary>
    public const string SDTClassName = @"SDT";

    /// <summary>
    /// Identifier for the class 'SDTITEM'<br />
    ///  Для Class 'SDTITEM'.
    /// </summary>
    public const string SDTITEMClassName = @"SDTITEM";

    /// <summary>
    /// Identifier for the class 'SDTLEVEL'<br />
    ///  Для Class 'SDTLEVEL'.
    /// </summary>
    public const string SDTLEVELClassName = @"SDTLEVEL";

    /// <summary>
    /// Identifier for the class 'SectionClassThemeStyle'<br />
    ///  Для Class 'SectionClassThemeStyle'.
    /// </summary>
    public const string SectionClassThemeStyleClassName = @"SectionClassThemeStyle";

    /// <summary>
    /// Identifier for the class 'SINGLEIMAGE'<br />
    ///  Для Class 'SINGLEIMAGE'.
    /// </summary>
    public const string SINGLEIMAGEClassName = @"SINGLEIMAGE";

    /// <summary>
    /// Identifier for the class 'SMARTDEVICE'<br />
    ///  Для Class 'SMARTDEVICE'.
    /// </summary>
    public const string SMARTDEVICEClassName = @"SMARTDEVICE";

    /// <summary>
    /// Identifier for the class 'SYNC'<br />
    ///  Для Class 'SYNC'.
    /// </summary>
    public const string SYNCClassName = @"SYNC";

    /// <summary>
    /// Identifier for the class 'TabClassThemeStyle'<br />
    ///  Для Class 'TabClassThemeStyle'.
    /// </summary>
    public const string TabClassThemeStyleClassName = @"TabClassThemeStyle";

    /// <summary>
    /// Identifier for the class 'TableClassThemeStyle'<br />
    ///  Для Class 'TableClassThemeStyle'.
    /// </summary>
    public const string TableClassThemeStyleClassName = @"TableClassThemeStyle";

    /// <summary>
    /// Identifier for the class 'TableSDClassThemeStyle'<br />
    ///  Для Class 'TableSDClassThemeStyle'.
    /// </summary>
    public const string TableSDClassThemeStyleClassName = @"TableSDClassThemeStyle";

    /// <summary>
    /// Identifier for the class 'TabPageSDClassThemeStyle'<br />
    ///  Для Class 'TabPageSDClassThemeStyle'.
    /// </summary>
    public const string TabPageSDClassThemeStyleClassName = @"TabPageSDClassThemeStyle";

    /// <summary>
    /// Identifier for the class 'TabSDClassThemeStyle'<br />
    ///  Для Class 'TabSDClassThemeStyle'.
    /// </summary>
    public const string TabSDClassThemeStyleClassName = @"TabSDClassThemeStyle";

    /// <summary>
    /// Identifier for the class 'TBD'<br />
    ///  Для Class 'TBD'.
    /// </summary>
    public const string TBDClassName = @"TBD";

    /// <summary>
    /// Identifier for the class 'TBL'<br />
    ///  Для Class 'TBL'.
    /// </summary>
    public const string TBLClassName = @"TBL";

    /// <summary>
    /// Identifier for the class 'TextBlockClassThemeStyle'<br />
    ///  Для Class 'TextBlockClassThemeStyle'.
    /// </summary>
    public const string TextBlockClassThemeStyleClassName = @"TextBlockClassThemeStyle";

    /// <summary>
    /// Identifier for the class 'TextBlockSDClassThemeStyle'<br />
    ///  Для Class 'TextBlockSDClassThemeStyle'.
    /// </summary>
    public const string TextBlockSDClassThemeStyleClassName = @"TextBlockSDClassThemeStyle";

    /// <summary>
    /// Identifier for the class 'Theme'<br />
    ///  Для Class 'Theme'.
    /// </summary>
    public const string ThemeClassName = @"Theme";

    /// <summary>
    /// Identifier for the class 'TransactionAttribute'<br />
    ///  Для Class 'TransactionAttribute'.
    /// </summary>
    public const string TransactionAttributeClassName = @"TransactionAttribute";

    /// <summary>
    /// Identifier for the class 'TRN'<br />
    ///  Для Class 'TRN'.
    /// </summary>
    public const string TRNClassName = @"TRN";

    /// <summary>
    /// Identifier for the class 'VFP'<br />
    ///  Для Class 'VFP'.
    /// </summary>
    public const string VFPClassName = @"VFP";

    /// <summary>
    /// Identifier for the class 'VFPCS'<br />
    ///  Для Class 'VFPCS'.
    /// </summary>
    public const string VFPCSClassName = @"VFPCS";

    /// <summary>
    /// Identifier for the class 'WBP'<br />
    ///  Для Class 'WBP'.
    /// </summary>
    public const string WBPClassName = @"WBP";

    /// <summary>
    /// Identifier for the class 'WKP'<br />
    ///  Для Class 'WKP'.
    /// </summary>
    public const string WKPClassName = @"WKP";

    /// <summary>
    /// Identifier for the class 'XFL'<br />
    ///  Для Class 'XFL'.
    /// </summary>
    public const string XFLClassName = @"XFL";

    /// <summary>
    /// Definition of class 'ActionGroupClassThemeStyle' instance members.
    /// </summary>
    public partial class ActionGroupClassThemeStyle
    {
      /// <summary>
      /// Identifier for the member 'Moz box sizing'<br />
      ///  Для Member 'Moz box sizing'.
      /// </summary>
      public const string MozBoxSizing = @"_moz_box_sizing";

      /// <summary>
      /// Identifier for the member 'Background attachment'<br />
      ///  Для Member 'Background attachment'.
      /// </summary>
      public const string BackgroundAttachment = @"background_attachment";

      /// <summary>
      /// Identifier for the member 'Background color'<br />
      ///  Для Member 'Background color'.
      /// </summary>
      public const string BackgroundColor = @"background_color";

      /// <summary>
      /// Identifier for the member 'background-image'<br />
      ///  Для Member 'BackgroundImage'.
      /// </summary>
      public const string BackgroundImage = @"background_image";

      /// <summary>
      /// Identifier for the member 'Background position'<br />
      ///  Для Member 'Background position'.
      /// </summary>
      public const string BackgroundPosition = @"background_position";

      /// <summary>
      /// Identifier for the member 'Background repeat'<br />
      ///  Для Member 'Background repeat'.
      /// </summary>
      public const string BackgroundRepeat = @"background_repeat";

      /// <summary>
      /// Identifier for the member 'Blur'<br />
      ///  Для Member 'Blur'.
      /// </summary>
      public const string Blur = @"blur";

      /// <summary>
      /// Identifier for the member 'Border bottom'<br />
      ///  Para el miembro 'Border bottom'.
      /// </summary>
      public const string BorderBottom = @"border_bottom";

      /// <summary>
      /// Identifier for the member 'Border bottom color'<br />
      ///  Para el miembro 'Border bottom color'.
      /// </summary>
      public const string BorderBottomColor = @"border_bottom_color";

      /// <summary>
      /// Identifier for the member 'Border bottom left radius'<br />
      ///  Для Member 'Border bottom left radius'.
      /// </summary>
      public const string BottomLeftRadius = @"border_bottom_left_radius";

      /// <summary>
      /// Identifier for the member 'Border bottom right radius'<br />
      ///  Для Member 'Border bottom right radius'.
      /// </summary>
      public const string BottomRightRadius = @"border_bottom_right_radius";

      /// <summary>
      /// Identifier for the member 'Border color'<br />
      ///  Para el miembro 'Border color'.
      /// </summary>
      public const string BorderColor = @"border_color";

      /// <summary>
      /// Identifier for the member 'Border left'<br />
      ///  Para el miembro 'Border left'.
      /// </summary>
      public const string BorderLeft = @"border_left";

      /// <summary>
      /// Identifier for the member 'Border left color'<br />
      ///  Для Member 'Border left color'.
      /// </summary>
      public const string BorderLeftColor = @"border_left_color";

      /// <summary>
      /// Identifier for the member 'Border radius'<br />
      ///  Para el miembro 'Border radius'.
      /// </summary>
      public const string BorderRadius = @"border_radius";

      /// <summary>
      /// Identifier for the member 'Border right'<br />
      ///  Para el miembro 'Border right'.
      /// </summary>
      public const string BorderRight = @"border_right";

      /// <summary>
      /// Identifier for the member 'Border right color'<br />
      ///  Для Member 'Border right color'.
      /// </summary>
      public const string BorderRightColor = @"border_right_color";

      /// <summary>
      /// Identifier for the member 'Border style'<br />
      ///  Para el miembro 'Border style'.
      /// </summary>
      public const string BorderStyle = @"border_style";

      /// <summary>
      /// Identifier for the member 'Border top'<br />
      ///  Para el miembro 'Border top'.
      /// </summary>
      public const string BorderTop = @"border_top";

      /// <summary>
      /// Identifier for the member 'Border top color'<br />
      ///  Para el miembro 'Border top color'.
      /// </summary>
      public const string BorderTopColor = @"border_top_color";

      /// <summary>
      /// Identifier for the member 'Border top left radius'<br />
      ///  Para el miembro 'Border top left radius'.
      /// </summary>
      public const string TopLeftRadius = @"border_top_left_radius";

      /// <summary>
      /// Identifier for the member 'Border top right radius'<br />
      ///  Para el miembro 'Border top right radius'.
      /// </summary>
      public const string TopRightRadius = @"border_top_right_radius";

      /// <summary>
      /// Identifier for the member 'Border width'<br />
      ///  Para el miembro 'Border width'.
      /// </summary>
      public const string BorderWidth = @"border_width";

      /// <summary>
      /// Identifier for the member 'Bottom'<br />
      ///  Для Member 'Bottom'.
      /// </summary>
      public const string Bottom = @"bottom";

      /// <summary>
      /// Identifier for the member 'Box shadow'<br />
      ///  Для Member 'Box shadow'.
      /// </summary>
      public const string BoxShadow = @"box_shadow";

      /// <summary>
      /// Identifier for the member 'Box sizing'<br />
      ///  Для Member 'Box sizing'.
      /// </summary>
      public const string BoxSizing = @"box_sizing";

      /// <summary>
      /// Identifier for the member 'Boxblur'<br />
      ///  Para el miembro 'Boxblur'.
      /// </summary>
      public const string Boxblur = @"boxblur";

      /// <summary>
      /// Identifier for the member 'Color'<br />
      ///  Para el miembro 'Color'.
      /// </summary>
      public const string Color = @"boxshadow_color";

      /// <summary>
      /// Identifier for the member 'Inset'<br />
      ///  Для Member 'Inset'.
      /// </summary>
      public const string Inset = @"boxshadow_inset";

      /// <summary>
      /// Identifier for the member 'Box spread'<br />
      ///  Para el miembro 'Box spread'.
      /// </summary>
      public const string Spread = @"boxspread";

      /// <summary>
      /// Identifier for the member 'Clear'<br />
      ///  Para el miembro 'Clear'.
      /// </summary>
      public const string Clear = @"clear";

      /// <summary>
      /// Identifier for the member 'Color'<br />
      ///  Para el miembro 'Color'.
      /// </summary>
      public const string Forecolor = @"color";

      /// <summary>
      /// Identifier for the member 'Cursor'<br />
      ///  Para el miembro 'Cursor'.
      /// </summary>
      public const string Cursor = @"cursor";

      /// <summary>
      /// Identifier for the member 'CustomProperties'<br />
      ///  Для Member 'CustomProperties'.
      /// </summary>
      public const string CustomProperties = @"customCssProperties";

      /// <summary>
      /// Identifier for the member 'Display'<br />
      ///  Para el miembro 'Display'.
      /// </summary>
      public const string Display = @"display";

      /// <summary>
      /// Identifier for the member 'Float'<br />
      ///  Para el miembro 'Float'.
      /// </summary>
      public const string Float = @"float";

      /// <summary>
      /// Identifier for the member 'Font'<br />
      ///  Para el miembro 'Font'.
      /// </summary>
      public const string Font = @"font";

      /// <summary>
      /// Identifier for the member 'Font_F'<br />
      ///  Para el miembro 'Font_F'.
      /// </summary>
      public const string FontFamily = @"font_family";

      /// <summary>
      /// Identifier for the member 'Font_S'<br />
      ///  Para el miembro 'Font_S'.
      /// </summary>
      public const string FontSize = @"font_size";

      /// <summary>
      /// Identifier for the member 'Font style'<br />
      ///  Para el miembro 'Font style'.
      /// </summary>
      public const string FontStyle = @"font_style";

      /// <summary>
      /// Identifier for the member 'Font variant'<br />
      ///  Para el miembro 'Font variant'.
      /// </summary>
      public const string FontVariant = @"font_variant";

      /// <summary>
      /// Identifier for the member 'Font weight'<br />
      ///  Для Member 'Font weight'.
      /// </summary>
      public const string FontWeight = @"font_weight";

      /// <summary>
      /// Identifier for the member 'Horizontal'<br />
      ///  Для Member 'Horizontal'.
      /// </summary>
      public const string Horizontal = @"h_boxshadow";

      /// <summary>
      /// Identifier for the member 'Horizontal shadow'<br />
      ///  Для Member 'Horizontal shadow'.
      /// </summary>
      public const string HorizontalShadow = @"h_shadow";

      /// <summary>
      /// Identifier for the member 'Height'<br />
      ///  Для Member 'Height'.
      /// </summary>
      public const string Height = @"height";

      /// <summary>
      /// Identifier for the member 'IME Mode'<br />
      ///  Для Member 'IME Mode'.
      /// </summary>
      public const string ImeMode = @"ime_mode";

      /// <summary>
      /// Identifier for the member 'Left'<br />
      ///  Para el miembro 'Left'.
      /// </summary>
      public const string Left = @"left";

      /// <summary>
      /// Identifier for the member 'Letter spacing'<br />
      ///  Para el miembro 'Letter spacing'.
      /// </summary>
      public const string LetterSpacing = @"letter_spacing";

      /// <summary>
      /// Identifier for the member 'List style image'<br />
      ///  Para el miembro 'List style image'.
      /// </summary>
      public const string ListStyleImage = @"list_style_image";

      /// <summary>
      /// Identifier for the member 'List style position'<br />
      ///  Para el miembro 'List style position'.
      /// </summary>
      public const string ListStylePosition = @"list_style_position";

      /// <summary>
      /// Identifier for the member 'List style type'<br />
      ///  Для Member 'List style type'.
      /// </summary>
      public const string ListStyleType = @"list_style_type";

      /// <summary>
      /// Identifier for the member 'Margin'<br />
      ///  Para el miembro 'Margin'.
      /// </summary>
      public const string Margin = @"margin";

      /// <summary>
      /// Identifier for the member 'Margin bottom'<br />
      ///  Para el miembro 'Margin bottom'.
      /// </summary>
      public const string MarginBottom = @"margin_bottom";

      /// <summary>
      /// Identifier for the member 'Margin left'<br />
      ///  Для Member 'Margin left'.
      /// </summary>
      public const string MarginLeft = @"margin_left";

      /// <summary>
      /// Identifier for the member 'Margin right'<br />
      ///  Para el miembro 'Margin right'.
      /// </summary>
      public const string MarginRight = @"margin_right";

      /// <summary>
      /// Identifier for the member 'Margin top'<br />
      ///  Para el miembro 'Margin top'.
      /// </summary>
      public const string MarginTop = @"margin_top";

      /// <summary>
      /// Identifier for the member 'Max height'<br />
      ///  Para el miembro 'Max height'.
      /// </summary>
      public const string MaxHeight = @"max_height";

      /// <summary>
      /// Identifier for the member 'Max width'<br />
      ///  Для Member 'Max width'.
      /// </summary>
      public const string MaxWidth = @"max_width";

      /// <summary>
      /// Identifier for the member 'Min height'<br />
      ///  Для Member 'Min height'.
      /// </summary>
      public const string MinHeight = @"min_height";

      /// <summary>
      /// Identifier for the member 'Min width'<br />
      ///  Para el miembro 'Min width'.
      /// </summary>
      public const string MinWidth = @"min_width";

      /// <summary>
      /// Identifier for the member 'Overflow'<br />
      ///  Para el miembro 'Overflow'.
      /// </summary>
      public const string Overflow = @"overflow";

      /// <summary>
      /// Identifier for the member 'Padding'<br />
      ///  Для Member 'Padding'.
      /// </summary>
      public const string Padding = @"padding";

      /// <summary>
      /// Identifier for the member 'Padding bottom'<br />
      ///  Para el miembro 'Padding bottom'.
      /// </summary>
      public const string PaddingBottom = @"padding_bottom";

      /// <summary>
      /// Identifier for the member 'Padding left'<br />
      ///  Для Member 'Padding left'.
      /// </summary>
      public const string PaddingLeft = @"padding_left";

      /// <summary>
      /// Identifier for the member 'Padding right'<br />
      ///  Para el miembro 'Padding right'.
      /// </summary>
      public const string PaddingRight = @"padding_right";

      /// <summary>
      /// Identifier for the member 'Padding top'<br />
      ///  Para el miembro 'Padding top'.
      /// </summary>
      public const string PaddingTop = @"padding_top";

      /// <summary>
      /// Identifier for the member 'Position'<br />
      ///  Для Member 'Position'.
      /// </summary>
      public const string Position = @"position";

      /// <summary>
      /// Identifier for the member 'ResponsiveRuleId'<br />
      ///  Для Member 'ResponsiveRuleId'.
      /// </summary>
      public const string ResponsiveRuleId = @"ResponsiveRuleId";

      /// <summary>
      /// Identifier for the member 'Right'<br />
      ///  Para el miembro 'Right'.
      /// </summary>
      public const string Right = @"right";

      /// <summary>
      /// Identifier for the member 'Shadow color'<br />
      ///  Для Member 'Shadow color'.
      /// </summary>
      public const string ShadowColor = @"shadow_color";

      /// <summary>
      /// Identifier for the member 'Text align'<br />
      ///  Para el miembro 'Text align'.
      /// </summary>
      public const string TextAlign = @"text_align";

      /// <summary>
      /// Identifier for the member 'Text decoration'<br />
      ///  Para el miembro 'Text decoration'.
      /// </summary>
      public const string TextDecoration = @"text_decoration";

      /// <summary>
      /// Identifier for the member 'Text indent'<br />
      ///  Para el miembro 'Text indent'.
      /// </summary>
      public const string TextIndent = @"text_indent";

      /// <summary>
      /// Identifier for the member 'Text overflow'<br />
      ///  Для Member 'Text overflow'.
      /// </summary>
      public const string TextOverflow = @"text_overflow";

      /// <summary>
      /// Identifier for the member 'Text_Shadow'<br />
      ///  Para el miembro 'Text_Shadow'.
      /// </summary>
      public const string TextShadow = @"text_shadow";

      /// <summary>
      /// Identifier for the member 'Text Transform'<br />
      ///  Para el miembro 'Text Transform'.
      /// </summary>
      public const string TextTransform = @"text_transform";

      /// <summary>
      /// Identifier for the member 'Can rename'<br />
      ///  Для Member 'Can rename'.
      /// </summary>
      public const string CanRename = @"ThemeStyleCanRename";

      /// <summary>
      /// Identifier for the member 'Description'<br />
      ///  Для Member 'Description'.
      /// </summary>
      public const string Description = @"ThemeStyleDescription";

      /// <summary>
      /// Identifier for the member 'Class'<br />
      ///  Для Member 'Class'.
      /// </summary>
      public const string ExternalClass = @"ThemeStyleExternalClass";

      /// <summary>
      /// Identifier for the member 'Name'<br />
      ///  Para el miembro 'Name'.
      /// </summary>
      public const string Name = @"ThemeStyleName";

      /// <summary>
      /// Identifier for the member 'Top'<br />
      ///  Для Member 'Top'.
      /// </summary>
      public const string Top = @"top";

      /// <summary>
      /// Identifier for the member 'Vertical'<br />
      ///  Для Member 'Vertical'.
      /// </summary>
      public const string Vertical = @"v_boxshadow";

      /// <summary>
      /// Identifier for the member 'Vertical shadow'<br />
      ///  Для Member 'Vertical shadow'.
      /// </summary>
      public const string VerticalShadow = @"v_shadow";

      /// <summary>
      /// Identifier for the member 'Vertical align'<br />
      ///  Для Member 'Vertical align'.
      /// </summary>
      public const string VerticalAlign = @"vertical_align";

      /// <summary>
      /// Identifier for the member 'Visibility'<br />
      ///  Для Member 'Visibility'.
      /// </summary>
      public const string Visibility = @"visibility";

      /// <summary>
      /// Identifier for the member 'White space'<br />
      ///  Для Member 'White space'.
      /// </summary>
      public const string WhiteSpace = @"white_space";

      /// <summary>
      /// Identifier for the member 'Width'<br />
      ///  Для Member 'Width'.
      /// </summary>
      public const string Width = @"width";

      /// <summary>
      /// Identifier for the member 'Word spacing'<br />
      ///  Para el miembro 'Word spacing'.
      /// </summary>
      public const string WordSpacing = @"word_spacing";

      /// <summary>
      /// Identifier for the member 'Z index'<br />
      ///  Для Member 'Z index'.
      /// </summary>
      public const string ZIndex = @"z_index";

      /// <summary>
      /// Enumeration 'MozBoxSizingValues' definition
      /// </summary>
      public class MozBoxSizing_Values
      {
        /// <summary>
        /// ''<br />
        ///  Para el ''.
        /// </summary>
        public const string Null = @"";

        /// <summary>
        /// 'border-box'<br />
        ///  Для 'border-box'.
        /// </summary>
        public const string BorderBox = @"border-box";

        /// <summary>
        /// 'content-box'<br />
        ///  Для 'content-box'.
        /// </summary>
        public const string ContentBox = @"content-box";

        /// <summary>
        /// 'padding-box'<br />
        ///  Для 'padding-box'.
        /// </summary>
        public const string PaddingBox = @"padding-box";
      }

      /// <summary>
      /// Enumeration 'BackgroundAttachmentValues' definition
      /// </summary>
      public class BackgroundAttachment_Values
      {
        /// <summary>
        /// ''<br />
        ///  Para el ''.
        /// </summary>
        public const string Null = @"";

        /// <summary>
        /// 'fixed'<br />
        ///  Для 'fixed'.
        /// </summary>
        public const string Fixed = @"fixed";

        /// <summary>
        /// 'scroll'<br />
        ///  Para el 'scroll'.
        /// </summary>
        public const string Scroll = @"scroll";
      }

      /// <summary>
      /// Enumeration 'BackgroundRepeatValues' definition
      /// </summary>
      public class BackgroundRepeat_Values
      {
        /// <summary>
        /// ''<br />
        ///  Para el ''.
        /// </summary>
        public const string Null = @"";

        /// <summary>
        /// 'no-repeat'<br />
        ///  Для 'no-repeat'.
        /// </summary>
        public const string NoRepeat = @"no-repeat";

        /// <summary>
        /// 'repeat'<br />
        ///  Для 'repeat'.
        /// </summary>
        public const string Repeat = @"repeat";

        /// <summary>
        /// 'repeat-x'<br />
        ///  Для 'repeat-x'.
        /// </summary>
        public const string RepeatX = @"repeat-x";

        /// <summary>
        /// 'repeat-y'<br />
        ///  Для 'repeat-y'.
        /// </summary>
        public const string RepeatY = @"repeat-y";
      }

      /// <summary>
      /// Enumeration 'BorderStyleValues' definition
      /// </summary>
      public class BorderStyle_Values
      {
        /// <summary>
        /// ''<br />
        ///  Para el ''.
        /// </summary>
        public const string Null = @"";

        /// <summary>
        /// 'dashed'<br />
        ///  Для 'dashed'.
        /// </summary>
        public const string Dashed = @"dashed";

        /// <summary>
        /// 'dotted'<br />
        ///  Для 'dotted'.
        /// </summary>
        public const string Dotted = @"dotted";

        /// <summary>
        /// 'double'<br />
        ///  Для 'double'.
        /// </summary>
        public const string Double = @"double";

        /// <summary>
        /// 'groove'<br />
        ///  Для 'groove'.
        /// </summary>
        public const string Groove = @"groove";

        /// <summary>
        /// 'inset'<br />
        ///  Para 'inset'.
        /// </summary>
        public const string Inset = @"inset";

        /// <summary>
        /// 'none'<br />
        ///  Для 'ninguno'.
        /// </summary>
        public const string None = @"none";

        /// <summary>
        /// 'outset'<br />
        ///  Для 'outset'.
        /// </summary>
        public const string Outset = @"outset";

        /// <summary>
        /// 'ridge'<br />
        ///  Для 'ridge'.
        /// </summary>
        public const string Ridge = @"ridge";

        /// <summary>
        /// 'solid'<br />
        ///  Для 'solid'.
        /// </summary>
        public const string Solid = @"solid";
      }

      /// <summary>
      /// Enumeration 'BoxSizingValues' definition
      /// </summary>
      public class BoxSizing_Values
      {
        /// <summary>
        /// ''<br />
        ///  Para el ''.
        /// </summary>
        public const string Null = @"";

        /// <summary>
        /// 'border-box'<br />
        ///  Для 'border-box'.
        /// </summary>
        public const string BorderBox = @"border-box";

        /// <summary>
        /// 'content-box'<br />
        ///  Для 'content-box'.
        /// </summary>
        public const string ContentBox = @"content-box";

        /// <summary>
        /// 'inherit'<br />
        ///  Для 'inherit'.
        /// </summary>
        public const string Inherit = @"inherit";
      }

      /// <summary>
      /// Enumeration 'InsetValues' definition
      /// </summary>
      public class Inset_Values
      {
        /// <summary>
        /// ''<br />
        ///  Para el ''.
        /// </summary>
        public const string Null = @"";

        /// <summary>
        /// 'inset'<br />
        ///  Para 'inset'.
        /// </summary>
        public const string Inset = @"inset";
      }

      /// <summary>
      /// Enumeration 'ClearValues' definition
      /// </summary>
      public class Clear_Values
      {
        /// <summary>
        /// ''<br />
        ///  Para el ''.
        /// </summary>
        public const string Null = @"";

        /// <summary>
        /// 'both'<br />
        ///  Для 'both'.
        /// </summary>
        public const string Both = @"both";

        /// <summary>
        /// 'left'<br />
        ///  Para 'izquierda'.
        /// </summary>
        public const string Left = @"left";

        /// <summary>
        /// 'none'<br />
        ///  Для 'ninguno'.
        /// </summary>
        public const string None = @"none";

        /// <summary>
        /// 'right'<br />
        ///  Para el 'right'.
        /// </summary>
        public const string Right = @"right";
      }

      /// <summary>
      /// Enumeration 'CursorValues' definition
      /// </summary>
      public class Cursor_Values
      {
        /// <summary>
        /// ''<br />
        ///  Para el ''.
        /// </summary>
        public const string Null = @"";

        /// <summary>
        /// 'alias'<br />
        ///  Для 'alias'.
        /// </summary>
        public const string Alias = @"alias";

        /// <summary>
        /// 'all-scroll'<br />
        ///  Для 'all-scroll'.
        /// </summary>
        public const string AllScroll = @"all-scroll";

        /// <summary>
        /// 'auto'<br />
        ///  Para 'auto'.
        /// </summary>
        public const string Auto = @"auto";

        /// <summary>
        /// 'cell'<br />
        ///  Para 'celda'.
        /// </summary>
        public const string Cell = @"cell";

        /// <summary>
        /// 'col-resize'<br />
        ///  Для 'col-resize'.
        /// </summary>
        public const string ColResize = @"col-resize";

        /// <summary>
        /// 'context-menu'<br />
        ///  Для 'context-menu'.
        /// </summary>
        public const string ContextMenu = @"context-menu";

        /// <summary>
        /// 'copy'<br />
        ///  Для 'copia'.
        /// </summary>
        public const string Copy = @"copy";

        /// <summary>
        /// 'crosshair'<br />
        ///  Для 'crosshair'.
        /// </summary>
        public const string Crosshair = @"crosshair";

        /// <summary>
        /// 'default'<br />
        ///  Para el 'default'.
        /// </summary>
        public const string Default = @"default";

        /// <summary>
        /// 'e-resize'<br />
        ///  Para 'e-resize'.
        /// </summary>
        public const string EResize = @"e-resize";

        /// <summary>
        /// 'ew-resize'<br />
        ///  Для 'ew-resize'.
        /// </summary>
        public const string EwResize = @"ew-resize";

        /// <summary>
        /// 'hand'<br />
        ///  Para 'mano'.
        /// </summary>
        public const string Hand = @"hand";

        /// <summary>
        /// 'help'<br />
        ///  Para 'ayuda'.
        /// </summary>
        public const string Help = @"help";

        /// <summary>
        /// 'move'<br />
        ///  Para 'mover'.
        /// </summary>
        public const string Move = @"move";

        /// <summary>
        /// 'ne-resize'<br />
        ///  Для 'ne-resize'.
        /// </summary>
        public const string NeResize = @"ne-resize";

        /// <summary>
        /// 'nesw-resize'<br />
        ///  Для 'nesw-resize'.
        /// </summary>
        public const string NeswResize = @"nesw-resize";

        /// <summary>
        /// 'no-drop'<br />
        ///  Для 'no-drop'.
        /// </summary>
        public const string NoDrop = @"no-drop";

        /// <summary>
        /// 'none'<br />
        ///  Для 'ninguno'.
        /// </summary>
        public const string None = @"none";

        /// <summary>
        /// 'not-allowed'<br />
        ///  Для 'not-allowed'.
        /// </summary>
        public const string NotAllowed = @"not-allowed";

        /// <summary>
        /// 'n-resize'<br />
        ///  Для 'n-resize'.
        /// </summary>
        public const string NResize = @"n-resize";

        /// <summary>
        /// 'ns-resize'<br />
        ///  Para 'ns-resize'.
        /// </summary>
        public const string NsResize = @"ns-resize";

        /// <summary>
        /// 'nw-resize'<br />
        ///  Para 'nw-resize'.
        /// </summary>
        public const string NwResize = @"nw-resize";

        /// <summary>
        /// 'nwse-resize'<br />
        ///  Para 'nwse-resize'.
        /// </summary>
        public const string NwseResize = @"nwse-resize";

        /// <summary>
        /// 'pointer'<br />
        ///  Для 'pointer'.
        /// </summary>
        public const string Pointer = @"pointer";

        /// <summary>
        /// 'progress'<br />
        ///  Для 'progress'.
        /// </summary>
        public const string Progress = @"progress";

        /// <summary>
        /// 'row-resize'<br />
        ///  Для 'row-resize'.
        /// </summary>
        public const string RowResize = @"row-resize";

        /// <summary>
        /// 'se-resize'<br />
        ///  Para 'se-resize'.
        /// </summary>
        public const string SeResize = @"se-resize";

        /// <summary>
        /// 's-resize'<br />
        ///  Para 's-resize'.
        /// </summary>
        public const string SResize = @"s-resize";

        /// <summary>
        /// 'sw-resize'<br />
        ///  Para 'sw-resize'.
        /// </summary>
        public const string SwResize = @"sw-resize";

        /// <summary>
        /// 'text'<br />
        ///  Para el 'texto'.
        /// </summary>
        public const string Text = @"text";

        /// <summary>
        /// 'vertical-text'<br />
        ///  Для 'vertical-text'.
        /// </summary>
        public const string VerticalText = @"vertical-text";

        /// <summary>
        /// 'wait'<br />
        ///  Para 'esperar'.
        /// </summary>
        public const string Wait = @"wait";

        /// <summary>
        /// 'w-resize'<br />
        ///  Для 'w-resize'.
        /// </summary>
        public const string WResize = @"w-resize";
      }

      /// <summary>
      /// Enumeration 'DisplayValues' definition
      /// </summary>
      public class Display_Values
      {
        /// <summary>
        /// ''<br />
        ///  Para el ''.
        /// </summary>
        public const string Null = @"";

        /// <summary>
        /// 'block'<br />
        ///  Para el 'bloque'.
        /// </summary>
        public const string Block = @"block";

        /// <summary>
        /// 'inherit'<br />
        ///  Para 'inherit'.
        /// </summary>
        public const string Inherit = @"inherit";

        /// <summary>
        /// 'inline'<br />
        ///  Para 'inline'.
        /// </summary>
        public const string Inline = @"inline";

        /// <summary>
        /// 'inline-block'<br />
        ///  Para 'inline-block'.
        /// </summary>
        public const string InlineBlock = @"inline-block";

        /// <summary>
        /// 'inline-table'<br />
        ///  Para 'inline-table'.
        /// </summary>
        public const string InlineTable = @"inline-table";

        /// <summary>
        /// 'list-item'<br />
        ///  Для 'list-item'.
        /// </summary>
        public const string ListItem = @"list-item";

        /// <summary>
        /// 'none'<br />
        ///  Para el 'ninguno'.
        /// </summary>
        public const string None = @"none";

        /// <summary>
        /// 'run-in'<br />
        ///  Para 'run-in'.
        /// </summary>
        public const string RunIn = @"run-in";

        /// <summary>
        /// 'table'<br />
        ///  Для 'table'.
        /// </summary>
        public const string Table = @"table";

        /// <summary>
        /// 'table-caption'<br />
        ///  Для 'table-caption'.
        /// </summary>
        public const string TableCaption = @"table-caption";

        /// <summary>
        /// 'table-cell'<br />
        ///  Для 'table-cell'.
        /// </summary>
        public const string TableCell = @"table-cell";

        /// <summary>
        /// 'table-column'<br />
        ///  Для 'table-column'.
        /// </summary>
        public const string TableColumn = @"table-column";

        /// <summary>
        /// 'table-column-group'<br />
        ///  Для 'table-column-group'.
        /// </summary>
        public const string TableColumnGroup = @"table-column-group";

        /// <summary>
        /// 'table-footer-group'<br />
        ///  Для 'table-footer-group'.
        /// </summary>
        public const string TableFooterGroup = @"table-footer-group";

        /// <summary>
        /// 'table-header-group'<br />
        ///  Для 'table-header-group'.
        /// </summary>
        public const string TableHeaderGroup = @"table-header-group";

        /// <summary>
        /// 'table-row'<br />
        ///  Для 'table-row'.
        /// </summary>
        public const string TableRow = @"table-row";

        /// <summary>
        /// 'table-row-group'<br />
        ///  Для 'table-row-group'.
        /// </summary>
        public const string TableRowGroup = @"table-row-group";
      }

      /// <summary>
      /// Enumeration 'FloatValues' definition
      /// </summary>
      public class Float_Values
      {
        /// <summary>
        /// ''<br />
        ///  Para el ''.
        /// </summary>
        public const string Null = @"";

        /// <summary>
        /// 'left'<br />
        ///  Para 'izquierda'.
        /// </summary>
        public const string Left = @"left";

        /// <summary>
        /// 'none'<br />
        ///  Para el 'ninguno'.
        /// </summary>
        public const string None = @"none";

        /// <summary>
        /// 'right'<br />
        ///  Para el 'right'.
        /// </summary>
        public const string Right = @"right";
      }

      /// <summary>
      /// Enumeration 'FontStyleValues' definition
      /// </summary>
      public class FontStyle_Values
      {
        /// <summary>
        /// ''<br />
        ///  Para el ''.
        /// </summary>
        public const string Null = @"";

        /// <summary>
        /// 'italic'<br />
        ///  Para 'cursiva'.
        /// </summary>
        public const string Italic = @"italic";

        /// <summary>
        /// 'normal'<br />
        ///  Для 'normal'.
        /// </summary>
        public const string Normal = @"normal";

        /// <summary>
        /// 'oblique'<br />
        ///  Para 'oblicua'.
        /// </summary>
        public const string Oblique = @"oblique";
      }

      /// <summary>
      /// Enumeration 'FontVariantValues' definition
      /// </summary>
      public class FontVariant_Values
      {
        /// <summary>
        /// ''<br />
        ///  Para el ''.
        /// </summary>
        public const string Null = @"";

        /// <summary>
        /// 'normal'<br />
        ///  Для 'normal'.
        /// </summary>
        public const string Normal = @"normal";

        /// <summary>
        /// 'small-caps'<br />
        ///  Для 'small-caps'.
        /// </summary>
        public const string SmallCaps = @"small-caps";
      }

      /// <summary>
      /// Enumeration 'FontWeightValues' definition
      /// </summary>
      public class FontWeight_Values
      {
        /// <summary>
        /// ''<br />
        ///  Para el ''.
        /// </summary>
        public const string Null = @"";

        /// <summary>
        /// '100'<br />
        ///  Por '100'.
        /// </summary>
        public const string V_100 = @"100";

        /// <summary>
        /// '200'<br />
        ///  Por '200'.
        /// </summary>
        public const string V_200 = @"200";

        /// <summary>
        /// '300'<br />
        ///  Por '300'.
        /// </summary>
        public const string V_300 = @"300";

        /// <summary>
        /// '400'<br />
        ///  Por '400'.
        /// </summary>
        public const string V_400 = @"400";

        /// <summary>
        /// '500'<br />
        ///  Por '500'.
        /// </summary>
        public const string V_500 = @"500";

        /// <summary>
        /// '600'<br />
        ///  Por '600'.
        /// </summary>
        public const string V_600 = @"600";

        /// <summary>
        /// '700'<br />
        ///  Por '700'.
        /// </summary>
        public const string V_700 = @"700";

        /// <summary>
        /// '800'<br />
        ///  Por '800'.
        /// </summary>
        public const string V_800 = @"800";

        /// <summary>
        /// '900'<br />
        ///  Por '900'.
        /// </summary>
        public const string V_900 = @"900";

        /// <summary>
        /// 'bold'<br />
        ///  Para 'bold'.
        /// </summary>
        public const string Bold = @"bold";

        /// <summary>
        /// 'bolder'<br />
        ///  Para 'bolder'.
        /// </summary>
        public const string Bolder = @"bolder";

        /// <summary>
        /// 'lighter'<br />
        ///  Для 'lighter'.
        /// </summary>
        public const string Lighter = @"lighter";

        /// <summary>
        /// 'normal'<br />
        ///  Para el 'normal'.
        /// </summary>
        public const string Normal = @"normal";
      }

      /// <summary>
      /// Enumeration 'ImeModeValues' definition
      /// </summary>
      public class ImeMode_Values
      {
        /// <summary>
        /// ''<br />
        ///  Para el ''.
        /// </summary>
        public const string Null = @"";

        /// <summary>
        /// 'active'<br />
        ///  Para el 'active'.
        /// </summary>
        public const string Active = @"active";

        /// <summary>
        /// 'auto'<br />
        ///  Para 'auto'.
        /// </summary>
        public const string Auto = @"auto";

        /// <summary>
        /// 'disabled'<br />
        ///  Для 'disabled'.
        /// </summary>
        public const string Disabled = @"disabled";

        /// <summary>
        /// 'inactive'<br />
        ///  Для 'inactive'.
        /// </summary>
        public const string Inactive = @"inactive";
      }

      /// <summary>
      /// Enumeration 'ListStylePositionValues' definition
      /// </summary>
      public class ListStylePosition_Values
      {
        /// <summary>
        /// ''<br />
        ///  Para el ''.
        /// </summary>
        public const string Null = @"";

        /// <summary>
        /// 'inside'<br />
        ///  Para el 'inside'.
        /// </summary>
        public const string Inside = @"inside";

        /// <summary>
        /// 'outside'<br />
        ///  Para el 'outside'.
        /// </summary>
        public const string Outside = @"outside";
      }

      /// <summary>
      /// Enumeration 'ListStyleTypeValues' definition
      /// </summary>
      public class ListStyleType_Values
      {
        /// <summary>
        /// ''<br />
        ///  Para el ''.
        /// </summary>
        public const string Null = @"";

        /// <summary>
        /// 'circle'<br />
        ///  Для 'circle'.
        /// </summary>
        public const string Circle = @"circle";

        /// <summary>
        /// 'decimal'<br />
        ///  Для 'decimal'.
        /// </summary>
        public const string Decimal = @"decimal";

        /// <summary>
        /// 'disc'<br />
        ///  Для 'disc'.
        /// </summary>
        public const string Disc = @"disc";

        /// <summary>
        /// 'lower-alpha'<br />
        ///  Для 'lower-alpha'.
        /// </summary>
        public const string LowerAlpha = @"lower-alpha";

        /// <summary>
        /// 'lower-roman'<br />
        ///  Для 'lower-roman'.
        /// </summary>
        public const string LowerRoman = @"lower-roman";

        /// <summary>
        /// 'none'<br />
        ///  Para el 'ninguno'.
        /// </summary>
        public const string None = @"none";

        /// <summary>
        /// 'square'<br />
        ///  Для 'square'.
        /// </summary>
        public const string Square = @"square";

        /// <summary>
        /// 'upper-roman'<br />
        ///  Para el 'upper-roman'.
        /// </summary>
        public const string UpperRoman = @"upper-roman";
      }

      /// <summary>
      /// Enumeration 'OverflowValues' definition
      /// </summary>
      public class Overflow_Values
      {
        /// <summary>
        /// ''<br />
        ///  Para el ''.
        /// </summary>
        public const string Null = @"";

        /// <summary>
        /// 'auto'<br />
        ///  Para 'auto'.
        /// </summary>
        public const string Auto = @"auto";

        /// <summary>
        /// 'hidden'<br />
        ///  Para el 'oculto'.
        /// </summary>
        public const string Hidden = @"hidden";

        /// <summary>
        /// 'scroll'<br />
        ///  Para el 'scroll'.
        /// </summary>
        public const string Scroll = @"scroll";

        /// <summary>
        /// 'visible'<br />
        ///  Для 'visible'.
        /// </summary>
        public const string Visible = @"visible";
      }

      /// <summary>
      /// Enumeration 'PositionValues' definition
      /// </summary>
      public class Position_Values
      {
        /// <summary>
        /// ''<br />
        ///  Para el ''.
        /// </summary>
        public const string Null = @"";

        /// <summary>
        /// 'absolute'<br />
        ///  Для 'absolute'.
        /// </summary>
        public const string Absolute = @"absolute";

        /// <summary>
        /// 'fixed'<br />
        ///  Para 'fixed'.
        /// </summary>
        public const string Fixed = @"fixed";

        /// <summary>
        /// 'inherit'<br />
        ///  Para 'inherit'.
        /// </summary>
        public const string Inherit = @"inherit";

        /// <summary>
        /// 'relative'<br />
        ///  Для 'relative'.
        /// </summary>
        public const string Relative = @"relative";

        /// <summary>
        /// 'static'<br />
        ///  Para 'estática'.
        /// </summary>
        public const string Static = @"static";
      }

      /// <summary>
      /// Enumeration 'TextAlignValues' definition
      /// </summary>
      public class TextAlign_Values
      {
        /// <summary>
        /// ''<br />
        ///  Para el ''.
        /// </summary>
        public const string Null = @"";

        /// <summary>
        /// 'center'<br />
        ///  Para el 'central'.
        /// </summary>
        public const string Center = @"center";

        /// <summary>
        /// 'justify'<br />
        ///  Para 'justificar'.
        /// </summary>
        public const string Justify = @"justify";

        /// <summary>
        /// 'left'<br />
        ///  Para 'izquierda'.
        /// </summary>
        public const string Left = @"left";

        /// <summary>
        /// 'right'<br />
        ///  Para el 'right'.
        /// </summary>
        public const string Right = @"right";
      }

      /// <summary>
      /// Enumeration 'TextDecorationValues' definition
      /// </summary>
      public class TextDecoration_Values
      {
        /// <summary>
        /// ''<br />
        ///  Para el ''.
        /// </summary>
        public const string Null = @"";

        /// <summary>
        /// 'blink'<br />
        ///  Para el 'parpadeo'.
        /// </summary>
        public const string Blink = @"blink";

        /// <summary>
        /// 'line-through'<br />
        ///  Для 'line-through'.
        /// </summary>
        public const string LineThrough = @"line-through";

        /// <summary>
        /// 'none'<br />
        ///  Для 'ninguno'.
        /// </summary>
        public const string None = @"none";

        /// <summary>
        /// 'overline'<br />
        ///  Для 'sobretiro'.
        /// </summary>
        public const string Overline = @"overline";

        /// <summary>
        /// 'underline'<br />
        ///  Para el 'subrayado'.
        /// </summary>
        public const string Underline = @"underline";
      }

      /// <summary>
      /// Enumeration 'TextOverflowValues' definition
      /// </summary>
      public class TextOverflow_Values
      {
        /// <summary>
        /// ''<br />
        ///  Para el ''.
        /// </summary>
        public const string Null = @"";

        /// <summary>
        /// 'clip'<br />
        ///  Para el 'clip'.
        /// </summary>
        public const string Clip = @"clip";

        /// <summary>
        /// 'ellipsis'<br />
        ///  Для 'elipsis'.
        /// </summary>
        public const string Ellipsis = @"ellipsis";
      }

      /// <summary>
      /// Enumeration 'TextTransformValues' definition
      /// </summary>
      public class TextTransform_Values
      {
        /// <summary>
        /// ''<br />
        ///  Para el ''.
        /// </summary>
        public const string Null = @"";

        /// <summary>
        /// 'capitalize'<br />
        ///  Для 'capitalize'.
        /// </summary>
        public const string Capitalize = @"capitalize";

        /// <summary>
        /// 'lowercase'<br />
        ///  Для 'minúsculas'.
        /// </summary>
        public const string Lowercase = @"lowercase";

        /// <summary>
        /// 'none'<br />
        ///  Для 'ninguno'.
        /// </summary>
        public const string None = @"none";

        /// <summary>
        /// 'uppercase'<br />
        ///  Para el 'uppercase'.
        /// </summary>
        public const string Uppercase = @"uppercase";
      }

      /// <summary>
      /// Enumeration 'VerticalAlignValues' definition
      /// </summary>
      public class VerticalAlign_Values
      {
        /// <summary>
        /// ''<br />
        ///  Para el ''.
        /// </summary>
        public const string Null = @"";

        /// <summary>
        /// 'baseline'<br />
        ///  Для 'baseline'.
        /// </summary>
        public const string Baseline = @"baseline";

        /// <summary>
        /// 'bottom'<br />
        ///  Para el 'bottom'.
        /// </summary>
        public const string Bottom = @"bottom";

        /// <summary>
        /// 'middle'<br />
        ///  Для 'middle'.
        /// </summary>
        public const string Middle = @"middle";

        /// <summary>
        /// 'sub'<br />
        ///  Para el 'sub'.
        /// </summary>
        public const string Sub = @"sub";

        /// <summary>
        /// 'super'<br />
        ///  Para el 'super'.
        /// </summary>
        public const string Super = @"super";

        /// <summary>
        /// 'text-bottom'<br />
        ///  Для 'text-bottom'.
        /// </summary>
        public const string TextBottom = @"text-bottom";

        /// <summary>
        /// 'text-top'<br />
        ///  Для 'text-top'.
        /// </summary>
        public const string TextTop = @"text-top";

        /// <summary>
        /// 'top'<br />
        ///  Para 'arriba'.
        /// </summary>
        public const string Top = @"top";
      }

      /// <summary>
      /// Enumeration 'VisibilityValues' definition
      /// </summary>
      public class Visibility_Values
      {
        /// <summary>
        /// ''<br />
        ///  Para el ''.
        /// </summary>
        public const string Null = @"";

        /// <summary>
        /// 'collapse'<br />
        ///  Para el 'colapso'.
        /// </summary>
        public const string Collapse = @"collapse";

        /// <summary>
        /// 'hidden'<br />
        ///  Para el 'oculto'.
        /// </summary>
        public const string Hidden = @"hidden";

        /// <summary>
        /// 'inherit'<br />
        ///  Para 'inherit'.
        /// </summary>
        public const string Inherit = @"inherit";

        /// <summary>
        /// 'visible'<br />
        ///  Для 'visible'.
        /// </summary>
        public const string Visible = @"visible";
      }

      /// <summary>
      /// Enumeration 'WhiteSpaceValues' definition
      /// </summary>
      public class WhiteSpace_Values
      {
        /// <summary>
        /// ''<br />
        ///  Para el ''.
        /// </summary>
        public const string Null = @"";

        /// <summary>
        /// 'normal'<br />
        ///  Para el 'normal'.
        /// </summary>
        public const string Normal = @"normal";

        /// <summary>
        /// 'nowrap'<br />
        ///  Для 'nowrap'.
        /// </summary>
        public const string Nowrap = @"nowrap";

        /// <summary>
        /// 'pre'<br />
        ///  Para 'pre'.
        /// </summary>
        public const string Pre = @"pre";
      }

      /// <summary>
      /// Enumeration 'BackgroundAttachmentEnum' to int definition
      /// </summary>
      public enum BackgroundAttachment_Enum
      {
        /// <summary>
        /// Null takes 0, which is the value every field of this enum starts with and what
        /// default(BackgroundAttachment_Enum) returns. An unassigned value therefore carries the
        /// same string as BackgroundAttachment_Values.Null.
        /// </summary>
        [Jalnora.Common.EnumerationValueAttribute("")]
        Null = 0,
        /// <summary>
        /// Each attribute string repeats a constant in BackgroundAttachment_Values as a separate
        /// literal. Editing one without the other leaves the number and the string disagreeing.
        /// </summary>
        [Jalnora.Common.EnumerationValueAttribute("fixed")]
        Fixed = 1,
        /// <summary>
        /// Numbers run 1 upward after Null, in the order BackgroundAttachment_Values lists its
        /// members, so the valid range here is 0..2. C# still accepts a cast such as
        /// (BackgroundAttachment_Enum)5, but that value has no member and no attribute string.
        /// </summary>
        [Jalnora.Common.EnumerationValueAttribute("scroll")]
        Scroll = 2,
      }

      /// <summary>
      /// Enumeration 'BackgroundRepeatEnum' to int definition
      /// </summary>
      public enum BackgroundRepeat_Enum
      {
        /// <summary>
        /// Null is 0 here too, so a new BackgroundRepeat_Enum field reads as Null until it is set.
        /// </summary>
        [Jalnora.Common.EnumerationValueAttribute("")]
        Null = 0,
        /// <summary>
        /// The numbers follow the alphabetical order of the strings: "no-repeat" 1, "repeat" 2,
        /// "repeat-x" 3, "repeat-y" 4. This matches the member order of BackgroundRepeat_Values.
        /// </summary>
        [Jalnora.Common.EnumerationValueAttribute("no-repeat")]
        NoRepeat = 1,
        /// <summary>
        /// Repeat is 2, not 1, because "no-repeat" sorts ahead of it. Code that compares against a
        /// literal 2 depends on that order staying put.
        /// </summary>
        [Jalnora.Common.EnumerationValueAttribute("repeat")]
        Repeat = 2,
        /// <summary>
        /// RepeatX and RepeatY are separate members, 3 and 4. A repeat along both axes has its own
        /// member, Repeat, and no combined flag value exists.
        /// </summary>
        [Jalnora.Common.EnumerationValueAttribute("repeat-x")]
        RepeatX = 3,
        /// <summary>
        /// RepeatY ends the range 0..4. Every number is written out explicitly, so appending a new
        /// string as 5 leaves 0..4 unchanged. Inserting one in alphabetical position and
        /// renumbering would shift every later member.
        /// </summary>
        [Jalnora.Common.EnumerationValueAttribute("repeat-y")]
        RepeatY = 4,
      }

      /// <summary>
      /// Enumeration 'BorderStyleEnum' to int definition
      /// </summary>
      public enum BorderStyle_Enum
      {
        /// <summary>
        /// Null is 0, so default(BorderStyle_Enum) maps to the same string as
        /// BorderStyle_Values.Null.
        /// </summary>
        [Jalnora.Common.EnumerationValueAttribute("")]
        Null = 0,
        /// <summary>
        /// The numbers run 1..9 in the alphabetical order of the strings, the same order
        /// BorderStyle_Values uses. Dashed comes first at 1.
        /// </summary>
        [Jalnora.Common.EnumerationValueAttribute("dashed")]
        Dashed = 1,
        /// <summary>
        /// Dotted is 2 because "dotted" sorts after "dashed". The numbers carry no meaning beyond
        /// that position.
        /// </summary>
        [Jalnora.Common.EnumerationValueAttribute("dotted")]
        Dotted = 2,
        /// <summary>
        /// Double is 3. The member name is the style, not the C# type, and it sits inside
        /// BorderStyle_Enum, so it does not clash with System.Double.
        /// </summary>
        [Jalnora.Common.EnumerationValueAttribute("double")]
        Double = 3,
        /// <summary>
        /// Groove is 4, the first of the four three-dimensional-looking styles in this list, which
        /// alphabetical order spreads across 4, 5, 7 and 8.
        /// </summary>
        [Jalnora.Common.EnumerationValueAttribute("groove")]
        Groove = 4,
        /// <summary>
        /// Inset is 5 here. The string "inset" also appears as Inset_Values.Inset for the
        /// box-shadow inset member, but that class is separate and has no enum in this file, so 5
        /// does not carry over to it.
        /// </summary>
        [Jalnora.Common.EnumerationValueAttribute("inset")]
        Inset = 5,
        /// <summary>
        /// None is 6, not 0. The string "none" is a real value distinct from Null, so a border
        /// explicitly set to "none" and one left at Null are different members.
        /// </summary>
        [Jalnora.Common.EnumerationValueAttribute("none")]
        None = 6,
        /// <summary>
        /// Outset is 7 and sits between None and Ridge purely because of the alphabetical order.
        /// </summary>
        [Jalnora.Common.EnumerationValueAttribute("outset")]
        Outset = 7,
        /// <summary>
        /// Ridge is 8, paired in order with Groove at 4 in the same way Inset 5 and Outset 7 are
        /// paired.
        /// </summary>
        [Jalnora.Common.EnumerationValueAttribute("ridge")]
        Ridge = 8,
        /// <summary>
        /// Solid is 9 and closes the range 0..9. A new style appended as 10 keeps every existing
        /// number. Placing it alphabetically before "solid" and renumbering would change Solid and
        /// possibly others.
        /// </summary>
        [Jalnora.Common.EnumerationValueAttribute("solid")]
        Solid = 9,
      }

      /// <summary>
      /// Enumeration 'BoxSizingEnum' to int definition
      /// </summary>
      public enum BoxSizing_Enum
      {
        /// <summary>
        /// Null is 0, so a fresh BoxSizing_Enum reads as Null.
        /// </summary>
        [Jalnora.Common.EnumerationValueAttribute("")]
        Null = 0,
        /// <summary>
        /// The strings match BoxSizing_Values, which has "inherit" as its third entry.
        /// MozBoxSizing_Values has "padding-box" there instead, so this enum cannot stand in for
        /// the MozBoxSizing member: "padding-box" has no number here.
        /// </summary>
        [Jalnora.Common.EnumerationValueAttribute("border-box")]
        BorderBox = 1,
        /// <summary>
        /// ContentBox is 2. "border-box" and "content-box" are shared with MozBoxSizing_Values, but
        /// in this file only this enum numbers them.
        /// </summary>
        [Jalnora.Common.EnumerationValueAttribute("content-box")]
        ContentBox = 2,
        /// <summary>
        /// Inherit is 3 and closes the range 0..3. Appending a member keeps existing numbers.
        /// Renumbering to keep alphabetical order would not move these three, since no new string
        /// could sort ahead of "border-box" without changing BorderBox.
        /// </summary>
        [Jalnora.Common.EnumerationValueAttribute("inherit")]
        Inherit = 3,
      }

      /// <summary>
      /// Enumeration 'ClearEnum' to int definition
      /// </summary>
      public enum Clear_Enum
      {
        /// <summary>
        /// Null is 0, so default(Clear_Enum) carries the same string as Clear_Values.Null.
        /// </summary>
        [Jalnora.Common.EnumerationValueAttribute("")]
        Null = 0,
        /// <summary>
        /// Both is 1 because "both" sorts first. It is the one string in Clear_Values that
        /// Float_Values lacks, so numbers in this enum do not line up with the member order of
        /// Float_Values.
        /// </summary>
        [Jalnora.Common.EnumerationValueAttribute("both")]
        Both = 1,
        /// <summary>
        /// Left is 2, one higher than its position in Float_Values, where "left" directly follows
        /// Null. A number taken from this enum is not a valid position in that class.
        /// </summary>
        [Jalnora.Common.EnumerationValueAttribute("left")]
        Left = 2,
        /// <summary>
        /// None is 3. It sorts between "left" and "right", so "none" splits the two side values
        /// instead of following them.
        /// </summary>
        [Jalnora.Common.EnumerationValueAttribute("none")]
        None = 3,
        /// <summary>
        /// Right is 4 and closes the range 0..4. The numbers are explicit, so appending keeps them,
        /// while inserting alphabetically and renumbering would shift Right.
        /// </summary>
        [Jalnora.Common.EnumerationValueAttribute("right")]
        Right = 4,
      }

      /// <summary>
      /// Enumeration 'CursorEnum' to int definition
      /// </summary>
      public enum Cursor_Enum
      {
        /// <summary>
        /// Null is 0, so default(Cursor_Enum) maps to the same string as Cursor_Values.Null. The
        /// members then run 1..33 with no gaps.
        /// </summary>
        [Jalnora.Common.EnumerationValueAttribute("")]
        Null = 0,
        /// <summary>
        /// The numbers follow Cursor_Values member order, which sorts names as if the hyphens were
        /// absent. For example, "n-resize" is 20, after "not-allowed" at 19, because "nresize"
        /// sorts after "notallowed".
        /// </summary>
        [Jalnora.Common.EnumerationValueAttribute("alias")]
        Alias = 1,
        /// <summary>
        /// AllScroll is 2, ahead of Auto at 3, because "allscroll" sorts before "auto" once the
        /// hyphen is ignored.
        /// </summary>
        [Jalnora.Common.EnumerationValueAttribute("all-scroll")]
        AllScroll = 2,
        /// <summary>
        /// Auto is 3. ImeMode_Values and Overflow_Values also contain "auto", but in this file only
        /// this enum gives it a number, and 3 belongs to the cursor list alone.
        /// </summary>
        [Jalnora.Common.EnumerationValueAttribute("auto")]
        Auto = 3,
        /// <summary>
        /// Cell is 4. Whatever reads these values finds it under the same string as
        /// Cursor_Values.Cell.
        /// </summary>
        [Jalnora.Common.EnumerationValueAttribute("cell")]
        Cell = 4,
        /// <summary>
        /// ColResize is 5, before ContextMenu at 6 and Copy at 7: with hyphens ignored, "colresize"
        /// &lt; "contextmenu" &lt; "copy".
        /// </summary>
        [Jalnora.Common.EnumerationValueAttribute("col-resize")]
        ColResize = 5,
        /// <summary>
        /// ContextMenu is 6. Its string holds a hyphen in the middle of a word pair, as the
        /// constant in Cursor_Values does, and the two literals must stay identical.
        /// </summary>
        [Jalnora.Common.EnumerationValueAttribute("context-menu")]
        ContextMenu = 6,
        /// <summary>
        /// Copy is 7. A change to the string here without the matching change in Cursor_Values.Copy
        /// leaves the two lookups disagreeing.
        /// </summary>
        [Jalnora.Common.EnumerationValueAttribute("copy")]
        Copy = 7,
        /// <summary>
        /// Crosshair is 8 and sits after Copy because "cr" sorts after "co".
        /// </summary>
        [Jalnora.Common.EnumerationValueAttribute("crosshair")]
        Crosshair = 8,
        /// <summary>
        /// Default is 9. The member name is the cursor value "default"; it is not the enum's
        /// default, which is Null at 0.
        /// </summary>
        [Jalnora.Common.EnumerationValueAttribute("default")]
        Default = 9,
        /// <summary>
        /// EResize is 10, the first of the edge and corner resize cursors. These are spread through
        /// the list by alphabetical order rather than grouped together.
        /// </summary>
        [Jalnora.Common.EnumerationValueAttribute("e-resize")]
        EResize = 10,
        /// <summary>
        /// EwResize is 11, directly after EResize because "eresize" sorts before "ewresize".
        /// </summary>
        [Jalnora.Common.EnumerationValueAttribute("ew-resize")]
        EwResize = 11,
        /// <summary>
        /// Hand is 12. It sits between EwResize and Help only by alphabetical order.
        /// </summary>
        [Jalnora.Common.EnumerationValueAttribute("hand")]
        Hand = 12,
        /// <summary>
        /// Help is 13, after Hand because "hel" sorts after "han".
        /// </summary>
        [Jalnora.Common.EnumerationValueAttribute("help")]
        Help = 13,
        /// <summary>
        /// Move is 14, the last member before the run of "n" names from 15 to 23.
        /// </summary>
        [Jalnora.Common.EnumerationValueAttribute("move")]
        Move = 14,
        /// <summary>
        /// NeResize is 15 and opens the "n" run. The order within it ignores hyphens: ne, nesw,
        /// no-drop, none, not-allowed, n, ns, nw, nwse.
        /// </summary>
        [Jalnora.Common.EnumerationValueAttribute("ne-resize")]
        NeResize = 15,
        /// <summary>
        /// NeswResize is 16, after NeResize because "neresize" sorts before "neswresize".
        /// </summary>
        [Jalnora.Common.EnumerationValueAttribute("nesw-resize")]
        NeswResize = 16,
        /// <summary>
        /// NoDrop is 17, before None at 18, because "nodrop" sorts before "none".
        /// </summary>
        [Jalnora.Common.EnumerationValueAttribute("no-drop")]
        NoDrop = 17,
        /// <summary>
        /// None is 18 and is distinct from Null at 0. A cursor explicitly set to "none" and one
        /// never set are different members.
        /// </summary>
        [Jalnora.Common.EnumerationValueAttribute("none")]
        None = 18,
        /// <summary>
        /// NotAllowed is 19. It precedes NResize at 20 even though "n-resize" is shorter, because
        /// the comparison skips the hyphen.
        /// </summary>
        [Jalnora.Common.EnumerationValueAttribute("not-allowed")]
        NotAllowed = 19,
        /// <summary>
        /// NResize is 20. Code that assumes the single-letter direction cursors are contiguous
        /// would be wrong here, since EResize is 10, NResize 20, SResize 28 and WResize 33.
        /// </summary>
        [Jalnora.Common.EnumerationValueAttribute("n-resize")]
        NResize = 20,
        /// <summary>
        /// NsResize is 21, right after NResize: "nresize" &lt; "nsresize".
        /// </summary>
        [Jalnora.Common.EnumerationValueAttribute("ns-resize")]
        NsResize = 21,
        /// <summary>
        /// NwResize is 22, before NwseResize at 23, by the same hyphen-free comparison.
        /// </summary>
        [Jalnora.Common.EnumerationValueAttribute("nw-resize")]
        NwResize = 22,
        /// <summary>
        /// NwseResize is 23 and closes the "n" run begun at 15.
        /// </summary>
        [Jalnora.Common.EnumerationValueAttribute("nwse-resize")]
        NwseResize = 23,
        /// <summary>
        /// Pointer is 24. Hand at 12 and Pointer at 24 are separate members with separate strings,
        /// and nothing in this enum links them.
        /// </summary>
        [Jalnora.Common.EnumerationValueAttribute("pointer")]
        Pointer = 24,
        /// <summary>
        /// Progress is 25, after Pointer because "pr" sorts after "po".
        /// </summary>
        [Jalnora.Common.EnumerationValueAttribute("progress")]
        Progress = 25,
        /// <summary>
        /// RowResize is 26. ColResize at 5 and RowResize at 26 are far apart only because of
        /// alphabetical order.
        /// </summary>
        [Jalnora.Common.EnumerationValueAttribute("row-resize")]
        RowResize = 26,
        /// <summary>
        /// SeResize is 27, ahead of SResize at 28, because "seresize" sorts before "sresize" once
        /// the hyphen is dropped.
        /// </summary>
        [Jalnora.Common.EnumerationValueAttribute("se-resize")]
        SeResize = 27,
        /// <summary>
        /// SResize is 28, between SeResize and SwResize, mirroring the way NResize sits among the
        /// "n" members.
        /// </summary>
        [Jalnora.Common.EnumerationValueAttribute("s-resize")]
        SResize = 28,
        /// <summary>
        /// SwResize is 29, after SResize: "sresize" &lt; "swresize".
        /// </summary>
        [Jalnora.Common.EnumerationValueAttribute("sw-resize")]
        SwResize = 29,
        /// <summary>
        /// Text is 30. VerticalText follows it at 31 instead of sitting near the "v" end, because
        /// "text" sorts before "vertical-text", which sorts before "wait".
        /// </summary>
        [Jalnora.Common.EnumerationValueAttribute("text")]
        Text = 30,
        /// <summary>
        /// VerticalText is 31. Its string keeps the hyphen, as Cursor_Values.VerticalText does.
        /// </summary>
        [Jalnora.Common.EnumerationValueAttribute("vertical-text")]
        VerticalText = 31,
        /// <summary>
        /// Wait is 32, the second-to-last member.
        /// </summary>
        [Jalnora.Common.EnumerationValueAttribute("wait")]
        Wait = 32,
        /// <summary>
        /// WResize is 33 and closes the range 0..33, after Wait because "wait" sorts before
        /// "wresize". All numbers are written out explicitly, so appending a new cursor as 34 keeps
        /// every existing number. Inserting one in alphabetical position and renumbering would
        /// shift every member after it, and any integer already held for those members would then
        /// name a different cursor.
        /// </summary>
        [Jalnora.Common.EnumerationValueAttribute("w-resize")]
        WResize = 33,
      }
    }
  }
}
