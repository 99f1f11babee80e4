/*
 * Maps a numeric NPC id to the INpcWrapper object that handles clicks and responses for that NPC.
 * Init runs one switch over the id and stores a fresh handler instance, which callers then read
 * through Handler; Init must run first, because the field starts null. Only the zone-move ids
 * parse argsString into the args field, and the DungeonOpen ids 125 to 128 take argsString raw.
 * Every other listed id builds a handler with no arguments. An id with no case leaves both handler
 * and args as they were.
 */
using MasterServerLib.Interface;
using Util;

namespace MasterServerLib
{
    public class NpcControl
    {
        /// <summary>
        /// Starts null and is assigned only inside Init, so Handler returns null until Init has
        /// seen a listed id.
        /// </summary>
        private INpcWrapper handler;
        /// <summary>
        /// Starts as an empty array rather than null and is replaced only by the zone-move cases,
        /// so an Init for any other id keeps the previous parse.
        /// </summary>
        private object[] args = new object[] { };
        /// <summary>
        /// Has no setter, so the returned object is always whatever the most recent matching Init
        /// call created.
        /// </summary>
        public INpcWrapper Handler{ get { return handler; } }

        /// <summary>
        /// Each call builds a new handler even when the id is the one already held, so the previous
        /// handler object and any state inside it is no longer referenced here. argsString is read
        /// only for ids 1 to 4, 7 to 62 and 125 to 128. Init returns nothing, so callers can tell a
        /// miss only by checking Handler, and only on a first call, because a later miss leaves the
        /// old handler in place.
        /// </summary>
        public void Init(int npcId, string argsString)
        {
            // Ids with no case, for example 5, 6, 63 to 100, 113, 114, 129, 146 to 149, 157, 203
            // to 210, 217, 220 to 230, 250 to 300 and 302 to 1000, fall through the switch without
            // touching either field.
            switch (npcId)
            {
                // NPC跳转
                case 1:
                case 2:
                case 3:
                case 4:
                case 7:
                case 8:
                case 9:
                case 10:
                case 11:
                case 12:
                case 13:
                case 14:
                case 15:
                case 16:
                case 17:
                case 18:
                case 19:
                case 20:
                case 21:
                case 22:
                case 23:
                case 24:
                case 25:
                case 26:
                case 27:
                case 28:
                case 29:
                case 30:
                case 31:
                case 32:
                case 33:
                case 34:
                case 35:
                case 36:
                case 37:
                case 38:
                case 39:
                case 40:
                case 41:
                case 42:
                case 43:
                case 44:
                case 45:
                case 46:
                case 47:
                case 48:
                case 49:
                case 50:
                case 51:
                case 52:
                case 53:
                case 54:
                case 55:
                case 56:
                case 57:
                case 58:
                case 59:
                case 60:
                case 61:
                case 62:
                    // For each zone-move id, argsString is split by StringSplit.GetArgs, kept in
                    // the args field and handed to the ZoneMove constructor. The id itself is not
                    // passed on, so these NPCs differ only through argsString.
                    args = StringSplit.GetArgs(argsString);
                    handler = new Npcs.ZoneMove(args);
                    break;
                // 添加NPC逻辑
                case 101:
                    // Ids 101 to 123 mostly map one id to one class; 103 and 104 share DiGuoSB,
                    // and 115 and 116 share DiGuoSBXL.
                    handler = new Npcs.ChuanZhang();
                    break;
                case 102:
                    handler = new Npcs.ShuiGuoSR();
                    break;
                case 103:
                case 104:
                    handler = new Npcs.DiGuoSB();
                    break;
                case 105:
                    handler = new Npcs.TieJiangJLD();
                    break;
                case 106:
                    handler = new Npcs.KapulaCSY();
                    break;
                case 107:
                    handler = new Npcs.JiSiYF();
                    break;
                case 108:
                    handler = new Npcs.ZhuBaoSR();
                    break;
                case 109:
                    handler = new Npcs.ZhuangShiPSR();
                    break;
                case 111:
                    handler = new Npcs.ZhuDiY();
                    break;
                // Case order does not matter in a switch, so 110 listed after 111 behaves the
                // same.
                case 110:
                    handler = new Npcs.LvDianLB();
                    break;
                case 112:
                    handler = new Npcs.JiuBaLB();
                    break;
                case 115:
                case 116:
                    handler = new Npcs.DiGuoSBXL();
                    break;
                case 117:
                    handler = new Npcs.LeiNuo();
                    break;
                case 118:
                    handler = new Npcs.LuoAn();
                    break;
                case 119:
                    handler = new Npcs.KuZhi();
                    break;
                case 120:
                    handler = new Npcs.BaTe();
                    break;
                case 121:
                    handler = new Npcs.WeiSeF();
                    break;
                case 122:
                    handler = new Npcs.HengLi();
                    break;
                case 123:
                    handler = new Npcs.GaiEr();
                    break;
                case 124:
                    // 124 builds DungeonOpen1 with no arguments, unlike the DungeonOpen cases that
                    // follow.
                    handler = new Npcs.DungeonOpen1();
                    break;
                case 125:
                    // Ids 125 to 128 all build DungeonOpen from the raw, unsplit argsString, so
                    // the string alone tells these four NPCs apart.
                    handler = new Npcs.DungeonOpen(argsString);
                    break;
                case 126:
                    handler = new Npcs.DungeonOpen(argsString);
                    break;
                case 127:
                    handler = new Npcs.DungeonOpen(argsString);
                    break;
                case 128:
                    handler = new Npcs.DungeonOpen(argsString);
                    break;
                case 130:
                    // 130 adds JiSiYF2 beside JiSiYF at 107 and JiSiYF1 at 140.
                    handler = new Npcs.JiSiYF2();
                    break;
                case 131:
                    handler = new Npcs.XinZengYi();
                    break;
                case 132:
                    handler = new Npcs.XinZengEr();
                    break;
                case 133:
                    handler = new Npcs.XinZengSan();
                    break;
                case 134:
                    // Each id from 134 to 160 builds a class with a 1 suffix whose base name
                    // appears among 101 to 133. For example, 134 gives ChuanZhang1 against
                    // ChuanZhang at 101, and 137 gives DiGuoSBXL1 against DiGuoSBXL at 115 and
                    // 116.
                    handler = new Npcs.ChuanZhang1();
                    break;
                case 135:
                    handler = new Npcs.ShuiGuoSR1();
                    break;
                case 136:
                    handler = new Npcs.DiGuoSB1();
                    break;
                case 137:
                    handler = new Npcs.DiGuoSBXL1();
                    break;
                case 138:
                    handler = new Npcs.TieJiangJLD1();
                    break;
                case 139:
                    handler = new Npcs.KapulaCSY1();
                    break;
                case 140:
                    handler = new Npcs.JiSiYF1();
                    break;
                case 141:
                    handler = new Npcs.ZhuBaoSR1();
                    break;
                case 142:
                    handler = new Npcs.ZhuangShiPSR1();
                    break;
                case 143:
                    handler = new Npcs.LvDianLB1();
                    break;
                case 144:
                    handler = new Npcs.ZhuDiY1();
                    break;
                case 145:
                    handler = new Npcs.JiuBaLB1();
                    break;
                case 150:
                    handler = new Npcs.LeiNuo1();
                    break;
                case 151:
                    handler = new Npcs.LuoAn1();
                    break;
                case 152:
                    handler = new Npcs.KuZhi1();
                    break;
                case 153:
                    handler = new Npcs.BaTe1();
                    break;
                case 154:
                    handler = new Npcs.WeiSeF1();
                    break;
                case 155:
                    handler = new Npcs.HengLi1();
                    break;
                case 156:
                    handler = new Npcs.GaiEr1();
                    break;
                case 158:
                    handler = new Npcs.XinZengYi1();
                    break;
                case 159:
                    handler = new Npcs.XinZengEr1();
                    break;
                case 160:
                    handler = new Npcs.XinZengSan1();
                    break;
                case 161:
                    // Ids 161 to 181 build XinNPC30 to XinNPC50, where the class number is the id
                    // minus 131; for example, 170 gives XinNPC39.
                    handler = new Npcs.XinNPC30();
                    break;
                case 162:
                    handler = new Npcs.XinNPC31();
                    break;
                case 163:
                    handler = new Npcs.XinNPC32();
                    break;
                case 164:
                    handler = new Npcs.XinNPC33();
                    break;
                case 165:
                    handler = new Npcs.XinNPC34();
                    break;
                case 166:
                    handler = new Npcs.XinNPC35();
                    break;
                case 167:
                    handler = new Npcs.XinNPC36();
                    break;
                case 168:
                    handler = new Npcs.XinNPC37();
                    break;
                case 169:
                    handler = new Npcs.XinNPC38();
                    break;
                case 170:
                    handler = new Npcs.XinNPC39();
                    break;
                case 171:
                    handler = new Npcs.XinNPC40();
                    break;
                case 172:
                    handler = new Npcs.XinNPC41();
                    break;
                case 173:
                    handler = new Npcs.XinNPC42();
                    break;
                case 174:
                    handler = new Npcs.XinNPC43();
                    break;
                case 175:
                    handler = new Npcs.XinNPC44();
                    break;
                case 176:
                    handler = new Npcs.XinNPC45();
                    break;
                case 177:
                    handler = new Npcs.XinNPC46();
                    break;
                case 178:
                    handler = new Npcs.XinNPC47();
                    break;
                case 179:
                    handler = new Npcs.XinNPC48();
                    break;
                case 180:
                    handler = new Npcs.XinNPC49();
                    break;
                case 181:
                    handler = new Npcs.XinNPC50();
                    break;
                case 182:
                    // Ids 182 to 202 build the same numbers with a 1 appended. The id minus 152
                    // gives the base number, so 190 gives 38 and XinNPC381, and 202 gives
                    // XinNPC501.
                    handler = new Npcs.XinNPC301();
                    break;
                case 183:
                    handler = new Npcs.XinNPC311();
                    break;
                case 184:
                    handler = new Npcs.XinNPC321();
                    break;
                case 185:
                    handler = new Npcs.XinNPC331();
                    break;
                case 186:
                    handler = new Npcs.XinNPC341();
                    break;
                case 187:
                    handler = new Npcs.XinNPC351();
                    break;
                case 188:
                    handler = new Npcs.XinNPC361();
                    break;
                case 189:
                    handler = new Npcs.XinNPC371();
                    break;
                case 190:
                    handler = new Npcs.XinNPC381();
                    break;
                case 191:
                    handler = new Npcs.XinNPC391();
                    break;
                case 192:
                    handler = new Npcs.XinNPC401();
                    break;
                case 193:
                    handler = new Npcs.XinNPC411();
                    break;
                case 194:
                    handler = new Npcs.XinNPC421();
                    break;
                case 195:
                    handler = new Npcs.XinNPC431();
                    break;
                case 196:
                    handler = new Npcs.XinNPC441();
                    break;
                case 197:
                    handler = new Npcs.XinNPC451();
                    break;
                case 198:
                    handler = new Npcs.XinNPC461();
                    break;
                case 199:
                    handler = new Npcs.XinNPC471();
                    break;
                case 200:
                    handler = new Npcs.XinNPC481();
                    break;
                case 201:
                    handler = new Npcs.XinNPC491();
                    break;
                case 202:
                    handler = new Npcs.XinNPC501();
                    break;
                case 211:
                    // 211 adds JiuBaLB3 beside JiuBaLB at 112 and JiuBaLB1 at 145. Otherwise, each
                    // listed id from 212 to 249 maps to its own class.
                    handler = new Npcs.JiuBaLB3();
                    break;
                case 212:
                    handler = new Npcs.KeLiSTN();
                    break;
                case 213:
                    handler = new Npcs.XunHuaSJS();
                    break;
                case 214:
                    handler = new Npcs.ZhaoHuanSST();
                    break;
                case 215:
                    handler = new Npcs.LieRenGLM();
                    break;
                case 216:
                    handler = new Npcs.DaJiaoH();
                    break;
                case 218:
                    handler = new Npcs.JinDiSWLT();
                    break;
                case 219:
                    handler = new Npcs.JinDiSWB();
                    break;
                case 231:
                    handler = new Npcs.BaoKuangSWBK();
                    break;
                case 232:
                    handler = new Npcs.BaoKuangSWYK();
                    break;
                case 233:
                    handler = new Npcs.BaoKuangSWDK();
                    break;
                case 234:
                    handler = new Npcs.LianMSWXE();
                    break;
                case 235:
                    handler = new Npcs.LianMSWRE();
                    break;
                case 236:
                    handler = new Npcs.LianMSWLE();
                    break;
                case 237:
                    handler = new Npcs.HuangJSWKE();
                    break;
                case 238:
                    handler = new Npcs.HuangJSWHE();
                    break;
                case 239:
                    handler = new Npcs.HuangJSWTE();
                    break;
                case 240:
                    handler = new Npcs.BaoKuangDSWD();
                    break;
                case 241:
                    handler = new Npcs.TanXianJWY();
                    break;
                case 242:
                    handler = new Npcs.ShengDan();
                    break;
                case 243:
                    handler = new Npcs.NewYearGirl();
                    break;
                case 244:
                    handler = new Npcs.ValentineMan();
                    break;
                case 245:
                    handler = new Npcs.TheDragonMan();
                    break;
                case 246:
                    handler = new Npcs.DoubleSeventhMan();
                    break;
                case 247:
                    handler = new Npcs.MidAutumnMan();
                    break;
                case 248:
                    handler = new Npcs.HalloweenGirl();
                    break;
                case 249:
                    handler = new Npcs.Priest();
                    break;
                // Id 301 and ids 1001 to 1014 each build a separate WorldBoss instance with no
                // arguments, so nothing passed in tells these fifteen NPCs apart.
                case 301:
                case 1001:
                case 1002:
                case 1003:
                case 1004:
                case 1005:
                case 1006:
                case 1007:
                case 1008:
                case 1009:
                case 1010:
                case 1011:
                case 1012:
                case 1013:
                case 1014:
                    handler = new Npcs.WorldBoss();
                    break;
            }
        }
    }
}
