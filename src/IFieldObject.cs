/*
 * Declares what skill, buff and NPC code can ask of an object on the field: ids and state,
 * position, HP, keyed values, buffs, timed control effects, skill casting, targeting, range
 * searches and messages built for the client. IMonster, INPC, IPet, IPlayerChar and IDerive extend
 * it with their own data. The shown skills reach combat only through this interface. LieYanSDc,
 * for example, reads Nature.EFF_DDAMAGE_RATIO as ten-thousandths and Nature.REG_CRIT_MULTIPLE as
 * thousandths.
 */
using MasterServerLib;
using System.Collections.Generic;
using Util;
using DataProperty;

namespace MasterServerLib
{
    public interface IFieldObject
    {
        int Instance_id { get; }
        int Uid { get; }
        CharacterState State { get; }

        /// <summary>
        /// Set, SetFloat and SetInt write values by string key, while GetInt and GetDataInt read
        /// values by key.
        /// </summary>
        void Set(string key, object value);

        void SetFloat(string key, float value);

        void BuffApply(string funcName);

        /// <summary>
        /// 是否处于无敌状态
        /// </summary>
        bool isInvincible { get; set; }

        /// <summary>
        /// 生命周期
        /// </summary>
        float Time_Token { get; set; }
        float Time_Token1 { get; set; }

        bool IsState_Idle { get; }

        /// <summary>
        /// 对象属性
        /// </summary>
        Nature Nature { get; set; }

        void SetHP(int hp);

        void BroadCastHP();

        int GetDataInt(string key);

        int GetLevel();

        /// <summary>
        /// Skills pass their own levelFirst, levelLast and ratio straight through. LieYanS passes a
        /// null target for its "CastSkill" buff, while LieYanSDc passes the hit target for
        /// "DingShen".
        /// </summary>
        void AddBuff(string key, IFieldObject caster, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio);

        /// <summary>
        /// LieYanS.MakeBuff reads this once, when it configures the buff, and stores the result as
        /// BuffCastSkillInput.
        /// </summary>
        Vec2 GetInput(ISkill skill);

        IFieldObject GetNearbyFieldObject(int target_type, int instance_id);

        /// <summary>
        /// 寻找目标
        /// </summary>
        IFieldObject GetTarget();

        void Dissipate(int num, bool isDebuff);

        void AddHP(int delta);

        /// <summary>
        /// 生成衍生物
        /// </summary>
        IFieldObject CreateDerive(string deriveName, Vec2 input, IFieldObject caster, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio);

        /// <summary>
        /// Takes the same arguments as the overload above plus range and isPositiveDirection, the
        /// same pair that GetNewInputPosition takes, though range here is an int.
        /// </summary>
        IFieldObject CreateDerive(string deriveName, Vec2 input, IFieldObject caster, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio,int range,bool isPositiveDirection);

        void SetLife(double life);

        /// <summary>
        /// 不能移动
        /// </summary>
        bool isNotMove { get; set; }

        float timeNotMove { get; set; }

        Vec2 Position { get; set; }

        /// <summary>
        /// Removes a buff in one of two ways: by the buff instance itself, or by the buff name
        /// together with the caster that applied it.
        /// </summary>
        void BuffRemove(IBuff buff);

        void BuffRemove(string buffName, IFieldObject buffCaster);

        /// <summary>
        /// 不能使用技能
        /// </summary>
        bool isNotSkill { get; set; }

        bool IsState_Dead { get; }

        /// <summary>
        /// 是否受牵引状态
        /// </summary>
        bool isFollow { get; set; }

        /// <summary>
        /// 是否拥有自动攻击属性
        /// </summary>
        bool isAutoAttack { get; set; }

        /// <summary>
        /// 免疫控制debuff
        /// </summary>
        bool isImmuneControl { get; set; }

        void BuffCastSkill(IBuff buff);

        /// <summary>
        /// Each timed setter takes only a duration. The related bool flags, such as isNotMove,
        /// isNotSkill and isImmuneControl, stay directly settable as well.
        /// </summary>
        void SetImmuneControl(float time);

        void SetNotAttack(float time);

        void SetInvincible(float time);

        void SetNotMove(float time);

        float ChargeSpeedScale { get; set; }

        void BroadCastStop();

        void SetNotSkill(float time);

        float StateElapsedTime { get; }

        void SetImmunityDebuff(float time);

        IFieldObject Owner { get; }

        void SetNotUseItem(float time);

