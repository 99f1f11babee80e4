// The host's part, on the stand-in game server: builds the objects, starts one job where the
// server would, ticks the field and prints the log and what changed.
//   npc <id|ClassName> [argsString] [respond=<row>] [gold=<n>]
//   buff <id> [key=value ...]
//   skill <ClassName> [key=value ...]
//   refine <grade> <prop1> <prop2> <prop3> <isTen>
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using GameServer;
using MasterServerLib;
using MasterServerLib.Interface;
using MasterServerLibUtil;
using Util;

/// <summary>
/// Every command builds a fresh Field and runs one job. It returns 0 even when no handler or
/// wrapper is found; only a missing or unrecognised command returns 1.
/// </summary>
public static class Program
{
    /// <summary>
    /// Returns the process exit code: 0 after any command runs, and 1 after printing usage.
    /// </summary>
    public static int Main(string[] args)
    {
        // Makes float, double and number output use '.' whatever the machine culture, so values
        // such as seconds=1.5 parse the same everywhere.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        // Options are the arguments after the second that contain '='. Each is split at its first
        // '=' only, so "a=b=c" gives key a and value "b=c". A repeated key makes ToDictionary
        // throw.
        Dictionary<string, string> options = args.Skip(2).Where(a => a.Contains('=')).ToDictionary(a => a.Split('=', 2)[0], a => a.Split('=', 2)[1]);
        // A single argument, even a known command, falls through to usage.
        switch (args.Length > 1 ? args[0] : "")
        {
            case "npc":
                // The argsString is the first later argument without '='; when there is none, an
                // empty string is passed.
                return Npc(args[1], args.Skip(2).FirstOrDefault(a => !a.Contains('=')) ?? "", options);
            case "buff":
                return BuffJob(int.Parse(args[1]), options);
            case "skill":
                return SkillJob(args[1], options);
            case "refine":
                // Needs five values after the command; int.Parse or bool.Parse throw on bad text.
                // The two leading zeros are passed as they stand.
                int[][] pairs = EquiptRefresh.EquiptBaptize(0, 0, int.Parse(args[1]), int.Parse(args[2]), int.Parse(args[3]), int.Parse(args[4]), bool.Parse(args[5]));
                Console.WriteLine(string.Join(" ", pairs.Select(p => p == null ? "null" : "[" + p[0] + ", " + p[1] + "]")));
                return 0;
        }
        Console.WriteLine("usage: npc <id|ClassName> [argsString] [respond=<row>] [gold=<n>] | buff <id> [key=value ...] | skill <ClassName> [key=value ...] | refine <grade> <prop1> <prop2> <prop3> <isTen>");
        return 1;
    }

    /// <summary>
    /// Finds the handler, then clicks it with a stand-alone player, optionally answers one row, and
    /// prints the log and the player's state.
    /// </summary>
    private static int Npc(string idOrName, string argsString, Dictionary<string, string> options)
    {
        INpcWrapper handler;
        // A numeric id goes through NpcControl.Init with the argsString. Any other text is taken
        // as a class name, so "npc ChuanZhang" creates MasterServerLib.Npcs.ChuanZhang directly
        // and ignores argsString.
        if (int.TryParse(idOrName, out int npcId))
        {
            NpcControl control = new NpcControl();
            control.Init(npcId, argsString);
            handler = control.Handler;
        }
        else
        {
            Type type = typeof(NpcControl).Assembly.GetType("MasterServerLib.Npcs." + idOrName);
            // Activator needs a public parameterless constructor, as DungeonOpen1 has. A type that
            // is not an INpcWrapper becomes null through "as".
            handler = type == null ? null : Activator.CreateInstance(type) as INpcWrapper;
        }
        if (handler == null)
        {
            Console.WriteLine("npc " + idOrName + ": no handler");
            return 0;
        }
        Field field = new Field();
        // Gold defaults to 0 when no gold= option is given.
        PlayerChar pc = field.Add(new PlayerChar { Name = "player", Gold = options.ContainsKey("gold") ? int.Parse(options["gold"]) : 0 });
        string name = handler.GetType().Name;
        // The NPC's names all come from the handler class, e.g. XinNPC30 gives InstanceName
        // "NPC_XinNPC30".
        Npc npc = field.Add(new Npc { Name = name, InstanceName = "NPC_" + name, XmlName = name });
        handler.onClick(npc, pc);
        // onResponse runs only after onClick and only with respond=; the row goes in as the fifth
        // argument.
        if (options.ContainsKey("respond"))
            handler.onResponse(npc, pc, "", "", int.Parse(options["respond"]), 0);
        Print(field);
        Console.WriteLine("player: gold {0}, zone {1}, position ({2}, {3}), angle {4}", pc.Gold, pc.CurrentMapId, pc.Position.X, pc.Position.Y, pc.Angle);
        return 0;
    }

