/*
 * Tests how Money picks its currency, formats itself and rounds its rating sum, and how an
 * Exchange ID maps to a public number with a check digit and back. Also covers the Exchange sum
 * and state helpers, Exchange cloning, how ClientAddress and BlackList store IP addresses, and
 * what the CloneData, Copy and Clone methods of several records keep or drop. Assertions use small
 * hand-picked values, so each expected number can be traced by hand.
 */
using System.Net;

public class MoneyAndExchangeTests
{
    [Fact]
    public void MoneyTextAndRatingSum()
    {
        var usdt = new Currency { ID = CurrencyIds.USDTTRC, SmallName = "USDT", RatingRound = 1 };
        // When both an id and a Currency object are given, the object's ID wins, so CurrencyID is
        // USDTTRC rather than BTC.
        var money = new Money(12.5m, CurrencyIds.BTC, usdt);

        Assert.Equal(CurrencyIds.USDTTRC, money.CurrencyID);
        // ToString uses the currency's SmallName when a Currency object exists, and the enum name
        // when it does not.
        Assert.Equal("12.5 USDT", money.ToString());
        Assert.Equal("12.5 BTC", new Money(12.5m, CurrencyIds.BTC).ToString());
        // RatingSum rounds to the currency's RatingRound, so with one decimal 12.46 becomes 12.5.
        Assert.Equal(12.5m, new Money(12.46m, usdt).RatingSum);
        // Without a Currency object 12.346 becomes 12.35, that is, two decimals.
        Assert.Equal(12.35m, new Money(12.346m, CurrencyIds.BTC).RatingSum);
    }

    [Fact]
    public void PublicNumberRoundTrip()
    {
        var exchange = new Exchange { ID = 7 };

        // Exchange ID 7 maps to the public number 4126763, and ClientToBaseID turns it back into
        // 7.
        Assert.Equal(4126763, exchange.PublicID);
        Assert.Equal(7, Exchange.ClientToBaseID(exchange.PublicID));
        // A transfer task's public id is its exchange's public number, a dash, and the task ID.
        Assert.Equal("4126763-5", new TransferTask { ExchangeID = 7, ID = 5 }.PublicID);
    }

    [Fact]
    public void PublicNumber_CheckDigitAndMissingInput()
    {
        // Changing the last digit breaks the check, and ClientToBaseID returns -1, which is
        // distinct from null for missing input.
        Assert.Equal(-1, Exchange.ClientToBaseID(4126764));
        // Id 120 yields a public number ending in zero, and it still round-trips.
        var endsInZero = Exchange.BaseToClientID(120);
        Assert.Equal(0, endsInZero % 10);
        Assert.Equal(120, Exchange.ClientToBaseID(endsInZero));
        Assert.Null(Exchange.ClientToBaseID(null));
        // Zero is treated like missing input and gives null, not -1.
        Assert.Null(Exchange.ClientToBaseID(0));
        Assert.Null(Exchange.BaseToClientID(null));
    }

    [Fact]
    public void ExchangeSumsStateTextAndClone()
    {
        var btc = new Currency { ID = CurrencyIds.BTC, SmallName = "BTC" };
        var exchange = new Exchange
        {
            InSum = new Money(2m, btc),
            OutSum = new Money(100m, CurrencyIds.USDTTRC),
            State = ExchangeStates.Paid,
            ClientAddress = new ClientAddress(IPAddress.Loopback, null, null),
        };

        Assert.Equal(2m, exchange.InSumValue);
        Assert.Equal(CurrencyIds.BTC, exchange.InCurrencyID);
        Assert.Same(btc, exchange.InSum.Currency);
        Assert.Equal(100m, exchange.OutSum.Sum);
        Assert.Equal(CurrencyIds.USDTTRC, exchange.OutCurrencyID);
        Assert.Equal("Оплачен", exchange.StateText);
        // Builds the label of every ExchangeStates value, to check that no two labels are the
        // same.
        var labels = Enum.GetValues<ExchangeStates>().Select(s => new Exchange { State = s }.StateText).ToList();
        Assert.Equal(labels.Count, labels.Distinct().Count());
        // No label equals an enum name, so each defined state has its own text.
        Assert.DoesNotContain(labels, l => Enum.IsDefined(typeof(ExchangeStates), l));
        // A value outside the enum shows as its number.
        Assert.Equal("5", new Exchange { State = (ExchangeStates)5 }.StateText);

        // Clone makes a new ClientAddress, so changing the clone's address cannot alter the
        // original.
        var clone = exchange.Clone();
        Assert.NotSame(exchange.ClientAddress, clone.ClientAddress);
        Assert.Equal("127.0.0.1", clone.ClientAddress.IPAddr);
        Assert.Equal(exchange.InSumValue, clone.InSumValue);
    }

