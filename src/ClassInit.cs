using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace QuickAudio
{
	/// <summary>
	/// Holds the key=value entries of a settings, language or list file in the order they were
	/// added. With unique keys (settings files) adding a key again replaces its value; otherwise
	/// repeated keys are kept and walked with EntryGetNextString (language list).
	/// </summary>
	public class ClassInit
	{
		private bool m_bUniqueKeys;
		private Encoding m_tEncoding;
		private List<KeyValuePair<string, string>> m_tlEntries;
		// index of the entry last returned for each key by EntryGetString / EntryGetNextString
		private Dictionary<string, int> m_tLastIndex;

		public ClassInit(bool bUniqueKeys, string sCharset)
		{
			m_bUniqueKeys = bUniqueKeys;
			m_tlEntries = new List<KeyValuePair<string, string>>();
			m_tLastIndex = new Dictionary<string, int>();
			SetCharset(sCharset);
		}

		public void SetCharset(string sCharset)
		{
			try
			{
				m_tEncoding = Encoding.GetEncoding(sCharset);
			}
			catch (Exception)
			{
				m_tEncoding = Encoding.GetEncoding(ClassOptions.QUICKAUDIO_CHARSET_DEF);
			}
		}

		public void Clear()
		{
			m_tlEntries.Clear();
			m_tLastIndex.Clear();
		}

		/// <summary>
		/// Reads key=value lines; the value is everything after the first '=', lines without one
		/// are skipped. With bClear the entries held before are dropped first, even when the file
		/// cannot be read.
		/// </summary>
		public bool LoadFromFile(string sFileName, bool bClear)
		{
			if (bClear == true)
			{
				Clear();
			}

			try
			{
				if (File.Exists(sFileName) == false)
				{
					return false;
				}

				foreach (string sLine in File.ReadAllLines(sFileName, m_tEncoding))
				{
					int iPos = sLine.IndexOf('=');
					if (iPos > 0)
					{
						EntryAddString(sLine.Substring(0, iPos), sLine.Substring(iPos + 1));
					}
				}
			}
			catch (Exception)
			{
				return false;
			}

			return true;
		}

		public bool SaveToFile(string sFileName, bool bAppend)
		{
			StringBuilder sbContent = new StringBuilder();

			foreach (KeyValuePair<string, string> tEntry in m_tlEntries)
			{
				sbContent.Append(tEntry.Key + "=" + tEntry.Value + ClassOptions.QUICKAUDIO_LINEFEED);
			}

			try
			{
				if (bAppend == true)
				{
					File.AppendAllText(sFileName, sbContent.ToString(), m_tEncoding);
				}
				else
				{
					File.WriteAllText(sFileName, sbContent.ToString(), m_tEncoding);
				}
			}
			catch (Exception)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Returns the first entry of the key and starts the EntryGetNextString walk there.
		/// </summary>
		public string EntryGetString(string sKey, string sDefault)
		{
			m_tLastIndex.Remove(sKey);
			string sValue = EntryGetNextString(sKey);
			if (m_tLastIndex.ContainsKey(sKey) == false)
			{
				return sDefault;
			}
			return sValue;
		}

		/// <summary>
		/// Returns the next entry of the key after the one last returned for it, "" when none is
		/// left.
		/// </summary>
		public string EntryGetNextString(string sKey)
		{
			int iStart = 0;

			if (m_tLastIndex.TryGetValue(sKey, out int iLast) == true)
			{
				iStart = iLast + 1;
			}

			for (int iIndex = iStart; iIndex < m_tlEntries.Count; iIndex++)
			{
				if (m_tlEntries[iIndex].Key == sKey)
				{
					m_tLastIndex[sKey] = iIndex;
					return m_tlEntries[iIndex].Value;
				}
			}

			return "";
		}

		public int EntryGetInt(string sKey, int iDefault)
		{
			if (int.TryParse(EntryGetString(sKey, ""), NumberStyles.Integer, CultureInfo.InvariantCulture, out int iValue) == true)
			{
				return iValue;
			}
			return iDefault;
		}

		public bool EntryGetBool(string sKey, bool bDefault)
		{
			string sValue = EntryGetString(sKey, "");

			if (sValue == "1")
			{
				return true;
			}
			if (sValue == "0")
			{
				return false;
			}
			return bDefault;
		}

		public float EntryGetFloat(string sKey, float fDefault)
		{
			if (float.TryParse(EntryGetString(sKey, ""), NumberStyles.Float, CultureInfo.InvariantCulture, out float fValue) == true)
			{
				return fValue;
			}
			return fDefault;
		}

		public void EntryAddString(string sKey, string sValue)
		{
			if (m_bUniqueKeys == true)
			{
				int iIndex = m_tlEntries.FindIndex(tEntry => tEntry.Key == sKey);
				if (iIndex >= 0)
				{
					m_tlEntries[iIndex] = new KeyValuePair<string, string>(sKey, sValue);
					return;
				}
			}
			m_tlEntries.Add(new KeyValuePair<string, string>(sKey, sValue));
		}

		public void EntryAddInt(string sKey, int iValue)
		{
			EntryAddString(sKey, iValue.ToString(CultureInfo.InvariantCulture));
		}

		public void EntryAddBool(string sKey, bool bValue)
		{
			EntryAddString(sKey, bValue ? "1" : "0");
		}

		public void EntryAddFloat(string sKey, float fValue)
		{
			EntryAddString(sKey, fValue.ToString(CultureInfo.InvariantCulture));
		}
	}
}
