namespace shared;

public class AmountReserv
{
	public PaySysManagedAccount Account { get; set; }

	/// <summary>
	/// Сумма из аккаунта, за которую можно распоряжаться по текущему счет ~ остаток баланса на счете
	/// </summary>
	public decimal SourceLimit { get; set; }

	/// <summary>
	/// Сумма из аккаунта которая будет расходована (DestSum + Fee)
	/// </summary>
	public decimal SourceSum { get; set; }
	/// <summary>
	/// Сумма, которая получится у адреса назначения
	/// </summary>
	public decimal DestSum { get; set; }
	/// <summary>
	/// Комиссионные, зачитанные с адреса назначения
	/// </summary>
	public decimal? Fee { get; set; }

	public AmountReserv()
	{
	}

	public AmountReserv(decimal amount)
	{
		DestSum = amount;
	}

	public AmountReserv(PaySysManagedAccount account, decimal destSum = 0m, decimal sourceSum = 0m, decimal? fee = null)
	{
		Account = account;
		SourceSum = sourceSum;
		DestSum = destSum;
		Fee = fee;
	}
}
