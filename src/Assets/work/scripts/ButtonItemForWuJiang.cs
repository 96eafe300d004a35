/*
 * Button strip for a general card with four keyed groups. ShowButton shows one group by key
 * without re-initializing it, and points that group's UIButton at the given script and method
 * name.
 */
using UnityEngine;

public class ButtonItemForWuJiang : CLUIItem {

	protected override string sprites ()
	{
		return 	@"
		chakanwujiang,	chakanwujiang,	Group;
		chefang,		chefang,		Group;
		chuzheng,		chuzheng,		Group;
		shengxing,		shengxing,		Group;
		";
	}
	protected override string resources(){return string.Empty;}

	public void ShowButton(string key_of_sprite,MonoBehaviour script,string method){
		ShowSprite(key_of_sprite,false);
		GetSprite<CLUIGroup>(key_of_sprite).GetComponent<UIButton>().scriptWithMethodToInvoke = script;
		GetSprite<CLUIGroup>(key_of_sprite).GetComponent<UIButton>().methodToInvoke = method;
	}
}
