/*
 * Shows anchor glyphs on the designer's adorner for the controls it handles, and removes them
 * again. Any non-null control that is not a Form gets four glyphs, one per edge, and each glyph
 * shares the extension's designer services and adorner. Removal scans the adorner's glyph list and
 * drops every glyph tied to the given control. The action list is built on first request and then
 * reused.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design.Behavior;
using System.Windows.Forms.Design;

namespace DesignSurfaceExtenderLibrary.Extensions
{
	using Jalnora.WinEditor.DesignerControl.HostControlCs;
	using System.Windows.Forms;
	using System.Windows.Forms.Design;

	internal class AnchorExtension : DesignSurfaceExtension
    {
        internal AnchorExtension( IServiceProvider serviceProvider )
			: base( serviceProvider )
        {
		}

		protected override void AddGlyphsForControl( Control c )
        {
            if( c != null )
			{
				// Forms get no anchor glyphs.
				if( !( c is Form ) )
                {
					Adorner adorner = this.adornerValue;

					adorner.Glyphs.Add( new AnchorGlyph( c, AnchorStyles.Left, this.BehaviorService, this.ComponentChangeService, this.SelectionService, this.ReferenceService, this.ServiceProvider, adorner ) );                    
					adorner.Glyphs.Add( new AnchorGlyph( c, AnchorStyles.Top, this.BehaviorService, this.ComponentChangeService, this.SelectionService, this.ReferenceService, this.ServiceProvider, adorner ) );                    
					adorner.Glyphs.Add( new AnchorGlyph( c, AnchorStyles.Right, this.BehaviorService, this.ComponentChangeService, this.SelectionService, this.ReferenceService, this.ServiceProvider, adorner ) );                    
					adorner.Glyphs.Add( new AnchorGlyph( c, AnchorStyles.Bottom, this.BehaviorService, this.ComponentChangeService, this.SelectionService, this.ReferenceService, this.ServiceProvider, adorner ) );
                }
			}
		}

        protected override void RemoveGlyphsForControl( Control c )
        {
            if( c != null )
            {
                // The loop walks backward so that a removal does not shift glyphs that are still
                // to be checked. For example, with four glyphs, removing the one at index 3 leaves
                // indices 0 to 2 in place.
                for( int i = ( this.adornerValue.Glyphs.Count - 1 ); i >= 0; i-- )
                {
                    AnchorGlyph glyph = ( this.adornerValue.Glyphs[ i ] as AnchorGlyph );

                    // Glyphs match only on the exact control instance, not on equality.
                    if( object.ReferenceEquals( c , glyph.RelatedControl ) )
                    {
                        this.adornerValue.Glyphs.Remove( glyph );
                    }
                }
            }
        }

        public override DesignerActionList ActionList
        {
            get
            {
                // The action list is created lazily and cached in actionListValue, so later calls
                // return the same instance.
                if( actionListValue == null )
                {
                    actionListValue = new AnchorActionList( this );
                }
                return actionListValue;
            }
        }
    }
}
