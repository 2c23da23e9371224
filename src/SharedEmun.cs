/*
 * Defines the shared enumerations for accounts, browser actions, bitcoin tasks, exchanges,
 * transfers, logging, reports and object links. Most members carry explicit values with gaps of
 * tens, hundreds or thousands. Stored numbers therefore stay fixed when members are added, and
 * ordering comparisons follow the numbers rather than declaration order. Several enums are backed
 * by byte or Int16, so their values must fit that type when cast or stored. Enums without explicit
 * values number their members from zero, or count on from the first set value.
 */
using System;
namespace shared
{
    public enum AccountAuthStates
    {
        Unknown = 0,
        Wait = 1,
        Success = 2,
        Fail = 3,
        Timeout = 4
    }

    public enum AccountAuthTypes
    {
        Unknown = 0,
        Code = 1,
        Photo = 2,
        Transfer = 3
    }

    public enum AccrualLineTypes : byte
    {
        None = 0,
        Percept = 1,
        Sum = 2
    }

    public enum AccrualTypes : byte
    {
        None = 0,
        Dividends = 1,
        Salary = 2,
        Referrals = 3,
        Investing = 4
    }

    /// <summary>
    /// No explicit values, so legacy is 0, p2shsegwit 1 and bech32 2. The names are lower case, so
    /// a case-sensitive Enum.Parse needs the exact text.
    /// </summary>
    public enum AddressTypes
    {
        legacy,
        p2shsegwit,
        bech32
    }

    /// <summary>
    /// No member has the value 0, so default(BalanceAdjustmentTypes) matches neither Manual nor
    /// Automatic.
    /// </summary>
    public enum BalanceAdjustmentTypes : byte
    {
        Manual = 1,
        Automatic = 2
    }

    /// <summary>
    /// Sale and Buy sit symmetrically around Norm, so Sale &lt; Norm &lt; Buy and negating Buy's
    /// value gives Sale's.
    /// </summary>
    public enum BalanceDirects
    {
        Sale = -100,
        Norm = 0,
        Buy = 100
    }

    /// <summary>
    /// None is -1 and Created is 0, so a default-initialised value reads as Created, not None.
    /// </summary>
    public enum BrowserActionStates
    {
        None = -1,
        Created = 0,
        Added = 1,
        Started = 2,
        Finished = 3,
        ManualStoped = 4,
        Timeout = 5,
        ErrorStarting = 6,
        TransportError = 7,
        FinishedByTimer = 8,
        Error = 9
    }

    public enum BrowserActionTypes {
        None = 0,
        Navigate = 1,
        Submit = 2,
        ClickSelector = 3,
        EnterText = 4,
        GetHtmlSelector = 5,
        WaitSelector = 6,
        AddScriptUrl = 7,
        ExecScript = 8,
        StartIntercept = 9,
        GetIntercept = 10,
        StopIntercept = 11,
        SaveScreenSelector = 12,
        GetLocation = 13
    }

    /// <summary>
    /// Implicit values run from 0 to 4 in declared order, so Unknown is the default.
    /// </summary>
    public enum BrowserStates {
        Unknown,
        Online,
        Error,
        Closing,
        Closed
    }

    /// <summary>
    /// Success (50) lies below Cancel (110) and Error (120), so a test such as state &gt;= Success
    /// also matches both of those.
    /// </summary>
    public enum BtcTaskStates : byte
    {
        Unknown = 0,
        Wait = 10,
        Sending = 20,
        Sended = 30,
        Success = 50,
        Cancel = 110,
        Error = 120
    }

    public enum BtcTransactionCategory
    {
        unknown = 0,
        send = 1,
        receive = 2,
        generate = 3,
        immature = 4,
        orphan = 5,
        move = 6
    }

    /// <summary>
    /// Cancel (100) lies above Success (50), so state &gt;= Success is true for cancelled
    /// transactions as well.
    /// </summary>
    public enum BtcTransactionStates : byte
    {
        Unknown = 0,
        Registered = 10,
        Confirmed = 20,
        Success = 50,
        Cancel = 100
    }

    public enum CardTypes : byte
    {
        None = 0,
        Visa = 10,
        MasterCard = 20,
        MIR = 30,
        Maestro = 40,
        Other = 50
    }

    public enum CommandMessageTypes : byte
    {
        None = 0,
        Init = 1,
        BrowserAction = 2,
        ApiResponse = 3,
        CloseApp = 4
    }

    public enum ContactType
    {
        Default = 0,
        Email = 1,
        Phone = 2,
        PassportNumber = 3,
        FIO = 4,
        UserEmail = 5,
        UserPhone = 6
    }

    public enum CostCalculationTypes : byte
    {
        Calculation = 0,
        InventoryAll = 50,
        InventoryNegative = 100
    }

    /// <summary>
    /// None is -250, below Reverse, so a zero value reads as Neutral rather than None.
    /// </summary>
    public enum CourseDirects
    {
        None = -250,
        Reverse = -100,
        Neutral = 0,
        Match = 100
    }

