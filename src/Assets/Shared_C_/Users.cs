/**玩家账号与主城数据（登陆 start 的 users 与各消息回写）*/
public class Users
{
    /// <summary>
    /// Strings start as empty, so reading one before server data arrives gives "" rather than null;
    /// numbers start at 0.
    /// </summary>
    public Users()
    {
        username = string.Empty;
        password = string.Empty;
        name = string.Empty;
        head = string.Empty;
        officer_name = string.Empty;
        generalPic = string.Empty;
        generalName = string.Empty;
        last_login_actor = string.Empty;
        last_login_server = string.Empty;
    }

    public int id { get; set; }
    public int user_id { get; set; }
    public int playerId { get; set; }
    public int platform_user_id { get; set; }
    public string username { get; set; }
    public string password { get; set; }
    public string name { get; set; }
    public string head { get; set; }

    public int level { get; set; }
    public int exp { get; set; }
    public int exp_need { get; set; }
    /**阵营*/
    public int camp { get; set; }
    public int vip_level { get; set; }
    public string officer_name { get; set; }

    /// <summary>
    /// UIForZhuangBeiChongZhu overwrites gold_num and coin_num from a QualityUp reply whose flag is
    /// 1.
    /// </summary>
    public int gold_num { get; set; }
    public int coin_num { get; set; }
    public int food_num { get; set; }
    public int pop_num { get; set; }
    public int sol_num { get; set; }
    public int injured_num { get; set; }
    public int order_num { get; set; }
    public int inte_num { get; set; }
    public int work_num { get; set; }

    /**官府驻防武将*/
    public string generalPic { get; set; }
    public string generalName { get; set; }
    /**官府撤防状态*/
    public int chefangGover { get; set; }
    /**免战结束时刻（realtimeSinceStartup）*/
    public float freeTimeGov { get; set; }
    public float truetime { get; set; }

    /**好友数量*/
    public int friends { get; set; }
    /**新手单抽状态*/
    public int xsdlb { get; set; }
    /**充值50抽状态*/
    public int czdlb { get; set; }
    /**单单抽状态*/
    public int djdlb { get; set; }
    public int newer_gift { get; set; }
    /**0：进入新手引导*/
    public int newr_index { get; set; }
    public int NewbieStep { get; set; }

    public int missionStatus { get; set; }
    public int cmStatus { get; set; }
    public int noticeStatus { get; set; }
    public int xinxiStatus { get; set; }

    public int is_new { get; set; }
    public string last_login_actor { get; set; }
    public string last_login_server { get; set; }

    /**竞技场、军团、群英会领取与阵营战的到点时刻（realtimeSinceStartup）*/
    public float remainTimeMainJJC { get; set; }
    public float remainTimeMainJT { get; set; }
    public float remainTimeMainQYH { get; set; }
    public float surplusTimeCamp { get; set; }
}
