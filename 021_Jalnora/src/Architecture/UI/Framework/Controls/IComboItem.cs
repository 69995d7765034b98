/*
 * Describes a combo box's contents. Add pairs a data value with display text and returns an
 * IComboValue whose image and back color are write-only.
 */
using System.Collections.Generic;

namespace Jalnora.Architecture.UI.Framework.Controls
{
   public interface IComboItem
    {
    	void Clear();
    	IComboValue Add(object dataValue,string displayText);
    	IEnumerable<IComboValue> Values{get;}
    }

  public interface IComboValue
	{
	  System.Drawing.Icon Image{set;}
	  System.Drawing.Color BackColor{set;}
	  string Text {get;}
	}
}
