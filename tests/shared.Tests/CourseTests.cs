/// <summary>
/// Unit tests for course arithmetic and editing: profit against factor with and without
/// commissions, course equality, CourseLine recalculation from one edited figure, and
/// CourseCalcManager's direction and percent fields. Profit and factor are inverse functions of the
/// prices, and the asserts give worked numbers for both. The Calculator helper fixes source
/// rounding at 8 and destination rounding at 2, which FillActualCourse copies into the actual line.
/// </summary>
public class CourseTests
{
    /// <summary>
    /// Builds a price with commissions on a fresh currency, so each test can vary only the figures
    /// it checks.
    /// </summary>
    static CurInfo Info(decimal price, decimal inpayCommission = 0, decimal commission = 0) =>
        new() { Currency = new Currency { AvgInpayCommission = inpayCommission, AvgCommission = commission }, Price = price };

    [Fact]
    public void CourseProfitAndFactor()
    {
        CurInfo source = Info(100), dest = Info(1);

        // Profit is source price over factor times destination price, minus one: 100 / (80 × 1) -
        // 1 = 0.25. FactorByProfit inverts it: 100 / (1 × 1.25) = 80.
        Assert.Equal(0.25m, Course.ProfitByFactor(source, dest, 80));
        Assert.Equal(80m, Course.FactorByProfit(source, dest, 0.25m));
        // A null side or a zero destination price gives -1 instead of throwing or dividing by
        // zero.
        Assert.Equal(-1, Course.ProfitByFactor(null, dest, 80));
        Assert.Equal(-1, Course.ProfitByFactor(source, Info(0), 80));
        // A profit of -1 gives factor 0 instead of dividing by zero.
        Assert.Equal(0, Course.FactorByProfit(source, dest, -1));

        var course = new Course { ID = 1, MinProfit = 0.01m, MinCourse = 1, MaxCourse = 2 };
        // IsEqual compares MinCourse, MaxCourse and MinProfit, and each is checked in the loop
        // below.
        Assert.True(course.IsEqual(course.Clone()));
        Assert.False(course.IsEqual(null));
        foreach (var change in new Action<Course>[] { c => c.MinCourse = 3, c => c.MaxCourse = 3, c => c.MinProfit = 0 })
        {
            var other = course.Clone();
            change(other);
            Assert.False(course.IsEqual(other));
        }
    }

    [Fact]
    public void ProfitAndFactor_CountBothCommissions()
    {
        // The source keeps 1 - 0.25 / 1.25 = 0.8 of its price; the destination costs 1.25 times more.
        CurInfo source = Info(100, inpayCommission: 0.25m), dest = Info(1, commission: 0.25m);

        // Inpay commission shrinks the source to 100 × 0.8 = 80 and commission raises the
        // destination to 1.25, so 80 / (80 × 1.25) - 1 = -0.2.
        Assert.Equal(-0.2m, Course.ProfitByFactor(source, dest, 80));
        Assert.Equal(80m, Course.FactorByProfit(source, dest, -0.2m));
        // An explicit destination price replaces the currency price: 80 / (80 × 0.5 × 1.25) - 1 =
        // 0.6.
        Assert.Equal(0.6m, Course.ProfitByFactor(source, dest, 80, destPrice: 0.5m));
    }

    [Fact]
    public void CourseLineRecalculation()
    {
        // The line takes CourseID as its ID and counts as active with both activity flags set.
        var line = new CourseLine(new ViewActualCourses { CourseID = 4, SumFrom = 100, SumTo = 200, Factor = 2, Active = true, ActiveAdmin = true })
        {
            FromRoundDecimal = 2,
            ToRoundDecimal = 2,
        };
        Assert.Equal(4, line.ID);
        Assert.True(line.Active);
        Assert.True(line.Correct);

        // The edited sum is rounded to FromRoundDecimal, 50.456 to 50.46. SumTo is kept, the
        // factor becomes 200 / 50.46 at 15 digits, and the edit is cleared.
        line.SumFromCalc = 50.456m;
        line.Calc();

        Assert.Equal(50.46m, line.SumFrom);
        Assert.Equal(200m, line.SumTo);
        Assert.Equal(Math.Round(200m / 50.46m, 15), line.Factor);
        Assert.True(line.Check());
        Assert.Null(line.SumFromCalc);
    }

    [Fact]
    public void CourseLineCalc_MovesTheRightFigures()
    {
        CourseLine Line(decimal from, decimal to, decimal factor) => new() { SumFrom = from, SumTo = to, Factor = factor, FromRoundDecimal = 2, ToRoundDecimal = 2 };
        (decimal, decimal, decimal) Calc(CourseLine line, Action<CourseLine> set)
        {
            set(line);
            line.Calc();
            return (line.SumFrom, line.SumTo, line.Factor);
        }

        // A new SumFrom without SumTo takes SumTo from the factor.
        Assert.Equal((10m, 20m, 2m), Calc(Line(0, 0, 2), l => l.SumFromCalc = 10));
        // A new SumTo rederives the factor from SumFrom, or takes SumFrom from the factor.
        Assert.Equal((10m, 30m, 3m), Calc(Line(10, 20, 2), l => l.SumToCalc = 30));
        // With no SumFrom, SumFrom = 10 / 4 = 2.5.
        Assert.Equal((2.5m, 10m, 4m), Calc(Line(0, 0, 4), l => l.SumToCalc = 10));
        // A new factor moves SumTo from SumFrom, or SumFrom from SumTo.
        Assert.Equal((10m, 30m, 3m), Calc(Line(10, 20, 2), l => l.FactorCalc = 3));
        // With no SumFrom, SumFrom = 30 / 4 = 7.5.
        Assert.Equal((7.5m, 30m, 4m), Calc(Line(0, 30, 2), l => l.FactorCalc = 4));

        // Only the first given value applies, a non-positive one touches nothing else, and all are cleared.
        var line = Line(10, 20, 2);
        // SumFromCalc is applied first. Being negative, it sets SumFrom to -5 without moving SumTo
        // or factor, and 99 and 9 are dropped.
        Assert.Equal((-5m, 20m, 2m), Calc(line, l => (l.SumFromCalc, l.SumToCalc, l.FactorCalc) = (-5, 99, 9)));
        Assert.Equal((null, null, null), (line.SumFromCalc, line.SumToCalc, line.FactorCalc));
        Assert.False(line.Check());
        // Correct is false when SumTo does not equal SumFrom × factor: 10 × 3 ≠ 20.
        Assert.False(Line(10, 20, 3).Correct);
    }

