// A few calls of the shared library, made as a back-end program makes them.
using System.Globalization;
using shared;

// Printing under the invariant culture keeps the decimals below written with a dot, whatever the
// machine's regional settings.
CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;

var tether = new Currency { ID = CurrencyIds.USDTTRC, SmallName = "USDT", PaySystemID = PaySystemIds.Tron, PayRoundDecimal = 2 };
Console.WriteLine($"Money: {new Money(12.5m, tether)}");

var exchange = new Exchange { ID = 7 };
Console.WriteLine($"Exchange {exchange.ID} -> public number {exchange.PublicID} -> {Exchange.ClientToBaseID(exchange.PublicID)}");

var line = new CourseLine { SumFrom = 100, SumTo = 200, Factor = 2, FromRoundDecimal = 2, ToRoundDecimal = 2, SumFromCalc = 50 };
// Calc consumes SumFromCalc. SumFrom becomes 50, and because SumTo 200 is already set, the factor
// is rederived as 200 / 50 = 4 instead of SumTo being moved.
line.Calc();
Console.WriteLine($"Course line after SumFrom 50: {line.SumFrom} -> {line.SumTo}, factor {line.Factor}, correct: {line.Correct}");

// Each account is open for input and output at both the account and the admin level, and holds a
// single balance with the given operative and blocked values.
PaySysManagedAccount Account(decimal operative, decimal blocked) => new()
{
    PaySystemID = PaySystemIds.Tron, Currency = tether, OutActive = true, OutActiveAdmin = true, InActive = true, InActiveAdmin = true,
    Balances = [new Balance { OperativeValue = operative, BlockedValue = blocked }],
};
tether.ManagedAccounts = [Account(300.456m, 100), Account(400, 0)];
var reserve = new CurrencyReserve(tether, DateTime.Now);
Console.WriteLine($"Reserve of {tether.SmallName}: {reserve.Reserve} on {reserve.OutAccounts} accounts, all {reserve.ReserveAll}");
