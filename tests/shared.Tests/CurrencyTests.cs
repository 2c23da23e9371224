/// <summary>
/// Unit tests for currency settings and lookups: comparing and copying currencies and payment
/// systems, the JSON-backed account regex lines, sum formatting, the client view of a currency,
/// card scheme detection by number, and the aggregator code maps. The tests only read shared static
/// maps and never change them, so they are independent of each other.
/// </summary>
public class CurrencyTests
{
    [Fact]
    public void CurrencySettingsCompareAndCopy()
    {
        var currency = new Currency
        {
            ID = CurrencyIds.ETH, Name = "Ether", SmallName = "ETH", RoundDecimal = 4, MinBalance = 1, ReserveCorrection = 2,
            AccountRegexStorage = "[]", AdminName = "eth", ConcurrentID = CurrencyIds.BTC, Deleted = true,
        };
        // CloneData copies the ID as well as the settings.
        var clone = currency.CloneData();

        Assert.Equal(CurrencyIds.ETH, clone.ID);
        Assert.True(currency.EqualData(clone));
        // Comparing with null gives false rather than throwing.
        Assert.False(currency.EqualData((Currency)null));
        // One changed field at each level of the chain: Currency, CurrencyFlat, CurrencyBase, named and plain reference.
        foreach (var change in new Action<Currency>[] { c => c.AdminName = "x", c => c.ReserveCorrection = 5, c => c.SmallName = "E", c => c.Name = "E", c => c.Deleted = false })
        {
            var other = currency.CloneData();
            change(other);
            Assert.False(currency.EqualData(other));
        }

        var paySystem = new PaySysInfo { ID = PaySystemIds.Ethereum, Name = "Ethereum", CssClass = "eth", BaseID = PaySystemIds.Crypts };
        var payClone = new PaySysInfo();
        // This overload fills the given object instead of returning a new one.
        paySystem.CloneData(payClone);
        Assert.Equal(PaySystemIds.Ethereum, payClone.ID);
        Assert.True(paySystem.EqualData(payClone));
        payClone.BaseID = null;
        Assert.False(paySystem.EqualData(payClone));
    }

    [Fact]
    public void RegexLinesAndFormatSum()
    {
        var currency = new Currency { RoundDecimal = 2 };

        // A fresh currency has no lines and stores an empty JSON array.
        Assert.Empty(currency.RegexLines);
        Assert.Equal("[]", currency.AccountRegexStorage);
        // Setting the lines writes them into AccountRegexStorage as JSON.
        currency.RegexLines = [new AccountRegexLine(), new AccountRegexLine { Title = "Карта" }];
        Assert.Contains("Карта", currency.AccountRegexStorage);
        var lines = currency.RegexLines;
        // The line with neither title nor description reads back with default Russian texts, while
        // the line with a title keeps its null description.
        Assert.Equal("Счет получатель", lines[0].Title);
        Assert.Equal("Укажите счет на который будут переведены средства", lines[0].Desc);
        Assert.Equal("Карта", lines[1].Title);
        Assert.Null(lines[1].Desc);

        // Sums are rounded to RoundDecimal and trailing zeros are dropped: 12.5 stays, 12 shows no
        // decimals, and 12.349 rounds up to 12.35.
        Assert.Equal("12.5", currency.FormatSum(12.5m));
        Assert.Equal("12", currency.FormatSum(12m));
        Assert.Equal("12.35", currency.FormatSum(12.349m));
    }

    [Fact]
    public void CurrencyViewForClients()
    {
        var currency = new Currency
        {
            ID = CurrencyIds.SberRUB, PaySystemID = PaySystemIds.CARD_RUSSIA, Name = "Sber", SmallName = "RUB", Type = CurrencyTypes.Fiat,
            MaxOneTransferSumOut = 5000, ClientBase = 90, PayRoundDecimal = 2,
            PaySystem = new PaySysInfo { SmallName = "Card", LongName = "Bank card", Name = "card", CssClass = "card", NeedSpecifyPayer = true },
        };
        // The view copies the payment system's names and its NeedSpecifyPayer flag alongside the
        // currency's own limits.
        var view = new CurrencyView(currency);

        Assert.Equal((int)CurrencyIds.SberRUB, view.ID);
        Assert.Equal((int)PaySystemIds.CARD_RUSSIA, view.PaySystemID);
        Assert.Equal(("Card", "Bank card", "card", "card", true), (view.PaySysSmallName, view.PaySysLongName, view.PaySysName, view.PaySysCssClass, view.NeedSpecifyPayer));
        Assert.Equal((CurrencyTypes.Fiat, "Sber", 5000m, 90m, (byte)2), (view.Type, view.Name, view.MaxOneTransferSumOut, view.ClientBase, view.PayRoundDecimal));
        Assert.Empty(view.RegexLines);

        // A currency without a payment system gives null names and false rather than throwing.
        var bare = new CurrencyView(new Currency());
        Assert.Equal((null, null, null, null, false), (bare.PaySysSmallName, bare.PaySysLongName, bare.PaySysName, bare.PaySysCssClass, bare.NeedSpecifyPayer));
    }

    [Fact]
    public void CardScheme()
    {
        // The scheme is read from the card number's leading digits.
        Assert.Equal(CardTypes.MIR, CardCheckInfo.GetType("2202123412341234"));
        Assert.Equal(CardTypes.Visa, CardCheckInfo.GetType("4111111111111111"));
        Assert.Equal(CardTypes.MasterCard, CardCheckInfo.GetType("2221000000000009"));
        Assert.Equal(CardTypes.MasterCard, CardCheckInfo.GetType("5500000000000004"));
        Assert.Equal(CardTypes.Maestro, CardCheckInfo.GetType("6759649826438453"));
        Assert.Equal(CardTypes.None, CardCheckInfo.GetType("2205000000000000"));
        Assert.Equal(CardTypes.None, CardCheckInfo.GetType("5501000000000000"));
        // A three-digit string gives None.
        Assert.Equal(CardTypes.None, CardCheckInfo.GetType("411"));
    }

    [Fact]
    public void AggregatorCodes()
    {
        // Names maps currencies to aggregator codes, and Currencies maps codes back.
        Assert.Equal("BTC", CurBestchangeMap.Names[CurrencyIds.BTC]);
        Assert.Equal(CurrencyIds.BTC, CurBestchangeMap.Currencies["BTC"]);
        Assert.Equal(CurrencyIds.P2P_SBER_RUB, CurBestchangeMap.Currencies["P2SBERRUB"]);
        Assert.Equal("RUB", CurBestchangeMap.NCurrencyMap[CurrencyIds.SberRUB]);
        // The reverse map holds one entry fewer than Names, so the two are not an exact one-to-one
        // inverse.
        Assert.Equal(CurBestchangeMap.Names.Count - 1, CurBestchangeMap.Currencies.Count);
    }
}