    /// <summary>
    /// Values rise by ten from None, and no member pairs an encrypted login with a clear password.
    /// </summary>
    public enum CredTypes : byte
    {
        None = 0,
        ClearLogin_ClearPassword = 10,
        ClearLogin_CryptPassword = 20,
        CryptLogin_CryptPassword = 30
    }

    public enum CurrencyTypes
    {
        Unknown = 0,
        Fiat = 1,
        Crypto = 2
    }

    /// <summary>
    /// Values 1 to 6 match the same-named members of ReportColumnType and ReportParameterType, so a
    /// numeric cast maps each to the member of the same name. With no 0 member, the default names
    /// none.
    /// </summary>
    public enum DialogFieldBaseTypes : byte
    {
        String = 1,
        Int = 2,
        Time = 3,
        Date = 4,
        Decimal = 5,
        Bool = 6
    }

    public enum DirectAutoToggleTypes
    {
        Reserves = 0,
        ReservesCross = 10,
        CrossReserves = 20
    }

    public enum DocStates
    {
        Unknown = 0,
        Created = 100,
        Posted = 1000
    }

    public enum EmailType
    {
        None = 0,
        ExchangeNotification = 1,
        WorkShiftCode = 2,
        ClientMailConfirmation = 3,
        ClientResetPassword = 4,
        ManagedAccountPassword = 5
    }

    public enum ExchangeCalcSumTypes
    {
        ByInSum = 0,
        ByOutSum = 1
    }

    public enum ExchangeClientStates
    {
        Unknown = 0,
        Wait = 1,
        Processing = 2,
        Success = 3,
        Cancel = 4
    }

    public enum ExchangeCreateCodes
    {
        Success = 0,
        Error = 1
    }

    public enum ExchangeDialogTypes : byte
    {
        Unknown = 0,
        Hint = 10,
        Notification = 20,
        Question = 30
    }

    /// <summary>
    /// Spaced by thousands, as TransferStates, so new states can go between existing ones.
    /// </summary>
    public enum ExchangeStates
    {
        Unknown = 0,
        Created = 1000,
        Confirmed = 2000,
        WaitPayment = 3000,
        Paid = 4000,
        Sending = 5000,
        Success = 6000,
        /// <summary>
        /// Cancel (7000) and Error (8000) lie above Success (6000), so state &gt;= Success matches
        /// all three alike.
        /// </summary>
        Cancel = 7000,
        Error = 8000
    }

    /// <summary>
    /// Backed by Int16, so any value cast in must fit between -32768 and 32767.
    /// </summary>
    public enum InfoPageTypes : Int16
    {
        None = 0,
        Page = 1,
        SendInstruction = 2,
        ConfirmSource = 3,
        ReceiveInstruction = 4,
        ConfirmDest = 5
    }

    /// <summary>
    /// Count, CountIn and CountOut take 60 to 62 and share the tens value 6, and no member uses 30.
    /// </summary>
    public enum LimitTypes : byte
    {
        None = 0,
        Outlet = 10,
        Inlet = 20,
        Balance = 40,
        OutCloseIn = 50,
        Count = 60,
        CountIn = 61,
        CountOut = 62
    }

    /// <summary>
    /// Ordered by value, so a filter level &gt;= Warning passes Warning, Hacking, Error, Critical
    /// and Hacked, while Debug and Noise fall below Informational.
    /// </summary>
    public enum LogLevel : byte
    {
        Debug = 0,
        Noise = 1,
        Informational = 2,
        Warning = 3,
        Hacking = 4,
        Error = 5,
        Critical = 6,
        Hacked = 7
    }

    /// <summary>
    /// ExchangeManualState (2101) and SimCardError (2102) sit just above Exchanges (2100), and
    /// integer division by 100 gives 21 for all three.
    /// </summary>
    public enum LogSection
    {
        Default = 0,
        Driver = 1000,
        PaySystem = 2000,
        Exchanges = 2100,
        ExchangeManualState = 2101,
        SimCardError = 2102,

        CostCalculation = 2200,
        ClientSpace = 2300,
        CourseManager = 3000,
        CourseLoader = 3100
    }

    public enum MessageFormats
    {
        None = 0,
        Sberbank = 1,
        Qiwi = 2
    }

    /// <summary>
    /// Values 10 and 21 are absent, so from Transfer onward the numbers no longer match declaration
    /// position, and only the stored value identifies a type.
    /// </summary>
    public enum ObjectLinkTypes
    {
        Unknown = 0,
        PaySysAccount = 1,
        PaySysManagedAccount = 2,
        PaySysCreds = 3,
        PaySysInfo = 4,
        Client = 5,
        Contact = 6,
        Currency = 7,
        Referral = 8,
        Course = 9,
        Transfer = 11,
        Exchange = 12,
        TransferTask = 13,
        OuterCourse = 14,
        OuterCourseDomain = 15,
        CostCalculation = 16,
        BalanceAdjustment = 17,
        Notification = 18,
        WorkShift = 19,
        WorkShiftGroup = 20,
        AccrualDividendSetting = 22,
        AccrualDividend = 23,
        Review = 24,
        PaysProvider = 25,
        BlackList = 26,
        Employee = 27,
        AccountLimitSetting = 28
    }

