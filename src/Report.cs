/*
 * Report definitions and their data: parameters, columns, and rows of text cells that may link to
 * objects and form nested groups. A report builds its parameter list at construction or through
 * InitParameters, and Generate then fills Cols and Rows. Derived reports can override
 * initParameters and Generate and use sum and percept to format numbers. ReportParameter records
 * in Setted whether a value was given.
 */
using System.Text.Json.Serialization;

namespace shared;

public class Report : IReport
{
    /// <summary>
    /// sum divides by curFactor and formats to curRound decimal places. Both start at zero, so
    /// curFactor needs a non-zero value before sum is called.
    /// </summary>
    protected decimal curFactor;
    protected decimal curRound;

    public ReportType Type { get; set; }

    public string Name { get; set; }

    public string Description { get; set; }

    public List<ReportParameter> Parameters { get; set; }

    public List<ReportColumn> Cols { get; set; }

    public List<ReportRow> Rows { get; set; }

    public string ErrorDescription { get; set; }

    public virtual List<string> Roles
    {
        get
        {
            // Returns a new list with the two default roles on each read. The property is virtual,
            // so a derived report can change it.
            return ["Administrators", "Managers"];
        }
    }

    public bool Transponsed { get; set; }

    public bool Grouped { get; set; }

    /// <summary>
    /// The parameterless constructor leaves Parameters null.
    /// </summary>
    public Report()
    {

    }

    public Report(List<ReportParameter> parameters = null)
    {
        // initParameters is virtual and runs from this constructor, so an override executes before
        // the derived constructor's body.
        Parameters = parameters != null ? parameters : initParameters();
    }

    protected virtual List<ReportParameter> initParameters()
    {
        return new List<ReportParameter>();
    }

    public virtual void InitParameters()
    {
        Parameters = initParameters();
    }

    public virtual bool Generate()
    {
        // The base version replaces Cols and Rows with empty lists and reports success.
        Cols = new List<ReportColumn>();
        Rows = new List<ReportRow>();
        return true;
    }

    protected virtual string sum(decimal? amount)
    {
        // A null amount counts as zero. For example, 1234.5 with curFactor 1000 and curRound 2
        // gives "1.23".
        return (amount.GetValueOrDefault() / curFactor).ToString("F" + curRound.ToString());
    }

    protected string percept(decimal? amount)
    {
        // Formats to two decimals and treats null as zero, so 7.5 gives "7.50".
        return amount.GetValueOrDefault().ToString("F2");
    }
}
//============================
public class ReportCell
{
    [JsonIgnore]
    public ReportColumn Column;

    public string Text { get; set; }
    public ObjectLink Link { get; set; }
    public string CssClass { get; set; }
}
//============================
public class ReportColumns : List<ReportColumn>
{

}
//============================
public class ReportColumn
{
    public string Title { get; set; }

    public ReportColumnType Type { get; set; }

    public string CssClass { get; set; }

    public string Description { get; set; }
}
//============================
public class ReportParameter
{
    public int Order { get; set; }
    public string Title { get; set; }
    public ReportParameterType Type { get; set; }
    /// <summary>
    /// Becomes true once a setter below accepts a value, and none of them reset it.
    /// </summary>
    public bool Setted { get; set; }

    protected string stringValue;
    public string StringValue
    {
        get { return stringValue; }
        set
        {
            stringValue = value;
            // Null, empty or whitespace text does not mark the parameter as set.
            if (!string.IsNullOrWhiteSpace(value))
                Setted = true;
        }
    }

    protected int intValue;
    public int IntValue
    {
        get { return intValue; }
        set
        {
            intValue = value;
            // Any int, including zero, marks the parameter as set, and the decimal and bool
            // setters do the same.
            Setted = true;
        }
    }

    protected DateTimeOffset timeValue;
    public DateTimeOffset TimeValue
    {
        get { return timeValue; }
        set
        {
            timeValue = value;
            // DateTimeOffset.MinValue counts as no value and leaves Setted unchanged.
            if (value != DateTimeOffset.MinValue)
                Setted = true;
        }
    }

    [JsonIgnore]
    public DateTime TimeValueEdit
    {
        // The getter drops the offset. The setter converts the DateTime to DateTimeOffset and goes
        // through TimeValue, so the MinValue rule still applies.
        get { return TimeValue.DateTime; }
        set { TimeValue = value; }
    }


    protected decimal decimalValue;
    public decimal DecimalValue
    {
        get { return decimalValue; }
        set
        {
            decimalValue = value;
            Setted = true;
        }
    }

    protected bool boolValue;
    public bool BoolValue
    {
        get { return boolValue; }
        set
        {
            boolValue = value;
            Setted = true;
        }
    }

    public List<SelectName> SelectList { get; set; }

    /// <summary>
    /// Holds the id and label for one choice in SelectList.
    /// </summary>
    public class SelectName
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public SelectName()
        {

        }

        public SelectName(int id, string name)
        {

            Id = id;
            Name = name;
        }
    }
}
//============================
public class ReportRows : List<ReportRow>
{

}
//============================
public class ReportRow
{
    public int ID { get; set; }

    /// <summary>
    /// Cells starts empty so that Add works on a new row.
    /// </summary>
    public List<ReportCell> Cells { get; set; } = [];

    public int GroupID { get; set; }

    public ReportRow Group { get; set; }

    public bool Expanded { get; set; }

    public bool IsGroup { get; set; }

    public string GroupName { get; set; }

    public int GroupLevel { get; set; }

    /// <summary>
    /// Returns the same cell so that the caller can keep filling it.
    /// </summary>
    public ReportCell Add(ReportCell cell)
    {
        Cells.Add(cell);
        return cell;
    }
}
