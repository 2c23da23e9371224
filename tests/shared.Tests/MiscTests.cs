/// <summary>
/// Checks the display labels of several enums, and the object links that tie mail, notifications,
/// logging and settings to a domain object. Also checks report and parameter defaults, the timing
/// of named steps, the loader statistic text, and the reflection helpers that classify types and
/// follow dotted property paths. Each test builds plain objects and asserts on the properties or
/// helper results. ReportParameter.Setted, the Link and LinkId setters, and StepStatistic's naming
/// of unnamed steps are the least obvious rules covered.
/// </summary>
public class MiscTests
{
    [Fact]
    public void Labels()
    {
        Assert.Equal("Отправка выполнена", TransferTaskStates.OutFinishedSuccess.ToText());
        Assert.Equal("Ошибка", TransferTaskStates.Unknown.ToText());
        Assert.Equal("Template", TransferTaskStates.Template.ToText());
        Assert.Equal("за обмен", ReferralTypes.Exchange.ToText());
        // ReferralTypes.Unknowk has no label and gives an empty string, while
        // TransferTaskStates.Template, just above, gives its own name.
        Assert.Equal("", ReferralTypes.Unknowk.ToText());
        Assert.Equal("Дивиденды инвесторам", AccrualTypes.Investing.ToText());
        Assert.Equal("Не выбран", AccrualTypes.None.ToText());
    }

    [Fact]
    public void ObjectLinks()
    {
        var exchange = new Exchange { ID = 42 };
        var link = exchange.Link;

        // An Exchange and its Link give the same LogView, and StringID and LinkId are both the ID
        // written as text.
        Assert.Equal(("[12:Exchange:42]", "42"), (exchange.LogView, exchange.StringID));
        Assert.Equal(("[12:Exchange:42]", "42"), (link.LogView, link.LinkId));
        Assert.Same(exchange, link.Object);
        // A Referral's LogView ends with its Name after the ID.
        Assert.Equal("[8:Referral:7:Main]", new Referral { ID = 7, Name = "Main" }.LogView);

        var mail = new EmailMessage { Link = link };
        // Setting Link also sets LinkType and LinkId, so the mail keeps the type and id without
        // holding the object.
        Assert.Equal((ObjectLinkTypes.Exchange, "42"), (mail.LinkType, mail.Link.LinkId));
        mail.Link = null;
        // Assigning null clears Link, LinkType and LinkId together.
        Assert.Equal((null, null, null), (mail.Link, mail.LinkType, mail.LinkId));
        var note = new Notification { Tag = link };
        Assert.Equal("[12:Exchange:42]", note.Tag.LogView);
        note.Tag = null;
        Assert.Equal((null, null), (note.Tag, note.LinkId));
        // A LinkId alone does not rebuild the Tag, because no object is known, so Tag stays null.
        Assert.Null(new Notification { LinkId = "42" }.Tag);

        Assert.Equal("[12:Exchange:42]", new LoggingLink { Link = link }.Link.LogView);
        Assert.Equal("[12:Exchange:42]", new TagObject { Link = link }.Link.LogView);
        Assert.Equal("[12:Exchange:42]", new Settings { Context = link }.Context.LogView);
        // Settings.DefaultContext gives the LogView of an unknown link with an empty id.
        Assert.Equal("[0:Unknown:]", new Settings { Context = Settings.DefaultContext }.Context.LogView);
    }

