/*
 * Shows one normal stage from the GetGuanQia record in info. InitLabel fills in the level,
 * experience, names, order, lineup and difficulty text with their colours, and up to four reward
 * slots. InitButton marks stars and binds the close and enter buttons. Entering loads UIForWuJiang
 * and points its chuzheng button at DoChuZheng, which starts a single battle with the general id
 * that panel holds. Lineup and difficulty names map to indices through two static dictionaries,
 * built on first use and shared by every instance.
 */
using UnityEngine;
using ChuZheng;
using System.Collections.Generic;

public class UIForPuTong : CLUIPanel1
{
    /// <summary>
    /// Must be set before Initialize, because every init step reads it without a null check.
    /// </summary>
    public GetGuanQia info;
    /// <summary>
    /// Static and filled once. Keys must match the server strings exactly, or lookups fall through
    /// to the fallback colour.
    /// </summary>
    static Dictionary<string, int> _ChuZhengZhenFa2Int;
    static Dictionary<string, int> _ChuZhengNanDu2Int;

    protected override string resources()
    {
        return @"
		UIForWuJiang,	UIPrefabs/UIForWuJiang,	Panel;
		";
    }

    protected override string sprites()
    {
        return @"
		biaoti,	biaoti,	Button;
		di_2,	di_2,	Button;
		guanbi,	guanbi,	Button;
		jiangpin_0,	jiangpin_0,	Button;
		jinru,	jinru,	Button;
		tubiao,	tubiao,	Button;
		tubiaokuang,	tubiaokuang,	Button;
		xing1,	xing1,	Button;
		xing2,	xing2,	Button;
		xing3,	xing3,	Button;
		jiangpinkuang_0,	jiangpinkuang_0,	Button;
		Label_dengji_val,	Label_dengji_val,	Label;
		Label_diaoluo,	Label_diaoluo,	Label;
		Label_jiangpinming_0,	Label_jiangpinming_0,	Label;
		Label_jingyan_val,	Label_jingyan_val,	Label;
		Label_jiangling,	Label_jiangling,	Label;
		Label_miaoshu,	Label_miaoshu,	Label;
		Label_mingcheng,	Label_mingcheng,	Label;
		Label_nandu_val,	Label_nandu_val,	Label;
		Label_zhenfa_val,	Label_zhenfa_val,	Label;
		Label_junling_val,	Label_junling_val,	Label;
		jiangpin_1,	jiangpin_1,	Button;
		jiangpinkuang_1,	jiangpinkuang_1,	Button;
		Label_jiangpinming_1,	Label_jiangpinming_1,	Label;
		jiangpin_2,	jiangpin_2,	Button;
		jiangpinkuang_2,	jiangpinkuang_2,	Button;
		Label_jiangpinming_2,	Label_jiangpinming_2,	Label;
		jiangpin_3,	jiangpin_3,	Button;
		jiangpinkuang_3,	jiangpinkuang_3,	Button;
		Label_jiangpinming_3,	Label_jiangpinming_3,	Label;
		jiangpin_4,	jiangpin_4,	Button;
		jiangpinkuang_4,	jiangpinkuang_4,	Button;
		Label_jiangpinming_4,	Label_jiangpinming_4,	Label;
		";
    }

	public override void Initialize()
	{
		base.Initialize ();
		InitLabel ();
		InitButton ();
	}

