// Stand-in for the game server: an object on the field with plain state (HP, stats, position,
// timed flags, a key/value store and its buffs). Calls that only tell the game client something
// are written to the field's log.
using System;
using System.Collections.Generic;
using System.Linq;
using MasterServerLib;
using Util;

namespace GameServer
{
    public class FieldObject : IFieldObject
    {
        public Field Field;
        public readonly List<Buff> Buffs = new List<Buff>();
        /// <summary>
        /// Time left on each timed flag: NotMove, NotSkill, NotAttack, NotUseItem, Invincible,
        /// ImmuneControl, ImmunityDebuff.
        /// </summary>
        public readonly Dictionary<string, float> Timers = new Dictionary<string, float>();
        public readonly Dictionary<string, object> Values = new Dictionary<string, object>();
        /// <summary>
        /// Seconds left to live; below 0 means no limit.
        /// </summary>
        public double Life = -1;
        /// <summary>
        /// Facing in degrees.
        /// </summary>
        public float Angle;
        public int Level = 1;
        /// <summary>
        /// What GetTarget returns.
        /// </summary>
        public IFieldObject Target;
        /// <summary>
        /// Where the object aims its current cast; GetInput returns it.
        /// </summary>
        public Vec2 Input;

        public string Name { get; set; }
        public int Instance_id { get; set; }
        public int Uid { get; set; }
        public CharacterState State { get; set; }
        public Nature Nature { get; set; } = new Nature();
        public Vec2 Position { get; set; }
        public TYPE type { get; set; }
        public IFieldObject Owner { get; set; }
        public int CurrentMapId { get; set; }
        public int Attacker_Id { get; private set; }
        public TYPE AttackerType { get; private set; }
        public TYPE TargetType { get; set; }
        public int TargetId { get; set; }
        public IFieldObject TempTarget { get; set; }
        public float Time_Token { get; set; }
        public float Time_Token1 { get; set; }
        public float ChargeSpeedScale { get; set; }
        public float StateElapsedTime { get; set; }
        public float KnockFlyTime { get; set; }
        public int PetState { get; set; }
        public bool isFollow { get; set; }
        public bool isAutoAttack { get; set; }

        public override string ToString()
        {
            return string.Format("{0}#{1}", Name ?? type.ToString(), Instance_id);
        }

        protected void Write(string format, params object[] args)
        {
            Field.Write(this + " " + string.Format(format, args));
        }

        private bool Flag(string name)
        {
            return Timers.TryGetValue(name, out float left) && left > 0;
        }

        private void SetFlag(string name, float time)
        {
            Timers[name] = time;
        }

        public bool isNotMove { get { return Flag("NotMove"); } set { SetFlag("NotMove", value ? float.PositiveInfinity : 0); } }
        public float timeNotMove { get { return Flag("NotMove") ? Timers["NotMove"] : 0; } set { SetFlag("NotMove", value); } }
        public bool isNotSkill { get { return Flag("NotSkill"); } set { SetFlag("NotSkill", value ? float.PositiveInfinity : 0); } }
        public bool isInvincible { get { return Flag("Invincible"); } set { SetFlag("Invincible", value ? float.PositiveInfinity : 0); } }
        public bool isImmuneControl { get { return Flag("ImmuneControl"); } set { SetFlag("ImmuneControl", value ? float.PositiveInfinity : 0); } }

        public void SetNotMove(float time) { SetFlag("NotMove", time); }
        public void SetNotSkill(float time) { SetFlag("NotSkill", time); }
        public void SetNotAttack(float time) { SetFlag("NotAttack", time); }
        public void SetNotUseItem(float time) { SetFlag("NotUseItem", time); }
        public void SetInvincible(float time) { SetFlag("Invincible", time); }
        public void SetImmuneControl(float time) { SetFlag("ImmuneControl", time); }
        public void SetImmunityDebuff(float time) { SetFlag("ImmunityDebuff", time); }

        /// <summary>
        /// The flags that are on now, each with its time left.
        /// </summary>
        public string Flags()
        {
            return string.Join(" ", Timers.Where(t => t.Value > 0).Select(t => string.Format("{0}({1:0.0})", t.Key, t.Value)));
        }

        /// <summary>
        /// Called by the field each tick: timed flags and the lifetime run down.
        /// </summary>
        public void CountDown(float dt)
        {
            foreach (string name in Timers.Keys.ToList())
                Timers[name] = Math.Max(0, Timers[name] - dt);
            if (Life >= 0)
                SetLife(Life - dt);
        }

