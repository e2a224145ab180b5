/*
 * Base64 salting and Triple DES helper for strings, converted to bytes with a configurable code
 * page. A new instance is unconfigured: ValidateCondition throws ApplicationException until Init
 * or Configure replaces the initial format templates, so one of them must be called before any
 * other member. EncodeWithSalt wraps text in two random 8-character segments and encodes it as
 * Base64, and DecodeWithSalt strips them again. EncryptTripleDes and DecryptTripleDes first call
 * ValidateKeys, then fit the key and IV bytes to the provider's sizes with AdjustByteArray and
 * produce or consume Base64 ciphertext.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

internal sealed class TripleDesCipher {
	private Int32 _codePage;
	private String _templateToNumberString;
	private String _templateToHashString;
	/// <summary>
	/// These two initial values act as markers. ValidateCondition treats a template still equal to
	/// them as unconfigured.
	/// </summary>
	private String _initialNumberTemplate = "D";
	private String _initialHashTemplate = "X58";
	private String _errorMessage = "文字コード変換時にエラーが発生しました。";

	internal TripleDesCipher() {
		// -1 until Init or Configure sets a real code page.
		this._codePage = -1;
		this._templateToNumberString = "D";
		this._templateToHashString = "X58";
	}

	private static Int32 defaultCodePage = 50220;

	internal void Init() {
		this.Configure(defaultCodePage);
	}

	/// <summary>
	/// Switches the number template to hex and the suffix template to "X8". Both now differ from
	/// the markers, so every ValidateCondition check passes.
	/// </summary>
	internal void Configure(Int32 codePage) {
		this._codePage = codePage;
		this._templateToNumberString = "X";
		this._templateToHashString = "X8";
	}

	private Boolean ValidateCondition() {
		return ValidateCondition(false);
	}

	/// <summary>
	/// With checkHash, both templates must have changed; otherwise only the number template is
	/// checked. It never returns false: a failed check throws.
	/// </summary>
	private Boolean ValidateCondition(Boolean checkHash) {
		Boolean result = true;
		if (checkHash) {
			if (_templateToNumberString == _initialNumberTemplate || _templateToHashString == _initialHashTemplate)
				result = false;
		} else {
			if (_templateToNumberString == _initialNumberTemplate)
				result = false;
		}
		if (result == false)
			throw new ApplicationException(_errorMessage);
		return true;
	}


	/// <summary>
	/// Builds salt + orgStr + salt. Each salt is the hex of a random value followed by the suffix
	/// template, padded with '0' or cut to exactly 8 characters. For example, 0x1A2B gives "1A2BX8"
	/// and then "1A2BX800", while 0x7FFFFFFF gives "7FFFFFFFX8" and then "7FFFFFFF". The listed
	/// encoding errors return null.
	/// </summary>
	internal String EncodeWithSalt(String orgStr) {
		this.ValidateCondition(true);
		StringBuilder stringBuilder;
		using (RandomNumberGenerator random01 = RandomNumberGenerator.Create()) {
			Int32 randomValue = NextSaltValue(random01);
			String s = randomValue.ToString(_templateToNumberString) + _templateToHashString;
			s = s.PadRight(8, '0').Substring(0, 8);
			stringBuilder = new StringBuilder(s);
			stringBuilder.Append(orgStr);
			randomValue = NextSaltValue(random01);
			s = randomValue.ToString(_templateToNumberString) + _templateToHashString;
			s = s.PadRight(8, '0').Substring(0, 8);
			stringBuilder.Append(s);
		}
		try {
			Byte[] dt = Encoding.GetEncoding(_codePage).GetBytes(stringBuilder.ToString());
			return Convert.ToBase64String(dt);
		} catch (ArgumentOutOfRangeException) {
			return null;
		} catch (NotSupportedException) {
			return null;
		} catch (ArgumentNullException) {
			return null;
		}
	}

	/// <summary>
	/// Masking off the sign bit keeps the value in 0..Int32.MaxValue. For example, bytes FF FF FF
	/// FF read as -1 become 0x7FFFFFFF.
	/// </summary>
	private static Int32 NextSaltValue(RandomNumberGenerator rng) {
		Byte[] buffer = new Byte[4];
		rng.GetBytes(buffer);
		return BitConverter.ToInt32(buffer, 0) & Int32.MaxValue;
	}

	/// <summary>
	/// Reverses EncodeWithSalt by dropping the first and last 8 characters, so the decoded text
	/// must be at least 16 characters long. Bad Base64 or encoding errors return null, and an empty
	/// decoded string returns String.Empty.
	/// </summary>
	internal String DecodeWithSalt(String base64String) {
		this.ValidateCondition();
		String s = null;
		Byte[] dt;
		try {
			dt = Convert.FromBase64String(base64String);
			s = Encoding.GetEncoding(_codePage).GetString(dt);
		} catch (ArgumentOutOfRangeException) {
			return null;
		} catch (NotSupportedException) {
			return null;
		} catch (ArgumentNullException) {
			return null;
		} catch (System.FormatException) {
			return null;
		}
		if (s == null || s.Length == 0)
			return String.Empty;
		return s.Substring(8, s.Length - 16);
	}

	/// <summary>
	/// Returns null with errString set when ValidateKeys rejects the key or IV. Exceptions are
	/// passed on to the caller, and the streams are closed in finally either way.
	/// </summary>
	internal String EncryptTripleDes(String str, String key, String iv, out String errString) {
		this.ValidateCondition();
		CryptoStream cs = null;
		MemoryStream ms = null;
		errString = String.Empty;
		try {
			// validate key and iv
			if (!this.ValidateKeys(key, iv, out errString))
				return null;

			// encoding values
			Byte[] b1 = Encoding.GetEncoding(_codePage).GetBytes(str);
			Byte[] b2 = Encoding.GetEncoding(_codePage).GetBytes(key);
			Byte[] b3 = Encoding.GetEncoding(_codePage).GetBytes(iv);

			// settings of encryption
			TripleDESCryptoServiceProvider encryption = new TripleDESCryptoServiceProvider();
			// The provider's default sizes are 24 bytes for the key and 8 for the IV. Shorter
			// input is zero-filled at the end, so a 16-byte key gains 8 trailing zero bytes.
			encryption.Key = AdjustByteArray(b2, encryption.Key.Length);
			encryption.IV = AdjustByteArray(b3, encryption.IV.Length);

			// excuting of encryption
			ms = new MemoryStream();
			ICryptoTransform encryptor = encryption.CreateEncryptor();
			cs = new CryptoStream(ms, encryptor, CryptoStreamMode.Write);
			cs.Write(b1, 0, b1.Length);
			// Writes the final padded block. Without it, ToArray would miss the last block of
			// ciphertext.
			cs.FlushFinalBlock();
			Byte[] dt = ms.ToArray();

			return Convert.ToBase64String(dt);
		} catch (CryptographicException excptn) {
			throw excptn;
		} catch (UnauthorizedAccessException excptn) {
			throw excptn;
		} catch (ArgumentNullException excptn) {
			throw excptn;
		} catch (Exception excptn) {
			throw excptn;
		} finally {
			if (cs != null)
				cs.Close();
			if (ms != null)
				ms.Close();
		}
	}

	/// <summary>
	/// Mirrors EncryptTripleDes: the key and IV are fitted the same way, the ciphertext is decoded
	/// from Base64, and the plaintext is read back through the configured code page. A wrong key or
	/// broken padding surfaces as CryptographicException.
	/// </summary>
	internal String DecryptTripleDes(String str, String key, String iv, out String errString) {
		this.ValidateCondition();
		StreamReader sr = null;
		CryptoStream cs = null;
		MemoryStream ms = null;
		errString = String.Empty;
		try {
			// validate key and iv
			if (!this.ValidateKeys(key, iv, out errString))
				return null;

			// encoding values
			Byte[] b2 = Encoding.GetEncoding(_codePage).GetBytes(key);
			Byte[] b3 = Encoding.GetEncoding(_codePage).GetBytes(iv);
			Byte[] b1 = Convert.FromBase64String(str);

			// settings of decryption
			TripleDESCryptoServiceProvider decryption = new TripleDESCryptoServiceProvider();
			decryption.Key = AdjustByteArray(b2, decryption.Key.Length);
			decryption.IV = AdjustByteArray(b3, decryption.IV.Length);

			// excuting of decryption
			ms = new MemoryStream(b1);
			ICryptoTransform deCryptor = decryption.CreateDecryptor();
			cs = new CryptoStream(ms, deCryptor, CryptoStreamMode.Read);
			sr = new StreamReader(cs, Encoding.GetEncoding(_codePage));

			String result = sr.ReadToEnd();
			return result;
		} catch (CryptographicException excptn) {
			throw excptn;
		} catch (UnauthorizedAccessException excptn) {
			throw excptn;
		} catch (ArgumentNullException excptn) {
			throw excptn;
		} catch (Exception excptn) {
			throw excptn;
		} finally {
			// Closes the reader, then the crypto stream, then the memory stream, each only if it
			// was created before any failure.
			if (sr != null)
				sr.Close();
			if (cs != null)
				cs.Close();
			if (ms != null)
				ms.Close();
		}
	}

	/// <summary>
	/// Copies orgArray into the start of a zero-filled array of the requested length, so input
	/// shorter than length is padded with zeros at the end.
	/// </summary>
	private Byte[] AdjustByteArray(Byte[] orgArray, Int32 length) {
		Byte[] result = new Byte[length];
		if (orgArray.Length <= length) {
			for (Int32 i = 0; i < orgArray.Length; i++)
				result[i] = orgArray[i];
			return result;
		}
		return result;
	}

	/// <summary>
	/// Checks run in order, and the first failure sets errString and returns false. The key must be
	/// 16–24 characters and the IV 4–8 characters, counted before encoding. Then the key is
	/// encoded, fitted to the provider size and tested with TripleDES.IsWeakKey. For example, a
	/// 20-character key with a 10-character IV fails the IV check.
	/// </summary>
	internal Boolean ValidateKeys(String key, String iv, out String errString) {
		this.ValidateCondition();
		Boolean result = false;
		errString = String.Empty;
		try {
			if (key.Length < 0x10 || key.Length > 0x18) {
				errString = ErrorMessages.keySizeMessage;
				return result;
			}
			if (iv.Length < 4 || iv.Length > 8) {
				errString = ErrorMessages.ivSizeMessage;
				return result;
			}

			TripleDESCryptoServiceProvider provider = new TripleDESCryptoServiceProvider();
			Byte[] bKey = Encoding.GetEncoding(_codePage).GetBytes(key);
			bKey = AdjustByteArray(bKey, provider.Key.Length);
			if (TripleDES.IsWeakKey(bKey)) {
				errString = ErrorMessages.weakKeyMessage;
				return result;
			}

			result = true;
			return result;
		} catch (CryptographicException excptn) {
			throw excptn;
		} catch (UnauthorizedAccessException excptn) {
			throw excptn;
		} catch (ArgumentNullException excptn) {
			throw excptn;
		} catch (Exception excptn) {
			throw excptn;
		}
	}


	/// <summary>
	/// Messages that ValidateKeys returns through errString.
	/// </summary>
	private sealed class ErrorMessages {
		public ErrorMessages() {
		}

		internal static String keySizeMessage = "キーの長さは、16文字から24文字の範囲内で設定して下さい。";
		internal static String ivSizeMessage = "IVの長さは、4文字から8文字の範囲内で設定して下さい。";
		internal static String weakKeyMessage = "キーとして不適切な値が設定されています。";
	}
}
