/*
 * Describes a running browser instance: id, remoting port, proxy, phone number, logging URL,
 * process id, state, start and last-use times, last error and name.
 */
using System;
using templates;

namespace shared;


public class BrowserInfo
{
	public Guid ID { set; get; }

	public int RemotingPort { get; set; }
	public ProxyInfo Proxy { get; set; }
	public string PhoneNumber { get; set; }
	public string LoggingUrl { set; get; }
	public int ProcessID { set; get; }
	public BrowserStates State { set; get; }
	public DateTime Started { set; get; }
	public Result<object> LastError { set; get; }
	public DateTime LastUsed { set; get; }
	public string Name { set; get; }
}
