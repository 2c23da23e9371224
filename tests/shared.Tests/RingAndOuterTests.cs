/*
 * Tests CourseRing, which chains currencies into a cycle of courses and computes its profit and
 * the size of the flows along it. It also tests how ViewActualOuterCourses turns a competitor's
 * course into amounts and marks outlying top offers as blacked. Rings read their factors from a
 * dictionary keyed by currency pair, and each call to Update recalculates profit, activity and age
 * from the current courses and flows. Larger rings are linked to smaller inner rings through
 * LinkParts, and an inner ring that earns at least as much turns the larger one off.
 */
using Courses = System.Collections.Generic.Dictionary<(shared.CurrencyIds, shared.CurrencyIds), System.Collections.Generic.List<shared.OuterCourse>>;

public class RingAndOuterTests
{
    /// <summary>
    /// A currency whose only in-flow goes to the next currency in the ring, with a price of 1.
    /// </summary>
    static CurInfo Info(CurrencyIds id, CurrencyIds flowTo, decimal flow) =>
        new() { Currency = new Currency { ID = id }, Price = 1, InFlow = [new CurrencyFlow { OutCurrencyID = flowTo, Sum = flow }] };

    /// <summary>
    /// A single outer course with one factor and position, at position 1 unless given.
    /// </summary>
    static List<OuterCourse> Step(decimal factor, byte position = 1) =>
        [new OuterCourse { From = new Currency(), Actual = new OuterCourseLine { Factor = factor, Position = position } }];

    [Fact]
    public void TwoStepRing()
    {
        var ring = new CourseRing(Info(CurrencyIds.BTC, CurrencyIds.ETH, 100), Info(CurrencyIds.ETH, CurrencyIds.BTC, 50));

        // The courses dictionary is keyed by (from, to) pair, and each step of the ring looks up
        // its own pair.
        var courses = new Courses { [(CurrencyIds.BTC, CurrencyIds.ETH)] = Step(0.99m), [(CurrencyIds.ETH, CurrencyIds.BTC)] = Step(0.99m) };
        ring.Update(courses);

        // A two-step ring fills the third key slot with zero.
        Assert.Equal((CurrencyIds.BTC, CurrencyIds.ETH, (CurrencyIds)0), ring.Key);
        Assert.True(ring.Active);
        // Profit is one minus the product of the step factors: 1 - 0.99 * 0.99 = 0.0199.
        Assert.Equal(0.0199m, ring.Profit);
        // FlowMin and FlowMax are the smallest and largest flow along the ring, and FlowSteps
        // lists the flows.
        Assert.Equal((50m, 100m, "100 - 50"), (ring.FlowMin, ring.FlowMax, ring.FlowSteps));
        Assert.Equal((50 * 0.0199m, 100 * 0.0199m), (ring.FlowMinProfit, ring.FlowMaxProfit));

        // A stable profit ages the ring; a jump restarts its age.
        ring.Stamp = DateTime.Now.AddHours(-1);
        ring.Update(courses);
        Assert.True(ring.Old > TimeSpan.FromMinutes(59));
        // A factor moving from 0.99 to 0.9 changes the profit sharply, so the next Update restarts
        // the age.
        courses[(CurrencyIds.BTC, CurrencyIds.ETH)] = Step(0.9m);
        ring.Update(courses);
        Assert.True(ring.Old < TimeSpan.FromMinutes(1));
    }

    [Fact]
    public void Rings_ActivationRules()
    {
        var btc = Info(CurrencyIds.BTC, CurrencyIds.ETH, 100);
        var eth = Info(CurrencyIds.ETH, CurrencyIds.LTC, 100);
        var ltc = Info(CurrencyIds.LTC, CurrencyIds.BTC, 100);
        var courses = new Courses
        {
            [(CurrencyIds.BTC, CurrencyIds.ETH)] = Step(0.99m),
            [(CurrencyIds.ETH, CurrencyIds.LTC)] = Step(0.99m),
            [(CurrencyIds.LTC, CurrencyIds.BTC)] = Step(0.99m),
        };
        // Inner two-step ring whose profit, 0.01, is below that of the three-step ring.
        var part = new CourseRing(btc, eth) { Profit = 0.01m };
        var rings = new Dictionary<(CurrencyIds, CurrencyIds, CurrencyIds), CourseRing> { [part.Key] = part };

        var ring = new CourseRing(btc, eth, ltc);
        // LinkParts finds the inner rings already in the dictionary, keyed by their currency
        // triples.
        ring.LinkParts(rings);
        ring.Update(courses);
        Assert.Same(part, Assert.Single(ring.PartRings));
        Assert.True(ring.Active);
        // The three-step profit is 1 - 0.99^3, about 0.0297, which beats the inner ring's 0.01, so
        // the ring stays active.
        Assert.Equal(1 - 0.99m * 0.99m * 0.99m, ring.Profit);

        // Inner rings that already earn as much deactivate the larger one.
        part.Profit = 0.03m;
        ring.Update(courses);
        Assert.False(ring.Active);

        // A step with no course at position 1, or without flow, leaves the ring inactive.
        part.Profit = 0;
        // The only course for this step is at position 2, so the step has no leading course.
        courses[(CurrencyIds.ETH, CurrencyIds.LTC)] = Step(0.99m, position: 2);
        ring.Update(courses);
        Assert.False(ring.Active);
        courses[(CurrencyIds.ETH, CurrencyIds.LTC)] = Step(0.99m);
        // Clearing ETH's flows leaves a step without flow, so FlowMin falls to zero and the ring
        // turns off.
        eth.InFlow.Clear();
        ring.Update(courses);
        Assert.False(ring.Active);
        Assert.Equal(0m, ring.FlowMin);
    }

