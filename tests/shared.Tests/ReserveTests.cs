/// <summary>
/// Tests how a currency's reserve is built from its managed accounts, and how reserve levels map to
/// ReserveState through the currency's balance thresholds. Also covers cost price and flow-weighted
/// profit, the remaining amount and prices of CourseCurInfo, and account limits by type and expiry.
/// Tether and Account build a currency with fixed thresholds and a fully enabled account, and each
/// test switches off single features to see what stops counting. Expected values are chosen so they
/// can be traced: amounts are cut to the pay rounding, and profits are sums weighted by flow.
/// </summary>
public class ReserveTests
{
    /// <summary>
    /// Fixed thresholds used below: MinBalance 100, TargetBalance 500, MaxBalance 1000, OverBalance
    /// 2000, with two pay-rounding decimals and a 10 minimum transfer.
    /// </summary>
    static Currency Tether() => new()
    {
        ID = CurrencyIds.USDTTRC, PaySystemID = PaySystemIds.Tron, PayRoundDecimal = 2, MinSumTransfer = 10, MinSumTransferOut = 10,
        MinBalance = 100, TargetBalance = 500, MaxBalance = 1000, OverBalance = 2000,
    };

    /// <summary>
    /// Builds an account with every in, out and reserve switch on and one balance, so tests only
    /// need to turn off the switch they test.
    /// </summary>
    static PaySysManagedAccount Account(Currency currency, decimal operative, decimal blocked = 0) => new()
    {
        PaySystemID = currency.PaySystemID, Currency = currency, OutActive = true, OutActiveAdmin = true, InActive = true, InActiveAdmin = true,
        BuyReserveUse = true, SellReserveUse = true, Balances = [new Balance { OperativeValue = operative, BlockedValue = blocked }],
    };

    [Fact]
    public void ReserveFromManagedAccounts()
    {
        var currency = Tether();
        currency.ManagedAccounts = [Account(currency, 300.456m, 100), Account(currency, 400)];

        var reserve = new CurrencyReserve(currency, DateTime.Now);

        Assert.Equal((2, 2), (reserve.OutAccounts, reserve.InAccounts));
        // Operative minus blocked is 300.456 - 100 + 400 = 600.456, and Reserve cuts this to two
        // decimals, giving 600.45 rather than rounding up.
        Assert.Equal(600.45m, reserve.Reserve);
        // ReserveAll sums operative values without blocked amounts or rounding: 300.456 + 400.
        Assert.Equal(700.456m, reserve.ReserveAll);
        Assert.Equal(600.456m, reserve.ReserveReceive);
        Assert.Equal(600.456m, reserve.ReserveSend);
        var info = new CurInfo(reserve);
        Assert.Equal(600.45m, info.Reserve);
        Assert.Equal(ReserveState.Enough, info.ReserveState);
        Assert.Equal(ReserveState.Enough, info.ReserveStateSend);

        var map = CourseCurInfo.CreateMap(new() { [CurrencyIds.USDTTRC] = info }, false, 0.5m);
        // Remain takes the given share of Reserve: 600.45 * 0.5 = 300.225.
        Assert.Equal(300.225m, map[CurrencyIds.USDTTRC].Remain);
    }

