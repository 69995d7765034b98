/*
 * Collects help lookup data: FKeywords, lookup keywords and string filters. The constructor is
 * private, so instances come only from CreateEmptyContext, which returns a new one on each call.
 * The properties return the live collections, which callers fill directly, and Clear empties all
 * three.
 */
using System.Collections.Generic;
using System;
namespace Jalnora.Common.Framework.Help
{

  public class HelpContext
  {
    private List<string> m_fKeywords = new List<string>();
    private List<string> m_LookupKeywords = new List<string>();
    private Dictionary<string, string> m_Filters = new Dictionary<string, string>();
    private HelpContext() { }

      public void Clear()
      {
          m_fKeywords.Clear();
          m_LookupKeywords.Clear();
          m_Filters.Clear();
      }

    public static HelpContext  CreateEmptyContext() 
    {
		return new HelpContext();
	}

	public virtual List<String> FKeywords
	{
		get	{ return m_fKeywords;}
	}
	public virtual List<String> LookupKeywords
	{
		get	{ return m_LookupKeywords;}
	}
	public virtual Dictionary<string,string> Filters
	{
		get	{ return m_Filters;}
	}
  }
}
