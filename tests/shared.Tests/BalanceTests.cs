/// <summary>
/// Unit tests for balances and the records built around them: client history lines and their
/// descriptions and deltas, balance arithmetic and copying, operation links, cost calculation
/// figures, accruals and report lines. Each test builds its own objects and checks the derived
/// fields with worked numbers, so the arithmetic of each property can be read straight from the
/// asserts.
/// </summary>
public class BalanceTests
{
    [Fact]
    public void BalanceHistoryLineFromView()
    {
        var stamp = new DateTime(2026, 1, 1, 12, 0, 0, DateTimeKind.Local);
        var view = new BalanceClientView
        {
            Operation = new ObjectLink(ObjectLinkTypes.Transfer, "9"), TransferID = "T-1", TransferSourceAmount = 50, Value = 10,
            CurrencyID = CurrencyIds.BTC, CurSmallName = "BTC", CurRoundDecimal = 8, Stamp = stamp, ExchangeID = 7, ClientID = 3,
        };

        // The history line is built entirely from the view's fields, with no other lookup.
        var line = view.GetHistoryLine();

        Assert.Equal("[11:Transfer:9]", view.LogView);
        // For a Transfer operation, the description is the Russian word for payment followed by
        // TransferID.
        Assert.Equal("Платеж T-1", line.Description);
        // Delta comes from TransferSourceAmount, not from Value. ExchangeID 7 is expected to come
        // out as 4126763, so the line carries a converted number, not the raw ID.
        Assert.Equal((50m, 10m, 3, 4126763), (line.Delta, line.Value, line.ClientID, line.ExchangeID));
        // The local stamp is converted to UTC, not just relabelled.
        Assert.Equal(stamp.ToUniversalTime(), line.Stamp);
        Assert.Equal(DateTimeKind.Utc, line.Stamp.Kind);
        Assert.Equal(("BTC", (byte)8), (line.Currency.SmallName, line.Currency.RoundDecimal));
    }

    [Fact]
    public void HistoryLine_DescriptionAndDelta()
    {
        string Text(ObjectLinkTypes type, TransferTaskTypes? task = null, AccrualTypes? accrual = null) => new BalanceClientView
        {
            OperationType = type, TaskType = task, TaskExtras = "extras", AccrualType = accrual, SetName = "May", ReferralID = 5, ReferralName = "Bob",
        }.Description;

        // Text depends on operation and subtype. A ProfitAccrual task shows TaskExtras, automatic
        // sending shows a fixed text, Salary prefixes SetName, Referrals adds "#ID name",
        // Investing or no accrual type shows SetName alone, and Exchange shows a fixed word.
        Assert.Equal("extras", Text(ObjectLinkTypes.TransferTask, TransferTaskTypes.ProfitAccrual));
        Assert.Equal("Операция вывода", Text(ObjectLinkTypes.TransferTask, TransferTaskTypes.SendingAuto));
        Assert.Equal("Выплата: May", Text(ObjectLinkTypes.AccrualDividend, accrual: AccrualTypes.Salary));
        Assert.Equal("Вознаграждение: #5 Bob", Text(ObjectLinkTypes.AccrualDividend, accrual: AccrualTypes.Referrals));
        Assert.Equal("May", Text(ObjectLinkTypes.AccrualDividend, accrual: AccrualTypes.Investing));
        Assert.Equal("May", Text(ObjectLinkTypes.AccrualDividend));
        Assert.Equal("Выплата", Text(ObjectLinkTypes.Exchange));

        // Delta falls back in order: a zero transfer amount takes WithdrawSum as negative 5, a
        // positive DividendSum counts as it is, and a negative DividendSum gives 0.
        Assert.Equal(-5m, new BalanceClientView { TransferSourceAmount = 0, WithdrawSum = 5 }.Delta);
        Assert.Equal(7m, new BalanceClientView { DividendSum = 7 }.Delta);
        Assert.Equal(0m, new BalanceClientView { DividendSum = -7 }.Delta);
    }

    [Fact]
    public void Balances()
    {
        var balance = new Balance { ID = 1, CurrencyID = CurrencyIds.BTC, OperativeValue = 100, BlockedValue = 30, Stamp = DateTime.Today };

        // Free is operative minus blocked: 100 - 30 = 70.
        Assert.Equal(70m, balance.Free.Sum);
        Assert.Null(balance.Readed);
        balance.Readed = new Money(5, CurrencyIds.BTC);
        // Assigning null after a value is ignored, so the earlier 5 stays.
        balance.Readed = null;
        Assert.Equal(5m, balance.Readed.Sum);
        // The Operative setter writes both the sum and the currency ID, switching the balance to
        // ETH.
        balance.Operative = new Money(120, new Currency { ID = CurrencyIds.ETH });
        Assert.Equal((120m, CurrencyIds.ETH), (balance.OperativeValue, balance.CurrencyID));

        var copy = balance.CloneData(new Balance());
        // CloneData copies the ID, currency and the three values but leaves Stamp at its default.
        Assert.Equal((1, CurrencyIds.ETH, 120m, 30m, 5m, default(DateTime)), (copy.ID, copy.CurrencyID, copy.OperativeValue, copy.BlockedValue, copy.ReadedValue, copy.Stamp));
        var delta = new BalanceDelta(balance) { OperativeValue = 150, BlockedValue = 10 };
        // Each delta is this value minus the given balance's: 150 - 100 = 50, 10 - 30 = -20, and 5
        // - 0 = 5 for the readed value copied from balance.
        delta.Calc(new Balance { OperativeValue = 100, BlockedValue = 30 });
        Assert.Equal((50m, -20m, 5m), (delta.OperativeDelta, delta.BlockedDelta, delta.ReadedDelta));

        var client = new BalanceClientBase { Operation = new ObjectLink(ObjectLinkTypes.Exchange, "42") };
        // OperationId is parsed from the link's ID text. A non-numeric ID "x" keeps the old 42
        // while the type still changes, and null resets both.
        Assert.Equal((42, ObjectLinkTypes.Exchange), (client.OperationId, client.OperationType));
        Assert.Equal("[12:Exchange:42]", client.Operation.LogView);
        client.Operation = new ObjectLink(ObjectLinkTypes.Transfer, "x");
        Assert.Equal((42, ObjectLinkTypes.Transfer), (client.OperationId, client.OperationType));
        client.Operation = null;
        Assert.Equal((0, ObjectLinkTypes.Unknown), (client.OperationId, client.OperationType));
    }

