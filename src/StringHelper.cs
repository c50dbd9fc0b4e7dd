/*
 * Text helpers: the part between two markers, and RSA encryption whose key pair persists in the
 * key container named by key, the ciphertext as Base64.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Obsalin
{
	public static class StringHelper
	{
		/// <summary>
		/// The text between the first start and the first end after it; "" when either is missing.
		/// </summary>
		public static string GetBetween(string text, string start, string end)
		{
			int from = text.IndexOf(start, StringComparison.Ordinal);
			int to = from < 0 ? -1 : text.IndexOf(end, from + start.Length, StringComparison.Ordinal);
			return to < 0 ? "" : text.Substring(from + start.Length, to - from - start.Length);
		}

		public static string EncryptRSA(this string text, string key)
		{
			using (var rsa = Rsa(key))
				return Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes(text), false));
		}

		public static string DecryptRSA(this string text, string key)
		{
			using (var rsa = Rsa(key))
				return Encoding.UTF8.GetString(rsa.Decrypt(Convert.FromBase64String(text), false));
		}

		static RSACryptoServiceProvider Rsa(string key) =>
			new RSACryptoServiceProvider(new CspParameters { KeyContainerName = key }) { PersistKeyInCsp = true };
	}
}
