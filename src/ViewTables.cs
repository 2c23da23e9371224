using System.ComponentModel.DataAnnotations.Schema;

namespace shared
{
	public class ViewActualCourses
	{
		[NotMapped]
		public virtual Course Course { get; set; }
		[ForeignKey("Course")]
		public int CourseID { get; set; }
		/// <summary>
		/// Из какой валюты
		/// </summary>
		public CurrencyIds FromID { get; set; }

		/// <summary>
		/// В какую валюту
		/// </summary>
		public CurrencyIds ToID { get; set; }

		/// <summary>
		/// Время авторизации курса
		/// </summary>
		public DateTime Stamp { get; set; }
		/// <summary>
		/// Активен ли
		/// </summary>
		public bool Active { get; set; }
		/// <summary>
		/// Активен ли на End-сайте администратором
		/// </summary>
		public bool ActiveAdmin { get; set; }
		/// <summary>
		/// Курс
		/// </summary>
		public decimal Factor { get; set; }
		/// <summary>
		/// Сумма обмена от (F1D0)
		/// </summary>
		public decimal SumFrom { get; set; }
		/// <summary>
		/// Сумма обмена до (F1D0)
		/// </summary>
		public decimal SumTo { get; set; }
		/// <summary>
		/// A course counts as active only if both flags are set.
		/// </summary>
		[NotMapped]
		public bool ActiveResult => Active && ActiveAdmin;

        public ViewActualCourses Copy()
        {
            return (ViewActualCourses)MemberwiseClone();
        }
    }

	/// <summary>
	/// A competitor course row for display, with outlying top offers marked by Blacked.
	/// </summary>
	public class ViewActualOuterCourses
	{
		public int CourseID { get; set; }

		/// <summary>
		/// Active
		/// </summary>
		public bool Active { get; set; }

		public virtual Currency From { get; set; }

		public CurrencyIds FromID { get; set; }

		public CurrencyIds ToID { get; set; }

		public string Name { get; set; }

		public int DomainID { get; set; }

		public virtual OuterCourseDomain Domain { get; set; }

		/// <summary>
		/// UpdateStamp
		/// </summary>
		public DateTime? Stamp { get; set; }

		public decimal? Factor { get; set; }

		public decimal? AverageFactor { get; set; }

		/// <summary>
		/// Normalises to a unit on the smaller side: factor 4 gives 1 from / 4 to, factor 0.25
		/// gives 4 from / 1 to. A zero, negative or missing factor gives null.
		/// </summary>
		public decimal? SumFrom { get { int count = 1; return Factor > 0 ? (Factor > count ? count : count / Factor) : null; } }

		public decimal? SumTo { get { int count = 1; return Factor > 0 ? (Factor > count ? Factor : count) : null; } }

		public float? Reserve { get; set; }

		public float? AverageReserve { get; set; }

		[NotMapped]
		public bool Blacked { get; set; }

		public static readonly int BlackingCoursesCount = 5;

		public ViewActualOuterCourses() { }

		/// <summary>
		/// Actual must be set on the course, or this throws.
		/// </summary>
		public ViewActualOuterCourses(OuterCourse course)
		{
			Active = course.Active;
			DomainID = course.DomainID;
			FromID = course.FromID;
			CourseID = course.ID;
			Name = course.Name;
			ToID = course.ToID;
			Reserve = course.Actual.Reserve;
			Stamp = course.Actual.Stamp;
			Factor = course.Actual.Factor;
		}

		/// <summary>
		/// Domain receives a copy of the data, so later changes to it do not reach the passed
		/// domain.
		/// </summary>
		public ViewActualOuterCourses(OuterCourse course, OuterCourseDomain domain) : this(course)
		{
			Domain = new OuterCourseDomain();
			domain.CloneData(Domain);
		}



		/// <summary>
		/// Expects outers sorted from the best offer down, with at least six entries. Gaps between
		/// neighbouring factors are compared with averages of the lower gaps: dsum3 is the mean of
		/// gaps 2 to 5, dsum2 of gaps 3 to 5. A top offer far ahead is blacked only when removing
		/// it raises the profit by more than profitMinDelta.
		/// </summary>
		public static void BlackingOuterCourses(List<ViewActualOuterCourses> outers, CourseCalc course, decimal profitMinDelta)
		{
			// With a null list the comparison is false, so the method carries on and indexing
			// throws.
			if(outers?.Count < BlackingCoursesCount + 1) return;
			var ds = new decimal[BlackingCoursesCount];
			decimal dsum2 = 0;
			decimal dsum3 = 0;
			for (int i = 0; i < BlackingCoursesCount; i++)
			{
				ds[i] = outers[i].Factor.GetValueOrDefault() - outers[i + 1].Factor.GetValueOrDefault();
				if (i > 0) dsum3 += ds[i];
				if (i > 1) dsum2 += ds[i];
			}
			dsum3 /= 4;
			dsum2 /= 3;
			// E.g. gaps 10, 1, 1, 1, 1 give dsum3 = 1, so with BlackFactor 3 the first gap of 10
			// qualifies.
			if (ds[0] >= dsum3 * course.Course.BlackFactor) // Предварительно нашли блок с первым курсом
			{
				if (profitCalc(course, outers[1].Factor) - profitCalc(course, outers[0].Factor) > profitMinDelta) // Если профит без первого курса выше из-за отрыва - блокируем первый курс
				{
					outers[0].Blacked = true;
				}
			}
			else
			{
				if (ds[0] < dsum2) // первый курс не оторван, считаем разницу от нижних
				{
					if (ds[1] >= dsum2 * course.Course.BlackFactor) // Предварительно нашли блок со вторым курсом
					{
						if (profitCalc(course, outers[2].Factor) - profitCalc(course, outers[1].Factor) > profitMinDelta) // Если профит без первых двух курсов выше из-за отрыва - блокируем первый и второй курсы
						{
							outers[0].Blacked = true;
							outers[1].Blacked = true;
						}
					}
				}
			}
		}

		/// <summary>
		/// Profit in percent for a given factor; a missing factor or cost price counts as 1.
		/// </summary>
		private static decimal profitCalc(CourseCalc course, decimal? factor)
		{
			return Course.ProfitByFactor(course.Source.Info, course.Dest.Info, factor.GetValueOrDefault(1),
				course.Dest.Info.CostPrice.GetValueOrDefault(1)) * 100;
		}

        public ViewActualOuterCourses Copy()
        {
            return (ViewActualOuterCourses)MemberwiseClone();
        }
    }
}
