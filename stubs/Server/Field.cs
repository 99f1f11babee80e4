// Stand-in for the game server: the field that holds every object, answers range queries, keeps
// one log of what would be sent to the game client, and runs the ticks.
using System;
using System.Collections.Generic;
using System.Linq;
using MasterServerLib;
using Util;

namespace GameServer
{
    public class Field
    {
        public readonly List<FieldObject> Objects = new List<FieldObject>();
        public readonly List<string> Log = new List<string>();
        /// <summary>
        /// The skill table that GetSkillInfo reads.
        /// </summary>
        public readonly Dictionary<int, Skill> Skills = new Dictionary<int, Skill>();
        public float Time;
        private int nextId = 1;

        public T Add<T>(T obj) where T : FieldObject
        {
            obj.Field = this;
            obj.Instance_id = nextId++;
            Objects.Add(obj);
            return obj;
        }

        public void Write(string line)
        {
            Log.Add(string.Format("[{0:0.0}] {1}", Time, line));
        }

        /// <summary>
        /// One tick: every buff's onUpdate, then the timed flags and lifetimes count down.
        /// </summary>
        public void Update(float dt)
        {
            Time += dt;
            foreach (FieldObject obj in Objects.ToList())
            {
                foreach (Buff buff in obj.Buffs.ToList())
                {
                    if (obj.Buffs.Contains(buff))
                        buff.Handler.onUpdate(dt);
                }
            }
            foreach (FieldObject obj in Objects.ToList())
                obj.CountDown(dt);
        }

        /// <summary>
        /// Ticks of 0.1 s for the given seconds.
        /// </summary>
        public void Run(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds / 0.1f); i++)
                Update(0.1f);
        }

        public static float Distance(Vec2 a, Vec2 b)
        {
            return MathF.Sqrt((a.X - b.X) * (a.X - b.X) + (a.Y - b.Y) * (a.Y - b.Y));
        }

        private IEnumerable<FieldObject> InRange(Vec2 center, float range, int instance_id)
        {
            return Objects.Where(o => o.Instance_id != instance_id && Distance(o.Position, center) <= range)
                .OrderBy(o => Distance(o.Position, center));
        }

        public List<IFieldObject> GetFieldObjectInRange(Vec2 center, float range, TYPE type, int instance_id, int limit)
        {
            return InRange(center, range, instance_id).Where(o => o.type == type).Take(limit).ToList<IFieldObject>();
        }

        /// <summary>
        /// Enemies of self: monsters for everyone else, everyone else for monsters.
        /// </summary>
        public List<IFieldObject> GetEnemyInRange(FieldObject self, Vec2 center, float range, int instance_id, int limit, bool alive)
        {
            return InRange(center, range, instance_id)
                .Where(o => o != self && (o.type == TYPE.怪物) != (self.type == TYPE.怪物) && (!alive || !o.IsState_Dead))
                .Take(limit).ToList<IFieldObject>();
        }

        public IFieldObject GetNearestFieldObjectInRange(Vec2 center, float range, TYPE type)
        {
            return InRange(center, range, -1).FirstOrDefault(o => o.type == type);
        }

        public IFieldObject GetNearbyFieldObject(int target_type, int instance_id)
        {
            return Objects.FirstOrDefault(o => (int)o.type == target_type && o.Instance_id == instance_id);
        }

        public IFieldObject GetDeriveByOwnerId(int owner_id)
        {
            return Objects.OfType<Derive>().FirstOrDefault(d => d.Owner != null && d.Owner.Instance_id == owner_id);
        }
    }
}
