using System.Text.Json.Serialization;

namespace shared;

/// <summary>
/// One extended field of an account; Storage keeps the text of Content for the JSON in
/// PaySysAccount.ExtInfoStorage.
/// </summary>
public class AccountExtInfo
{
    private object content;

    public string Title { get; set; }
    public bool ClientVisible { get; set; }
    public bool Required { get; set; }

    [JsonIgnore]
    public object Content
    {
        get => content;
        set
        {
            content = value;
            Storage = value?.ToString();
        }
    }

    public string Storage { get; set; }
}
