/*
 * Runs a pick-one-of-five reward panel whose card list, costs and balances come from the
 * JYChouJiang_Ask held in data. Before the draw, the player can discard cards (QiPai) and restore
 * them (HuiFu). Each discard adds a cost tier chosen by how many cards are already discarded, and
 * the player can discard at most four. The kept/discarded flags and the running totals live on the
 * shared GamePlayer.Instance, and Initialize resets them. OnKaiShi hides the kept cards face-down
 * behind logo buttons. Each logo sends a JYChouJiang request, and RecvJYChouJiang either reveals
 * all five cards or restores the pre-draw layout through BuKaiShi.
 */
using UnityEngine;

public class UIForJingYingChouJiang : CLUIPanel
{
    /// <summary>
    /// Reward request data: card list, curGold/curCoin, needGold/needCoin tiers and instId. It must
    /// be assigned before Initialize, because InitLabel and InitButton read it straight away. card
    /// needs at least five entries, and needGold/needCoin need at least four (indexes 0 to 3).
    /// </summary>
    public ChuZheng.JYChouJiang_Ask data;

    protected override string resources()
    {
        string str =
        @"
		";

        return str;
    }

    /// <summary>
    /// Each entry gives an element name twice and then its kind, Button or Label, ending in a
    /// semicolon. Every name passed to GetSprite in this class appears here, including the
    /// jiangpin_diN_1 names built from selectedCard.
    /// </summary>
    protected override string sprites()
    {
        string str =
        @"
		chongwan,		chongwan,		Button;
		fanhui,			fanhui,			Button;
		huifu_1,	huifu_1,	Button;
		huifu_2,	huifu_2,	Button;
		huifu_3,	huifu_3,	Button;
		huifu_4,	huifu_4,	Button;
		huifu_5,	huifu_5,	Button;
		jiangpin_di1,	jiangpin_di1,	Button;
		jiangpin_di1_1,	jiangpin_di1_1,	Button;
		jiangpin_di2,	jiangpin_di2,	Button;
		jiangpin_di2_1,	jiangpin_di2_1,	Button;
		jiangpin_di3,	jiangpin_di3,	Button;
		jiangpin_di3_1,	jiangpin_di3_1,	Button;
		jiangpin_di4,	jiangpin_di4,	Button;
		jiangpin_di4_1,	jiangpin_di4_1,	Button;
		jiangpin_di5,	jiangpin_di5,	Button;
		jiangpin_di5_1,	jiangpin_di5_1,	Button;
		jiangpin_logo1,	jiangpin_logo1,	Button;
		jiangpin_logo2,	jiangpin_logo2,	Button;
		jiangpin_logo3,	jiangpin_logo3,	Button;
		jiangpin_logo4,	jiangpin_logo4,	Button;
		jiangpin_logo5,	jiangpin_logo5,	Button;
		jiangpin_m1,	jiangpin_m1,	Button;
		jiangpin_m2,	jiangpin_m2,	Button;
		jiangpin_m3,	jiangpin_m3,	Button;
		jiangpin_m4,	jiangpin_m4,	Button;
		jiangpin_m5,	jiangpin_m5,	Button;
		jiangpin_name1,	jiangpin_name1,	Label;
		jiangpin_name2,	jiangpin_name2,	Label;
		jiangpin_name3,	jiangpin_name3,	Label;
		jiangpin_name4,	jiangpin_name4,	Label;
		jiangpin_name5,	jiangpin_name5,	Label;
		jiangpin_pic1,	jiangpin_pic1,	Button;
		jiangpin_pic2,	jiangpin_pic2,	Button;
		jiangpin_pic3,	jiangpin_pic3,	Button;
		jiangpin_pic4,	jiangpin_pic4,	Button;
		jiangpin_pic5,	jiangpin_pic5,	Button;
		kaishi,	kaishi,	Button;
		Label_1,	Label_1,	Label;
		Label_2,	Label_2,	Label;
		Label_3,	Label_3,	Label;
		Label_4,	Label_4,	Label;
		Label_5,	Label_5,	Label;
		Label_6,	Label_6,	Label;
		Label_7,	Label_7,	Label;
		Label_8,	Label_8,	Label;
		Label_9,	Label_9,	Label;
		Label_10,	Label_10,	Label;
		Label_11,	Label_11,	Label;
		Label_12,	Label_12,	Label;
		Label_13,	Label_13,	Label;
		qipai_1,	qipai_1,	Button;
		qipai_2,	qipai_2,	Button;
		qipai_3,	qipai_3,	Button;
		qipai_4,	qipai_4,	Button;
		qipai_5,	qipai_5,	Button;
		tongbi,	tongbi,	Button;
		xiayiguan,	xiayiguan,	Button;
		yuanbao,	yuanbao,	Button;
		";

        return str;
    }


