/*
 * Plain data holders that the ChuZheng network classes fill and pass on. Going by their own
 * comments, OneJieSuan holds a battle settlement, OneGuanQia a stage and OneJiangPin a prize,
 * while OneFuBen and OneWuJiang hold only a few values each. Every constructor sets its string
 * properties to string.Empty, so a reader meets an empty string rather than null before any reply
 * fills them.
 */
using UnityEngine;
namespace ChuZheng
{
    public class OneJieSuan
    {
        public OneJieSuan()
        {
            // remind and levelup start empty and false. PuTongStatus's Encounter constructor
            // overwrites remind, but sets levelup only when the battle reports a level-up;
            // otherwise this false stays.
            remind = string.Empty;
            levelup = false;
        }
        /// <summary>
        /// 1战斗胜利 0战斗沉默 -1战斗失败
        /// </summary>
        public int jieguo { get; set; }
        /// <summary>
        /// 通过战斗后上阵武将获得的经验
        /// </summary>
        public int genExp { get; set; }
        /// <summary>
        /// 通过战斗后玩家获得的经验
        /// </summary>
        public int userExp { get; set; }
        /// <summary>
        /// 这场战斗阵亡的我方士兵的数量
        /// </summary>
        public int deadSol { get; set; }
        /// <summary>
        /// 这场战斗受伤我方士兵的数量
        /// </summary>
        public int injureSol { get; set; }
        /// <summary>
        /// 当前总共获得的金币（战斗清理时的获得金币+星级奖励+抽奖）
        /// </summary>
        public int gold { get; set; }
        /// <summary>
        /// PuTongStatus's Encounter constructor copies instID, curGold and curInjured here from the
        /// battle's force data, next to the documented values above.
        /// </summary>
        public int instID { get; set; }
        public int curGold { get; set; }
        public int curInjured { get; set; }
        public int work { get; set; }
        public int Curwork { get; set; }
        public int ownWin { get; set; }
        public int eneWin { get; set; }
        public int coin { get; set; }
        public string remind { get; set; }
        public bool levelup { get; set; }
    }
    public class OneFuBen
    {
        public OneFuBen()
        {
            // title starts empty; the int properties keep their default of 0 until a reply sets
            // them.
            title = string.Empty;
        }
        public int progress { get; set; }
        public string title { get; set; }
        public int Id { get; set; }
        public int left_time { get; set; }
    }
    public class OneGuanQia
    {
        public OneGuanQia()
        {
            name = string.Empty;
            branchName = string.Empty;
        }
        /// <summary>
        /// 关卡胜利之后的评级 星级数
        /// </summary>
        public int star { get; set; }
        /// <summary>
        /// 关卡的名称
        /// </summary>
        public string name { get; set; }
        /// <summary>
        /// 关卡所在分支的名称
        /// </summary>
        public string branchName { get; set; }
        /// <summary>
        /// 关卡所在的支线ID
        /// </summary>
        public int bId { get; set; }
    }
    /// <summary>
    /// Both strings start empty. The net classes create groupList arrays holding one such default
    /// entry.
    /// </summary>
    public class OneWuJiang
    {
        public OneWuJiang()
        {
            pic = string.Empty;
            lineup = string.Empty;
        }
        public string pic { get; set; }
        public string lineup { get; set; }
    }
    /// <summary>
    /// The net classes create their item and card arrays with one OneJiangPin in them, so a
    /// receiver indexing [0] before a reply finds these defaults.
    /// </summary>
    public class OneJiangPin
    {
        public OneJiangPin()
        {
            name = string.Empty;
            pic = string.Empty;
        }
        /// <summary>
        /// 奖品的品质（0白 1绿 2蓝 3金 4紫）
        /// </summary>
        public int quality { get; set; }
        /// <summary>
        /// 奖品的数量
        /// </summary>
        public int count { get; set; }
        /// <summary>
        /// 奖品的名称
        /// </summary>
        public string name { get; set; }
        /// <summary>
        /// 奖品的图片name
        /// </summary>
        public string pic { get; set; }
    }
}
