/*
 * Exposes an item's Nature as a replaceable int-to-int dictionary.
 */
using MasterServerLib;
using System.Collections.Generic;
using Util;
using DataProperty;

namespace MasterServerLib
{
    public interface IItems
    {
        Dictionary<int, int> Nature { get; set; }
    }
}
