// Stand-in for the game server's DataProperty library: a list of records.
using System.Collections.Generic;

namespace DataProperty
{
    public class DataList : List<Data>
    {
    }
}