    [Fact]
    public void Reports()
    {
        IReport report = new Report();
        // Parameters stays null until InitParameters creates the list.
        Assert.Null(report.Parameters);
        report.InitParameters();
        Assert.Empty(report.Parameters);
        // The base Report generates successfully and produces no columns and no rows.
        Assert.True(report.Generate());
        Assert.Equal((0, 0), (report.Cols.Count, report.Rows.Count));
        Assert.Equal(["Administrators", "Managers"], report.Roles);
        var given = new List<ReportParameter> { new() };
        // A list passed to the constructor is kept as the same instance, while null is replaced by
        // an empty list.
        Assert.Same(given, new Report(given).Parameters);
        Assert.Empty(new Report(null).Parameters);

        // A blank string and DateTimeOffset.MinValue do not count as values, so this parameter is
        // not yet Setted.
        var parameter = new ReportParameter { StringValue = " ", TimeValue = DateTimeOffset.MinValue };
        Assert.False(parameter.Setted);
        // Any IntValue counts, even zero.
        parameter.IntValue = 0;
        Assert.True(parameter.Setted);
        // Each setter here makes a fresh parameter Setted, including the zero decimal and the
        // false boolean.
        foreach (var set in new Action<ReportParameter>[] { p => p.StringValue = "a", p => p.TimeValueEdit = DateTime.Today, p => p.DecimalValue = 0, p => p.BoolValue = false })
        {
            var other = new ReportParameter();
            set(other);
            Assert.True(other.Setted);
        }

        var row = new ReportRow();
        // Add returns the cell it appends, so calls can be chained.
        var cell = row.Add(new ReportCell { Text = "a" });
        Assert.Same(cell, Assert.Single(row.Cells));
    }

    [Fact]
    public void StepTiming()
    {
        var statistic = new StepStatistic();
        statistic.Start();
        Thread.Sleep(20);
        statistic.Step("load");
        // An unnamed step is named by its position, so the second step here becomes "2".
        statistic.Step();

        Assert.True(statistic.StepTime("load") >= TimeSpan.FromMilliseconds(20));
        // A step that was never recorded returns null rather than a zero TimeSpan.
        Assert.NotNull(statistic.StepTime("2"));
        Assert.Null(statistic.StepTime("parse"));
        // AllTime is the sum of the recorded steps.
        Assert.Equal(statistic.StepTime("load") + statistic.StepTime("2"), statistic.AllTime);
        Assert.Contains("\"load\"", statistic.StepsToString());
        // A statistic that was never started has no total, so AllTime is null.
        Assert.Null(new StepStatistic().AllTime);

        var loader = new CourseLoaderStatistic { LoadDelay = 0.5, LoadPeriod = 2, WaitCalc = 1.25, Skips = 1, Loads = 4, LastDelay = 0.1, LastPeriod = 3, AverageTimeLoad = 1500 };
        // Values are formatted with three decimals and joined with " / ", so 0.5, 2 and 1.25
        // become "0.500 / 2.000 / 1.250".
        Assert.Equal(("0.500 / 2.000 / 1.250", "1 / 4", "0.100 / 3.000"), (loader.DelayPeriodWaitCalc, loader.SkipLoads, loader.LastDelayPeriod));
        // AverageTimeLoad is in milliseconds, so 1500 becomes 1.5 seconds.
        Assert.Equal(TimeSpan.FromSeconds(1.5), loader.AverageLoad);
    }

    [Fact]
    public void ReflectionHelpers()
    {
        Assert.True(typeof(int?).IsNumeric());
        Assert.False(typeof(char).IsNumeric());
        Assert.True(typeof(string).IsString());
        Assert.True(typeof(DateTime?).IsDateTime());
        Assert.True(typeof(bool?).IsBoolean());
        // Only the entity class Currency counts as a domain class; a string, an enum and an int do
        // not.
        Assert.Equal((true, false, false, false), (typeof(Currency).IsDomainClass(), typeof(string).IsDomainClass(), typeof(CurrencyIds).IsDomainClass(), typeof(int).IsDomainClass()));

        var money = new Money(1, new Currency { SmallName = "USDT" });
        // The dotted path is split into one PropertyInfo per segment, starting from Money's own
        // type.
        var path = money.GetPropertyPath("Currency.SmallName");
        Assert.Equal(["Currency", "SmallName"], path.Select(p => p.Name));
        Assert.Equal("USDT", money.GetPropertyPathValue(path));
        // Money built from an id alone has no Currency object, so following the path stops early
        // and returns null.
        Assert.Null(new Money(1, CurrencyIds.BTC).GetPropertyPathValue(path));
    }
}
