/*
 * Proxy host, port and login credentials.
 */
namespace shared;

public class ProxyInfo
{
	public string Host { get; set; }
	public int Port { get; set; }
	public string Login { get; set; }
	public string Password { get; set; }
}