    public enum OuterCourseTypes : byte
    {
        Unknown = 0,
        ConcurentPaySys = 50,
        Fiat = 100,
        Price = 150,
        Coin = 200
    }

    public enum PaysProviderIds : int
    {
        Default = 0,
        AdvCash = 1,
        Payeer = 2,
        Yandex = 3,
        BitcoinNode = 4
    }

    public enum ProxyAuthType {
        None = 0,
        LoginPassword = 10
    }

    /// <summary>
    /// Only String is set, and the rest count on from it, so Int is 2 and Link is 7.
    /// </summary>
    public enum ReportColumnType {
        String = 1,
        Int,
        Time,
        Date,
        Decimal,
        Bool,
        Link
    }

    /// <summary>
    /// Numbered like ReportColumnType, with Select at 7 where that enum has Link.
    /// </summary>
    public enum ReportParameterType {
        String = 1,
        Int,
        Time,
        Date,
        Decimal,
        Bool,
        Select
    }

    public enum ReportType {
        None = 0,
        Balances = 1,
        ExchangeHistory = 2,
        Clients = 3,
        Dividends = 4,
        CourseChains = 5,
        ReserveByAccounts = 6,
        StatisticByDays = 7,
        ProfitStats = 8,
        ExchangeStats = 9,
        Hours = 10,
        Invest = 11
    }

    /// <summary>
    /// Ordered from CriticalLow to Over, with None (-1) between Low and Enough, so state &lt;
    /// Enough is true for None as well as for the two low states.
    /// </summary>
    public enum ReserveState
    {
        CriticalLow = -200,
        Low = -100,
        None = -1,
        Enough = 0,
        Many = 100,
        Over = 200
    }

    /// <summary>
    /// Sended (500) lies below SendingServiceOffline, SendingDenial and SendingError, and Success
    /// is the highest at 800.
    /// </summary>
    public enum SendPayResults : Int32
    {
        CreatingError = 300,
        Sended = 500,
        SendingServiceOffline = 550,
        SendingDenial = 600,
        SendingError = 700,
        Success = 800
    }

    public enum TransferDirection : byte
    {
        Unknown = 0,
        Inpay = 10,
        Outpay = 20
    }

    /// <summary>
    /// Draft (500) sits below Registered, and Reversing (5500) lies between ManualCancel and
    /// Reversed.
    /// </summary>
    public enum TransferStates
    {
        Unknown = 0,
        Draft = 500,
        Registered = 1000,
        Error = 2000,
        Cancel = 3000,
        Success = 4000,
        ManualCancel = 5000,
        Reversing = 5500,
        Reversed = 6000,
        ManualSuccess = 7000,
        Forwarding = 8000,
        Forwarded = 9000
    }

    /// <summary>
    /// Outgoing names run from 10 to 19001 and incoming ones from 20001 to 29001, so comparing
    /// against 20000 splits them, with Unknown and Template below both. InChangeSource (20011) is
    /// declared after InWaitSpecifyPayer (20101), so declaration order differs from numeric order.
    /// </summary>
    public enum TransferTaskStates
    {
        Unknown = 0,
        Template = 1,
        OutCreated = 10,
        OutWaitStart = 10001,
        OutChangeSource = 10011,
        OutChangeDest = 10012,
        OutPayStarting = 11001,
        OutPayNeedManualStart = 11002,
        OutErrorTemporary = 11501,
        OutPayStarted = 12001,
        OutPayManualStarted = 12010,
        OutPayHalfSended = 13001,
        OutErrorUnknownState = 15001,
        OutErrorConstant = 15011,
        OutFinishedSuccess = 18001,
        OutCancel = 19001,
        InCreated = 20001,
        InWaitSpecifyPayer = 20101,
        InChangeSource = 20011,
        InChangeDest = 20012,
        InPayWait = 20401,
        InHalfRegistered = 20500,
        InRegistered = 21001,
        InOverRegistered = 21100,
        InHalfConfirmed = 21500,
        InConfirmed = 22001,
        InOverConfirmed = 22501,
        InErrorUnknownState = 25001,
        InFinishedSuccess = 28001,
        InCancel = 29001
    }

    /// <summary>
    /// The tens digit groups the kinds, so ReceivingManual (22) / 10 gives 2, like ReceivingAuto.
    /// With no 0 member, the default names none.
    /// </summary>
    public enum TransferTaskTypes : byte
    {
        SendingAuto = 11,
        SendingManual = 12,
        SendingManualCheck = 13,
        ReversePay = 14,
        ReceivingAuto = 21,
        ReceivingManual = 22,
        CorrectionBalanceAuto = 31,
        CorrectionBalanceManual = 32,
        InternalDebit = 41,
        ProfitAccrual = 42,
        Reinvestment = 43,
        AuthenticatePay = 44
    }
}
