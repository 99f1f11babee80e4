/*
 * Maps a numeric buff id to one IBuffWrapper, built from the buff and its owner, and keeps it for
 * callers to read through Handler. Init has to run before Handler means anything; until a case
 * builds a wrapper, the field stays null. Many ids share one wrapper class, and many ids are
 * listed but build nothing. So a null Handler after Init on a fresh instance means the id has no
 * wrapper here. Calling Init again replaces the wrapper only for ids that build one; every other
 * id keeps the earlier wrapper in place.
 */
using Util;
using MasterServerLib.Buffs;
using MasterServerLib.Interface;

namespace MasterServerLib
{
    //buff 控制,目前处理内置buff
    public class BuffControl
    {
        /// <summary>
        /// Holds the wrapper chosen by Init, and Handler returns this same reference. The field is
        /// public and writable, so code outside Init can also replace it. It starts null and stays
        /// null for any id whose case builds nothing, so callers must null-check it before use.
        /// </summary>
        public IBuffWrapper handler;

        /// <summary>
        /// A plain read of the field, with no lazy creation or copying. Reading it before Init, or
        /// after Init with an id that builds nothing, gives whatever the field already holds, which
        /// is null on a fresh instance.
        /// </summary>
        public IBuffWrapper Handler
        {
            get
            {
                return handler;
            }
        }