    private static int BuffJob(int buffId, Dictionary<string, string> options)
    {
        Field field = new Field();
        // Both objects get NewNature, so HP starts at 10000/10000 unless an option overrides it.
        PlayerChar caster = field.Add(new PlayerChar { Name = "caster", Nature = NewNature() });
        FieldObject owner = field.Add(new FieldObject { Name = "owner", type = TYPE.宠物, Owner = caster, Position = new Vec2(1, 0), Nature = NewNature() });
        owner.SetAttackerId(caster.type, caster.Instance_id);
        Skill skill = new Skill { Id = 1 };
        // The key is found by reverse lookup of the id in Buff.Ids. An id with no entry yields a
        // default pair whose Key is null, so "buff" is used.
        Buff buff = new Buff(buffId, Buff.Ids.FirstOrDefault(k => k.Value == buffId).Key ?? "buff", caster, owner, skill, 1, 1) { Target = owner };
        Dictionary<string, FieldObject> objects = new Dictionary<string, FieldObject> { { "caster", caster }, { "owner", owner } };
        // Options are applied before the snapshot, so values set here count as the baseline, not
        // as changes.
        Settings(options, objects, buff, skill);
        field.Skills[skill.Id] = skill;
        // The baseline is taken before StartBuff, so both later prints show changes counted from
        // before the buff began, cumulatively.
        Dictionary<FieldObject, Dictionary<string, object>> before = objects.Values.ToDictionary(o => o, Snapshot);
        owner.StartBuff(buff);
        Print(field);
        // Without a handler, only the start log is printed and no time passes.
        if (buff.Handler == null)
            return 0;
        Console.WriteLine("after onFirst:");
        PrintObjects(objects.Values, before);
        // apply= is handed to BuffApply as raw text before the field is ticked.
        if (options.ContainsKey("apply"))
            owner.BuffApply(options["apply"]);
        Run(field, options);
        PrintObjects(objects.Values, before);
        return 0;
    }

    private static int SkillJob(string className, Dictionary<string, string> options)
    {
        // An unknown class name prints a message and still exits with 0.
        Skill skill = Skill.ByClassName(className);
        if (skill == null)
        {
            Console.WriteLine("skill " + className + ": no wrapper");
            return 0;
        }
        Field field = new Field();
        PlayerChar attacker = field.Add(new PlayerChar { Name = "attacker", Nature = NewNature() });
        FieldObject target = field.Add(new FieldObject { Name = "target", type = TYPE.怪物, Position = new Vec2(3, 0), Nature = NewNature() });
        attacker.Target = target;
        // Input is the target's position, so Special below is aimed at the target.
        attacker.Input = target.Position;
        skill.Id = 1;
        skill.AtkParam = 1;
        // These defaults are set before Settings, so key=value options such as DamageParam=500
        // override them.
        skill.DamageParam = 1000;
        int levelFirst = options.ContainsKey("levelFirst") ? int.Parse(options["levelFirst"]) : 1;
        int levelLast = options.ContainsKey("levelLast") ? int.Parse(options["levelLast"]) : 1;
        double ratio = options.ContainsKey("ratio") ? double.Parse(options["ratio"]) : 1;
        Dictionary<string, FieldObject> objects = new Dictionary<string, FieldObject> { { "attacker", attacker }, { "target", target } };
        // Only the skill is a property target here; attacker. and target. prefixes reach Nature or
        // SetInt.
        Settings(options, objects, skill);
        field.Skills[skill.Id] = skill;
        Dictionary<FieldObject, Dictionary<string, object>> before = objects.Values.ToDictionary(o => o, Snapshot);

        ISkillWrapper wrapper = skill.Wrapper;
        // The wrapper stages run in a fixed order. Hit receives the damage from Damage's result,
        // which must hold an int under "damage" or the cast throws.
        wrapper.Special(attacker, skill, attacker.Input, levelFirst, levelLast, ratio);
        wrapper.Before(attacker, target, skill, levelFirst, levelLast, ratio);
        Dictionary<string, object> result = wrapper.Damage(attacker, target, skill, levelFirst, levelLast, ratio);
        wrapper.Hit(attacker, target, (int)result["damage"], skill, levelFirst, levelLast, ratio);
        wrapper.After(attacker, target, skill, levelFirst, levelLast, ratio);
        Print(field);
        Console.WriteLine("damage result: " + string.Join(", ", result.Select(r => r.Key + "=" + r.Value)));
        Run(field, options);
        // Objects the run added to the field are printed first. They have no baseline, so they
        // show no changes.
        PrintObjects(field.Objects.Where(o => !objects.ContainsValue(o)).Concat(objects.Values), before);
        return 0;
    }

