/*
 * Static helpers with no shared state: a connectivity check, a DNS lookup, an IPv4 format test,
 * reading a web page into lines, a percent-style file-name encoding and its decoding, hex
 * conversions, and appending to an array.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using System.Net;
using System.IO;

namespace TalsaVo.Src.Extra
{
	public class Util
	{
		public const string EMPTY_STRING = "";

		public static bool IsConnected()
		{
			int Desc;
			return WinAPI.InternetGetConnectedState(out Desc, 0);
		}

		public static string getIpFromDNS(string hostNameOrAddress)
		{
			System.Net.IPHostEntry hostInfo = System.Net.Dns.GetHostEntry(hostNameOrAddress);
			// Only the first resolved address is returned; any others are dropped.
			return hostInfo.AddressList[0].ToString();
		}

		public static bool isIP(String ip)
		{
			string pattern = @"^(25[0-5]|2[0-4]\d|[0-1]?\d?\d)(\.(25[0-5]|2[0-4]\d|[0-1]?\d?\d)){3}$";
			return Regex.IsMatch(ip, pattern);
		}

		public static string[] getPageContent(string url)
		{
			return getPageContent(url, false);
		}

		public static string[] getPageContent(string url, bool onlyOneString)
		{
			System.Net.WebClient client = new System.Net.WebClient();
			Stream stream = null;
			StreamReader sr = null;
			string[] result = new string[0];
			string data = "";
			try
			{
				url = url.Replace('\\', '/');
				stream = client.OpenRead(url);
				sr = new StreamReader(stream);
				int cpt = 0;
				while ((data = sr.ReadLine()) != null)
				{
					// With onlyOneString, every line after the first is appended to element 0 with
					// no separator, so lines a, b, c give ["abc"] instead of three elements.
					if (!onlyOneString || cpt == 0)
					{
						Array.Resize<string>(ref result, result.Length + 1);
						result[cpt] = data;
						cpt++;
					}
					else
					{
						result[0] += data;
					}
				}
			}
			catch (Exception e)
			{
				// Any failure yields null, while a page with no lines yields an empty array.
				result = null;
			}
			finally
			{
				client.Dispose();
				if (stream != null)
				{
					stream.Close();
				}
				if (sr != null)
				{
					sr.Close();
				}
			}
			return result;
		}

		/// <summary>
		/// Each "%xx" pair is replaced from left to right, and the search goes on after the
		/// character it gives, so a "%25" gives a '%' that is not decoded again; a '%' followed
		/// by fewer than two characters throws.
		/// </summary>
		public static string decodeFileName(string name)
		{
			for (int index = name.IndexOf('%'); index != -1; index = name.IndexOf('%', index + 1))
			{
				string toChange = name.Substring(index + 1, 2);
				string newchar = Convert.ToChar(HexToDec(toChange)).ToString();
				name = name.Remove(index, 3).Insert(index, newchar);
			}
			// This runs after the percent decoding, so "%26amp;" first becomes "&amp;" and then
			// "&".
			if (name.Contains("&amp;"))
			{
				name = name.Replace("&amp;", "&");
			}
			return name;
		}

		public static string encodeFileName(string name)
		{
			StringBuilder result = new StringBuilder("");
			for (int i = 0; i < name.Length; i++)
			{
				char c = name[i];
				// The bounds are exclusive, so 'A', 'z', '0' and '9' are themselves encoded. The
				// signs between 'Z' and 'a', such as '[' and '_', are kept, so "A_9" gives
				// "%41_%39".
				if (!((c > 'A' && c < 'z') || (c > '0' && c < '9') || c == '.'))
				{
					// transfo
					string hex = DecToHex(c);
					// The hex digits are lowercase and unpadded: '/' gives %2f, but a tab (code 9)
					// gives only %9.
					result.Append('%').Append(hex);
				}
				else
				{
					result.Append(c);
				}
			}
			return result.ToString();
		}

		public static int HexToDec(String hexValue)
		{
			// Throws FormatException for text that is not hex; a "0x" prefix is not accepted.
			return Int32.Parse(hexValue, System.Globalization.NumberStyles.HexNumber);
		}

		public static String DecToHex(int decValue)
		{
			return String.Format("{0:x}", decValue);
		}

		/// <summary>
		/// A null array is treated as empty; the result is always a new array one longer, with value
		/// last.
		/// </summary>
		public static string[] addStringToTab(string[] tab, string value)
		{
			if (tab == null)
			{
				tab = new string[0];
			}
			string[] toReturn = new string[tab.Length + 1];
			tab.CopyTo(toReturn, 0);
			toReturn[toReturn.Length - 1] = value;
			return toReturn;
		}
	}
}