    [Fact]
    public void ClientAddressBytesAndText()
    {
        var address = new ClientAddress(IPAddress.Loopback, [1, 2], 3);

        // An IPv4 address is stored as its four bytes.
        Assert.Equal(new byte[] { 127, 0, 0, 1 }, address.Bytes);
        Assert.Equal("127.0.0.1", address.IPAddr);
        var copy = address.CloneData();
        // CloneData reuses the same Bytes array rather than copying it.
        Assert.Same(address.Bytes, copy.Bytes);
        Assert.Equal((byte)3, copy.UserAgentDelimiter);
        // A default ClientAddress reads back as 0.0.0.0.
        Assert.Equal("0.0.0.0", new ClientAddress().IPAddr);

        var black = new BlackList { IPAddr = "::1" };
        // "::1" parses as IPv6, so IPStore holds 16 bytes.
        Assert.Equal(16, black.IPStore.Length);
        black.IPAddr = "not an address";
        // Text that does not parse leaves the stored address unchanged.
        Assert.Equal("::1", black.IPAddr);
        Assert.Null(new BlackList().IPAddr);
    }

    [Fact]
    public void RecordCopies()
    {
        var statistic = new ExchangeStatistic { ID = 1, Sum = 10, Profit = 2, RefRecordID = 4, SpotOutPricePay = 3, Exchange = new Exchange() };
        // CloneData copies scalar fields such as RefRecordID and SpotOutPricePay but not the
        // Exchange navigation object.
        var statisticCopy = statistic.CloneData();
        Assert.Equal(4, statisticCopy.RefRecordID);
        Assert.Equal(3, statisticCopy.SpotOutPricePay);
        Assert.Null(statisticCopy.Exchange);

        var exchange = new Exchange { ID = 9, State = ExchangeStates.Sending, ClientState = ExchangeClientStates.Processing, ClientStateProgress = 50, StateStamp = DateTime.Today };
        // The state line takes ExchangeID, both states, the progress and StateStamp from the
        // exchange, plus the description text, while ID stays 0.
        var stateLine = new ExchangeStateLine(exchange, "sent").CloneData();
        Assert.Equal((0, 9, ExchangeStates.Sending, ExchangeClientStates.Processing, 50, DateTime.Today, "sent"),
            (stateLine.ID, stateLine.ExchangeID, stateLine.State, stateLine.ClientState, stateLine.ClientStateProgress, stateLine.Stamp, stateLine.StateDescription));

        var contact = new ExchangeContact { ExchangeID = 9, ContactID = 2, Type = ContactType.Phone, Contact = new Contact() }.CloneData();
        Assert.Equal((9, 2, ContactType.Phone), (contact.ExchangeID, contact.ContactID, contact.Type));
        Assert.Null(contact.Contact);
        var blackLink = new ExchangeOutBlackLink { ExchangeID = 9, BlackNoteID = 6 }.CloneData();
        Assert.Equal((9, 6), (blackLink.ExchangeID, blackLink.BlackNoteID));

        var adjustment = new BalanceAdjustment { ID = 5, AccountID = 3, DeltaValue = -7, CurrencyID = CurrencyIds.BTC, ManagerID = 2, PaySystemID = PaySystemIds.Bitcoin };
        var adjustmentCopy = adjustment.CloneData();
        // The copy drops the ID, so it can be stored as a new record, but keeps the other fields,
        // with Delta built from DeltaValue.
        Assert.Equal(0, adjustmentCopy.ID);
        Assert.Equal((3, -7m, CurrencyIds.BTC, 2, PaySystemIds.Bitcoin), (adjustmentCopy.AccountID, adjustmentCopy.Delta.Sum, adjustmentCopy.CurrencyID, adjustmentCopy.ManagerID, adjustmentCopy.PaySystemID));

        var actual = new ViewActualCourses { CourseID = 1, Factor = 2 };
        Assert.Equal(2, actual.Copy().Factor);
        var outerView = new ViewActualOuterCourses { CourseID = 2, Factor = 3 };
        // Copy on a view returns a new instance that carries the same values.
        Assert.NotSame(outerView, outerView.Copy());
        Assert.Equal(3, outerView.Copy().Factor);
        var outer = new OuterCourse { ID = 3, Actual = new OuterCourseLine { Factor = 4 } };
        // OuterCourse.Copy shares its Actual line, while the line's own Clone makes a separate
        // copy.
        Assert.Same(outer.Actual, outer.Copy().Actual);
        Assert.Equal(4, outer.Actual.Clone().Factor);
        Assert.Equal(5, new CurInfo { Price = 5 }.Clone().Price);
        Assert.Equal(6, new CourseCurInfo { Remain = 6 }.Clone().Remain);
        Assert.Equal(7, new CourseCalc { Position = 7 }.Clone().Position);
    }
}