    static OuterCourse Outer(decimal factor) => new()
    {
        ID = 4, Name = "rival", DomainID = 2, FromID = CurrencyIds.BTC, ToID = CurrencyIds.SberRUB, Active = true,
        Actual = new OuterCourseLine { Factor = factor, Reserve = 10, Stamp = DateTime.Today },
    };

    /// <summary>
    /// Wraps a competitor course for each factor, in the order given.
    /// </summary>
    static List<ViewActualOuterCourses> Offers(params decimal[] factors) => factors.Select(f => new ViewActualOuterCourses(Outer(f))).ToList();

    /// <summary>
    /// A calculation with BlackFactor 3 and prices 100 and 1, the setup for every blacking call.
    /// </summary>
    static CourseCalc Calc() => new()
    {
        Course = new Course { BlackFactor = 3 },
        Source = new CourseCurInfo { Info = new CurInfo { Currency = new Currency(), Price = 100 } },
        Dest = new CourseCurInfo { Info = new CurInfo { Currency = new Currency(), Price = 1 } },
    };

    [Fact]
    public void OuterCourseBlacking()
    {
        var domain = new OuterCourseDomain { ID = 2, Name = "best" };
        var view = new ViewActualOuterCourses(Outer(4), domain);
        Assert.Equal((4, "rival", 2, 10f, DateTime.Today), (view.CourseID, view.Name, view.DomainID, view.Reserve, view.Stamp));
        Assert.Equal("best", view.Domain.Name);
        // The view keeps its own copy of the domain, not the instance passed in.
        Assert.NotSame(domain, view.Domain);
        // A factor of 4 means 1 unit in gives 4 out, and a factor of 0.25 flips to 4 in for 1 out.
        Assert.Equal((1m, 4m), (view.SumFrom, view.SumTo));
        Assert.Equal((4m, 1m), (Offers(0.25m)[0].SumFrom, Offers(0.25m)[0].SumTo));
        // A view with no course behind it has no amounts, so SumFrom is null.
        Assert.Null(new ViewActualOuterCourses().SumFrom);

        var offers = Offers(20, 10, 9, 8, 7, 6);
        // The top offer of 20 stands far above the evenly spaced 10..6, so only it is blacked.
        ViewActualOuterCourses.BlackingOuterCourses(offers, Calc(), 1);
        Assert.Equal([true, false, false, false, false, false], offers.Select(o => o.Blacked));
    }

    [Fact]
    public void Blacking_Branches()
    {
        // The second offer far ahead of the rest blacks the first two.
        var offers = Offers(11.5m, 11, 6, 5, 4, 3);
        ViewActualOuterCourses.BlackingOuterCourses(offers, Calc(), 1);
        Assert.Equal(2, offers.Count(o => o.Blacked));
        Assert.True(offers[0].Blacked && offers[1].Blacked);

        // Not enough gain from dropping the top offer, even gaps, or too few offers: nothing is blacked.
        foreach (var (list, delta) in new[] { (Offers(20, 10, 9, 8, 7, 6), 1000m), (Offers(11, 10, 9, 8, 7, 6), 0m), (Offers(20, 10, 9, 8, 7), 0m) })
        {
            // Each case is run on its own fresh list, so blacking from one case cannot carry into
            // the next.
            ViewActualOuterCourses.BlackingOuterCourses(list, Calc(), delta);
            Assert.DoesNotContain(list, o => o.Blacked);
        }
    }
}