    /// <summary>
    /// The call order is: needAddBottom, then base.Initialize, then the label and button setup that
    /// uses GetSprite. The shared GamePlayer state is reset last.
    /// </summary>
    override public void Initialize()
	{
        needAddBottom = false;
        base.Initialize();
        InitLabel();
        InitButton();
        // card[i] == 1 marks card i as kept and 0 as discarded. Reset all five to kept, because
        // GamePlayer.Instance outlives this panel and would otherwise carry flags from an earlier
        // panel.
        GamePlayer.Instance.card[0] = 1;
        GamePlayer.Instance.card[1] = 1;
        GamePlayer.Instance.card[2] = 1;
        GamePlayer.Instance.card[3] = 1;
        GamePlayer.Instance.card[4] = 1;
        // These reset the running discard totals and the discard count. The count indexes
        // needGold/needCoin, so a stale value would charge the wrong tier.
        GamePlayer.Instance.QPCostCoin = 0;
        GamePlayer.Instance.QPCostGold = 0;
        GamePlayer.Instance.QPQuantity = 0;
	}

    /// <summary>
    /// Throughout this class, setting localScale to Vector3.one shows an element and Vector3.zero
    /// hides it.
    /// </summary>
    void InitLabel()
    {
        // Label_11 and Label_12 show the running coin and gold cost of discards. QiPai and HuiFu
        // rewrite them, starting from zero.
        GetSprite<SpriteText>("Label_11").Text = "0";
        GetSprite<SpriteText>("Label_12").Text = "0";

        // Label_9 shows the gold balance and Label_10 the coin balance, taken from data.
        GetSprite<SpriteText>("Label_9").Text = data.curGold.ToString();
        GetSprite<SpriteText>("Label_10").Text = data.curCoin.ToString();

       GetSprite<SpriteText>("Label_1").transform.localScale = Vector3.one;
       GetSprite<SpriteText>("Label_2").transform.localScale = Vector3.one;
       GetSprite<SpriteText>("Label_3").transform.localScale = Vector3.one;
       GetSprite<SpriteText>("Label_4").transform.localScale = Vector3.one;
       GetSprite<SpriteText>("Label_5").transform.localScale = Vector3.one;
       GetSprite<SpriteText>("Label_6").transform.localScale = Vector3.one;
       GetSprite<SpriteText>("Label_13").transform.localScale = Vector3.one;
       GetSprite<SpriteText>("Label_7").transform.localScale = Vector3.one;
       GetSprite<SpriteText>("Label_8").transform.localScale = Vector3.one;
       GetSprite<SpriteText>("Label_9").transform.localScale = Vector3.one;
       GetSprite<SpriteText>("Label_10").transform.localScale = Vector3.one;
       GetSprite<SpriteText>("Label_11").transform.localScale = Vector3.one;
       GetSprite<SpriteText>("Label_12").transform.localScale = Vector3.one;
       GetSprite<SpriteText>("jiangpin_name1").transform.localScale = Vector3.one;
       GetSprite<SpriteText>("jiangpin_name2").transform.localScale = Vector3.one;
       GetSprite<SpriteText>("jiangpin_name3").transform.localScale = Vector3.one;
       GetSprite<SpriteText>("jiangpin_name4").transform.localScale = Vector3.one;
       GetSprite<SpriteText>("jiangpin_name5").transform.localScale = Vector3.one;

        // The name text is formed as "<name> * <count>". For example, a card named X with count 3
        // displays "X * 3".
        GetSprite<SpriteText>("jiangpin_name1").Text = data.card[0].name + " * "+data.card[0].count.ToString();
        GetSprite<SpriteText>("jiangpin_name2").Text = data.card[1].name + " * " + data.card[1].count.ToString();
        GetSprite<SpriteText>("jiangpin_name3").Text = data.card[2].name + " * " + data.card[2].count.ToString();
        GetSprite<SpriteText>("jiangpin_name4").Text = data.card[3].name + " * " + data.card[3].count.ToString();
        GetSprite<SpriteText>("jiangpin_name5").Text = data.card[4].name + " * " + data.card[4].count.ToString();

        // This maps quality 2 to 6 onto the Green, Lan, Zi, Cheng and Hong label colors. Any other
        // quality leaves the label's existing color unchanged here, whereas RecvJYChouJiang falls
        // back to baise.
        for(int i=0;i<5;i++)
        {
            if (data.card[i].quality == 2)
            {
                GetSprite<CLUILabel>("jiangpin_name"+(i+1)).NormalColor = CLUILabel.Enum_NormalColor.Green;
            }
            else if (data.card[i].quality == 3)
            {
                GetSprite<CLUILabel>("jiangpin_name" + (i + 1)).NormalColor = CLUILabel.Enum_NormalColor.Lan;
            }
            else if (data.card[i].quality == 4)
            {
                GetSprite<CLUILabel>("jiangpin_name" + (i + 1)).NormalColor = CLUILabel.Enum_NormalColor.Zi;
            }
            else if (data.card[i].quality == 5)
            {
                GetSprite<CLUILabel>("jiangpin_name" + (i + 1)).NormalColor = CLUILabel.Enum_NormalColor.Cheng;
            }
            else if (data.card[i].quality == 6)
            {
                GetSprite<CLUILabel>("jiangpin_name" + (i + 1)).NormalColor = CLUILabel.Enum_NormalColor.Hong;
            }
        }


       

    }