	void InitLabel()
	{
		GetSprite<SpriteText>("Label_dengji_val").Text = info.level.ToString();
		GetSprite<SpriteText>("Label_jingyan_val").Text = info.exp.ToString();
		GetSprite<SpriteText>("Label_mingcheng").Text = info.branchName;
		GetSprite<SpriteText>("Label_jiangling").Text = info.name;
		GetSprite<SpriteText>("Label_junling_val").Text = info.order.ToString();

        // A null lineup, or a name not in the map, takes the fallback colour used by the else
        // branches below.
        if (info.lineup != null)
        {
            if (_ChuZhengZhenFa2Int == null)
            {
                // Capacity 3 matches the three names added. Using Add on a fresh dictionary means
                // each name appears once.
                _ChuZhengZhenFa2Int = new Dictionary<string, int>(3);
                _ChuZhengZhenFa2Int.Add("步兵阵", 0);
                _ChuZhengZhenFa2Int.Add("弓兵阵", 1);
                _ChuZhengZhenFa2Int.Add("骑兵阵", 2);
            }

            int confIndex;
            if (_ChuZhengZhenFa2Int.TryGetValue(info.lineup, out confIndex))
            {
                switch (confIndex)
                {
                    case 0:
                        GetSprite<SpriteText>("Label_zhenfa_val").Color = new Color(0.8784314f, 0.75686276f, 0.54901963f, 1);
                        break;
                    case 1:
                        GetSprite<SpriteText>("Label_zhenfa_val").Color = new Color(1, 0.68235296f, 0, 1);
                        break;
                    case 2:
                        GetSprite<SpriteText>("Label_zhenfa_val").Color = new Color(0.972549f, 0.011764706f, 0.08627451f, 1);
                        break;
                    default:
                        GetSprite<SpriteText>("Label_zhenfa_val").Color = new Color(0.05882353f, 0.67058825f, 0.9882353f, 1);
                        break;
                }
            }
            else
            {
                GetSprite<SpriteText>("Label_zhenfa_val").Color = new Color(0.05882353f, 0.67058825f, 0.9882353f, 1);
            }
        }
        else
        {
            GetSprite<SpriteText>("Label_zhenfa_val").Color = new Color(0.05882353f, 0.67058825f, 0.9882353f, 1);
        }

		// At most four rewards are shown, in slots 0 to 3. For example, two items fill slots 0 and
		// 1, and the other slots keep their current scale. Any items beyond the fourth are
		// ignored.
		for (int i = 0; i < 4; i++) {
			if (info.item.Length > i) {
				// Qualities 2 to 6 pick a colour. Any other quality keeps the label's current
				// colour.
				switch (info.item [i].quality) {
				case 2:
					GetSprite<CLUILabel> ("Label_jiangpinming_" + i).NormalColor = CLUILabel.Enum_NormalColor.Green;
					break;
				case 3:
					GetSprite<CLUILabel> ("Label_jiangpinming_" + i).NormalColor = CLUILabel.Enum_NormalColor.Lan;
					break;
				case 4:
					GetSprite<CLUILabel> ("Label_jiangpinming_" + i).NormalColor = CLUILabel.Enum_NormalColor.Zi;
					break;
				case 5:
					GetSprite<CLUILabel> ("Label_jiangpinming_" + i).NormalColor = CLUILabel.Enum_NormalColor.Cheng;
					break;
				case 6:
					GetSprite<CLUILabel> ("Label_jiangpinming_" + i).NormalColor = CLUILabel.Enum_NormalColor.Hong;
					break;
				}
				GetSprite<SpriteText> ("Label_jiangpinming_" + i).Text = info.item [i].name + " *" + info.item [i].count;
				GUIUtils.SetButtonTexture (GetSprite<UIButton> ("jiangpin_" + i), info.item [i].pic);
                GetSprite<UIButton>("jiangpin_" + i).transform.localScale = Vector3.one;
                GetSprite<UIButton>("jiangpinkuang_" + i).transform.localScale = Vector3.one;
                GetSprite<SpriteText>("Label_jiangpinming_" + i).transform.localScale = Vector3.one;
            }
		}

		// Set after the colour logic. A null lineup leaves the label text null.
		GetSprite<SpriteText>("Label_zhenfa_val").Text = info.lineup;

        // Unlike the lineup, there is no fallback here. A difficulty other than 普通 or 困难 keeps the
        // label's existing colour.
        if (info.difficulty != null)
        {
            if (_ChuZhengNanDu2Int == null)
            {
                _ChuZhengNanDu2Int = new Dictionary<string, int>(2);
                _ChuZhengNanDu2Int.Add("普通", 0);
                _ChuZhengNanDu2Int.Add("困难", 1);
            }

            int confIndex;
            if (_ChuZhengNanDu2Int.TryGetValue(info.difficulty, out confIndex))
            {
                switch (confIndex)
                {
                    case 0:
                        GetSprite<SpriteText>("Label_nandu_val").Color = new Color(0.8784314f, 0.75686276f, 0.54901963f, 1);
                        break;
                    case 1:
                        GetSprite<SpriteText>("Label_nandu_val").Color = new Color(1, 0.16862746f, 0.9882353f, 1);
                        break;
                }
            }
        }

		GetSprite<SpriteText>("Label_nandu_val").Text = info.difficulty;
	}

	void InitButton()
	{
		// Disables xing1 through xingN for star N; for example, star 2 disables xing1 and xing2.
		// Star must stay within 0 to 3, because only three star buttons are declared.
		for (int i = 1; i <= info.star; i++) {
			GetSprite<UIButton>("xing"+i).SetControlState(UIButton.CONTROL_STATE.DISABLED);
		}
		GUIUtils.SetButtonTexture (GetSprite<UIButton>("tubiao"), info.pic);

		GetSprite<UIButton>("guanbi").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("guanbi").methodToInvoke = "OnGuanBi";
		GetSprite<UIButton>("jinru").scriptWithMethodToInvoke = this;
		GetSprite<UIButton>("jinru").methodToInvoke = "OnJinRu";
	}

	public void OnGuanBi()
	{
		// The click sound plays before the panel closes.
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay ("Button_click");
		PClose ();
	}

	public void OnJinRu()
	{
		AudioManager_SoundEffect._audioManager_SoundEffect.OnPlay ("Button_click");
        // The UIForWuJiang child is loaded on each entry, and its chuzheng button is bound to
        // DoChuZheng on this panel.
        Load("UIForWuJiang");
        GetSprite<UIForWuJiang>("UIForWuJiang").Initialize();
        GetSprite<UIForWuJiang>("UIForWuJiang").SetWuJiangKaButton("chuzheng", this, "DoChuZheng");
	}


    public void DoChuZheng()
    {
        // Reads curChuZhengGenId from the UIForWuJiang child, so this only works after OnJinRu has
        // loaded it. The first argument is an empty string.
        EncounterContral.StartSingleBattle(string.Empty, GetSprite<UIForWuJiang>("UIForWuJiang").curChuZhengGenId.ToString());
    }
}
