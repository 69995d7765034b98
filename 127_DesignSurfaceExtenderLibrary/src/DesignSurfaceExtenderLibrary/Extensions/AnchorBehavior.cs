/*
 * Handles input on anchor glyphs in the designer. A left-button double-click changes the related
 * control's Anchor by the glyph's own style, and the other handlers defer to the base Behavior.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design.Behavior;
using System.ComponentModel;

namespace DesignSurfaceExtenderLibrary.Extensions
{
    internal class AnchorBehavior : Behavior
    {
        public override void OnDragOver( Glyph g, DragEventArgs e )
        {
            base.OnDragOver( g, e );
        }

        public override Cursor Cursor
        {
            get 
            {
                // While this behavior is active, the pointer shows the wait cursor.
                return Cursors.WaitCursor;
            }
        }

        public override void OnDragDrop( Glyph g, DragEventArgs e )
        {
            AnchorGlyph glyph = ( g as AnchorGlyph );

            if( glyph.AnchorStyle == AnchorStyles.Right )
            {
                IDataObject data = e.Data;
            }
            base.OnDragDrop( g, e );
        }

        public override bool OnMouseDoubleClick( Glyph g, MouseButtons button, Point mouseLoc )
        {
            base.OnMouseDoubleClick( g, button, mouseLoc );
            if( button == MouseButtons.Left )
            {
                AnchorGlyph glyph = ( g as AnchorGlyph );
                // The Anchor is set through its property descriptor rather than by direct
                // assignment, so the change goes through the designer's property system.
                PropertyDescriptor anchorDescriptor = TypeDescriptor.GetProperties( glyph.RelatedControl)[ "Anchor" ];
                
                if( glyph.IsEnabled )
                {
                    // XOR toggles this glyph's flag. For example, if Anchor is Top|Left on the
                    // Left glyph, it becomes Top.
                    anchorDescriptor.SetValue( glyph.RelatedControl, glyph.RelatedControl.Anchor ^ glyph.AnchorStyle );
                }
                else
                {
                    // OR sets the flag and keeps any other edges already anchored.
                    anchorDescriptor.SetValue( glyph.RelatedControl, glyph.RelatedControl.Anchor | glyph.AnchorStyle );
                }
            }

            // Returning true reports the double-click as handled, including for non-left buttons.
            return true;
        }
    }
}