    private static Nature NewNature()
    {
        return new Nature { PRO_MAX_HP = 10000, CAL_HP = 10000 };
    }

    /// <summary>
    /// key=value: a property of the first target that has it, or with a prefix (owner., caster. ...)
    /// a Nature field of that object, else its SetInt key.
    /// </summary>
    private static void Settings(Dictionary<string, string> options, Dictionary<string, FieldObject> objects, params object[] targets)
    {
        foreach (KeyValuePair<string, string> option in options)
        {
            string[] parts = option.Key.Split('.', 2);
            // A prefix that is not a known object falls through to the property lookup with the
            // whole key, which usually ends as an unknown key.
            if (parts.Length == 2 && objects.ContainsKey(parts[0]))
            {
                FieldObject obj = objects[parts[0]];
                FieldInfo field = typeof(Nature).GetField(parts[1]);
                if (field != null)
                    field.SetValue(obj.Nature, Convert(option.Value, field.FieldType));
                else
                    obj.SetInt(parts[1], int.Parse(option.Value));
                continue;
            }
            // The first target in params order wins, so in BuffJob a property present on both Buff
            // and Skill goes to the buff.
            object target = targets.FirstOrDefault(t => t.GetType().GetProperty(option.Key)?.CanWrite == true);
            if (target != null)
            {
                PropertyInfo property = target.GetType().GetProperty(option.Key);
                property.SetValue(target, Convert(option.Value, property.PropertyType));
            }
            else if (!new[] { "seconds", "apply", "levelFirst", "levelLast", "ratio" }.Contains(option.Key))
                Console.WriteLine("unknown key " + option.Key);
        }
    }

    private static object Convert(string value, Type type)
    {
        // A List<float> value is a comma list, e.g. "0.5,2" becomes [0.5, 2]; other types go
        // through ChangeType.
        if (type == typeof(List<float>))
            return value.Split(',').Select(float.Parse).ToList();
        return System.Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
    }

    private static void Run(Field field, Dictionary<string, string> options)
    {
        // Defaults to 3 seconds when no seconds= option is given.
        float seconds = options.ContainsKey("seconds") ? float.Parse(options["seconds"]) : 3;
        field.Run(seconds);
        Print(field);
        // This header follows the run's log lines; the caller prints the objects under it.
        Console.WriteLine("after {0} s:", seconds);
    }

    private static void Print(Field field)
    {
        foreach (string line in field.Log)
            Console.WriteLine(line);
        // Clearing the log makes each Print show only lines written since the previous one.
        field.Log.Clear();
    }

    private static Dictionary<string, object> Snapshot(FieldObject obj)
    {
        // Maps each public Nature field name to its current value, boxed for later comparison.
        return typeof(Nature).GetFields().ToDictionary(f => f.Name, f => f.GetValue(obj.Nature));
    }

    private static void PrintObjects(IEnumerable<FieldObject> objects, Dictionary<FieldObject, Dictionary<string, object>> before)
    {
        foreach (FieldObject obj in objects)
        {
            Dictionary<string, object> now = Snapshot(obj);
            // Equals compares boxed values, so equal numbers of the same type count as unchanged.
            IEnumerable<string> changed = before.ContainsKey(obj)
                ? now.Where(n => !Equals(n.Value, before[obj][n.Key])).Select(n => n.Key + " " + before[obj][n.Key] + " -> " + n.Value)
                : new string[0];
            // HP is shown as CAL_HP/PRO_MAX_HP, AutoAttack is appended to the flags, and each buff
            // is shown as its id and key.
            Console.WriteLine("  {0}: HP {1}/{2}, state {3}, flags [{4}], buffs [{5}]{6}", obj, obj.Nature.CAL_HP, obj.Nature.PRO_MAX_HP, obj.State,
                (obj.Flags() + (obj.isAutoAttack ? " AutoAttack" : "")).Trim(), string.Join(", ", obj.Buffs.Select(b => b.Id + " " + b.Key)),
                changed.Any() ? ", changed: " + string.Join(", ", changed) : "");
        }
    }
}
