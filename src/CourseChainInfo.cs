/*
 * Pairs a CurPrice with a list of course chain lines.
 */
using System.Collections.Generic;

namespace shared;

public class CourseChainInfo
{
    public CurPrice CurPrice { get; set; }
    public List<CourseChain> Lines { get; set; }
}
