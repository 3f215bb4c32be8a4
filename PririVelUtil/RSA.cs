/*
 * Wraps RSACryptoServiceProvider for key creation and string encryption. CreateKeys exports a
 * fresh key pair as XML; Encrypt loads the public-key XML, encrypts the UTF-8 bytes with PKCS#1
 * v1.5 padding and returns Base64, and Decrypt reverses each step with the private-key XML.
 */
#region Using Directives

using System;
using System.Text;
using System.Security.Cryptography;

#endregion

namespace PririVel.Util {
	/// <summary>
	/// RSA暗号処理を行うクラスです。
	/// </summary>
	public class RSA {

		/// <summary>
		/// 公開鍵および、秘密鍵を生成します
		/// </summary>
		/// <param name="publicKey">生成された公開鍵が格納されます</param>
		/// <param name="privateKey">生成された秘密鍵が格納されます</param>
		public static void CreateKeys(out string publicKey, out string privateKey) {
			using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider()) {
				publicKey = rsa.ToXmlString(false);
				privateKey = rsa.ToXmlString(true);
			}
		}

		/// <summary>
		/// 文字列を暗号化します
		/// </summary>
		/// <param name="str">暗号化するべき文字列</param>
		/// <param name="key">公開鍵の値</param>
		/// <returns>暗号化された文字列</returns>
		public static string Encrypt(string str, string key) {
			using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider()) {
				rsa.FromXmlString(key);

				byte[] plain = Encoding.UTF8.GetBytes(str);
				// The whole input is encrypted as one block, so its UTF-8 length must not exceed
				// the key size in bytes minus 11; a 1024-bit key allows 117 bytes, and longer
				// input throws.
				byte[] secret = rsa.Encrypt(plain, false);

				return Convert.ToBase64String(secret);
			}
		}

		/// <summary>
		/// 文字列を復号します
		/// </summary>
		/// <param name="str">復号するべき文字列</param>
		/// <param name="key">秘密鍵の値</param>
		/// <returns>復号された文字列</returns>
		public static string Decrypt(string str, string key) {
			using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider()) {
				rsa.FromXmlString(key);

				byte[] secret = Convert.FromBase64String(str);
				byte[] plain = rsa.Decrypt(secret, false);

				return Encoding.UTF8.GetString(plain);
			}
		}

	}
}
