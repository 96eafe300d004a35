/*
 * Toggles between two button groups, fang and shou: pressing either one plays the click sound and
 * shows the other. Initialize wires both buttons and then calls OnFang, so the item starts with
 * shou shown and plays the click sound once.
 */
using UnityEngine;
public class ShouFangItemForMyCountry : CLUIItem
{
    protected override string sprites()
    {
        return @"
		fang,		fang,		Group;
		shou,		shou,		Group;
		";
    }

    protected override string resources()
    {
        return string.Empty;
    }

    public override void Initialize()
    {
        base.Initialize();
        InitButton();
        OnFang();
    }
    void InitButton()
    {
        // Each group's UIButton calls back into this item by method name, so renaming OnFang or
        // OnShou breaks the binding.
        this.GetSprite<CLUIGroup>("fang").SetParent(this);
        this.GetSprite<CLUIGroup>("fang").GetComponent<UIButton>().scriptWithMethodToInvoke = this;
        this.GetSprite<CLUIGroup>("fang").GetComponent<UIButton>().methodToInvoke = "OnFang";

        this.GetSprite<CLUIGroup>("shou").SetParent(this);
        this.GetSprite<CLUIGroup>("shou").GetComponent<UIButton>().scriptWithMethodToInvoke = this;
        this.GetSprite<CLUIGroup>("shou").GetComponent<UIButton>().methodToInvoke = "OnShou";

    }

    void OnFang()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        ShowSprite("shou", true);
    }

    void OnShou()
    {
        AudioManager_SoundEffect.Instance.OnPlay("Button_click");
        ShowSprite("fang", true);
    }

}
