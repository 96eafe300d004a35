/*
 * Builds a small scene, a main object tagged "Main" with GameLogic and an editor-marked group
 * carrying KaiShiYouXiGroupForFogin. It then checks that Initialize binds the screen's sprite
 * table onto the group's existing children and points button callbacks at the script. It also
 * checks that Load instantiates a resources entry as a named child of the group with uiParent set.
 */
using UnityEngine;
using Xunit;

// CLUIBase: the sprites() and resources() tables of a screen, read onto its children.
public class UIFrameworkTests
{
    [Fact]
    public void SpritesAndResourcesTablesFindChildrenAndLoadPrefabsUnderTheirParent()
    {
        EngineHost.Reset();
        GameObject main = new GameObject("Login");
        main.tag = "Main";
        main.AddComponent<GameLogic>();
        GameObject group = new GameObject("KaiShiYouXiGroup");
        EngineHost.MarkEditorMade(group);
        KaiShiYouXiGroupForFogin script = group.AddComponent<KaiShiYouXiGroupForFogin>();

        script.Initialize();
        Assert.Same(group.transform.Find("fuwuqi").GetComponent<UIButton>(), script.GetSprite<UIButton>("fuwuqi"));
        Assert.Same(script, script.GetSprite<UIButton>("kaishiyouxi").scriptWithMethodToInvoke);
        Assert.Equal("fuwuqi_Label", script.GetSprite<SpriteText>("fuwuqi_Label").name);

        Assert.True(script.Load("FuWuQi_Group"));
        FuWuQi_Group servers = script.GetSprite<FuWuQi_Group>("FuWuQi_Group");
        Assert.Same(group.transform, servers.transform.parent);
        Assert.Equal("FuWuQi_Group", servers.name);
        Assert.Same(script, servers.uiParent);
        // A repeated Load of the same name returns false, so each resources entry is instantiated
        // at most once per screen.
        Assert.False(script.Load("FuWuQi_Group"));
    }
}
