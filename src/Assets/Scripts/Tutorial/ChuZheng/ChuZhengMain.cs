/*
 * Scene controller for the expedition screen. Awake loads one of five panel prefabs, picked by
 * nowRealInst % 5 (7 gives suffix 2), before base.Awake initializes it. ChangeMainUI swaps in
 * another panel and initializes it.
 */
using UnityEngine;

/// <summary>
/// 出征脚本 继承自游戏逻辑类
/// </summary>
public class ChuZhengMain : GameLogic
{
    protected override void Awake()
    {
        SetMainUI("UIPrefabs/ChuZheng/UIPanelForChuZheng" + GamePlayer.Instance.nowRealInst % 5);
        base.Awake();
    }

    private void SetMainUI(string path)
    {
        //获得当前出征界面
        mainUIscript = GUIUtils.LoadAndCloneUI(path, GameObject.FindWithTag("UIParent").transform).GetComponent<CLUIBase>();
    }

    public void ChangeMainUI(string path)
    {
        if (mainUIscript != null)
        {
            //如果当前界面不为空 销毁
            Destroy(mainUIscript.gameObject);
        }
        //激活下个界面
        SetMainUI(path);
        //初始化（发送请求）
        mainUIscript.Initialize();
    }
}
