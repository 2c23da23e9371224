/*
 * Entity for an authorization attempt on a PaySysAccount. It keeps the issued code, its timestamp,
 * the attempt count, type, state and message, plus optional links to a TransferTask and an
 * Exchange. GetView flattens it for output.
 */
using System;
using shared;

namespace shared;

public class AccountAuthAttempt
{
	public static int CodeLength = 3;
	public static int MaxAttemptsCodeEnter = 3;
	public static TimeSpan TimeoutEnterCode = TimeSpan.FromMinutes(20);
	// срок блокировки аккаунта после фейловой попытки авторизации
	public static TimeSpan TimeLockAfterFailAuth = TimeSpan.FromDays(14);
	public int ID { get; set; }

	public int AccountID { get; set; }
	public virtual PaySysAccount Account { get; set; }

	public DateTime Stamp { get; set; }
	public int AuthCode { get; set; }

	public virtual TransferTask Task { get; set; }
	public int? TaskID { get; set; }

	public int AttemptCount { get; set; }

	public AccountAuthTypes Type { get; set; }

	public int? ExchangeID { get; set; }
	public virtual Exchange Exchange { get; set; }
	public AccountAuthStates State { get; set; }
	public string Message { get; set; }

	/// <summary>
	/// Reads through Account, so that navigation must be loaded or this throws. The exchange id
	/// comes from the argument, not from ExchangeID.
	/// </summary>
	public AccountAuthView GetView(int exchangePublicID)
	{
		return new AccountAuthView()
		{
			Account = Account.ID,
			Record = Account.Record,
			SubRecord = Account.SubRecord,
			Authorized = Account.Authorized,
			Exchange = exchangePublicID,
			Task = TaskID,
			Type = Type,
			State = State,
			Message = Message
		};
    }
}