    /// <summary>
    /// Shows the card frames, pictures, discard buttons and the kaishi/tongbi/yuanbao controls,
    /// then wires button callbacks by method name. The jiangpin_logo buttons are not wired here;
    /// OnKaiShi and BuKaiShi do that.
    /// </summary>
    void InitButton()
    {
        GetSprite<UIButton>("jiangpin_di1").transform.localScale = Vector3.one;
        GetSprite<UIButton>("jiangpin_di2").transform.localScale = Vector3.one;
        GetSprite<UIButton>("jiangpin_di3").transform.localScale = Vector3.one;
        GetSprite<UIButton>("jiangpin_di4").transform.localScale = Vector3.one;
        GetSprite<UIButton>("jiangpin_di5").transform.localScale = Vector3.one;

        for (int i = 0; i < 5; i++)
        {

            // Each jiangpin_picN button (1-based) takes its texture from data.card[N-1].pic.
            GUIUtils.SetButtonTexture(GetSprite<UIButton>("jiangpin_pic" + (i + 1)),data.card[i].pic);
        }

        GetSprite<UIButton>("jiangpin_pic1").transform.localScale = Vector3.one;
        GetSprite<UIButton>("jiangpin_pic2").transform.localScale = Vector3.one;
        GetSprite<UIButton>("jiangpin_pic3").transform.localScale = Vector3.one;
        GetSprite<UIButton>("jiangpin_pic4").transform.localScale = Vector3.one;
        GetSprite<UIButton>("jiangpin_pic5").transform.localScale = Vector3.one;

        GetSprite<UIButton>("qipai_1").transform.localScale = Vector3.one;
        GetSprite<UIButton>("qipai_2").transform.localScale = Vector3.one;
        GetSprite<UIButton>("qipai_3").transform.localScale = Vector3.one;
        GetSprite<UIButton>("qipai_4").transform.localScale = Vector3.one;
        GetSprite<UIButton>("qipai_5").transform.localScale = Vector3.one;
        GetSprite<UIButton>("kaishi").transform.localScale = Vector3.one;
        GetSprite<UIButton>("tongbi").transform.localScale = Vector3.one;
        GetSprite<UIButton>("yuanbao").transform.localScale = Vector3.one;



        // methodToInvoke takes the method's name as a string, so each string here must match a
        // public method of this class exactly. Renaming OnQiPai1 and the other handlers without
        // updating these strings would break the wiring.
        GetSprite<UIButton>("fanhui").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("fanhui").methodToInvoke = "OnFanHui";

        GetSprite<UIButton>("qipai_1").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("qipai_1").methodToInvoke = "OnQiPai1";

        GetSprite<UIButton>("qipai_2").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("qipai_2").methodToInvoke = "OnQiPai2";

        GetSprite<UIButton>("qipai_3").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("qipai_3").methodToInvoke = "OnQiPai3";

        GetSprite<UIButton>("qipai_4").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("qipai_4").methodToInvoke = "OnQiPai4";

        GetSprite<UIButton>("qipai_5").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("qipai_5").methodToInvoke = "OnQiPai5";

        GetSprite<UIButton>("huifu_1").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("huifu_1").methodToInvoke = "OnHuiFu1";

        GetSprite<UIButton>("huifu_2").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("huifu_2").methodToInvoke = "OnHuiFu2";

        GetSprite<UIButton>("huifu_3").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("huifu_3").methodToInvoke = "OnHuiFu3";

        GetSprite<UIButton>("huifu_4").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("huifu_4").methodToInvoke = "OnHuiFu4";

        GetSprite<UIButton>("huifu_5").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("huifu_5").methodToInvoke = "OnHuiFu5";

        GetSprite<UIButton>("kaishi").scriptWithMethodToInvoke = this;
        GetSprite<UIButton>("kaishi").methodToInvoke = "OnKaiShi";
    }

