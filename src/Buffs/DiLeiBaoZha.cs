/*
 * Makes the caster cast a skill on each tick from BuffCastSkillNum2, BuffCastSkillInput and
 * BuffCastSkillTargetID. After counts casts it casts once more and removes itself. On removal it
 * changes a skill icon on the owner's Owner for two BuffCastSkillNum values, then sets the owner's
 * life to 0.
 */
using Util;
using MasterServerLib.Interface;

namespace MasterServerLib.Buffs
{
    public class DiLeiBaoZha:DefaultBuff,IBuffWrapper
    {
        public DiLeiBaoZha(IBuff buff,IFieldObject owner):base(buff,owner)
        {
        }
        public  void onUpdate(float deltaTime)
        {
            elaspedTime += deltaTime;
            if(elaspedTime>=tick)
            {
                // With counts 3, ticks one to three each cast. The fourth tick casts again and
                // removes the buff, for four casts in all.
                if(keepCounts<counts)
                {
                    keepCounts++;
                    this.SetMemoryInfo(buff.BuffCastSkillNum2, buff.BuffCastSkillInput, buff.BuffCastSkillTargetID);
                    buff.Caster.BuffCastSkill(buff);

                }
                else 
                {

                    this.SetMemoryInfo(buff.BuffCastSkillNum2, buff.BuffCastSkillInput, buff.BuffCastSkillTargetID);
                    buff.Caster.BuffCastSkill(buff);
                    owner.BuffRemove(buff);
                }

                elaspedTime = 0;

            }
        }

        public void onRemove()
        {
            if (buff.BuffCastSkillNum == 2904)
            {
                owner.ChangeSkillIcon(2204,owner.Owner.Uid);
            }
            else if (buff.BuffCastSkillNum == 2934)
            {
                owner.ChangeSkillIcon(2234, owner.Owner.Uid);
            }
           owner.SetLife(0);

        }
    }
}
