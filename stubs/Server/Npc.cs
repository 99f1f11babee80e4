// Stand-in for the game server: an NPC whose data rows come from its xml (src/Npcs/<XmlName>.xml).
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using DataProperty;
using MasterServerLib;
using Util;

namespace GameServer
{
    public class Npc : FieldObject, INPC
    {
        /// <summary>
        /// The NPC's xml, e.g. Transmitter for Transmitter.xml.
        /// </summary>
        public string XmlName;

        public string InstanceName { get; set; }
        public Data ZoneData { get; set; } = new Data(new System.Collections.Generic.Dictionary<string, string>());

        public void MoveZone(IPlayerChar pc, int zoneID, double x, double z, int angle)
        {
            PlayerChar player = (PlayerChar)pc;
            player.CurrentMapId = zoneID;
            player.Position = new Vec2((float)x, (float)z);
            player.Angle = angle;
            Write("MoveZone {0} to zone {1} ({2}, {3}) angle {4}", pc, zoneID, x, z, angle);
        }

        /// <summary>
        /// Row id (counted from 0) of the idspace's rows in the NPC's xml; null when there is none.
        /// </summary>
        public Data GetData(string idspace, int id)
        {
            XElement row = XDocument.Load(Path.Combine(AppContext.BaseDirectory, "Npcs", XmlName + ".xml")).Root
                .Elements(idspace).ElementAtOrDefault(id);
            return row == null ? null : new Data(row.Attributes().ToDictionary(a => a.Name.LocalName, a => a.Value));
        }
    }
}
