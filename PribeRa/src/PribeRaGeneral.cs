using System;
using System.Text.RegularExpressions;
namespace PribeRa
{
	/// <summary>
	/// Summary description for PribeRaGeneral.
	/// </summary>
	public class PribeRaGeneral
	{
		public static class Globals
		{
			public static int ECUVer;
		}
		public PribeRaGeneral()
		{
		}
		#region Expressions
		/// <summary>
		/// Splits on commas that have an even number of quotes after them, so commas inside quoted
		/// fields are kept.
		/// </summary>
		private static Regex regex = new Regex(
			",(?=" 
			+ "(?:[^\"]*\"[^\"]*\")*"
			+ "(?![^\"]*\""
			+ "))"
			);
		#endregion

		/// <summary>
		/// A leading '-' is allowed when the string is longer than one character; the rest must be
		/// digits with at most one '.'. An empty string returns false.
		/// </summary>
		public static bool IsDecimal(string strVal)
		{
			bool bFoundDecSep=false;
			if(strVal.Length==0 || (strVal[0]=='-' && strVal.Length<2))
			{
				return false;
			}
			for(int i=0;i<strVal.Length;i++)
			{
				if(!(i==0 && strVal[i]=='-'))
				{
					if(strVal[i]=='.')
					{
						if(!bFoundDecSep)
						{
							bFoundDecSep=true;
						}
						else
						{
							return false;
						}
					}
					else if(!Char.IsNumber(strVal,i))
					{
						return false;
					}
				}
			}
			return true;
		}
		public static bool IsNumeric(string strVal)
		{
			for(int i=0;i<strVal.Length;i++)
			{
				if(!Char.IsNumber(strVal,i))
				{
					return false;
				}
			}
			return true;
		}
		public static string[] ParseCSVFields(string strText)
		{
			string[] n = regex.Split(strText);
			for (int i=0;i<n.Length;i++)
			{
				// TrimStart and TrimEnd with an empty array remove whitespace.
				n[i]=n[i].TrimStart(new char [] {});
				n[i]=n[i].TrimEnd(new char [] {});
			}
			return n;
		}

	}
}
