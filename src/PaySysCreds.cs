/*
 * Payment-system credentials: the head carries the system, credential type and contact data.
 * PaySysCredsEdit holds login, password and token as plain strings, and PaySysCreds keeps them as
 * byte arrays. The process-wide Crypto instance encrypts those arrays for the credential types
 * that call for it; when it is null, everything is stored as plain UTF-8.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;
using templates;

namespace shared;
public  class PaySysCredsHead : ReferenceNamedObject<int>
{
	[NotMapped]
	public override ObjectLinkTypes TypeId => ObjectLinkTypes.PaySysCreds;

	public PaySystemIds PaySystemID { get; set; }

	[JsonIgnore]
	public virtual PaySysInfo PaySystem { get; set; }

	public CredTypes CredType { get; set; }
	
	public string Phone { get; set; }

	public string Email { get; set; }
}

public class PaySysCredsEdit : PaySysCredsHead
{
	public string Login { get; set; }

	public string Password { get; set; }
	
	public string Token { get; set; }
}

public class PaySysCreds : PaySysCredsHead
{
	public static ICrypto Crypto = null;

	[MaxLength(256), JsonIgnore]
	public byte[] LoginStorage { get; set; }

	[MaxLength(1024), JsonIgnore]
	public byte[] PasswordStorage { get; set; }

	[MaxLength(4096), JsonIgnore]
	public byte[] TokenStorage { get; set; }

	protected string decrypt(byte[] storage, ICrypto crypto)
	{
		if (storage == null) storage = new byte[0];
		if (crypto == null)
			return Encoding.UTF8.GetString(storage);
		return crypto.Decrypt(storage);
	}

	/// <summary>
	/// Null becomes an empty array before any crypto, so with no crypto a null value reads back as
	/// an empty string.
	/// </summary>
	protected byte[] encrypt(string value, ICrypto crypto)
	{
		if (value == null) return new byte[0];
		if (crypto == null)
			return Encoding.UTF8.GetBytes(value);
		return crypto.Encrypt(value);
	}

	/// <summary>
	/// Only CryptLogin_CryptPassword encrypts the login. Each getter and setter reads CredType at
	/// call time, so set CredType before the values; changing it later makes stored bytes read
	/// under the other scheme.
	/// </summary>
	[NotMapped]
	public string Login
	{
		get
		{
		    bool cryptLogin = CredType == CredTypes.CryptLogin_CryptPassword;
		    return cryptLogin ? decrypt(LoginStorage, Crypto) : decrypt(LoginStorage, null);
		}
		set 
		{ 
		    bool cryptLogin = CredType == CredTypes.CryptLogin_CryptPassword;
		    LoginStorage = cryptLogin ? encrypt(value, Crypto) : encrypt(value, null);
		}
   }

	[NotMapped]
	public string Password
	{
		// Password and Token are encrypted under both ClearLogin_CryptPassword and
		// CryptLogin_CryptPassword.
		get
		{
		    if (CredType == CredTypes.ClearLogin_CryptPassword || CredType == CredTypes.CryptLogin_CryptPassword) return decrypt(PasswordStorage, Crypto);
		    return decrypt(PasswordStorage, null);
		}
		set 
		{ 
		    if (CredType == CredTypes.ClearLogin_CryptPassword || CredType == CredTypes.CryptLogin_CryptPassword) PasswordStorage = encrypt(value, Crypto);
		    else PasswordStorage = encrypt(value, null);
		}
	}

	[NotMapped]
	public string Token
	{
		get
		{
		    if (CredType == CredTypes.ClearLogin_CryptPassword || CredType == CredTypes.CryptLogin_CryptPassword) return decrypt(TokenStorage, Crypto);
		    return decrypt(TokenStorage, null);
		}
		set 
		{ 
		    if (CredType == CredTypes.ClearLogin_CryptPassword || CredType == CredTypes.CryptLogin_CryptPassword) TokenStorage = encrypt(value, Crypto);
		    else TokenStorage = encrypt(value, null);
		}
	}

	/// <summary>
	/// Sets the password and token storage to empty arrays and keeps the login.
	/// </summary>
	public void CutSecrets()
    {
		Password = null;
		Token = null;
	}
}