        /// <summary>
        /// At 0 the object dies: its buffs end and it leaves the field.
        /// </summary>
        public void SetLife(double life)
        {
            Life = life;
            if (life > 0 || !Field.Objects.Remove(this)) return;
            State = CharacterState.DIE;
            Write("life ends");
            foreach (Buff buff in Buffs.ToList())
                BuffRemove(buff);
        }

        public bool IsState_Idle { get { return State == CharacterState.核心状态_待机; } }
        public bool IsState_Dead { get { return State == CharacterState.DIE; } }

        public void ChangeState(CharacterState newState, bool isForced = false)
        {
            State = newState;
        }

        public void SetHP(int hp)
        {
            Nature.CAL_HP = Math.Clamp(hp, 0, Nature.PRO_MAX_HP);
            if (Nature.CAL_HP == 0) State = CharacterState.DIE;
        }

        public void AddHP(int delta)
        {
            SetHP(Nature.CAL_HP + delta);
        }

        public void OnHit(IFieldObject attacker, int final_damage, int type = 0)
        {
            SetAttackerId(attacker.type, attacker.Instance_id);
            AddHP(-final_damage);
            Write("hit by {0} for {1}, HP {2}", attacker, final_damage, Nature.CAL_HP);
        }

        public void SetAttackerId(TYPE type, int id)
        {
            AttackerType = type;
            Attacker_Id = id;
        }

        public void Set(string key, object value) { Values[key] = value; }
        public void SetInt(string key, int value) { Values[key] = value; }
        public void SetFloat(string key, float value) { Values[key] = value; }

        public int GetInt(string key)
        {
            return Values.TryGetValue(key, out object value) ? Convert.ToInt32(value) : 0;
        }

        public int GetDataInt(string key) { return GetInt(key); }

        public int GetLevel() { return Level; }

        public IFieldObject GetTarget() { return Target; }

        public Vec2 GetInput(ISkill skill) { return Input; }

        public ISkill GetSkillInfo(int skillId)
        {
            return Field.Skills.TryGetValue(skillId, out Skill skill) ? skill : new Skill { Id = skillId };
        }

        /// <summary>
        /// input moved by range along this object's facing, forwards or backwards.
        /// </summary>
        public Vec2 GetNewInputPosition(Vec2 input, IFieldObject caster, float range, bool isPositiveDirection, bool isJjc = false)
        {
            float angle = ((FieldObject)caster).Angle * MathF.PI / 180;
            float d = isPositiveDirection ? range : -range;
            return new Vec2(input.X + d * MathF.Cos(angle), input.Y + d * MathF.Sin(angle));
        }

        /// <summary>
        /// Builds the buff: the skill's MakeBuff, then BuffControl.Init and onFirst. The same key
        /// from the same caster refreshes the buff already there instead.
        /// </summary>
        public void AddBuff(string key, IFieldObject caster, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            Buff existing = Buffs.FirstOrDefault(b => b.Key == key && b.Caster == caster);
            if (existing != null)
            {
                existing.StackCount++;
                existing.Handler.ResetKeepTime();
                Write("buff {0} refreshed", key);
                return;
            }
            Skill s = (Skill)skill;
            Buff buff = new Buff(Buff.Ids[key], key, caster, this, s, levelFirst, levelLast) { Target = target, ParamList = new List<float>(s.ParamList) };
            s.Wrapper.MakeBuff(buff);
            StartBuff(buff);
        }

        /// <summary>
        /// What the server does with a new buff: BuffControl.Init, onFirst, then the buff is on.
        /// </summary>
        public void StartBuff(Buff buff)
        {
            BuffControl control = new BuffControl();
            control.Init(buff.Id, buff, this);
            buff.Handler = control.Handler;
            if (buff.Handler == null)
            {
                Write("buff {0}: no handler", buff.Id);
                return;
            }
            Write("buff {0} {1} from {2}", buff.Id, buff.Key, buff.Caster);
            buff.Handler.onFirst();
            Buffs.Add(buff);
        }

        public void BuffRemove(IBuff buff)
        {
            if (!Buffs.Remove((Buff)buff)) return;
            Write("buff {0} {1} removed", buff.Id, buff.Key);
            ((Buff)buff).Handler.onRemove();
        }

        public void BuffRemove(string buffName, IFieldObject buffCaster)
        {
            Buff buff = Buffs.FirstOrDefault(b => b.Key == buffName && b.Caster == buffCaster);
            if (buff != null) BuffRemove(buff);
        }

        public void BuffApply(string funcName)
        {
            foreach (Buff buff in Buffs.ToList())
                buff.Handler.onApply(funcName);
        }

        public void Dissipate(int num, bool isDebuff)
        {
            foreach (Buff buff in Buffs.Where(b => b.IsDebuff == isDebuff).Take(num).ToList())
                BuffRemove(buff);
        }