    /// <summary>
    /// Closes the panel by destroying its own GameObject. The shared GamePlayer flags and totals
    /// are left as they are until the next Initialize.
    /// </summary>
    public void OnFanHui()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        GameObject.Destroy(gameObject);
    }

    /// <summary>
    /// The five OnQiPaiN handlers are identical except for the card index. Each one checks the
    /// limit and the gold cost, shows that card's jiangpin_m overlay, clears its kept flag and
    /// hands off to QiPai.
    /// </summary>
    public void OnQiPai1()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        // QPQuantity runs from 0 to 4, so at most four of the five cards can be discarded and at
        // least one always stays in the draw. The cap also keeps the needGold index at 3 or below.
        if (GamePlayer.Instance.QPQuantity < 4)
        {
            // The next tier's gold plus the gold already committed must not exceed curGold. For
            // example, with needGold {10, 20, …}, one discard made (QPCostGold 10) and curGold 25:
            // 20 + 10 = 30 > 25, so this discard is refused.
            if (data.needGold[GamePlayer.Instance.QPQuantity] + GamePlayer.Instance.QPCostGold <= data.curGold)
            {
                GetSprite<UIButton>("jiangpin_m1").transform.localScale = Vector3.one;
                GamePlayer.Instance.card[0] = 0;
                QiPai(0);
            }
            else
            {
                // The refusal posts a yellow log message and changes no state.
                GMLog.CreatGMLog("元宝不足！不能放弃此牌！", CLUILabel.Enum_NormalColor.Huang, 0.2f);
            }
        }
        
    }


    public void OnQiPai2()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        if (GamePlayer.Instance.QPQuantity < 4)
        {
            if (data.needGold[GamePlayer.Instance.QPQuantity] + GamePlayer.Instance.QPCostGold <= data.curGold)
            {
                GetSprite<UIButton>("jiangpin_m2").transform.localScale = Vector3.one;
                GamePlayer.Instance.card[1] = 0;
                QiPai(1);
            }
            else
            {
                GMLog.CreatGMLog("元宝不足！不能放弃此牌！", CLUILabel.Enum_NormalColor.Huang, 0.2f);
            }
        }

    }

    public void OnQiPai3()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        if (GamePlayer.Instance.QPQuantity < 4)
        {
            if (data.needGold[GamePlayer.Instance.QPQuantity] + GamePlayer.Instance.QPCostGold <= data.curGold)
            {
                GetSprite<UIButton>("jiangpin_m3").transform.localScale = Vector3.one;
                GamePlayer.Instance.card[2] = 0;
                QiPai(2);
            }
            else
            {
                GMLog.CreatGMLog("元宝不足！不能放弃此牌！", CLUILabel.Enum_NormalColor.Huang, 0.2f);
            }
        }

    }

    public void OnQiPai4()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        if (GamePlayer.Instance.QPQuantity < 4)
        {
            if (data.needGold[GamePlayer.Instance.QPQuantity] + GamePlayer.Instance.QPCostGold <= data.curGold)
            {
                GetSprite<UIButton>("jiangpin_m4").transform.localScale = Vector3.one;
                GamePlayer.Instance.card[3] = 0;
                QiPai(3);
            }
            else
            {
                GMLog.CreatGMLog("元宝不足！不能放弃此牌！", CLUILabel.Enum_NormalColor.Huang, 0.2f);
            }
        }

    }

    public void OnQiPai5()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        if (GamePlayer.Instance.QPQuantity < 4)
        {
            if (data.needGold[GamePlayer.Instance.QPQuantity] + GamePlayer.Instance.QPCostGold <= data.curGold)
            {
                GetSprite<UIButton>("jiangpin_m5").transform.localScale = Vector3.one;
                GamePlayer.Instance.card[4] = 0;
                QiPai(4);
            }
            else
            {
                GMLog.CreatGMLog("元宝不足！不能放弃此牌！", CLUILabel.Enum_NormalColor.Huang, 0.2f);
            }
        }

    }

    /// <summary>
    /// The five OnHuiFuN handlers are identical except for the card index. Each hides that card's
    /// overlay, marks it kept again and lets HuiFu refund one cost tier.
    /// </summary>
    public void OnHuiFu1()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        GetSprite<UIButton>("jiangpin_m1").transform.localScale = Vector3.zero;
        GamePlayer.Instance.card[0] = 1;
        HuiFu(0);

    }

    public void OnHuiFu2()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        GetSprite<UIButton>("jiangpin_m2").transform.localScale = Vector3.zero;
        GamePlayer.Instance.card[1] = 1;
        HuiFu(1);

    }

    public void OnHuiFu3()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        GetSprite<UIButton>("jiangpin_m3").transform.localScale = Vector3.zero;
        GamePlayer.Instance.card[2] = 1;
        HuiFu(2);

    }

    public void OnHuiFu4()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        GetSprite<UIButton>("jiangpin_m4").transform.localScale = Vector3.zero;
        GamePlayer.Instance.card[3] = 1;
        HuiFu(3);

    }

    public void OnHuiFu5()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        GetSprite<UIButton>("jiangpin_m5").transform.localScale = Vector3.zero;
        GamePlayer.Instance.card[4] = 1;
        HuiFu(4);
    }

    /// <summary>
    /// The tier is chosen by the count of discards made so far, not by the card. For example, the
    /// first discard charges needGold[0] and the second needGold[1], whichever cards they are.
    /// After charging, it swaps this card's qipai button for its huifu button and refreshes the
    /// cost labels.
    /// </summary>
    public void QiPai(int id)
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        GamePlayer.Instance.QPCostCoin += data.needCoin[GamePlayer.Instance.QPQuantity];
        GamePlayer.Instance.QPCostGold += data.needGold[GamePlayer.Instance.QPQuantity];
        GamePlayer.Instance.QPQuantity += 1;
        GetSprite<UIButton>("huifu_"+(id+1)).transform.localScale = Vector3.one;
        GetSprite<UIButton>("qipai_"+(id+1)).transform.localScale = Vector3.zero;
        GetSprite<SpriteText>("Label_11").Text = GamePlayer.Instance.QPCostCoin.ToString();
        GetSprite<SpriteText>("Label_12").Text = GamePlayer.Instance.QPCostGold.ToString();
    }

    /// <summary>
    /// This refunds the most recently charged tier, at index QPQuantity - 1, whichever card is
    /// restored. Because tiers depend only on the count, the totals still equal the sum of the
    /// first QPQuantity tiers. For example, discarding A (10) and then B (20) gives 30, and
    /// restoring A subtracts 20, leaving 10 for one discard. It must only run after a matching
    /// QiPai, or the index becomes -1.
    /// </summary>
    public void HuiFu(int id)
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        GamePlayer.Instance.QPCostCoin -= data.needCoin[GamePlayer.Instance.QPQuantity - 1];
        GamePlayer.Instance.QPCostGold -= data.needGold[GamePlayer.Instance.QPQuantity - 1];
        GamePlayer.Instance.QPQuantity -= 1;
        GetSprite<UIButton>("huifu_" + (id + 1)).transform.localScale = Vector3.zero;
        GetSprite<UIButton>("qipai_" + (id + 1)).transform.localScale = Vector3.one;
        GetSprite<SpriteText>("Label_11").Text = GamePlayer.Instance.QPCostCoin.ToString();
        GetSprite<SpriteText>("Label_12").Text = GamePlayer.Instance.QPCostGold.ToString();

    }

    /// <summary>
    /// This undoes OnKaiShi after a failed draw. It shows the cost controls and labels again and
    /// refreshes Label_9 from data.curGold, which RecvJYChouJiang has just updated from the server.
    /// </summary>
    public void BuKaiShi()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        GetSprite<UIButton>("kaishi").transform.localScale = Vector3.one;
        GetSprite<UIButton>("tongbi").transform.localScale = Vector3.one;
        GetSprite<UIButton>("yuanbao").transform.localScale = Vector3.one;
        GetSprite<SpriteText>("Label_2").transform.localScale = Vector3.one;
        GetSprite<SpriteText>("Label_3").transform.localScale = Vector3.one;
        GetSprite<SpriteText>("Label_4").transform.localScale = Vector3.one;
        GetSprite<SpriteText>("Label_5").transform.localScale = Vector3.one;
        GetSprite<SpriteText>("Label_6").transform.localScale = Vector3.one;
        GetSprite<SpriteText>("Label_13").transform.localScale = Vector3.one;
        GetSprite<SpriteText>("Label_7").transform.localScale = Vector3.one;
        GetSprite<SpriteText>("Label_8").transform.localScale = Vector3.one;
        GetSprite<SpriteText>("Label_9").transform.localScale = Vector3.one;
        GetSprite<SpriteText>("Label_10").transform.localScale = Vector3.one;
        GetSprite<SpriteText>("Label_11").transform.localScale = Vector3.one;
        GetSprite<SpriteText>("Label_12").transform.localScale = Vector3.one;

        GetSprite<SpriteText>("Label_9").Text = data.curGold.ToString();

        // For each card, this shows the discard button if the card is still kept, or the restore
        // button otherwise, matching the state the player left before pressing kaishi.
        for (int i = 0; i < 5; i++)
        {
            if (GamePlayer.Instance.card[i] == 1)                
            {
                GetSprite<UIButton>("qipai_"+(i+1)).transform.localScale = Vector3.one;
            }
            else
            {
                GetSprite<UIButton>("huifu_" + (i+1)).transform.localScale = Vector3.one;
            }
        }

        GetSprite<SpriteText>("Label_1").Text = "装备品质高—低";

        // Kept cards show their name and picture again and their face-down logo is hidden.
        // Discarded cards were never hidden by OnKaiShi, so they are not touched here.
        for (int i = 0; i < 5;i++)
        {
            if (GamePlayer.Instance.card[i] == 1)
            {
                GetSprite<SpriteText>("jiangpin_name"+(i+1)).transform.localScale = Vector3.one;
                GetSprite<UIButton>("jiangpin_pic" + (i + 1)).transform.localScale = Vector3.one;
                GetSprite<UIButton>("jiangpin_logo" + (i + 1)).transform.localScale = Vector3.zero;
                GetSprite<UIButton>("jiangpin_logo" + (i + 1)).scriptWithMethodToInvoke = this;
                GetSprite<UIButton>("jiangpin_logo" + (i + 1)).methodToInvoke = "OnChouJiang" + (i + 1);
            }
        }
    }

    /// <summary>
    /// This starts the draw and freezes the discard choices. It hides the start and cost controls,
    /// all discard and restore buttons, and the cost and balance labels. It does not change the
    /// card flags or totals recorded in GamePlayer.Instance.
    /// </summary>
    public void OnKaiShi()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        GetSprite<UIButton>("kaishi").transform.localScale = Vector3.zero;
        GetSprite<UIButton>("tongbi").transform.localScale = Vector3.zero;
        GetSprite<UIButton>("yuanbao").transform.localScale = Vector3.zero;
        GetSprite<SpriteText>("Label_2").transform.localScale = Vector3.zero;
        GetSprite<SpriteText>("Label_3").transform.localScale = Vector3.zero;
        GetSprite<SpriteText>("Label_4").transform.localScale = Vector3.zero;
        GetSprite<SpriteText>("Label_5").transform.localScale = Vector3.zero;
        GetSprite<SpriteText>("Label_6").transform.localScale = Vector3.zero;
        GetSprite<SpriteText>("Label_13").transform.localScale = Vector3.zero;
        GetSprite<SpriteText>("Label_7").transform.localScale = Vector3.zero;
        GetSprite<SpriteText>("Label_8").transform.localScale = Vector3.zero;
        GetSprite<SpriteText>("Label_9").transform.localScale = Vector3.zero;
        GetSprite<SpriteText>("Label_10").transform.localScale = Vector3.zero;
        GetSprite<SpriteText>("Label_11").transform.localScale = Vector3.zero;
        GetSprite<SpriteText>("Label_12").transform.localScale = Vector3.zero;
        GetSprite<UIButton>("qipai_1").transform.localScale = Vector3.zero;
        GetSprite<UIButton>("qipai_2").transform.localScale = Vector3.zero;
        GetSprite<UIButton>("qipai_3").transform.localScale = Vector3.zero;
        GetSprite<UIButton>("qipai_4").transform.localScale = Vector3.zero;
        GetSprite<UIButton>("qipai_5").transform.localScale = Vector3.zero;
        GetSprite<UIButton>("huifu_1").transform.localScale = Vector3.zero;
        GetSprite<UIButton>("huifu_2").transform.localScale = Vector3.zero;
        GetSprite<UIButton>("huifu_3").transform.localScale = Vector3.zero;
        GetSprite<UIButton>("huifu_4").transform.localScale = Vector3.zero;
        GetSprite<UIButton>("huifu_5").transform.localScale = Vector3.zero;

        GetSprite<SpriteText>("Label_1").Text = "请翻牌选择奖励物品";

        // Only kept cards (flag 1) are turned face-down. The name and picture are hidden, and the
        // logo button is shown and wired to OnChouJiangN for the same 1-based position, so
        // discarded cards cannot be drawn.
        for (int i = 0; i < 5; i++)
        {
            if (GamePlayer.Instance.card[i] == 1)
            {
                GetSprite<SpriteText>("jiangpin_name" + (i + 1)).transform.localScale = Vector3.zero;
                GetSprite<UIButton>("jiangpin_pic" + (i + 1)).transform.localScale = Vector3.zero;
                GetSprite<UIButton>("jiangpin_logo" + (i + 1)).transform.localScale = Vector3.one;
                GetSprite<UIButton>("jiangpin_logo" + (i + 1)).scriptWithMethodToInvoke = this;
                GetSprite<UIButton>("jiangpin_logo" + (i + 1)).methodToInvoke = "OnChouJiang" + (i + 1);
            }
        }
    }

    /// <summary>
    /// The five OnChouJiangN handlers store the 1-based picked position in the shared selectedCard,
    /// then send a JYChouJiang request built with this panel and data.instId. RecvJYChouJiang later
    /// reads selectedCard to highlight the pick.
    /// </summary>
    public void OnChouJiang1()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        GamePlayer.Instance.selectedCard = 1;
        gamelogic.SendMsg(new ChuZheng.JYChouJiang(this, data.instId));
    }

    public void OnChouJiang2()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        GamePlayer.Instance.selectedCard = 2;
        gamelogic.SendMsg(new ChuZheng.JYChouJiang(this, data.instId));
    }

    public void OnChouJiang3()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        GamePlayer.Instance.selectedCard = 3;
        gamelogic.SendMsg(new ChuZheng.JYChouJiang(this, data.instId));
    }

    public void OnChouJiang4()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        GamePlayer.Instance.selectedCard = 4;
        gamelogic.SendMsg(new ChuZheng.JYChouJiang(this, data.instId));
    }

    public void OnChouJiang5()
    {
        AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay("Button_click");
        GamePlayer.Instance.selectedCard = 5;
        gamelogic.SendMsg(new ChuZheng.JYChouJiang(this, data.instId));
    }

    /// <summary>
    /// flag == 1 means the draw succeeded. On any other flag, the reason text is posted, the gold
    /// balance is taken from the reply and the pre-draw layout returns. In both cases the main
    /// panel tagged UIMain refreshes its labels at the end.
    /// </summary>
    public void RecvJYChouJiang(ChuZheng.JYChouJiang netAnalysis)
    {
        if (netAnalysis.flag == 1)
        {
            for (int i = 0; i < 5; i++)
            {
                // This is the same quality-to-color mapping as InitLabel, except that any quality
                // outside 2 to 6 explicitly falls back to baise, so a color from the earlier card
                // data cannot persist.
                switch (netAnalysis.card[i].quality)
                {
                    case 2:
                        GetSprite<CLUILabel>("jiangpin_name" + (i + 1)).NormalColor = CLUILabel.Enum_NormalColor.Green;
                        break;
                    case 3:
                        GetSprite<CLUILabel>("jiangpin_name" + (i + 1)).NormalColor = CLUILabel.Enum_NormalColor.Lan;
                        break;
                    case 4:
                        GetSprite<CLUILabel>("jiangpin_name" + (i + 1)).NormalColor = CLUILabel.Enum_NormalColor.Zi;
                        break;
                    case 5:
                        GetSprite<CLUILabel>("jiangpin_name" + (i + 1)).NormalColor = CLUILabel.Enum_NormalColor.Cheng;
                        break;
                    case 6:
                        GetSprite<CLUILabel>("jiangpin_name" + (i + 1)).NormalColor = CLUILabel.Enum_NormalColor.Hong;
                        break;
                    default:
                        GetSprite<CLUILabel>("jiangpin_name" + (i + 1)).NormalColor = CLUILabel.Enum_NormalColor.baise;
                        break;
                }

                // All five positions are overwritten with the reply's card data and turned
                // face-up, including cards that were discarded. netAnalysis.card therefore needs
                // at least five entries.
                GetSprite<SpriteText>("jiangpin_name"+(i+1)).Text = netAnalysis.card[i].name + " * "+netAnalysis.card[i].count.ToString();
                GUIUtils.SetButtonTexture(GetSprite<UIButton>("jiangpin_pic" + (i + 1)), netAnalysis.card[i].pic);
                GetSprite<UIButton>("jiangpin_logo" + (i + 1)).transform.localScale = Vector3.zero;
                GetSprite<UIButton>("jiangpin_pic" + (i + 1)).transform.localScale = Vector3.one;
                GetSprite<SpriteText>("jiangpin_name" + (i + 1)).transform.localScale = Vector3.one;
            }

            // selectedCard is 1-based, matching the element names. For example, selectedCard 3
            // shows jiangpin_di3_1 and hides jiangpin_di3, marking the picked frame.
            GetSprite<UIButton>("jiangpin_di"+GamePlayer.Instance.selectedCard+"_1").transform.localScale = Vector3.one;
            GetSprite<UIButton>("jiangpin_di" + GamePlayer.Instance.selectedCard).transform.localScale = Vector3.zero;

            // Re-shows the return button and wires it again, so the player can close the panel
            // after the result.
            GetSprite<UIButton>("fanhui").transform.localScale = Vector3.one;
            GetSprite<UIButton>("fanhui").scriptWithMethodToInvoke = this;
            GetSprite<UIButton>("fanhui").methodToInvoke = "OnFanHui";
        }
        else
        {
            GMLog.CreatGMLog(netAnalysis.reason, CLUILabel.Enum_NormalColor.Huang, 0.2f);
            // Only the gold balance is refreshed before BuKaiShi, because BuKaiShi rewrites
            // Label_9 from data.curGold.
            data.curGold = netAnalysis.curGold;
            BuKaiShi();
        }
        // This runs after both branches. It requires an active object tagged UIMain that carries a
        // UIMainForMyCountry component.
        GameObject.FindWithTag("UIMain").GetComponent<UIMainForMyCountry>().SetLabel();
    }
}
