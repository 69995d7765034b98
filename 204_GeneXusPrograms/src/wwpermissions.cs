/*
 * Shows the permissions of one role for one application type in a grid, and switches the grid
 * between a read-only view and an edit mode. The start routine clears AV49editing and calls S122
 * to lock the view. S112 unlocks the checkboxes and buttons unless the role id is 2. The refresh
 * routine fetches the permissions for AV32RoleId and AV42AppTypeIdServer, copies each one into row
 * variables and sends it as a grid row. Each change to a button's visibility is also pushed to the
 * client through the ajax response.
 */
using GeneXus.Http;
using GeneXus.Utils;

namespace GeneXus.Programs {
   public partial class wwpermissions : GXWebComponent, System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// Read-only mode disables both allow checkboxes and shows only the Edit button. Each
      /// visibility value is sent as a trimmed five-digit string, so 0 is sent as "0".
      /// </summary>
      protected void S122( )
      {
         /* 'SETEDITMODE' Routine */
         chkavAllow1.Enabled = 0;
         chkavAllow2.Enabled = 0;
         bttButtonsave_Visible = 0;
         context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, this.bttButtonsave_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(bttButtonsave_Visible), 5, 0)));
         bttButtoncancel_Visible = 0;
         context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, this.bttButtoncancel_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(bttButtoncancel_Visible), 5, 0)));
         bttButtonedit_Visible = 1;
         context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, this.bttButtonedit_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(bttButtonedit_Visible), 5, 0)));
      }

      /// <summary>
      /// Role 2 stays read-only. For any other role this reverses S122: the checkboxes are enabled
      /// and the Edit button is swapped for Save and Cancel. AV49editing is not changed here.
      /// </summary>
      protected void S112( )
      {
         /* 'CHECKISROLEADMIN' Routine */
         if ( ! ( AV32RoleId == 2 ) )
         {
            chkavAllow1.Enabled = 1;
            chkavAllow2.Enabled = 1;
            bttButtonsave_Visible = 1;
            context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, this.bttButtonsave_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(bttButtonsave_Visible), 5, 0)));
            bttButtoncancel_Visible = 1;
            context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, this.bttButtoncancel_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(bttButtoncancel_Visible), 5, 0)));
            bttButtonedit_Visible = 0;
            context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, this.bttButtonedit_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(bttButtonedit_Visible), 5, 0)));
         }
      }

      /// <summary>
      /// The returnInSub check ends the routine early if S122 asked to exit.
      /// </summary>
      protected void E13302( )
      {
         /* Start Routine */
         AV49editing = false;
         context.httpAjaxContext.ajax_rsp_assign_attri(sPrefix, false, "AV49editing", AV49editing);
         S122 ();
         if (returnInSub) return;
      }

      private void E17303( )
      {
         /* Refresh Routine */
         if ( ! ( AV32RoleId == 2 || AV49editing ) )
         {
            bttButtonedit_Visible = 1;
            context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, this.bttButtonedit_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(bttButtonedit_Visible), 5, 0)));
         }
         // When gxTpr_Kbselected is set, the routine returns before any rows are loaded or sent.
         if ( GxContext.gxTpr_Kbselected )
         {
            return  ;
         }
         // The collection is read from index 1 through Count inclusive. For example, a Count of 3
         // sends rows 1, 2 and 3, and an empty collection sends no rows.
         AV61GXV10 = 1;
         AV60GXV9 = new SdtGAMPermissionAppTypeRoleInterop(context).getallpermissionapptypebyroleapptypeid( AV32RoleId, AV42AppTypeIdServer) ;
         while ( AV61GXV10 <= AV60GXV9.Count )
         {
            AV18GAMPermissionAppTypeRole = ((SdtGAMPermissionAppTypeRole)AV60GXV9.Item(AV61GXV10));
            AV38PermissionName2 = AV18GAMPermissionAppTypeRole.gxTpr_Apptypeprmname;
            // Dots become spaces in the displayed name, while AV38PermissionName2 keeps the raw
            // name.
            AV39Permission2 = StringUtil.StringReplace( AV18GAMPermissionAppTypeRole.gxTpr_Apptypeprmname, ".", " ");
            // Only type "A" ticks the allow box; any other value, including an empty one, leaves
            // it cleared.
            if ( StringUtil.StrCmp(AV18GAMPermissionAppTypeRole.gxTpr_Roleapptypeprmtype, "A") == 0 )
            {
               AV35Allow2 = true;
            }
            else
            {
               AV35Allow2 = false;
            }
            AV40RepId2 = AV18GAMPermissionAppTypeRole.gxTpr_Repid;
            AV41RoleId2 = AV18GAMPermissionAppTypeRole.gxTpr_Roleid;
            AV36AppTypeId2 = AV18GAMPermissionAppTypeRole.gxTpr_Apptypeid;
            AV37AppTypePrmId2 = AV18GAMPermissionAppTypeRole.gxTpr_Apptypeprmid;
            // A wbStart of -1 is kept; any other value is reset to 40 before each row is sent.
            if ( wbStart != -1 )
            {
               wbStart = 40;
            }
            /* Send Grid Control Rows */
            sendrow_403( ) ;
            /* Send Secure Grid Control Rows. */
            sendsecurityrow_403( ) ;
            AV61GXV10 = (int)(AV61GXV10+1);
         }
      }

      /// <summary>
      /// Once gx_refresh_fired is set, later calls return at once.
      /// </summary>
      protected void E16302( )
      {
         /* Load Routine */
         if (gx_refresh_fired)
         {
            return  ;
         }
         gx_refresh_fired = true;
      }
   }

}