        public IFieldObject CreateDerive(string deriveName, Vec2 input, IFieldObject caster, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio)
        {
            Derive derive = Field.Add(new Derive { Name = deriveName, Position = input, Owner = caster, Target = target, Skill = skill, LevelFirst = levelFirst, LevelLast = levelLast, Ratio = ratio, type = TYPE.MOB });
            Write("creates {0}", derive);
            ((Skill)skill).Wrapper.CreateDerive(derive);
            return derive;
        }

        public IFieldObject CreateDerive(string deriveName, Vec2 input, IFieldObject caster, IFieldObject target, ISkill skill, int levelFirst, int levelLast, double ratio, int range, bool isPositiveDirection)
        {
            return CreateDerive(deriveName, GetNewInputPosition(input, caster, range, isPositiveDirection), caster, target, skill, levelFirst, levelLast, ratio);
        }

        public List<IFieldObject> GetFieldObjectInRange(Vec2 center, float range, TYPE type, int instance_id = -1, int limit = 5)
        {
            return Field.GetFieldObjectInRange(center, range, type, instance_id, limit);
        }

        public List<IFieldObject> GetEnemyInRange(Vec2 center, float range, int instance_id = -1, int limit = 5, bool alive = true)
        {
            return Field.GetEnemyInRange(this, center, range, instance_id, limit, alive);
        }

        public IFieldObject GetNearestFieldObjectInRange(Vec2 center, float range, TYPE type)
        {
            return Field.GetNearestFieldObjectInRange(center, range, type);
        }

        public IFieldObject GetNearbyFieldObject(int target_type, int instance_id)
        {
            return Field.GetNearbyFieldObject(target_type, instance_id);
        }

        public IFieldObject GetDeriveByOwnerId(int owner_id)
        {
            return Field.GetDeriveByOwnerId(owner_id);
        }

        // 以下只通知游戏端：写入日志
        public void BuffCastSkill(IBuff buff)
        {
            Write("BuffCastSkill skill={0} target={1} input=({2}, {3})", buff.Memory.SkillId, buff.Memory.TargetId, buff.Memory.InputX, buff.Memory.InputY);
        }

        public void CastSkill(ISkill iSkill, int targetType, Vec2 angle, Vec2 targetPos, int casterId, int targetId, int damageType, bool stateToSkill = true)
        {
            Write("CastSkill skill={0} target={1}", iSkill.Id, targetId);
        }

        public void CastSkill(int skillId, int level, int targetType, float posX, float posY, int casterId, int targetId, int damageType = 1, bool stateToSkill = true)
        {
            Write("CastSkill skill={0} level={1} target={2}", skillId, level, targetId);
        }

        public void CreatPKS(int skillId, TYPE attackerType, int attackerId, TYPE targetType, int targetId, int damage, int buffId)
        {
            Write("CreatPKS skill={0} {1}#{2} -> {3}#{4} damage={5} buff={6}", skillId, attackerType, attackerId, targetType, targetId, damage, buffId);
        }

        public void CreatPKSAddHp(int skillId, int attackerid, int instance_id, int add_hp, int buffId)
        {
            Write("CreatPKSAddHp skill={0} #{1} -> #{2} hp+{3} buff={4}", skillId, attackerid, instance_id, add_hp, buffId);
        }

        public void KnockFly(IFieldObject target, double range) { Write("KnockFly {0} {1}", target, range); }
        public void SetEnemy(TYPE target_type, int target_instance_id) { Write("SetEnemy {0}#{1}", target_type, target_instance_id); }
        public void OnSetEnemy(TYPE target_type, int target_instance_id) { Write("OnSetEnemy {0}#{1}", target_type, target_instance_id); }
        public void SetSarcasmTime(double deltaTime) { Write("SetSarcasmTime {0:0.0}", deltaTime); }
        public void ChangeSkillIcon(int skillId, int pc_uid) { Write("ChangeSkillIcon {0} uid={1}", skillId, pc_uid); }
        public void BroadCastHP() { Write("BroadCastHP {0}", Nature.CAL_HP); }
        public void BroadCastStop() { Write("BroadCastStop"); }
        public void BuffonFunction(string keyWord, string functionName) { Write("BuffonFunction {0} {1}", keyWord, functionName); }
        public void CritCntInDungeon(IFieldObject attacker, IFieldObject target) { Write("CritCntInDungeon {0} {1}", attacker, target); }
        public void DodgeCntInDungeon(IFieldObject attacker, IFieldObject target) { Write("DodgeCntInDungeon {0} {1}", attacker, target); }
        public void DamageCntInDungeon() { Write("DamageCntInDungeon"); }
    }
}
