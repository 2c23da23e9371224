/*
 * Models a ring of two or three currencies and rates whether trading around it pays. For each leg,
 * Update takes the course in Position 1 and records the flow into the next currency. It marks the
 * ring active only when every leg is found and each flow is at least 1. Profit is one minus the
 * product of the legs' factors and commissions. For a three-currency ring, LinkParts must run
 * first, so that Update can compare this profit with the summed profits of its two-currency part
 * rings.
 */
namespace shared
{
    public class CourseRing
    {
        /// <summary>
        /// Rebuilt on each Update, holding the top course of each leg found, in ring order.
        /// </summary>
        protected List<OuterCourse> chain;

        public int ID;
        /// <summary>
        /// Currency IDs in ring order. A missing currency becomes 0, and a third item of 0 marks a
        /// two-currency ring.
        /// </summary>
        public (CurrencyIds, CurrencyIds, CurrencyIds) Key;
        public decimal Profit;
        public decimal InnerProfit;
        public decimal FlowMin;
        public decimal FlowMinProfit;
        public decimal FlowMax;
        public decimal FlowMaxProfit;
        public bool Active = true;
        public CurInfo First;
        public CurInfo Second;
        public CurInfo Third;
        public DateTime Stamp;
        public static readonly decimal SafeRingThreshold = 0.0025M;
        public TimeSpan Old;

        public List<CourseRing> PartRings;

        public CourseRing(CurInfo first, CurInfo second, CurInfo third = null)
        {
            First = first;
            Second = second;
            Third = third;
            Key = (First?.Currency?.ID ?? 0, Second?.Currency?.ID ?? 0, Third?.Currency?.ID ?? 0);
            Stamp = DateTime.Now;
        }

        public void LinkParts(Dictionary<(CurrencyIds, CurrencyIds, CurrencyIds), CourseRing> rings)
        {
            PartRings = new List<CourseRing>();
            // Part rings are two-currency rings keyed with 0 as the third item. For (A, B, C) the
            // lookups are (A, B), (B, C) and (C, A). Absent ones are skipped, so the list holds
            // zero to three rings.
            if (rings.TryGetValue((Key.Item1, Key.Item2, 0), out var course1))
                PartRings.Add(course1);
            if (rings.TryGetValue((Key.Item2, Key.Item3, 0), out var course2))
                PartRings.Add(course2);
            if (rings.TryGetValue((Key.Item3, Key.Item1, 0), out var course3))
                PartRings.Add(course3);
        }

        public string FlowSteps;
        /// <summary>
        /// Appends the flow without decimals and widens the min/max range; a FlowMin of -1 means no
        /// step yet. Flows 1200.4 then 800 give FlowSteps "1200 - 800", FlowMax 1200.4 and FlowMin
        /// 800.
        /// </summary>
        protected void addFlowStep(decimal flowCur)
        {
            FlowSteps += (FlowSteps == "" ? "" : " - ") + flowCur.ToString("F0");
            if (FlowMax < flowCur)
                FlowMax = flowCur;
            if (FlowMin > flowCur || FlowMin == -1)
                FlowMin = flowCur;
        }

        public void Update(Dictionary<(CurrencyIds, CurrencyIds), List<OuterCourse>> courses)
        {
            chain = new List<OuterCourse>();
            Active = false;
            FlowSteps = "";
            FlowMinProfit = 0;
            FlowMaxProfit = 0;
            FlowMin = -1;
            FlowMax = 0;
            OuterCourse course;
            decimal flowCur;
            decimal profit;
            if (courses.TryGetValue((Key.Item1, Key.Item2), out var courses1))
            {
                course = courses1.FirstOrDefault(x => x.Actual.Position == 1);
                if (course != null)
                {
                    chain.Add(course);
                    // The flow is the summed inflow toward the next currency times the price. No
                    // matching entry or no price gives 0, and SingleOrDefault throws if two
                    // entries match.
                    flowCur = (First.InFlow.SingleOrDefault(f => f.OutCurrencyID == Second.Currency.ID)?.Sum ?? 0) * First.Price.GetValueOrDefault();
                    addFlowStep(flowCur);
                    if (Key.Item3 != 0)
                    {
                        if (courses.TryGetValue((Key.Item2, Key.Item3), out var courses2))
                        {
                            course = courses2.FirstOrDefault(x => x.Actual.Position == 1);
                            if (course != null)
                            {
                                flowCur = (Second.InFlow.SingleOrDefault(f => f.OutCurrencyID == Third.Currency.ID)?.Sum ?? 0) * Second.Price.GetValueOrDefault();
                                addFlowStep(flowCur);
                                chain.Add(course);
                                if (courses.TryGetValue((Key.Item3, Key.Item1), out var courses3))
                                {
                                    course = courses3.FirstOrDefault(x => x.Actual.Position == 1);
                                    if (course != null)
                                    {
                                        flowCur = (Third.InFlow.SingleOrDefault(f => f.OutCurrencyID == First.Currency.ID)?.Sum ?? 0) * Third.Price.GetValueOrDefault();
                                        addFlowStep(flowCur);
                                        chain.Add(course);
                                        Active = true;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        if (courses.TryGetValue((Key.Item2, Key.Item1), out var courses2))
                        {
                            course = courses2.FirstOrDefault(x => x.Actual.Position == 1);
                            if (course != null)
                            {
                                flowCur = (Second.InFlow.SingleOrDefault(f => f.OutCurrencyID == First.Currency.ID)?.Sum ?? 0) * Second.Price.GetValueOrDefault();
                                addFlowStep(flowCur);
                                chain.Add(course);
                                Active = true;
                            }
                        }
                    }
                }
            }
            // If no leg was found, FlowMin is still -1, so it is clamped to 0.
            if (FlowMin < 0)
                FlowMin = 0;

            // A leg flowing less than 1, or a ring with no legs, stays inactive. The early return
            // then leaves Profit, Stamp and Old as the previous Update set them.
            if (FlowMin < 1)
                Active = false;

            if (!Active) return;
            profit = 1;
            foreach (var item in chain)
            {
                // With zero commissions and factors 0.99 and 1.0, the product is 0.99, so Profit
                // becomes 0.01. A product above 1 gives a negative Profit.
                profit *= (1 + item.From.AvgInpayCommission) * item.Actual.Factor * (1 + item.From.AvgCommission);
            }
            profit = 1 - profit;
            // A change above 0.0025 restarts the stamp; Old is the time the profit has stayed stable.
            if (Math.Abs(Profit - profit) > SafeRingThreshold) Stamp = DateTime.Now;
            Old = DateTime.Now - Stamp;
            Profit = profit;
            // These use the Profit just computed; an inactive ring keeps them at zero.
            FlowMinProfit = FlowMin * Profit;
            FlowMaxProfit = FlowMax * Profit;
            if (Key.Item3 != 0)
            {
                InnerProfit = 0;
                // Reads each part ring's current Profit, so part rings need their own Update first
                // for the values to be current. PartRings is null if LinkParts was never called.
                foreach (var ring in PartRings)
                {
                    InnerProfit += ring.Profit;
                }
                if (InnerProfit >= Profit)
                {
                    Active = false;
                }
            }
        }
    }
}
