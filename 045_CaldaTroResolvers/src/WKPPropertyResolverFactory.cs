/*
 * Builds a lookup of property resolvers for one kind of object. The constructor registers resolver
 * objects under string property names, in tables inherited from ResolverFactoryBase, and then
 * installs a nested context resolver. Most names get only a basic resolver. A few also get a
 * custom default resolver, one gets a validity resolver and one gets an after-set handler, so the
 * same string ties one property's entries together across tables. The nested context resolver
 * reports a fixed list of four property names as its dependencies.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    /// <summary>
    /// Sealed, so the set of registered names can only change by editing this constructor, not by
    /// subclassing.
    /// </summary>
    public sealed class WKPPropertyResolverFactory : ResolverFactoryBase
    {
        public WKPPropertyResolverFactory()
        {

            // Keys are exact, case-sensitive string literals, so "Key" and the "KEY_..." names
            // below are distinct entries. Respelling a key in one table splits that property's
            // entries across tables.
            m_BasicResolvers.Add("Name", new WKPNameResolver());
            // Name is the only property given an after-set handler in this factory.
            m_AfterSetHandlersResolver.Add("Name", new ObjectNameAfterSetHandler());

            // Description gets both a custom default resolver and a basic resolver. They sit in
            // separate tables under the same key, so adding the default first does not collide
            // with the basic entry.
            m_CustomDefaultResolver.Add("Description", new ObjectDescriptionResolver());
            m_BasicResolvers.Add("Description", new WKPDescriptionResolver());
            m_BasicResolvers.Add("Key", new WKPKeyResolver());
            m_BasicResolvers.Add("ObjIsStyle", new WKPObjIsStyleResolver());
            m_BasicResolvers.Add("Folder", new WKPFolderResolver());
            m_BasicResolvers.Add("IsMain", new WKPIsMainResolver());
            m_BasicResolvers.Add("Signatures", new WKPSignaturesResolver());
            m_BasicResolvers.Add("PublicMethods", new WKPPublicMethodsResolver());
            m_BasicResolvers.Add("IsPrompt", new WKPIsPromptResolver());
            m_BasicResolvers.Add("IsUserPrompt", new WKPIsUserPromptResolver());
            m_BasicResolvers.Add("HelpKeyword", new WKPHelpKeywordResolver());
            m_BasicResolvers.Add("PMPTAssocTable", new WKPPMPTAssocTableResolver());
            m_BasicResolvers.Add("VALLEVAN_METADATA", new WKPVALLEVAN_METADATAResolver());
            m_BasicResolvers.Add("OBJECT_METADATA", new WKPOBJECT_METADATAResolver());
            m_BasicResolvers.Add("DKL_DEPENDENCIES_PROPS", new WKPDKL_DEPENDENCIES_PROPSResolver());
            m_BasicResolvers.Add("VALLEVAN_TYPE", new WKPVALLEVAN_TYPEResolver());
            m_BasicResolvers.Add("WORKFLOW_METADATA", new WKPWORKFLOW_METADATAResolver());
            m_BasicResolvers.Add("USER_METADATA", new WKPUSER_METADATAResolver());
            m_BasicResolvers.Add("DKL_CUSTOM_PROPERTIES", new WKPDKL_CUSTOM_PROPERTIESResolver());
            m_BasicResolvers.Add("DKL_BUILTIN_PROPERTIES", new WKPDKL_BUILTIN_PROPERTIESResolver());
            m_BasicResolvers.Add("Theme", new WKPThemeResolver());
            // Theme adds its basic resolver before its default, the reverse of Description. The
            // two tables are separate collections, so this order leaves both contents the same.
            m_CustomDefaultResolver.Add("Theme", new ThemeDefaultResolver());

            m_BasicResolvers.Add("AppTitle", new WKPAppTitleResolver());
            m_BasicResolvers.Add("AppIcon", new WKPAppIconResolver());
            m_BasicResolvers.Add("AppLocation", new WKPAppLocationResolver());
            m_BasicResolvers.Add("AppGenerator", new WKPAppGeneratorResolver());
            // AppGenerator is the only App* property that also gets a custom default resolver.
            m_CustomDefaultResolver.Add("AppGenerator", new ObjectGeneratorDefaultResolver());

            m_BasicResolvers.Add("ObjAlreadyPrivate", new WKPObjAlreadyPrivateResolver());
            m_BasicResolvers.Add("PrivateObject", new WKPPrivateObjectResolver());
            m_BasicResolvers.Add("ObjCopyright", new WKPObjCopyrightResolver());
            m_BasicResolvers.Add("ObjBuyer", new WKPObjBuyerResolver());

            m_BasicResolvers.Add("ObjPurpose", new WKPObjPurposeResolver());
            m_BasicResolvers.Add("DKL_PERMISSION_BASE_ID", new WKPDKL_PERMISSION_BASE_IDResolver());
            m_BasicResolvers.Add("DKL_ROLES", new WKPDKL_ROLESResolver());

            m_BasicResolvers.Add("LOADALL", new WKPLOADALLResolver());
            m_BasicResolvers.Add("LOAD", new WKPLOADResolver());
            m_BasicResolvers.Add("CANCEL", new WKPCANCELResolver());
            m_BasicResolvers.Add("REFRESH", new WKPREFRESHResolver());
            m_BasicResolvers.Add("WHENREFRESH", new WKPWHENREFRESHResolver());
            m_BasicResolvers.Add("REFRESH_TOUT", new WKPREFRESH_TOUTResolver());
            m_BasicResolvers.Add("REFRESH_TOUT_TRIG", new WKPREFRESH_TOUT_TRIGResolver());
            m_BasicResolvers.Add("CFMTRN", new WKPCFMTRNResolver());
            // CFMTRN and ConfirmTransaction are two separate keys with separate resolver classes,
            // so each name has its own entry.
            m_BasicResolvers.Add("ConfirmTransaction", new ConfirmTransactionResolver());
            m_BasicResolvers.Add("ASSIGNED_FNC_KEYS", new ASSIGNED_FNC_KEYSResolver());


            // These key resolvers, like those for ConfirmTransaction, ASSIGNED_FNC_KEYS,
            // SUBFILE_ORDER and MENUBAR, lack the WKP prefix used by the other classes here.
            m_BasicResolvers.Add("KEY_HELP", new KEY_HELPResolver());
            m_BasicResolvers.Add("KEY_EXIT", new KEY_EXITResolver());
            m_BasicResolvers.Add("KEY_REFRESH", new KEY_REFRESHResolver());
            m_BasicResolvers.Add("KEY_MENU", new KEY_MENUResolver());
            m_BasicResolvers.Add("KEY_CANCEL", new KEY_CANCELResolver());
            m_BasicResolvers.Add("KEY_ENTER", new WKPKEY_ENTERResolver());
            m_BasicResolvers.Add("KEY_MOREKEYS", new WKPKEY_MOREKEYSResolver());

            m_BasicResolvers.Add("SUBFILE_ORDER", new SUBFILE_ORDERResolver());

            m_CustomDefaultResolver.Add("MENUBAR", new MenubarDefaultResolver());
            // MENUBAR registers a default resolver and a basic resolver, the basic one being
            // TRNMENUBARResolver.
            m_BasicResolvers.Add("MENUBAR", new TRNMENUBARResolver());
            m_BasicResolvers.Add("BORSTY", new WKPBORSTYResolver());


            m_BasicResolvers.Add("MAXBUT", new WKPMAXBUTResolver());
            m_BasicResolvers.Add("MINBUT", new WKPMINBUTResolver());
            m_BasicResolvers.Add("S_TASK", new WKPS_TASKResolver());
            m_BasicResolvers.Add("ICON", new WKPICONResolver());
            m_BasicResolvers.Add("CTRBOX", new WKPCTRBOXResolver());
            
            m_BasicResolvers.Add("MODAL", new WKPMODALResolver());
            

            m_BasicResolvers.Add("SHOW_FRM", new WKPSHOW_FRMResolver());
            m_BasicResolvers.Add("AUTOSCROLL_FORM", new WKPAUTOSCROLL_FORMResolver());
            m_BasicResolvers.Add("AUTOCENTER", new WKPAUTOCENTERResolver());
            m_BasicResolvers.Add("WNDPOP", new WKPWNDPOPResolver());
            m_BasicResolvers.Add("WBCOLOR", new WKPWBCOLORResolver());
            m_BasicResolvers.Add("WBATTR", new WKPWBATTRResolver());
            m_BasicResolvers.Add("WBCHAR", new WKPWBCHARResolver());
            m_CustomDefaultResolver.Add("SPC_WARNINGS_DISABLED", new DisabledWarningsDefaultResolver());
            m_BasicResolvers.Add("SPC_WARNINGS_DISABLED", new WKPSPC_WARNINGS_DISABLEDResolver());
            // STD_FUNC_OBJECT is the only property registered in three tables: custom default,
            // custom validity and basic.
            m_CustomDefaultResolver.Add("STD_FUNC_OBJECT", new StandardFunctionsForObjectsDefaultResolver());
            // This is the single entry m_CustomValidResolver receives in the whole constructor.
            m_CustomValidResolver.Add("STD_FUNC_OBJECT", new StandardFunctionsForObjectsValidResolver());
            m_BasicResolvers.Add("STD_FUNC_OBJECT", new WKPSTD_FUNC_OBJECTResolver());
            m_BasicResolvers.Add("GENERATE_ILE", new WKPGENERATE_ILEResolver());

         
            m_BasicResolvers.Add("BEEPONMSG", new WKPBEEPONMSGResolver());
            m_BasicResolvers.Add("AUTOENTER", new WKPAUTOENTERResolver());
            m_BasicResolvers.Add("DBMS_JOINS", new WKPDBMS_JOINSResolver());
            m_BasicResolvers.Add("JOIN_TYPE", new WKPJOIN_TYPEResolver());


            m_BasicResolvers.Add("Hint_firstrows", new WKPHint_firstrowsResolver());
            m_BasicResolvers.Add("WKP_LOAD_SERVER", new WKPWKP_LOAD_SERVERResolver());
            



            m_BasicResolvers.Add("GenerateObject", new WKPGenerateObjectResolver());

       

            // Assigned after all tables are filled. Each factory instance gets its own context
            // resolver object.
            m_ContextResolver = new WKPContextResolver();
        }

     

        /// <summary>
        /// Private nested type, so only this factory creates it. It adds nothing to
        /// ContextResolverBase beyond the dependency list.
        /// </summary>
        class WKPContextResolver : ContextResolverBase
        {
            /// <summary>
            /// Four property names, created anew for each context resolver instance.
            /// </summary>
            string[] m_Dependencies = new string[] {"WEB_COMP", "CALL_PROTOCOL", "IS_WEB_GEN", "MDI_FORMS" } ;

            /// <summary>
            /// Returns the same array instance on every call rather than a copy, so a caller that
            /// writes into it changes what later calls return.
            /// </summary>
            public override string[] GetDependencies()
            {
                return m_Dependencies;
            }
        }
    }
}
