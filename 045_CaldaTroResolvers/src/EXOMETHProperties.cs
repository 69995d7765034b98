using System;
using System.Collections.Generic;
#if NetCompact
#endif
using System.ComponentModel;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Resolvers;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Parts.SDT;
using CaldaTro.Resolvers;


namespace CaldaTro.Resolvers
{
	public sealed class EXOMETHDefinitionLoader: IDefinitionLoader
	{
		static IResolverFactory m_factory = new EXOMETHPropertyResolverFactory();
		static IParentResolver m_parentResolver = null;
		#region IDefinitionLoader Members

		public void Accept(PropDefinitionCollection properties)
		{
			properties.ContextResolver = m_factory.GetContextResolver();

			PropDefinition d = new PropDefinition("IntName", "System.String");
			d.DisplayName = "Internal Name";
			d.Description = "Internal Name";
			d.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			d.Category = "\\ExternalObjectMethod";
			List<System.Attribute> at0b184b0f_6c9b_461a_bf0e_30d1f293c1ba = new List<System.Attribute>();
			d.Resolvers.SetResolvers("EXOMETH", "IntName", m_parentResolver, m_factory, false);
			d.Attributes = at0b184b0f_6c9b_461a_bf0e_30d1f293c1ba.ToArray();
			properties.Add(d);

			d = new PropDefinition("ExoItemDesc", "System.String");
			d.DisplayName = "Description";
			d.Description = "Description";
			d.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			d.Category = "\\ExternalObjectMethod";
			List<System.Attribute> atf3b05f59_98a2_48ee_9589_330634e0c079 = new List<System.Attribute>();
			d.Resolvers.SetResolvers("EXOMETH", "ExoItemDesc", m_parentResolver, m_factory, false);
			d.Attributes = atf3b05f59_98a2_48ee_9589_330634e0c079.ToArray();
			properties.Add(d);

			d = new PropDefinition("ExoItemType", "CaldaTro.Common.CustomTypes.ElderenType, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			d.DisplayName = "Type";
			d.Description = "Type";
			d.ConverterTypeName = "";
			d.Category = "\\ExternalObjectMethod";
			List<System.Attribute> at06de19f4_b3e1_4007_aa1b_4621d1a7e3f3 = new List<System.Attribute>();
			d.Resolvers.SetResolvers("EXOMETH", "ExoItemType", m_parentResolver, m_factory, false);
			d.Attributes = at06de19f4_b3e1_4007_aa1b_4621d1a7e3f3.ToArray();
			properties.Add(d);

			d = new PropDefinition("ExoItemLength", "System.Int32");
			d.DisplayName = "Length";
			d.Description = "Length";
			d.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			d.Category = "\\ExternalObjectMethod";
			d.DefaultValue = 8;
			List<System.Attribute> at1f1f77eb_8c23_4cfb_a60c_9f7bc4e87486 = new List<System.Attribute>();
			d.Resolvers.SetResolvers("EXOMETH", "ExoItemLength", m_parentResolver, m_factory, false);
			d.Attributes = at1f1f77eb_8c23_4cfb_a60c_9f7bc4e87486.ToArray();
			properties.Add(d);

			d = new PropDefinition("ExoItemDecimals", "System.Int32");
			d.DisplayName = "Decimals";
			d.Description = "Decimals";
			d.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			d.Category = "\\ExternalObjectMethod";
			List<System.Attribute> at4caf2cfe_31af_4c24_8218_9eaeadacbc0a = new List<System.Attribute>();
			d.Resolvers.SetResolvers("EXOMETH", "ExoItemDecimals", m_parentResolver, m_factory, false);
			d.Attributes = at4caf2cfe_31af_4c24_8218_9eaeadacbc0a.ToArray();
			properties.Add(d);

			d = new PropDefinition("ExoItemSigned", "System.Boolean");
			d.DisplayName = "Signed";
			d.Description = "Signed";
			d.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			d.Category = "\\ExternalObjectMethod";
			List<System.Attribute> atfa74aa6d_6030_420c_ba6f_e90ce5b7baac = new List<System.Attribute>();
			d.Resolvers.SetResolvers("EXOMETH", "ExoItemSigned", m_parentResolver, m_factory, false);
			d.Attributes = atfa74aa6d_6030_420c_ba6f_e90ce5b7baac.ToArray();
			properties.Add(d);

			d = new PropDefinition("ExoItemIsCollection", "System.Boolean");
			d.DisplayName = "Collection";
			d.Description = "Collection";
			d.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			d.Category = "\\ExternalObjectMethod";
			List<System.Attribute> atbb7b522f_9bec_4d02_bf73_47adc1b571ec = new List<System.Attribute>();
			d.Resolvers.SetResolvers("EXOMETH", "ExoItemIsCollection", m_parentResolver, m_factory, false);
			d.Attributes = atbb7b522f_9bec_4d02_bf73_47adc1b571ec.ToArray();
			properties.Add(d);

			d = new PropDefinition("ExoItemBasedOn", "CaldaTro.Common.CustomTypes.BasedOnReference, CaldaTro.Common, PublicKeyToken=6f5bf81c27b6b8aa");
			d.DisplayName = "Based on";
			d.Description = "Based on";
			d.ConverterTypeName = "";
			d.Category = "\\ExternalObjectMethod";
			List<System.Attribute> atbb0da700_a7b5_47fc_b95b_69514d44db7b = new List<System.Attribute>();
			d.AddFlag("SpecificationName", "basedon");
			d.Resolvers.SetResolvers("EXOMETH", "ExoItemBasedOn", m_parentResolver, m_factory, false);
			d.Attributes = atbb0da700_a7b5_47fc_b95b_69514d44db7b.ToArray();
			properties.Add(d);

			d = new PropDefinition("ExoTypeRef", "System.Int32");
			d.DisplayName = "ExternalObjectType";
			d.Description = "ExternalObjectType";
			d.ConverterTypeName = "System.ComponentModel.Int32Converter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			d.Category = "\\ExternalObjectMethod";
			List<System.Attribute> atd03c00a0_1486_4ec5_af80_c1738b79a059 = new List<System.Attribute>();
			d.AddFlag("NoCacheDefault", "");
			d.Resolvers.SetResolvers("EXOMETH", "ExoTypeRef", m_parentResolver, m_factory, false);
			d.Attributes = atd03c00a0_1486_4ec5_af80_c1738b79a059.ToArray();
			properties.Add(d);

			d = new PropDefinition("DataTypeString", "System.String");
			d.DisplayName = "DataTypeString";
			d.Description = "DataTypeString";
			d.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			d.Category = "\\ExternalObjectMethod";
			List<System.Attribute> atf38f2082_ebcf_4ac9_a6b0_6727b935c0ec = new List<System.Attribute>();
			d.AddFlag("Vallevan", "");
			d.Resolvers.SetResolvers("EXOMETH", "DataTypeString", m_parentResolver, m_factory, false);
			d.Attributes = atf38f2082_ebcf_4ac9_a6b0_6727b935c0ec.ToArray();
			properties.Add(d);

			d = new PropDefinition("ExoItemExtTypeBeanJAVA", "System.String");
			d.DisplayName = "External Type";
			d.Description = "External Type";
			d.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			d.Category = "\\ExternalObjectMethod";
			List<System.Attribute> atb36c8be5_694c_44a8_8536_6b6b218ee2b6 = new List<System.Attribute>();
			d.Resolvers.SetResolvers("EXOMETH", "ExoItemExtTypeBeanJAVA", m_parentResolver, m_factory, false);
			d.Attributes = atb36c8be5_694c_44a8_8536_6b6b218ee2b6.ToArray();
			properties.Add(d);

			d = new PropDefinition("ExoMethodProtocol", "System.String");
			d.DisplayName = "Protocol";
			d.Description = "Protocol";
			d.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			d.Category = "\\ExternalObjectMethod";
			d.DefaultValue = "idSoap11";
			List<System.Attribute> at63f0a10a_e95a_4884_9251_656acad9a386 = new List<System.Attribute>();
			d.Resolvers.SetResolvers("EXOMETH", "ExoMethodProtocol", m_parentResolver, m_factory, false);
			d.Attributes = at63f0a10a_e95a_4884_9251_656acad9a386.ToArray();
			properties.Add(d);

			d = new PropDefinition("ExoMethodStyle", "System.String");
			d.DisplayName = "Style";
			d.Description = "Style";
			d.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			d.Category = "\\ExternalObjectMethod";
			d.DefaultValue = "idDocument";
			List<System.Attribute> at7758e7cb_1605_46e7_86ca_b00436f8fcbe = new List<System.Attribute>();
			d.Resolvers.SetResolvers("EXOMETH", "ExoMethodStyle", m_parentResolver, m_factory, false);
			d.Attributes = at7758e7cb_1605_46e7_86ca_b00436f8fcbe.ToArray();
			properties.Add(d);

			d = new PropDefinition("ExoMethodInputUse", "System.String");
			d.DisplayName = "Use";
			d.Description = "Use";
			d.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			d.Category = "\\ExternalObjectMethod";
			d.DefaultValue = "idLiteral";
			List<System.Attribute> at8e5cbc3a_3ce3_4acf_9dcb_bccecb65cb42 = new List<System.Attribute>();
			d.Resolvers.SetResolvers("EXOMETH", "ExoMethodInputUse", m_parentResolver, m_factory, false);
			d.Attributes = at8e5cbc3a_3ce3_4acf_9dcb_bccecb65cb42.ToArray();
			properties.Add(d);

			d = new PropDefinition("ExoMethodMtom", "System.Boolean");
			d.DisplayName = "EnableMTOM";
			d.Description = "EnableMTOM";
			d.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			d.Category = "\\ExternalObjectMethod";
			d.DefaultValue = false;
			List<System.Attribute> at20e79390_42e9_4f38_bfb7_5f7c48f69a6f = new List<System.Attribute>();
			d.Resolvers.SetResolvers("EXOMETH", "ExoMethodMtom", m_parentResolver, m_factory, false);
			d.Attributes = at20e79390_42e9_4f38_bfb7_5f7c48f69a6f.ToArray();
			properties.Add(d);

			d = new PropDefinition("ExoMethodAddress", "System.String");
			d.DisplayName = "Address";
			d.Description = "Address";
			d.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			d.Category = "\\ExternalObjectMethod";
			List<System.Attribute> at500b6fd5_0ee4_4f74_8f46_442e5d75b34c = new List<System.Attribute>();
			d.Resolvers.SetResolvers("EXOMETH", "ExoMethodAddress", m_parentResolver, m_factory, false);
			d.Attributes = at500b6fd5_0ee4_4f74_8f46_442e5d75b34c.ToArray();
			properties.Add(d);

			d = new PropDefinition("ExoMethodPortTypeName", "System.String");
			d.DisplayName = "PortTypeName";
			d.Description = "PortTypeName";
			d.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			d.Category = "\\ExternalObjectMethod";
			List<System.Attribute> at0ac4b604_076a_4269_9757_a52679821b5f = new List<System.Attribute>();
			d.Resolvers.SetResolvers("EXOMETH", "ExoMethodPortTypeName", m_parentResolver, m_factory, false);
			d.Attributes = at0ac4b604_076a_4269_9757_a52679821b5f.ToArray();
			properties.Add(d);

			d = new PropDefinition("ExoMethodPortTypeNamespace", "System.String");
			d.DisplayName = "PortTypeNamespace";
			d.Description = "PortTypeNamespace";
			d.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			d.Category = "\\ExternalObjectMethod";
			List<System.Attribute> at8cefd3a4_7b91_47c6_9ece_bbeca1a19740 = new List<System.Attribute>();
			d.Resolvers.SetResolvers("EXOMETH", "ExoMethodPortTypeNamespace", m_parentResolver, m_factory, false);
			d.Attributes = at8cefd3a4_7b91_47c6_9ece_bbeca1a19740.ToArray();
			properties.Add(d);

			d = new PropDefinition("ExoMethodAction", "System.String");
			d.DisplayName = "Action";
			d.Description = "Action";
			d.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			d.Category = "\\ExternalObjectMethod";
			List<System.Attribute> at8d090370_4f19_4047_8a32_d612ad93775f = new List<System.Attribute>();
			d.Resolvers.SetResolvers("EXOMETH", "ExoMethodAction", m_parentResolver, m_factory, false);
			d.Attributes = at8d090370_4f19_4047_8a32_d612ad93775f.ToArray();
			properties.Add(d);

			d = new PropDefinition("ExoName", "System.String");
			d.DisplayName = "XML Name";
			d.Description = "XML Name";
			d.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			d.Category = "\\ExternalObjectMethod";
			List<System.Attribute> atfb7651ae_4b21_4534_8b40_4a322995d5c8 = new List<System.Attribute>();
			d.AddFlag("SpecificationName", "XmlName");
			d.Resolvers.SetResolvers("EXOMETH", "ExoName", m_parentResolver, m_factory, false);
			d.Attributes = atfb7651ae_4b21_4534_8b40_4a322995d5c8.ToArray();
			properties.Add(d);

			d = new PropDefinition("ExoMethodRequestNamespace", "System.String");
			d.DisplayName = "Request Namespace";
			d.Description = "Request Namespace";
			d.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			d.Category = "\\ExternalObjectMethod";
			List<System.Attribute> ate390c4ad_5265_4520_ac2c_4558f2ac89de = new List<System.Attribute>();
			d.Resolvers.SetResolvers("EXOMETH", "ExoMethodRequestNamespace", m_parentResolver, m_factory, false);
			d.Attributes = ate390c4ad_5265_4520_ac2c_4558f2ac89de.ToArray();
			properties.Add(d);

			d = new PropDefinition("ExoMethodResponseElementName", "System.String");
			d.DisplayName = "Response XML Name";
			d.Description = "Response XML Name";
			d.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			d.Category = "\\ExternalObjectMethod";
			List<System.Attribute> atafe7c981_df39_414e_b47a_d1302682b483 = new List<System.Attribute>();
			d.Resolvers.SetResolvers("EXOMETH", "ExoMethodResponseElementName", m_parentResolver, m_factory, false);
			d.Attributes = atafe7c981_df39_414e_b47a_d1302682b483.ToArray();
			properties.Add(d);

			d = new PropDefinition("ExoMethodResponseNamespace", "System.String");
			d.DisplayName = "Response Namespace";
			d.Description = "Response Namespace";
			d.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			d.Category = "\\ExternalObjectMethod";
			List<System.Attribute> at06b5e10d_80c0_4093_ba67_1725c91ebc23 = new List<System.Attribute>();
			d.Resolvers.SetResolvers("EXOMETH", "ExoMethodResponseNamespace", m_parentResolver, m_factory, false);
			d.Attributes = at06b5e10d_80c0_4093_ba67_1725c91ebc23.ToArray();
			properties.Add(d);

			d = new PropDefinition("ExoMethodExternalName", "System.String");
			d.DisplayName = "External Name";
			d.Description = "External Name";
			d.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			d.Category = "\\ExternalObjectMethod";
			List<System.Attribute> atcb7e7556_c19a_474b_800b_301b16eeadfd = new List<System.Attribute>();
			d.Resolvers.SetResolvers("EXOMETH", "ExoMethodExternalName", m_parentResolver, m_factory, false);
			d.Attributes = atcb7e7556_c19a_474b_800b_301b16eeadfd.ToArray();
			properties.Add(d);

			d = new PropDefinition("ExoMethodIsStatic", "System.Boolean");
			d.DisplayName = "Is Static";
			d.Description = "Is Static";
			d.ConverterTypeName = "System.ComponentModel.BooleanConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			d.Category = "\\ExternalObjectMethod";
			d.DefaultValue = false;
			List<System.Attribute> atb10e6893_8da3_4cdb_9e6f_37b3f70ed2ff = new List<System.Attribute>();
			d.Resolvers.SetResolvers("EXOMETH", "ExoMethodIsStatic", m_parentResolver, m_factory, false);
			d.Attributes = atb10e6893_8da3_4cdb_9e6f_37b3f70ed2ff.ToArray();
			properties.Add(d);

			d = new PropDefinition("ExoExternalMember", "System.String");
			d.DisplayName = "External Member Type";
			d.Description = "External Member Type";
			d.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			d.Category = "\\ExternalObjectMethod";
			d.DefaultValue = "idExoExternalMemberDefault";
			List<System.Attribute> at4e97b1be_d7c6_4776_8366_ed23d96316dd = new List<System.Attribute>();
			d.Resolvers.SetResolvers("EXOMETH", "ExoExternalMember", m_parentResolver, m_factory, false);
			d.Attributes = at4e97b1be_d7c6_4776_8366_ed23d96316dd.ToArray();
			properties.Add(d);

			d = new PropDefinition("ExoNameCSHARP", "System.String");
			d.DisplayName = ".Net External Name";
			d.Description = ".Net External Name";
			d.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			d.Category = "\\ExternalObjectMethod\\.Net Information";
			List<System.Attribute> at70d9c204_00c9_474d_a8d9_7c39b2538fa0 = new List<System.Attribute>();
			d.AddFlag("DisplayName", ".Net External Name");
			d.Resolvers.SetResolvers("EXOMETH", "ExoNameCSHARP", m_parentResolver, m_factory, false);
			d.Attributes = at70d9c204_00c9_474d_a8d9_7c39b2538fa0.ToArray();
			properties.Add(d);

			d = new PropDefinition("ExoItemExtTypeCSHARP", "System.String");
			d.DisplayName = ".Net External Type";
			d.Description = ".Net External Type";
			d.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			d.Category = "\\ExternalObjectMethod\\.Net Information";
			List<System.Attribute> at5be79b20_a4cb_43ce_bc08_63b0e5b15291 = new List<System.Attribute>();
			d.AddFlag("DisplayName", ".Net External Type");
			d.Resolvers.SetResolvers("EXOMETH", "ExoItemExtTypeCSHARP", m_parentResolver, m_factory, false);
			d.Attributes = at5be79b20_a4cb_43ce_bc08_63b0e5b15291.ToArray();
			properties.Add(d);

			d = new PropDefinition("ExoNameJAVA", "System.String");
			d.DisplayName = "Java External Name";
			d.Description = "Java External Name";
			d.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			d.Category = "\\ExternalObjectMethod\\Java Information";
			List<System.Attribute> at196eab4b_3ce9_49aa_bd01_b952eeb3a24f = new List<System.Attribute>();
			d.Resolvers.SetResolvers("EXOMETH", "ExoNameJAVA", m_parentResolver, m_factory, false);
			d.Attributes = at196eab4b_3ce9_49aa_bd01_b952eeb3a24f.ToArray();
			properties.Add(d);

			d = new PropDefinition("ExoItemExtTypeJAVA", "System.String");
			d.DisplayName = "Java External Type";
			d.Description = "Java External Type";
			d.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			d.Category = "\\ExternalObjectMethod\\Java Information";
			List<System.Attribute> atcf86e507_c8d1_4e62_871d_12765585c86f = new List<System.Attribute>();
			d.Resolvers.SetResolvers("EXOMETH", "ExoItemExtTypeJAVA", m_parentResolver, m_factory, false);
			d.Attributes = atcf86e507_c8d1_4e62_871d_12765585c86f.ToArray();
			properties.Add(d);

			d = new PropDefinition("ExoMethodThrows", "System.String");
			d.DisplayName = "Java Method Throws Exceptions";
			d.Description = "Java Method Throws Exceptions";
			d.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			d.Category = "\\ExternalObjectMethod\\Java Information";
			d.DefaultValue = "NO";
			List<System.Attribute> atd975930c_b0d2_48be_a702_b78e8b6618bc = new List<System.Attribute>();
			d.Resolvers.SetResolvers("EXOMETH", "ExoMethodThrows", m_parentResolver, m_factory, false);
			d.Attributes = atd975930c_b0d2_48be_a702_b78e8b6618bc.ToArray();
			properties.Add(d);

			d = new PropDefinition("ExoNameRuby", "System.String");
			d.DisplayName = "Ruby External Name";
			d.Description = "Ruby External Name";
			d.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			d.Category = "\\ExternalObjectMethod\\Ruby Information";
			List<System.Attribute> at1e151334_43a1_4288_bc05_f820d9b4621c = new List<System.Attribute>();
			d.Resolvers.SetResolvers("EXOMETH", "ExoNameRuby", m_parentResolver, m_factory, false);
			d.Attributes = at1e151334_43a1_4288_bc05_f820d9b4621c.ToArray();
			properties.Add(d);

			d = new PropDefinition("ExoItemExtTypeRuby", "System.String");
			d.DisplayName = "Ruby External Type";
			d.Description = "Ruby External Type";
			d.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			d.Category = "\\ExternalObjectMethod\\Ruby Information";
			List<System.Attribute> atba67a2a3_48b7_414f_81b3_077c73bdf7a6 = new List<System.Attribute>();
			d.Resolvers.SetResolvers("EXOMETH", "ExoItemExtTypeRuby", m_parentResolver, m_factory, false);
			d.Attributes = atba67a2a3_48b7_414f_81b3_077c73bdf7a6.ToArray();
			properties.Add(d);

			d = new PropDefinition("ExoNameIOS", "System.String");
			d.DisplayName = "iOS External Name";
			d.Description = "iOS External Name";
			d.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			d.Category = "\\ExternalObjectMethod\\iOS Information";
			List<System.Attribute> at44c9b488_e3c1_4a8f_8ae1_9d5fb35fed18 = new List<System.Attribute>();
			d.AddFlag("DisplayName", "iOS External Name");
			d.Resolvers.SetResolvers("EXOMETH", "ExoNameIOS", m_parentResolver, m_factory, false);
			d.Attributes = at44c9b488_e3c1_4a8f_8ae1_9d5fb35fed18.ToArray();
			properties.Add(d);

			d = new PropDefinition("ExoItemExtTypeIOS", "System.String");
			d.DisplayName = "iOS External Type";
			d.Description = "iOS External Type";
			d.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			d.Category = "\\ExternalObjectMethod\\iOS Information";
			List<System.Attribute> atbdea8cdf_8164_46e3_a996_badfa9a595ca = new List<System.Attribute>();
			d.AddFlag("DisplayName", "iOS External Type");
			d.Resolvers.SetResolvers("EXOMETH", "ExoItemExtTypeIOS", m_parentResolver, m_factory, false);
			d.Attributes = atbdea8cdf_8164_46e3_a996_badfa9a595ca.ToArray();
			properties.Add(d);

			d = new PropDefinition("ExoNameANDROID", "System.String");
			d.DisplayName = "Android External Name";
			d.Description = "Android External Name";
			d.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			d.Category = "\\ExternalObjectMethod\\Android Information";
			List<System.Attribute> atb5e30efb_1b63_4e0e_935c_29f1a05d7c92 = new List<System.Attribute>();
			d.Resolvers.SetResolvers("EXOMETH", "ExoNameANDROID", m_parentResolver, m_factory, false);
			d.Attributes = atb5e30efb_1b63_4e0e_935c_29f1a05d7c92.ToArray();
			properties.Add(d);

			d = new PropDefinition("ExoItemExtTypeANDROID", "System.String");
			d.DisplayName = "Android External Type";
			d.Description = "Android External Type";
			d.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			d.Category = "\\ExternalObjectMethod\\Android Information";
			List<System.Attribute> atd230bc5e_1c38_40b2_92a1_6e4e65045d6c = new List<System.Attribute>();
			d.Resolvers.SetResolvers("EXOMETH", "ExoItemExtTypeANDROID", m_parentResolver, m_factory, false);
			d.Attributes = atd230bc5e_1c38_40b2_92a1_6e4e65045d6c.ToArray();
			properties.Add(d);

			d = new PropDefinition("ExoNameBLACKBERRY", "System.String");
			d.DisplayName = "BlackBerry External Name";
			d.Description = "BlackBerry External Name";
			d.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			d.Category = "\\ExternalObjectMethod\\BlackBerry Information";
			List<System.Attribute> atd07e05f6_2aee_4a84_b418_7fc7fe09a96b = new List<System.Attribute>();
			d.Resolvers.SetResolvers("EXOMETH", "ExoNameBLACKBERRY", m_parentResolver, m_factory, false);
			d.Attributes = atd07e05f6_2aee_4a84_b418_7fc7fe09a96b.ToArray();
			properties.Add(d);

			d = new PropDefinition("ExoItemExtTypeBLACKBERRY", "System.String");
			d.DisplayName = "BlackBerry External Type";
			d.Description = "BlackBerry External Type";
			d.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			d.Category = "\\ExternalObjectMethod\\BlackBerry Information";
			List<System.Attribute> at8a7ec67e_4c71_45c2_b0d3_e670a5bbf3b2 = new List<System.Attribute>();
			d.Resolvers.SetResolvers("EXOMETH", "ExoItemExtTypeBLACKBERRY", m_parentResolver, m_factory, false);
			d.Attributes = at8a7ec67e_4c71_45c2_b0d3_e670a5bbf3b2.ToArray();
			properties.Add(d);

			d = new PropDefinition("ExoMethodReturnParmName", "System.String");
			d.DisplayName = "XML Return Element Name";
			d.Description = "XML Return Element Name";
			d.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			d.Category = "\\ExternalObjectMethod\\XML Return Element Info";
			List<System.Attribute> ata434508f_7103_4a13_8a55_f88862bbd434 = new List<System.Attribute>();
			d.Resolvers.SetResolvers("EXOMETH", "ExoMethodReturnParmName", m_parentResolver, m_factory, false);
			d.Attributes = ata434508f_7103_4a13_8a55_f88862bbd434.ToArray();
			properties.Add(d);

			d = new PropDefinition("ExoMethodReturnParmNamespace", "System.String");
			d.DisplayName = "XML Return Element Namespace";
			d.Description = "XML Return Element Namespace";
			d.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			d.Category = "\\ExternalObjectMethod\\XML Return Element Info";
			List<System.Attribute> atcd8e851b_30cf_4c14_af43_88dfc3cb9ff6 = new List<System.Attribute>();
			d.AddFlag("Specificable", "IfApply");
			d.Resolvers.SetResolvers("EXOMETH", "ExoMethodReturnParmNamespace", m_parentResolver, m_factory, false);
			d.Attributes = atcd8e851b_30cf_4c14_af43_88dfc3cb9ff6.ToArray();
			properties.Add(d);

			d = new PropDefinition("ExoItemExtType", "System.String");
			d.DisplayName = "Soap Type";
			d.Description = "Soap Type";
			d.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			d.Category = "\\ExternalObjectMethod\\XML Return Element Info";
			List<System.Attribute> at6439fcbd_8b2a_432d_837d_c19c33d3f04c = new List<System.Attribute>();
			d.Resolvers.SetResolvers("EXOMETH", "ExoItemExtType", m_parentResolver, m_factory, false);
			d.Attributes = at6439fcbd_8b2a_432d_837d_c19c33d3f04c.ToArray();
			properties.Add(d);

			d = new PropDefinition("ExoItemWRAPPEDCOLLECTION", "System.String");
			d.DisplayName = "Collection Serialization";
			d.Description = "Collection Serialization";
			d.ConverterTypeName = "Jalnora.Common.Properties.StandardValuesConverter, Jalnora.Common.Properties, Version=10.1.0.0, Culture=neutral, PublicKeyToken=6f5bf81c27b6b8aa";
			d.Category = "\\ExternalObjectMethod\\XML Return Element Info";
			d.DefaultValue = "idXmlCollectionWrapped";
			List<System.Attribute> at82dd2a69_c438_4a67_adf4_21d962f84d60 = new List<System.Attribute>();
			d.AddFlag("SpecificationName", "CollectionSerialization");
			d.Resolvers.SetResolvers("EXOMETH", "ExoItemWRAPPEDCOLLECTION", m_parentResolver, m_factory, false);
			d.Attributes = at82dd2a69_c438_4a67_adf4_21d962f84d60.ToArray();
			properties.Add(d);

			d = new PropDefinition("ExoItemCollectionItemName", "System.String");
			d.DisplayName = "Collection Item Name";
			d.Description = "Collection Item Name";
			d.ConverterTypeName = "System.ComponentModel.StringConverter, System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";
			d.Category = "\\ExternalObjectMethod\\XML Return Element Info";
			List<System.Attribute> at5f236e92_38e7_42d7_a9d3_520be0251c04 = new List<System.Attribute>();
			d.AddFlag("SpecificationName", "CollectionItemName");
			d.Resolvers.SetResolvers("EXOMETH", "ExoItemCollectionItemName", m_parentResolver, m_factory, false);
			d.Attributes = at5f236e92_38e7_42d7_a9d3_520be0251c04.ToArray();
			properties.Add(d);
		}

		#endregion
	}
}




namespace CaldaTro.Resolvers
{
	internal class EXOPARAMResourceResolverBase: ResolverBase, IResourceManagerResolver
	{
		#region IResourceManagerResolver Members
		static System.Resources.ResourceManager m_ResourceManager;
		public System.Resources.ResourceManager GetResourceManager()
		{
			if (m_ResourceManager == null)
				m_ResourceManager = new System.Resources.ResourceManager("CaldaTro.Resolvers.Resources", GetType().Assembly);

			return m_ResourceManager;
		}
		#endregion
	}
}