    [Fact]
    public void Reserve_CountsOnlyUsableAccounts()
    {
        var currency = Tether();
        var deleted = Account(currency, 1000);
        deleted.Deleted = true;
        var otherSystem = Account(currency, 1000);
        otherSystem.PaySystemID = PaySystemIds.Ethereum;
        var outOff = Account(currency, 1000);
        outOff.OutActiveAdmin = false;
        outOff.SellReserveUse = false;
        var tooSmall = Account(currency, 5);
        var overdrawn = Account(currency, 50, 80);
        // Five accounts, each with one reason to be left out of part or all of the reserve.
        currency.ManagedAccounts = [deleted, otherSystem, outOff, tooSmall, overdrawn];
        // The derived currency has no accounts of its own, so its reserve comes from its
        // BaseCurrency, while CurrencyID stays the derived id.
        var derived = new Currency { ID = CurrencyIds.GX_USDT_TRC, BaseCurrencyID = currency.ID, BaseCurrency = currency };

        var reserve = new CurrencyReserve(derived, DateTime.Now);

        Assert.Equal(CurrencyIds.GX_USDT_TRC, reserve.CurrencyID);
        // No account passes every out check: the out switch is off, the 5 is below the 10 minimum,
        // or blocked exceeds operative.
        Assert.Equal(0, reserve.OutAccounts);
        // The deleted account and the one on another pay system are left out, leaving three
        // in-accounts.
        Assert.Equal(3, reserve.InAccounts);
        Assert.Equal(5m, reserve.Reserve);
        Assert.Equal(5m, reserve.ReserveSend);
        // 1055 is 1000 + 5 + 50, the operative values of the three counted accounts.
        Assert.Equal(1055m, reserve.ReserveAll);
        // A currency without accounts, or no currency at all, gives zero rather than throwing.
        Assert.Equal(0, new CurrencyReserve(new Currency(), DateTime.Now).Reserve);
        Assert.Equal(0, new CurrencyReserve(null, DateTime.Now).ReserveAll);
    }

    [Fact]
    public void ReserveState_FollowsTheThresholds()
    {
        var info = new CurInfo { Currency = Tether() };

        // 99 is below MinBalance, 100 reaches Low, and reaching each next threshold moves one
        // state up.
        Assert.Equal(ReserveState.CriticalLow, info.GetReserveState(99));
        Assert.Equal(ReserveState.Low, info.GetReserveState(100));
        Assert.Equal(ReserveState.Enough, info.GetReserveState(500));
        Assert.Equal(ReserveState.Many, info.GetReserveState(1000));
        Assert.Equal(ReserveState.Over, info.GetReserveState(2000));
        // Without a Currency there are no thresholds, so the state is None.
        Assert.Equal(ReserveState.None, new CurInfo().GetReserveState(2000));
        info.Reserve = 2000;
        Assert.Equal(ReserveState.Over, info.ReserveState);
        info.ReserveAll = 50;
        // A ReserveAll of 50 pulls the state down to CriticalLow even though Reserve stays at
        // 2000.
        Assert.Equal(ReserveState.CriticalLow, info.ReserveState);
    }

    [Fact]
    public void Prices_AndWeightedCrossProfit()
    {
        // CostPrice uses HistoryPrice when it is set, even when Price is zero, and falls back to
        // Price otherwise.
        Assert.Equal(90, new CurInfo { Price = 95, HistoryPrice = 90 }.CostPrice);
        Assert.Equal(95, new CurInfo { Price = 95 }.CostPrice);
        Assert.Equal(90, new CurInfo { Price = 0, HistoryPrice = 90 }.CostPrice);

        var flows = new List<CurrencyFlow>
        {
            new() { Sum = 100, Profit = 0.02m, LiderProfit = 0.01m, CoursePosition = 1 },
            new() { Sum = 300, Profit = 0.04m, LiderProfit = 0.03m, CoursePosition = 1 },
            new() { Sum = 600, Profit = 0.5m, LiderProfit = 0.01m, CoursePosition = 2 },
        };
        var info = new CurInfo { OutFlow = flows, InFlow = flows.Take(2).ToList() };
        // Matches the Profit of the position-1 flows weighted by Sum: (100*0.02 + 300*0.04) / 400
        // = 0.035.
        Assert.Equal(0.035m, info.CrossProfit(1));
        // Matches LiderProfit weighted over all three flows: (100*0.01 + 300*0.03 + 600*0.01) /
        // 1000 = 0.016.
        Assert.Equal(0.016m, info.CrossProfit(2));
        Assert.Null(info.CrossProfit(3));
        Assert.Equal(0.035m, info.InCrossProfit(1));
        // Matches LiderProfit weighted over the two in-flows: (100*0.01 + 300*0.03) / 400 = 0.025.
        Assert.Equal(0.025m, info.InCrossProfit(2));
        Assert.Null(new CurInfo().InCrossProfit(1));
    }

