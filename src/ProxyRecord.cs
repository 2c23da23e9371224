/*
 * Connection data for one proxy: host, port, authentication type with login and password, and two
 * activity flags.
 */
namespace shared;

public class ProxyRecord
{
    public int ID { get; set; }
    public string Host { get; set; }
    public int Port { get; set; }
    public ProxyAuthType AuthType { get; set; }
    public string Login { get; set; }
    public string Password { get; set; }
    public bool Active { get; set; }
    public bool ActiveAdmin { get; set; }
}
