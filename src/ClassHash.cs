using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace QuickAudio
{
	/// <summary>
	/// Checksums of a file's content.
	/// </summary>
	public class ClassHash
	{
		public enum HASH_TYPE { HTP_MD5, HTP_SHA1, HTP_SHA2_256, HTP_SHA2_384, HTP_SHA2_512 };

		/// <summary>
		/// Returns the digest as lower-case hex, as md5sum and sha256sum print it; "" when the
		/// file cannot be read.
		/// </summary>
		public string GetHashStringFromFile(string sFileName, HASH_TYPE tType)
		{
			StringBuilder sbResult = new StringBuilder();

			try
			{
				using (HashAlgorithm tAlgorithm = CreateAlgorithm(tType))
				using (FileStream tStream = File.OpenRead(sFileName))
				{
					foreach (byte bValue in tAlgorithm.ComputeHash(tStream))
					{
						sbResult.Append(bValue.ToString("x2"));
					}
				}
			}
			catch (Exception)
			{
				return "";
			}

			return sbResult.ToString();
		}

		private HashAlgorithm CreateAlgorithm(HASH_TYPE tType)
		{
			switch (tType)
			{
				case HASH_TYPE.HTP_MD5: return MD5.Create();
				case HASH_TYPE.HTP_SHA1: return SHA1.Create();
				case HASH_TYPE.HTP_SHA2_256: return SHA256.Create();
				case HASH_TYPE.HTP_SHA2_384: return SHA384.Create();
				default: return SHA512.Create();
			}
		}
	}
}