    [Fact]
    public void CostCalculationFigures()
    {
        var calc = new CostCalculation { Cost = new Money(80, CurrencyIds.USDTTRC), Profit = new Money(20, CurrencyIds.USDTTRC), End = DateTime.Today };

        // Profit percent is taken of the stream Cost + Profit: 20 / (80 + 20) = 20%. BalanceChange
        // is the profit, and Stamp is End.
        Assert.Equal(20m, calc.ProfitPercept);
        Assert.Equal(100m, calc.Stream.Sum);
        Assert.Equal(20m, calc.BalanceChange.Sum);
        Assert.Equal(DateTime.Today, calc.Stamp);
        // A negative profit is not added to the stream, so it stays at the cost of 80 rather than
        // 50.
        calc.ProfitValue = -30;
        Assert.Equal(80m, calc.Stream.Sum);
        // Empty figures give a zero percent instead of a division by zero.
        Assert.Equal(0m, new CostCalculation().ProfitPercept);

        // The exchange link wins when both IDs are set; the adjustment is used only without an
        // exchange.
        Assert.Equal("[12:Exchange:5]", new CostCalculationLine { ExchangeID = 5, BalanceAdjustmentID = 6 }.OperationLink.LogView);
        Assert.Equal("[17:BalanceAdjustment:6]", new CostCalculationLine { BalanceAdjustmentID = 6 }.OperationLink.LogView);

        var balance = new CostBalance { Link = new ObjectLink(ObjectLinkTypes.AccrualDividend, "3"), Balance = new Money(50, CurrencyIds.BTC), Change = new Money(-5, CurrencyIds.BTC) };
        // StringID holds the same leading number and ID as LogView, joined by a colon and without
        // the type name.
        Assert.Equal(("23:3", "[23:AccrualDividend:3]", 50m, -5m), (balance.StringID, balance.LogView, balance.BalanceValue, balance.ChangeValue));
    }

    [Fact]
    public void Accruals()
    {
        var setting = new AccrualDividendSetting { ID = 2, CurrencyID = CurrencyIds.BTC, OwnerID = 4, Type = AccrualTypes.Salary, Description = "May" };
        var before = DateTime.Now;

        // The constructor copies the setting's ID into SetsID with its owner, currency, type and
        // description, starts in Created, and stamps the current time unless a time is given.
        var accrual = new AccrualDividend(setting) { Sum = 15 };

        Assert.InRange(accrual.Stamp, before, DateTime.Now);
        Assert.Equal((2, 4, CurrencyIds.BTC, AccrualTypes.Salary, "May", DocStates.Created), (accrual.SetsID, accrual.OwnerID, accrual.CurrencyID, accrual.Type, accrual.Description, accrual.State));
        // The accrual's balance change is its sum negated.
        Assert.Equal(-15m, accrual.BalanceChange.Sum);
        Assert.Equal(DateTime.Today, new AccrualDividend(setting, DateTime.Today).Stamp);

        // The line keeps a reference to its accrual, takes receiver, type and currency from the
        // setting line, and starts with a zero sum.
        var line = new AccrualDividendLine(accrual, new AccrualDividendSettingLine { ReceiverID = 8, Type = AccrualLineTypes.Percept, CurrencyID = CurrencyIds.ETH });
        Assert.Same(accrual, line.AccrualDividend);
        Assert.Equal((8, AccrualLineTypes.Percept, CurrencyIds.ETH, 0m), (line.ReceiverID, line.Type, line.CurrencyID, line.Sum));
    }

    [Fact]
    public void ReportLinesFromDailyCache()
    {
        // The copy constructor carries over every figure set on the source cache.
        var cache = new ReportByDaysCache(new ReportByDaysCache
        {
            TimeStart = DateTime.Today, TimeEnd = DateTime.Today.AddDays(1), Balance = 1000, ClientBalance = 700, Clients = 3, Exchanges = 4, ExchangeSum = 50, ExchangeProfit = 9, SalarySum = 2,
        });

        var line = new InvestReportLine(cache);

        Assert.Equal(9m, cache.ExchangeProfit);
        Assert.Equal((DateTime.Today, 3, 4, 50m, 2m, 0m), (line.Begin, line.Clients, line.Exchanges, line.ExchangeSum, line.SalarySum, line.WithdrawSum));
        // BalanceFree is balance minus client balance: 1000 - 700 = 300. WithdrawSum is 0 because
        // the cache sets none.
        Assert.Equal(300m, line.BalanceFree);
    }
}
