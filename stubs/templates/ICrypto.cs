// Stand-in for the templates library: the encryption the calling program hands in.
namespace templates;

public interface ICrypto
{
    byte[] Encrypt(string value);
    string Decrypt(byte[] value);
}