    [Fact]
    public void CourseCurInfo_RemainAndPrices()
    {
        var info = new CurInfo { Currency = Tether(), Reserve = 100, ReserveSend = 1000, Price = 95, HistoryPrice = 90, InFlowSum = new CurrencyFlow { Sum = 20 } };

        // With the flag on, Remain adds InFlowSum to Reserve before applying the share: (100 + 20)
        // * 0.9 = 108.
        var course = new CourseCurInfo(info, true, 0.9m);
        Assert.Equal(108m, course.Remain);
        // Both prices follow CostPrice, so HistoryPrice 90 wins over Price 95.
        Assert.Equal((90m, 90m), (course.CalcPrice, course.RealPrice));

        info.ReserveSend = 0;
        info.HistoryPrice = null;
        course = new CourseCurInfo(info, false, 1);
        // With the flag off and share 1, Remain is Reserve alone, 100, and with HistoryPrice null
        // both prices fall back to 95.
        Assert.Equal(100m, course.Remain);
        Assert.Equal((95m, 95m), (course.CalcPrice, course.RealPrice));
    }

    [Fact]
    public void AccountLimits()
    {
        var now = DateTime.Now;
        var account = Account(Tether(), 500.567m);
        // An Outlet limit with 300 remaining that expires an hour from now.
        account.Limits = [new AccountLimit(account, 300) { Setting = new AccountLimitSetting { Type = LimitTypes.Outlet, Amount = 1000 }, Expired = now.AddHours(1) }];

        Assert.Equal(300m, account.OutLimit(now));
        // After expiry the limit is ignored and the free balance is cut to the given 2 decimals:
        // 500.567 becomes 500.56.
        Assert.Equal(500.56m, account.OutLimit(now.AddHours(2), 2));
        // With no limit that applies to incoming funds, InLimit returns AccountLimit.MaxValue.
        Assert.Equal(AccountLimit.MaxValue, account.InLimit(now));
    }

    [Fact]
    public void Limits_ByType()
    {
        var now = DateTime.Now;
        var account = Account(Tether(), 700);
        AccountLimit Limit(LimitTypes type, decimal remain, bool deleted = false) =>
            new(account, remain) { Setting = new AccountLimitSetting { Type = type, Amount = 5000, Deleted = deleted }, Expired = now.AddHours(1) };

        // A Count limit with some remaining, and a deleted Outlet limit, do not cap outgoing
        // funds, so the 700 balance is the limit.
        Assert.Equal(700m, Out(Limit(LimitTypes.Count, 1), Limit(LimitTypes.Outlet, 900, deleted: true)));
        // A CountOut limit with nothing remaining blocks outgoing funds completely.
        Assert.Equal(0m, Out(Limit(LimitTypes.CountOut, 0)));
        // CountIn and Inlet limits apply only to incoming funds.
        Assert.Equal(700m, Out(Limit(LimitTypes.CountIn, 0), Limit(LimitTypes.Inlet, 1)));
        Assert.Equal(0m, In(Limit(LimitTypes.CountIn, 0)));
        // A Balance limit caps incoming funds at its amount minus the current balance: 1000 - 700
        // = 300.
        Assert.Equal(300m, In(Limit(LimitTypes.Balance, 1000), Limit(LimitTypes.Count, 3), Limit(LimitTypes.Outlet, 1)));
        // A Balance limit of 600 is already below the 700 balance, so nothing more may come in.
        Assert.Equal(0m, In(Limit(LimitTypes.Balance, 600)));
        // The smaller of Inlet 250 and OutCloseIn 400 wins.
        Assert.Equal(250m, In(Limit(LimitTypes.Inlet, 250), Limit(LimitTypes.OutCloseIn, 400)));
        Assert.Equal(0m, In(Limit(LimitTypes.OutCloseIn, 9)));

        account.Balances[0].BlockedValue = 800;
        // Blocked 800 exceeds operative 700, so the out limit is zero, not negative.
        Assert.Equal(0m, account.OutLimit(now));

        // Local helpers replace the account's limits and read the limit, so each assertion above
        // sees only its own limits.
        decimal Out(params AccountLimit[] limits) { account.Limits = limits; return account.OutLimit(now); }
        decimal In(params AccountLimit[] limits) { account.Limits = limits; return account.InLimit(now); }
    }
}