        /// <summary>
        /// Two CastSkill forms exist. This one takes an ISkill and vectors; the next takes a skill
        /// id and level with raw x and y floats and defaults damageType to 1. Both default
        /// stateToSkill to true.
        /// </summary>
        void CastSkill(ISkill iSkill, int targetType, Vec2 angle, Vec2 targetPos, int casterId, int targetId, int damageType, bool stateToSkill = true);

        void CastSkill(int skillId, int level, int targetType, float posX, float posY, int casterId, int targetId, int damageType = 1, bool stateToSkill = true);

        int Attacker_Id { get; }

        /// <summary>
        /// isJjc defaults to false when omitted.
        /// </summary>
        Vec2 GetNewInputPosition(Vec2 input, IFieldObject caster, float range, bool isPositiveDirection, bool isJjc = false);

        ISkill GetSkillInfo(int skillId);

        float KnockFlyTime { get; set; }

        /// <summary>
        /// 击飞技能
        /// </summary>
        void KnockFly(IFieldObject target, double range);

        int TargetId { get; }

        /// <summary>
        /// 宠物状态
        /// </summary>
        int PetState { get; set; }

        /// <summary>
        /// 生成游戏端动画协议
        /// </summary>
        void CreatPKSAddHp(int skillId, int attackerid, int instance_id, int add_hp, int buffId);

        /// <summary>
        /// 发送技能替换协议
        /// </summary>
        void ChangeSkillIcon(int skillId, int pc_uid);

        void SetInt(string key, int value);

        /// <summary>
        /// 重击统计
        /// </summary>
        void CritCntInDungeon(IFieldObject attacker, IFieldObject target);

        /// <summary>
        /// pks名称转化
        /// </summary>
        void BuffonFunction(string keyWord, string functionName);

        /// <summary>
        /// 闪避统计
        /// </summary>
        void DodgeCntInDungeon(IFieldObject attacker, IFieldObject target);

        /// <summary>
        /// 伤害统计
        /// </summary>
        void DamageCntInDungeon();

        IFieldObject TempTarget { get; set; }

        /// <summary>
        /// type defaults to 0 when omitted.
        /// </summary>
        void OnHit(IFieldObject attacker, int final_damage, int type = 0);

        /// <summary>
        /// Its TYPE and id parameters match the read-only AttackerType and Attacker_Id. In the same
        /// way, SetEnemy takes the same kinds of values that TargetType and TargetId expose.
        /// </summary>
        void SetAttackerId(TYPE type, int id);

        int GetInt(string key);

        TYPE type { get; }

        TYPE AttackerType { get; }

        TYPE TargetType { get; }

        /// <summary>
        /// 设置目标
        /// </summary>
        void SetEnemy(TYPE target_type, int target_instance_id);

        /// <summary>
        ///设置被选中目标状态
        /// </summary>
        void OnSetEnemy(TYPE target_type, int target_instance_id);

        void SetSarcasmTime(double deltaTime);

        /// <summary>
        /// isForced defaults to false, so callers opt in to a forced change.
        /// </summary>
        void ChangeState(CharacterState newState, bool isForced = false);

        /// <summary>
        /// 生成攻击游戏端协议
        /// <param name="skillId">技能Id</param>
        /// <param name="attackerType">攻击方类型</param>
        /// <param name="attackerId">攻击方ID</param>
        /// <param name="targetType">目标方类型</param>
        /// <param name="targetId">目标方ID</param>
        /// <param name="damage">伤害值</param>
        /// <param name="buffId">buffId</param>
        /// </summary>
        void CreatPKS(int skillId, TYPE attackerType, int attackerId, TYPE targetType, int targetId, int damage, int buffId);

        /// <summary>
        /// 获取指定范围内制定类型的对象
        /// </summary>
        List<IFieldObject> GetFieldObjectInRange(Vec2 center, float range, TYPE type, int instance_id = -1, int limit = 5);

        /// <summary>
        /// Unlike GetFieldObjectInRange, it takes no TYPE. It shares that method's defaults of
        /// instance_id -1 and limit 5, and adds alive, which is true unless passed.
        /// </summary>
        List<IFieldObject> GetEnemyInRange(Vec2 center, float range, int instance_id = -1, int limit = 5, bool alive = true);

        /// <summary>
        /// 获取以自己为owner的衍生物
        /// </summary>
        IFieldObject GetDeriveByOwnerId(int owner_id);

        /// <summary>
        /// 获取最近的对象
        /// </summary>
        IFieldObject GetNearestFieldObjectInRange(Vec2 center, float range, TYPE type);
        int CurrentMapId { get; }
    }
}
