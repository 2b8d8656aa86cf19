/*
 * Converts between the SDK's query-style reply text and a string dictionary.
 */
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace SolvoRio.Parent
{
	public class SolvoRioUtil
	{
		public SolvoRioUtil ()
		{
		}

		public static Dictionary<string,string> stringToDictionary(string message)
		{
			Dictionary<string,string> map = new Dictionary<string, string>();
			if (message!=null)
			{
				// For "what=3&code=0&msg=ok", Split returns the captured groups between empty
				// outer pieces, so strs[1..3] are "3", "0" and "ok". Text that doesn't match
				// leaves a single piece, and the indexing below throws. The msg group also spans
				// newlines.
				Regex r = new Regex("what=(.*)&code=(.*)&msg=([\\s\\S]*)");
				string[] strs = r.Split(message);
				string what = strs[1];
				string code = strs[2];
				string msg = strs[3];
				map.Add("what",what);
				map.Add("code",code);
				map.Add("msg",msg);
			}
			return map;
		}
		
		public static string dictionaryToString(Dictionary<string,string> maps)
		{
			StringBuilder sb = new StringBuilder();

			if (maps!=null)
			{
				foreach(KeyValuePair<string, string> pad in maps)
				{
					if (sb.Length==0)
					{
						// Keys and values are written as-is, with no escaping, so {what:3, code:0}
						// becomes "what=3&code=0".
						sb.AppendFormat("{0}={1}",pad.Key,pad.Value);
					}else
					{
						sb.AppendFormat("&{0}={1}",pad.Key,pad.Value);
					}
					
				}
			}
			return sb.ToString();
		}
	}
}
