/*
 * One history entry of an exchange's state, built as a snapshot of the exchange when its state
 * changes and copied by CloneData.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace shared;

public class ExchangeStateLine
{
    public int ID { get; set; }

    /// <summary>
    /// The exchange whose history holds this entry; an exchange has one entry per state change.
    /// </summary>
    [ForeignKey("Exchange")]
    public int ExchangeID { get; set; }

    /// <summary>
    /// JsonIgnore stops serialization from following this back reference into the exchange, whose
    /// StateLines list leads here again.
    /// </summary>
    [Required]
    [JsonIgnore]
    [InverseProperty("StateLines")]
    public virtual Exchange Exchange { get; set; }

    public DateTime Stamp { get; set; }

    public ExchangeStates State { get; set; }


    public ExchangeClientStates ClientState { get; set; }
    public int ClientStateProgress { get; set; }
    public string StateDescription { get; set; }

	public ExchangeStateLine()
	{
	}

	/// <summary>
	/// Stamp comes from exchange.StateStamp, not the current time, and the description is the
	/// argument rather than exchange.StateDescription; exchange must not be null.
	/// </summary>
	public ExchangeStateLine(Exchange exchange, string description)
	{
		ExchangeID = exchange.ID;
		Stamp = exchange.StateStamp;
		State = exchange.State;
        ClientState = exchange.ClientState;
		ClientStateProgress = exchange.ClientStateProgress;
		StateDescription = description;
	}

	public ExchangeStateLine CloneData()
    {
        return new ExchangeStateLine
        {
            ID = ID, 
            ExchangeID = ExchangeID,
            Stamp = Stamp, 
            State = State, 
            ClientState = ClientState,
            ClientStateProgress = ClientStateProgress,
            StateDescription = StateDescription,
        };
    }
}
