/*
 * Holds eight public integer auto-properties with no logic or validation; each reads 0 until
 * something assigns it.
 */
using System;

namespace MasterServerLib
{
    public class PetTreasureModel
    {
        public int Id{get;set;}
        public int Num{get;set;}
        public int Type{get;set;}
        public int Chance{get;set;}
        public int IsSpecial{get;set;}
        public int OpenLevel{get;set;}
        public int OpenVipLv{get;set;}
        public int OpenJobLv{get;set;}

    }
}
