/*
 * Extends IFieldObject for players with job, currency, reward granting, two-way interaction
 * messages and player property data.
 */
using MasterServerLib;
using System.Collections.Generic;
using Util;
using DataProperty;

namespace MasterServerLib
{
    public interface IPlayerChar : IFieldObject
    {
        string JobID { get; }

        int GetDiamond();

        int GetGold();

        /// <summary>
        /// Returns a List&lt;int[]&gt;, the same element type it takes. infoType defaults to 1 and
        /// isSendEmail to true.
        /// </summary>
        List<int[]> AddRewards(List<int[]> rewards, int infoType = 1, bool isSendEmail = true);

        /// <summary>
        /// The first Interact form names a sender and defaults argFloat to 0; the second has no
        /// sender and requires argFloat.
        /// </summary>
        void Interact(IFieldObject sender, string message, string argString, int argInt, float argFloat = 0);

        void Interact(string message, string argString, int argInt, float argFloat);

        void InteractResponser(string instance_name, string funcName, IFieldObject responser);

        void BindPcItemNatures();

        /// <summary>
        /// 玩家属性数据
        /// </summary>
        DataList PlayerProperty { get; }
    }
}
