/*
 * Decimal codes 0 to 5 for mail subtypes; because they are static readonly, they cannot serve as
 * switch case labels.
 */
namespace shared;

public static class ExchangeMailSubTypes
{
	public static readonly decimal None = 0;
    public static readonly decimal Confirm = 1;
    public static readonly decimal Recalc = 2;
    public static readonly decimal RecalcCourse = 3;
	public static readonly decimal Success = 4;
	public static readonly decimal Cancel = 5;
}
