/*
 * Describes one general as used in a battle: portrait and name strings, level, blood, four troop
 * counts, bonus multipliers, and a skill list built from '#'-separated strings. Assigning listInit
 * parses each string into an FSkill and appends it to skillList. SetValue overwrites blood and
 * troop counts from one HIList round record. FSkill holds the parsed name, icon and description of
 * a single skill.
 */
using System.Collections.Generic;

namespace Encounter
{

    /// <summary>
    /// 战斗中使用的武将信息类
    /// </summary>
    public class EncouterGeneral
    {


        //威望
        public int type { get; set; }

        //姓名ID——体验武将相同
        public string name { get; set; }

        //头像名称
        public string general_head { get; set; }

        //官阶名称
        public string officer_name { get; set; }

        //武将名称
        public string general_name { get; set; }



        //武将开始血量
        public int general_blood { get; set; }

        //武将等级
        public int general_level { get; set; }

        //弓兵数目
        public int archers_num { get; set; }

        //骑兵数目
        public int sowar_num { get; set; }

        //步兵数目
        public int infantry_num { get; set; }

        //特种兵数目
        public int special_num { get; set; }

        //友好度附加
        public double addFriend { get; set; }

        //塔附加
        public double addTower { get; set; }

        //墙附加
        public double addWall { get; set; }

        //性别
        public int gender { get; set; }

        //国家信息
        public int country_id { get; set; }

        //上阵顺序
        public string lineup { get; set; }

        //排序技能
        public string[] listInit
        {
            get { return _listinit; }
            set
            {
                // A null or empty array replaces skillList with a fresh empty list. Any other
                // array appends to the existing list, so assigning twice accumulates skills.
                if (value == null || value.Length == 0)
                {
                    skillList = new List<FSkill>();
                }
                else
                {
                    for (int i = 0; i < value.Length; i++)
                    {
                        skillList.Add(new FSkill(value[i]));
                    }
                }
                _listinit = value;
            }
        }
        private string[] _listinit;

        //技能名称图片列表
        public List<FSkill> skillList { get; set; }

        public EncouterGeneral()
        {
            name = string.Empty;
            general_head = string.Empty;
            officer_name = string.Empty;
            general_name = string.Empty;
            lineup = string.Empty;
            skillList = new List<FSkill>();
            // This sets the field and bypasses the setter, so the empty string is never parsed as
            // a skill. The one-element array is what JsonAnalysis uses as its element template
            // when listInit is filled.
            _listinit = new string[1]
            {
                      string.Empty
            };
        }

        /// <summary>
        /// 复制武将信息
        /// </summary>
        public EncouterGeneral(EncouterGeneral _data)
        {
            type = _data.type;
            name = _data.name;
            general_head = _data.general_head;
            officer_name = _data.officer_name;
            general_name = _data.general_name;
            general_blood = _data.general_blood;
            general_level = _data.general_level;
            archers_num = _data.archers_num;
            sowar_num = _data.sowar_num;
            infantry_num = _data.infantry_num;
            special_num = _data.special_num;
            addFriend = _data.addFriend;
            addTower = _data.addTower;
            addWall = _data.addWall;
            gender = _data.gender;
            country_id = _data.country_id;
            lineup = _data.lineup;
            // skillList is shared with the source rather than rebuilt, and _listinit is not
            // carried over, so the copy's listInit reads null.
            skillList = _data.skillList;
        }

        /// <summary>
        /// 设置武将战斗血量兵力
        /// </summary>
        public void SetValue(HIList hi)
        {
            // Replaces rather than adds: the general's blood and four troop counts become exactly
            // the values in the round record.
            infantry_num = hi.bbNum;
            archers_num = hi.gbNum;
            sowar_num = hi.qbNum;
            special_num = hi.tzbNum;
            general_blood = hi.xueliang;
        }
    }

    /// <summary>
    /// 技能图片名字描述信息
    /// </summary>
    public class FSkill
    {
        //技能名
        public string name { get; set; }

        //技能图片名
        public string icon { get; set; }

        //技能描述
        public string descr { get; set; }

        //解析数据
        public FSkill(string msg)
        {
            UnityEngine.Debug.Log(msg);
            // Expects "name#icon#descr", so "A#a.png#text" gives name A, icon a.png and descr
            // text. Parts after the third are ignored, and fewer than three parts throws when
            // strs[1] or strs[2] is read.
            string[] strs = msg.Split('#');
            name = strs[0];
            icon = strs[1];
            descr = strs[2];
        }
    }
}
