/*
 * Header of an information page: a string ID, title, icon, type, context number and language.
 */
using System;

namespace shared;

public class InfoPageHeadPublic
{
    public string ID { get; set; }
    public string Title { get; set; }
    public string Icon { get; set; }
    public InfoPageTypes Type { get; set; }
    public int Context { get; set; }
    public string Language { get; set; }
}