    /// <summary>
    /// Only BalanceDirect and rounding differ between test calculators, so each case isolates the
    /// direction rules.
    /// </summary>
    static CourseCalcManager Calculator(BalanceDirects source, BalanceDirects dest) => new()
    {
        Course = new Course { ID = 3 },
        Source = new CourseCurInfo { Info = new CurInfo { Currency = new Currency { BalanceDirect = (int)source, RoundDecimal = 8 } } },
        Dest = new CourseCurInfo { Info = new CurInfo { Currency = new Currency { BalanceDirect = (int)dest, RoundDecimal = 2 } } },
    };

    [Fact]
    public void CourseCalculatorFields()
    {
        var calc = Calculator(BalanceDirects.Buy, BalanceDirects.Norm);
        calc.Actual = new ViewActualCourses { CourseID = 3, Factor = 2, SumFrom = 1, SumTo = 2, Active = true, ActiveAdmin = true };

        // A buying source with a normal destination gives Match.
        Assert.Equal(CourseDirects.Match, calc.Direct);
        // Percent text is divided by 100 and stored in the field for the current direction, Match.
        // An unset direction reads back "0.00".
        calc.SetMinProfit("1.25");
        Assert.Equal(0.0125m, calc.Course.MinProfitDirMatch);
        Assert.Equal("1.25", calc.GetMinProfit());
        Assert.Equal("0.00", calc.GetMinProfit(CourseDirects.Reverse));
        // A comma works as the decimal separator: "2,5" becomes 0.025 and reads back "2.50".
        calc.SetCrossMinProfit("2,5", CourseDirects.Reverse);
        Assert.Equal(0.025m, calc.Course.CrossMinProfitDirReverse);
        Assert.Equal("2.50", calc.GetCrossMinProfit(CourseDirects.Reverse));
        calc.TargetProfitEdit = "3";
        Assert.Equal(0.03m, calc.Course.TargetProfit);
        Assert.Equal("3.00", calc.TargetProfitEdit);

        // FillActualCourse stores its result on the course and takes its rounding from the source
        // and destination currencies.
        var actual = calc.FillActualCourse();
        Assert.Same(actual, calc.Course.Actual);
        Assert.Equal(((byte)8, (byte)2, true), (actual.FromRoundDecimal, actual.ToRoundDecimal, actual.Active));
        Assert.True(actual.Check());

        calc.AddDebug("a");
        calc.AddDebug("b");
        // Each debug note is wrapped in its own paragraph tag, in call order.
        Assert.Equal("<p>a</p><p>b</p>", calc.Debug);
    }

    [Fact]
    public void CourseCalcDirect_AndNeutralMarkups()
    {
        // Direction depends on both balance directs: sale and sale give Reverse, buy and buy give
        // Neutral, normal and sale give Match, normal and buy give Reverse.
        Assert.Equal(CourseDirects.Reverse, Calculator(BalanceDirects.Sale, BalanceDirects.Sale).Direct);
        Assert.Equal(CourseDirects.Neutral, Calculator(BalanceDirects.Buy, BalanceDirects.Buy).Direct);
        Assert.Equal(CourseDirects.Match, Calculator(BalanceDirects.Norm, BalanceDirects.Sale).Direct);
        Assert.Equal(CourseDirects.Reverse, Calculator(BalanceDirects.Norm, BalanceDirects.Buy).Direct);
        // A bare calculator with no currencies is Neutral.
        Assert.Equal(CourseDirects.Neutral, new CourseCalc().Direct);

        var calc = Calculator(BalanceDirects.Norm, BalanceDirects.Norm);
        calc.SetMinProfit("1.5");
        calc.SetCrossMinProfit("0.5");
        // A Neutral direction stores into the plain MinProfit and CrossMinProfit fields.
        Assert.Equal((0.015m, 0.005m), (calc.Course.MinProfit, calc.Course.CrossMinProfit));
        Assert.Equal(("1.50", "0.50"), (calc.GetMinProfit(CourseDirects.Neutral), calc.GetCrossMinProfit()));
        // Text that does not parse sets 0.
        calc.SetMinProfit("abc");
        Assert.Equal(0m, calc.Course.MinProfit);

        // Without a Course, setting the target has no effect and every getter gives "0.00".
        var empty = new CourseCalcManager { TargetProfitEdit = "5" };
        Assert.Equal(("0.00", "0.00"), (empty.TargetProfitEdit, empty.GetMinProfit(CourseDirects.Match)));
    }
}