        /// <summary>
        /// Picks the wrapper class by buffId alone, and buff and owner go unchanged to the chosen
        /// constructor, which never receives the id. Each call that hits a building case creates a
        /// fresh instance and drops the old reference, so any state the previous wrapper kept is no
        /// longer reachable from here. Cases that only break, and the default, return without
        /// touching handler.
        /// </summary>
        public void Init(int buffId, IBuff buff, IFieldObject owner)
        {
            // Case order carries no meaning, since a C# switch matches the exact value; the
            // grouping into ranges only aids reading. A duplicated case label would not compile,
            // so each id maps to at most one branch.
            switch (buffId)
            {
                // Ids 46 to 98 mostly map one-to-one to a wrapper class. For example, Init(48, b,
                // o) stores a new XuanYun(b, o).
                case 46://免疫（减速、冰冻、晕等效果）
                    handler = new ImmuneControl(buff, owner);
                    break;
                case 47:
                    handler = new ChenMo(buff, owner);
                    break;
                case 48:
                    handler = new XuanYun(buff, owner);
                    break;
                case 49:
                    handler = new LiuXue(buff, owner);
                    break;
                // 50, 51, 52, 56, 57, 59 and 62 sit in this low range but construct nothing.
                // Unlisted values here, such as 65 to 78 or 81 to 92, reach default with the same
                // effect: handler is left as it was.
                case 50:
                    break;
                case 51:
                    break;
                case 52:
                    break;
                case 53:
                    handler = new DEF(buff, owner);
                    break;
                case 54://移动速度
                    handler = new SPD(buff, owner);
                    break;
                case 55://攻击速度
                    handler = new ASPD(buff, owner);
                    break;
                case 56:
                    break;
                case 57:
                    break;
                case 58:
                    handler = new JianGong(buff, owner);
                    break;
                case 59:
                    break;
                case 60:
                    handler = new FanShang(buff, owner);
                    break;
                case 61:
                    handler = new CastSkill(buff, owner);
                    break;
                case 62:
                    break;
                case 63:
                    handler = new ZhongDu(buff, owner);
                    break;
                case 64:
                    handler = new Invincible(buff, owner);
                    break;
                case 79:
                    handler = new ZhuoShao(buff, owner);
                    break;
                case 80:
                    handler = new AutoAttack(buff, owner);
                    break;
                case 93:
                    handler = new CriticalAddATK(buff, owner);
                    break;
                case 94:
                    handler = new ReXue(buff, owner);
                    break;
                case 95:
                    break;
                case 96:
                    break;
                case 97:
                    handler = new SaoSheLianShe(buff, owner);
                    break;
                case 98:
                    handler = new DingShen(buff, owner);
                    break;

                // Ids 151 to 162 form a second one-to-one range. Within it, 159 and 161 are listed
                // but build no wrapper.
                case 151:
                    handler = new DongShang(buff, owner);
                    break;
                case 152:
                    handler = new DongJie(buff, owner);
                    break;
                case 153:
                    handler = new DongShangAttacker(buff, owner);
                    break;
                case 154:
                    handler = new HuiXue(buff, owner);
                    break;
                case 155:
                    handler = new DongShangBaoZha(buff, owner);
                    break;
                case 156:
                    handler = new KongJu(buff, owner);
                    break;
                case 157:
                    handler = new DaoCaoRen(buff, owner);
                    break;
                case 158:
                    handler = new DiLeiBaoZha(buff, owner);
                    break;
                case 159:
                    break;
                case 160:
                    handler = new XuePing(buff, owner);
                    break;
                case 161:
                    break;
                case 162:
                    handler = new BingJingHuJia(buff, owner);
                    break;

                // 211 to 218 are contiguous, and every one of them builds a wrapper, so no id in
                // this range leaves handler unchanged.
                case 211:
                    handler = new JianMingZhong(buff, owner);
                    break;
                case 212:
                    handler = new PoJia(buff, owner);
                    break;
                case 213:
                    handler = new MaBi(buff, owner);
                    break;
                case 214:
                    handler = new JianSu(buff, owner);
                    break;
                case 215:
                    handler = new ZhiMingTengMan(buff, owner);
                    break;
                case 216:
                    handler = new ShiXueTengMan(buff, owner);
                    break;
                case 217:
                    handler = new JuDuTengMan(buff, owner);
                    break;
                case 218:
                    handler = new FengBu(buff, owner);
                    break;

                // The 311 to 331 range is sparse. 312 and 319 are listed but build nothing, and
                // unlisted values such as 315, 321 or 325 reach default; both leave handler as it
                // was.
                case 311:
                    handler = new YanMoJiangLin(buff, owner);
                    break;
                case 312:
                    break;
                case 313:
                    handler = new HuoYanMoXiang(buff, owner);
                    break;
                case 314:
                    handler = new HuoYanHuTi(buff, owner);
                    break;
                case 318:
                    handler = new LianYuZhiHuo(buff, owner);
                    break;
                case 319:
                    break;
                case 320:
                    handler = new JiFei2(buff, owner);
                    break;
                case 330:
                    handler = new ZhaoHuan(buff, owner);
                    break;
                case 331:
                    handler = new HuoPao(buff, owner);
                    break;

                // 942, 1000 and 4042 each stand alone and map to one class. Neighbours such as 941
                // or 1001 have no case and build nothing.
                case 942:
                    //定身复血
                    handler = new DingShenReXue(buff, owner);
                    break;

                case 1000:
                    //朝目标方向击退1米
                    handler = new DuTiao(buff, owner);
                    break;

                case 4042://闪电吊（地狱雷犬）
                    handler = new BOSS4SF(buff, owner);
                    break;

                // From 5011 the ids come in blocks of ten per stat family, and the first six ids
                // of each block all construct the same class, so 5011 and 5016 both give an
                // OwnerHP. Only buff and owner reach the constructor, so any difference between
                // those six ids has to come from the buff object itself, not from this switch.
                case 5011://改变目标生命值（加）
                    handler = new OwnerHP(buff, owner);
                    break;
                case 5012://改变目标生命值（减）
                    handler = new OwnerHP(buff, owner);
                    break;
                case 5013://永久改变目标生命值（加）
                    handler = new OwnerHP(buff, owner);
                    break;
                case 5014://永久改变目标生命值（减）
                    handler = new OwnerHP(buff, owner);
                    break;
                case 5015://紧急改变目标生命值（加）
                    handler = new OwnerHP(buff, owner);
                    break;
                case 5016://紧急改变目标生命值（减）
                    handler = new OwnerHP(buff, owner);
                    break;

                // The last four ids of each block, here 5017 to 5020, are listed without a
                // constructor. For example, Init(5018, …) returns with handler unchanged. The same
                // pattern repeats in every block up to 5120.
                case 5017://改变目标生命值（加）监控要求前置条件：周边5米
                    break;
                case 5018://改变目标生命值（减）监控要求前置条件：周边5米
                    break;
                case 5019://永久改变目标生命值（加）监控要求前置条件：周边5米
                    break;
                case 5020://永久改变目标生命值（减）监控要求前置条件：周边5米
                    break;

                // Same block layout as above: 5021 to 5026 build OwnerATK, and 5027 to 5030 build
                // nothing. Worked check: 5024 minus 5021 is 3, which falls inside the first six,
                // so 5024 builds OwnerATK.
                case 5021://改变目标物理攻击
                    handler = new OwnerATK(buff, owner);
                    break;
                case 5022://改变目标物理攻击
                    handler = new OwnerATK(buff, owner);
                    break;
                case 5023://永久改变目标物理攻击
                    handler = new OwnerATK(buff, owner);
                    break;
                case 5024://永久改变目标物理攻击
                    handler = new OwnerATK(buff, owner);
                    break;
                case 5025://紧急改变目标物理攻击
                    handler = new OwnerATK(buff, owner);
                    break;
                case 5026://紧急改变目标物理攻击
                    handler = new OwnerATK(buff, owner);
                    break;
                case 5027://改变目标物理攻击监控要求前置条件：周边5米
                    break;
                case 5028://改变目标物理攻击监控要求前置条件：周边5米
                    break;
                case 5029://永久改变目标物理攻击监控要求前置条件：周边5米
                    break;
                case 5030://永久改变目标物理攻击监控要求前置条件：周边5米
                    break;

                // 5031 to 5036 build OwnerDEF, and 5037 to 5040 build nothing. OwnerDEF is a
                // different class from the DEF built for id 53, so the two ids are not
                // interchangeable.
                case 5031://改变目标防御
                    handler = new OwnerDEF(buff, owner);
                    break;
                case 5032://改变目标防御
                    handler = new OwnerDEF(buff, owner);
                    break;
                case 5033://永久改变目标防御
                    handler = new OwnerDEF(buff, owner);
                    break;
                case 5034://永久改变目标防御
                    handler = new OwnerDEF(buff, owner);
                    break;
                case 5035://紧急改变目标防御
                    handler = new OwnerDEF(buff, owner);
                    break;
                case 5036://紧急改变目标防御
                    handler = new OwnerDEF(buff, owner);
                    break;
                case 5037://改变目标防御监控要求前置条件：周边5米
                    break;
                case 5038://改变目标防御监控要求前置条件：周边5米
                    break;
                case 5039://永久改变目标防御监控要求前置条件：周边5米
                    break;
                case 5040://永久改变目标防御监控要求前置条件：周边5米
                    break;

                // 5041 to 5046 build OwnerHaD, and 5047 to 5050 leave handler unchanged.
                case 5041://改变目标暴击和闪避
                    handler = new OwnerHaD(buff, owner);
                    break;
                case 5042://改变目标暴击和闪避
                    handler = new OwnerHaD(buff, owner);
                    break;
                case 5043://永久改变目标暴击和闪避
                    handler = new OwnerHaD(buff, owner);
                    break;
                case 5044://永久改变目标暴击和闪避
                    handler = new OwnerHaD(buff, owner);
                    break;
                case 5045://紧急改变目标暴击和闪避
                    handler = new OwnerHaD(buff, owner);
                    break;
                case 5046://紧急改变目标暴击和闪避
                    handler = new OwnerHaD(buff, owner);
                    break;
                case 5047://改变目标暴击和闪避监控要求前置条件：周边5米
                    break;
                case 5048://改变目标暴击和闪避监控要求前置条件：周边5米
                    break;
                case 5049://永久改变目标暴击和闪避监控要求前置条件：周边5米
                    break;
                case 5050://永久改变目标暴击和闪避监控要求前置条件：周边5米
                    break;

                // 5051 to 5056 build OwnerCaT, and 5057 to 5060 leave handler unchanged.
                case 5051://改变目标坚韧和命中
                    handler = new OwnerCaT(buff, owner);
                    break;
                case 5052://改变目标坚韧和命中
                    handler = new OwnerCaT(buff, owner);
                    break;
                case 5053://永久改变目标坚韧和命中
                    handler = new OwnerCaT(buff, owner);
                    break;
                case 5054://永久改变目标坚韧和命中
                    handler = new OwnerCaT(buff, owner);
                    break;
                case 5055://紧急改变目标坚韧和命中
                    handler = new OwnerCaT(buff, owner);
                    break;
                case 5056://紧急改变目标坚韧和命中
                    handler = new OwnerCaT(buff, owner);
                    break;
                case 5057://改变目标坚韧和命中监控要求前置条件：周边5米
                    break;
                case 5058://改变目标坚韧和命中监控要求前置条件：周边5米
                    break;
                case 5059://永久改变目标坚韧和命中监控要求前置条件：周边5米
                    break;
                case 5060://永久改变目标坚韧和命中监控要求前置条件：周边5米
                    break;

                // From 5061 the same ten-id pattern continues with Pets-prefixed classes: 5061 to
                // 5066 build PetsHP, and 5067 to 5070 build nothing.
                case 5061://改变目标宠物生命值
                    handler = new PetsHP(buff, owner);
                    break;
                case 5062://改变目标宠物生命值
                    handler = new PetsHP(buff, owner);
                    break;
                case 5063://永久改变目标宠物生命值
                    handler = new PetsHP(buff, owner);
                    break;
                case 5064://永久改变目标宠物生命值
                    handler = new PetsHP(buff, owner);
                    break;
                case 5065://紧急改变目标宠物生命值
                    handler = new PetsHP(buff, owner);
                    break;
                case 5066://紧急改变目标宠物生命值
                    handler = new PetsHP(buff, owner);
                    break;
                case 5067://改变目标宠物生命值监控要求前置条件：周边5米
                    break;
                case 5068://改变目标宠物生命值监控要求前置条件：周边5米
                    break;
                case 5069://永久改变目标宠物生命值监控要求前置条件：周边5米
                    break;
                case 5070://永久改变目标宠物生命值监控要求前置条件：周边5米
                    break;

                // 5071 to 5076 build PetsATk, and 5077 to 5080 build nothing.
                case 5071://改变目标宠物物理攻击
                    handler = new PetsATk(buff, owner);
                    break;
                case 5072://改变目标宠物物理攻击
                    handler = new PetsATk(buff, owner);
                    break;
                case 5073://永久改变目标宠物物理攻击
                    handler = new PetsATk(buff, owner);
                    break;
                case 5074://永久改变目标宠物物理攻击
                    handler = new PetsATk(buff, owner);
                    break;
                case 5075://紧急改变目标宠物物理攻击
                    handler = new PetsATk(buff, owner);
                    break;
                case 5076://紧急改变目标宠物物理攻击
                    handler = new PetsATk(buff, owner);
                    break;
                case 5077://改变目标宠物物理攻击监控要求前置条件：周边5米
                    break;
                case 5078://改变目标宠物物理攻击监控要求前置条件：周边5米
                    break;
                case 5079://永久改变目标宠物物理攻击监控要求前置条件：周边5米
                    break;
                case 5080://永久改变目标宠物物理攻击监控要求前置条件：周边5米
                    break;

                // 5081 to 5086 build PetsDEF, and 5087 to 5090 build nothing.
                case 5081://改变目标宠物防御
                    handler = new PetsDEF(buff, owner);
                    break;
                case 5082://改变目标宠物防御
                    handler = new PetsDEF(buff, owner);
                    break;
                case 5083://永久改变目标宠物防御
                    handler = new PetsDEF(buff, owner);
                    break;
                case 5084://永久改变目标宠物防御
                    handler = new PetsDEF(buff, owner);
                    break;
                case 5085://紧急改变目标宠物防御
                    handler = new PetsDEF(buff, owner);
                    break;
                case 5086://紧急改变目标宠物防御
                    handler = new PetsDEF(buff, owner);
                    break;
                case 5087://改变目标宠物防御监控要求前置条件：周边5米
                    break;
                case 5088://改变目标宠物防御监控要求前置条件：周边5米
                    break;
                case 5089://永久改变目标宠物防御监控要求前置条件：周边5米
                    break;
                case 5090://永久改变目标宠物防御监控要求前置条件：周边5米
                    break;

                // 5091 to 5096 build PetsHaD, and 5097 to 5100 build nothing.
                case 5091://改变目标宠物暴击和闪避
                    handler = new PetsHaD(buff, owner);
                    break;
                case 5092://改变目标宠物暴击和闪避
                    handler = new PetsHaD(buff, owner);
                    break;
                case 5093://永久改变目标宠物暴击和闪避
                    handler = new PetsHaD(buff, owner);
                    break;
                case 5094://永久改变目标宠物暴击和闪避
                    handler = new PetsHaD(buff, owner);
                    break;
                case 5095://紧急改变目标宠物暴击和闪避
                    handler = new PetsHaD(buff, owner);
                    break;
                case 5096://紧急改变目标宠物暴击和闪避
                    handler = new PetsHaD(buff, owner);
                    break;
                case 5097://改变目标宠物暴击和闪避监控要求前置条件：周边5米
                    break;
                case 5098://改变目标宠物暴击和闪避监控要求前置条件：周边5米
                    break;
                case 5099://永久改变目标宠物暴击和闪避监控要求前置条件：周边5米
                    break;
                case 5100://永久改变目标宠物暴击和闪避监控要求前置条件：周边5米
                    break;

                // 5101 to 5106 build PetsCaT, and 5107 to 5110 build nothing.
                case 5101://改变目标宠物坚韧和命中
                    handler = new PetsCaT(buff, owner);
                    break;
                case 5102://改变目标宠物坚韧和命中
                    handler = new PetsCaT(buff, owner);
                    break;
                case 5103://永久改变目标宠物坚韧和命中
                    handler = new PetsCaT(buff, owner);
                    break;
                case 5104://永久改变目标宠物坚韧和命中
                    handler = new PetsCaT(buff, owner);
                    break;
                case 5105://紧急改变目标宠物坚韧和命中
                    handler = new PetsCaT(buff, owner);
                    break;
                case 5106://紧急改变目标宠物坚韧和命中
                    handler = new PetsCaT(buff, owner);
                    break;
                case 5107://改变目标宠物坚韧和命中监控要求前置条件：周边5米
                    break;
                case 5108://改变目标宠物坚韧和命中监控要求前置条件：周边5米
                    break;
                case 5109://永久改变目标宠物坚韧和命中监控要求前置条件：周边5米
                    break;
                case 5110://永久改变目标宠物坚韧和命中监控要求前置条件：周边5米
                    break;

                // 5111 to 5116 build PetsSuck, and 5117 to 5120 build nothing.
                case 5111://改变目标宠物吸血
                    handler = new PetsSuck(buff, owner);
                    break;
                case 5112://改变目标宠物吸血
                    handler = new PetsSuck(buff, owner);
                    break;
                case 5113://永久改变目标宠物吸血
                    handler = new PetsSuck(buff, owner);
                    break;
                case 5114://永久改变目标宠物吸血
                    handler = new PetsSuck(buff, owner);
                    break;
                case 5115://紧急改变目标宠物吸血
                    handler = new PetsSuck(buff, owner);
                    break;
                case 5116://紧急改变目标宠物吸血
                    handler = new PetsSuck(buff, owner);
                    break;
                case 5117://改变目标宠物吸血监控要求前置条件：周边5米
                    break;
                case 5118://改变目标宠物吸血监控要求前置条件：周边5米
                    break;
                case 5119://永久改变目标宠物吸血监控要求前置条件：周边5米
                    break;
                case 5120://永久改变目标宠物吸血监控要求前置条件：周边5米
                    break;




                // Unlike the blocks before it, this one has only the six building ids, 5121 to
                // 5126. 5127 to 5130 have no case at all and reach default, which gives the same
                // result as the listed empty cases.
                case 5121://改变目标宠物追打
                    handler = new PetsRehit(buff, owner);
                    break;
                case 5122://改变目标宠物追打
                    handler = new PetsRehit(buff, owner);
                    break;
                case 5123://永久改变目标宠物追打
                    handler = new PetsRehit(buff, owner);
                    break;
                case 5124://永久改变目标宠物追打
                    handler = new PetsRehit(buff, owner);
                    break;
                case 5125://紧急改变目标宠物追打
                    handler = new PetsRehit(buff, owner);
                    break;
                case 5126://紧急改变目标宠物追打
                    handler = new PetsRehit(buff, owner);
                    break;


                // The 5903 to 5913 group mixes building and empty ids. 5905 to 5909 build nothing,
                // while 5903, 5904 and 5910 to 5913 each build their own class.
                case 5903://自然反甲
                    handler = new ChaoFeng(buff, owner);

                    break;
                case 5904://回复体现
                    handler = new HuiFuTX(buff, owner);
                    break;
                case 5905://吸取生命
                    break;
                case 5906://透明
                    break;
                case 5907://AI瞄准
                    break;
                case 5908://AI共航
                    break;
                case 5909://奥术晶锥
                    break;
                case 5910://防御战意
                    handler = new FangYuZH(buff, owner);
                    break;
                case 5911://攻击战意
                    handler = new GongJiZH(buff, owner);
                    break;
                // 5903, 5912 and 5913 build three different classes: ChaoFeng, ChaoFengDATK and
                // ChaoFengDDEF. Their trailing notes read the same, but the ids are not
                // interchangeable.
                case 5912://自然反甲
                    handler = new ChaoFengDATK(buff, owner);
                    break;
                case 5913://自然反甲
                    handler = new ChaoFengDDEF(buff, owner);
                    break;



                // 5952 to 5963 largely mirror 5902 to 5913 with S-prefixed classes, offset by 50.
                // For example, 5953 builds SChaoFeng where 5903 builds ChaoFeng, and 5960 builds
                // SFangYuZH where 5910 builds FangYuZH. The mirror is not exact: 5952 has no
                // counterpart case at 5902, and 5955 to 5957 build classes while 5905 to 5907
                // build none.
                case 5952://乾坤御阳
                    handler = new SQianKunYZ(buff, owner);

                    break;
                case 5953://自然反甲
                    handler = new SChaoFeng(buff, owner);

                    break;
                case 5954://回复体现
                    handler = new SHuiFuTX(buff, owner);

                    break;
                case 5955://空气屏障
                    handler = new SKongQiP(buff, owner);
                    break;
                case 5956://坚挺
                    handler = new SJianTa(buff, owner);
                    break;
                case 5957://巨风
                    handler = new SJuFeng(buff, owner);
                    break;

                // 5958 and 5959 are listed but build nothing, as 5908 and 5909 do.
                case 5958://奥术晶锥
                    break;
                case 5959://奥术晶锥
                    break;
                case 5960://防御战意
                    handler = new SFangYuZH(buff, owner);
                    break;
                case 5961://攻击战意
                    handler = new SGongJiZH(buff, owner);
                    break;
                case 5962://自然反甲
                    handler = new SChaoFengDATK(buff, owner);
                    break;
                case 5963://自然反甲
                    handler = new SChaoFengDDEF(buff, owner);
                    break;

                // 9001 to 9022 are contiguous, and each builds its own MC-prefixed class.
                case 9001:
                    handler = new MCHIT(buff, owner);
                    break;
                case 9002:
                    handler = new MCATK(buff, owner);
                    break;
                case 9003:
                    handler = new MCCRIT(buff, owner);
                    break;
                case 9004:
                    handler = new MCPureATK(buff, owner);
                    break;
                case 9005:
                    handler = new MCTENACITY(buff, owner);
                    break;
                case 9006:
                    handler = new MCHP(buff, owner);
                    break;
                case 9007:
                    handler = new MCDODGE(buff, owner);
                    break;
                case 9008:
                    handler = new MCDEF(buff, owner);
                    break;
                case 9009:
                    handler = new MCCritMULTIPLE(buff, owner);
                    break;
                case 9010:
                    handler = new MCHIT2ATK(buff, owner);
                    break;
                case 9011:
                    handler = new MCHIT2CRIT(buff, owner);
                    break;
                case 9012:
                    handler = new MCPureATK2DEF(buff, owner);
                    break;
                case 9013:
                    handler = new MCTenacity2Dodge(buff, owner);
                    break;
                case 9014:
                    handler = new MCDODGE2CRIT(buff, owner);
                    break;
                case 9015:
                    handler = new MCDEF2ATK(buff, owner);
                    break;
                case 9016:
                    handler = new MCATK2DEF(buff, owner);
                    break;
                case 9017:
                    handler = new MCATKbyHP(buff, owner);
                    break;
                case 9018:
                    handler = new MC30DEF(buff, owner);
                    break;
                case 9019:
                    handler = new MC30ATK(buff, owner);
                    break;
                case 9020:
                    handler = new MC30DODGE(buff, owner);
                    break;
                case 9021:
                    handler = new MC30CRIT(buff, owner);
                    break;
                case 9022:
                    handler = new MC30UCURE(buff, owner);
                    break;

                // From 9023, some four-digit ids have a five-digit partner equal to the id times
                // ten, and the two build different classes. For example, 9023 gives MCATKbyCombo
                // while 90230 gives MCAbyC. The exact value decides the class; 90230 is not
                // treated as a variant of 9023.
                case 90230:
                    handler = new MCAbyC(buff, owner);
                    break;
                case 9023:
                    handler = new MCATKbyCombo(buff, owner);
                    break;
                case 90240:
                    handler = new MCAbyR(buff, owner);
                    break;
                case 9024:
                    handler = new MCATKbyRand(buff, owner);
                    break;
                case 90250:
                    handler = new MCCbyC(buff, owner);
                    break;
                case 9025:
                    handler = new MCCRITbyCRIT(buff, owner);
                    break;
                case 90260:
                    handler = new MCDbyD(buff, owner);
                    break;
                case 9026:
                    handler = new MCDODGEbyDODGE(buff, owner);
                    break;
                case 90270:
                    handler = new MCAbyD(buff, owner);
                    break;
                case 9027:
                    handler = new MCATKbyDODGE(buff, owner);
                    break;
                case 9028:
                    handler = new MCDDamage(buff, owner);
                    break;
                case 9029:
                    handler = new MCUCure(buff, owner);
                    break;
                case 9030:
                    handler = new MCUDamageOT(buff, owner);
                    break;
                case 9031:
                    handler = new MCCuring(buff, owner);
                    break;
                case 90320:
                    handler = new MCFbyA(buff, owner);
                    break;
                case 9032:
                    handler = new MCFrostbitebyATK(buff, owner);
                    break;
                case 9033:
                    handler = new MCSuckByHit(buff, owner);
                    break;
                case 9034:
                    handler = new MCSpurtbyATK(buff, owner);
                    break;
                case 9035:
                    handler = new MCRehitByHPSingle(buff, owner);
                    break;
                case 9036:
                    handler = new MCRehitByDEFSingle(buff, owner);
                    break;
                case 9037:
                    handler = new MCRehitByDEF(buff, owner);
                    break;
                case 9038:
                    handler = new MCRehitByHP(buff, owner);
                    break;
                case 9039:
                    handler = new MCDerivebySkillRand(buff, owner);
                    break;
                // 90400 pairs with 9040 the same way. 9039 has no five-digit partner, so 90390
                // reaches default.
                case 90400:
                    handler = new MCBbySR(buff, owner);
                    break;

                case 9040:
                    handler = new MCBurnbySkillRand(buff, owner);
                    break;

                // 9041, 9048, 9052 and 9053 are listed without a constructor and leave handler
                // unchanged.
                case 9041:
                    break;
                case 9042:
                    handler = new MCDerivebyCRIT(buff, owner);
                    break;
                case 9043:
                    handler = new MCSuckByCrit(buff, owner);
                    break;
                case 9044:
                    handler = new MCSilencebyCRIT(buff, owner);
                    break;

                // 90450 and 90490, partnering 9045 and 9049, are the last five-digit ids. 9046,
                // 9047 and 9050 onward have no partner.
                case 90450:
                    handler = new MCBbyC(buff, owner);
                    break;
                case 9045:
                    handler = new MCBleedbyCRIT(buff, owner);
                    break;
                case 9046:
                    handler = new MCDerivebyHitted(buff, owner);
                    break;
                case 9047:
                    handler = new MCDerivebyDodge(buff, owner);
                    break;
                case 9048:
                    break;
                case 90490:
                    handler = new MCPbyD(buff, owner);
                    break;
                case 9049:
                    handler = new MCPoisonbyDodge(buff, owner);
                    break;
                case 9050:
                    handler = new MCRehitByDodge(buff, owner);
                    break;
                case 9051:
                    handler = new MCCurebyDodge(buff, owner);
                    break;
                case 9052:
                    break;
                case 9053:
                    break;
                // 9054 is the highest four-digit id handled. 9055 and above, apart from the listed
                // five-digit ids, reach default.
                case 9054:
                    handler = new MCCureByKill(buff, owner);
                    break;

                // Any id without a case ends here and returns with handler as it was. That
                // includes zero, negatives and gaps such as 65 or 5127. The result is null on a
                // fresh instance, or the earlier wrapper if Init ran before.
                default:
                    break;
            }
        }
    }
}
