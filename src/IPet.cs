/*
 * Extends IFieldObject with pet Data and a settable IsDead flag, separate from IsState_Dead.
 */
using MasterServerLib;
using Util;
using DataProperty;

namespace MasterServerLib
{
    public interface IPet : IFieldObject
    {

        Data PetData { get; }

        /// <summary>
        /// 宠物是否死亡
        /// </summary>
        bool IsDead { get; set; }

    }
}
