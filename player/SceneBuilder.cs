// Stands in for the scenes the Unity editor saved: makes the root objects the game's scripts look up, with the game's own scripts.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Builds a level's objects from the text tables below. Build picks a table by level name, Parse
/// turns it into one Line per object path, and Make creates every object through Ensure.
/// AddComponents then attaches scripts and fills their fields through FindType and Value. The
/// path-to-object map made for one table is shared by these steps, so a field can only name objects
/// of the table being built.
/// </summary>
public class SceneBuilder
{
    // One object a line, as in the prefab views: its path, then tag=, layer= (by name) and localScale=, then its components, each followed by its field=value.
    // An indented line's path goes on from the last unindented one; {a,b} makes one line for each.
    // A field holding a GameObject or a component takes the path of a scene object.
    static readonly string Persistent = @"
GMLog                           GMLog
AudioManager_Music              AudioManager_Music
  {action_music,action_start_music,lose_music,main_interface_music,win_music}                       AudioSource
AudioManager_SoundEffect        AudioManager_SoundEffect
  {Button_call_off,Button_click,Button_sure,equipment_clothes,equipment_holistic,equipment_lose}    AudioSource
  {equipment_shoes,equipment_weapon,gears_ui_down,gears_ui_up,prop_get,sound_effect_upgrade}        AudioSource
AudioManager_Skill_Effects      AudioManager_Skill_Effects
  {baibuchuanyang,feidaoluanwu,gedang,huixinyiji,jinulianshe,meihuo,shenmiezhan}                    AudioSource
  {tiebushan,wanjianqifa,yingqigong,zhansha,gongjitexiao,shejian}                                   AudioSource
";

    /// <summary>
    /// Built for the ChuZheng level: the UI root, both cameras, the Main-tagged object carrying
    /// ChuZhengMain, the arrow guide with one CLEmptyGroup per arrow, and Leadmonitor. MyCountry
    /// builds the same guide under its own UI root.
    /// </summary>
    static readonly string ChuZheng = @"
UIParent                        tag=UIParent
UICamera                        tag=UICamera Camera
MainCamera                      tag=MainCamera Camera
MainForChuZheng                 tag=Main ChuZhengMain
UIParent/UIForJiantouLeadGroup                      UIForJiantouLeadGroup
  UIForJiantouLeadItem                              UIForJiantouLeadItem
  UIForJiantouLeadItem/{JiantouUp,JiantouDown,JiantouLeft,JiantouRight,JiantouEmpty}   CLEmptyGroup
Leadmonitor                     Leadmonitor
";

    // The fight: EncouterPlayer plays GamePlayer.lastEncounter on the figures under Sprite, the VS cards, lists and bars on the UI.
    static readonly string Battle = @"
UIParent                        tag=UIParent
UIParent/UIPanelForEncounter
  {JiNengBiao_Zuo,JiNengBiao_You,WuJiangBiao_Zuo,WuJiangBiao_You}   UIScrollList
  _Static/{touxiangxuanzhongZuo,touxiangxuanzhongYou}
  {xueliang_Zuo,xueliang_You}/{xueliang,xueliangfollow}             UIProgressBar
  {xueliang_Zuo,xueliang_You}/Label                                 CLUILabel
  {xueliang_Zuo,xueliang_You}                                       XueLiangBar
  {jineng_Zuo,jineng_You}/JiNengMing                                CLUILabel
  {jineng_Zuo,jineng_You}                                           Animation
  TiaoGuoZhanDou                UIButton TiaoGuoZhanDou
UIParent/{VSZuo,VSYou}/{dengji,xingming}                            CLUILabel
UIParent/{VSZuo,VSYou}/touxiang                                     UIButton
UIParent/VS                     Animation
UICamera                        tag=UICamera Camera
3DLabelForEncounter/3DLabelCamera   Camera
  {OWN_ARC,OWN_FOT,OWN_CAV,OWN_SPE,ENE_ARC,ENE_FOT,ENE_CAV,ENE_SPE}  CLUILabel
LabelMaker                      EncounterLabelMaker
Zone                            EncouterZone genStart=12 genFight=2 genEnd=8 soldierStart=14 soldierFight=6 soldierEnd=4 soldierSpace=2
LookPoint/MainCamera            tag=MainCamera Camera CameraDisContral
Sprite/OWN_GEN                  Sprite_GEN xueliangBar=UIParent/UIPanelForEncounter/xueliang_Zuo skillDescribeAni=UIParent/UIPanelForEncounter/jineng_Zuo
Sprite/ENE_GEN                  Sprite_GEN xueliangBar=UIParent/UIPanelForEncounter/xueliang_You skillDescribeAni=UIParent/UIPanelForEncounter/jineng_You
Sprite/{OWN_GEN,ENE_GEN}/{nvwujiang,nanwujiang}                     Animation
Sprite/{OWN_ARC,OWN_FOT,OWN_CAV,OWN_SPE,ENE_ARC,ENE_FOT,ENE_CAV,ENE_SPE}  BoxCollider Animation
Sprite/OWN_ARC/LabelTarget      LabelTarget target=3DLabelForEncounter/3DLabelCamera/OWN_ARC
Sprite/OWN_FOT/LabelTarget      LabelTarget target=3DLabelForEncounter/3DLabelCamera/OWN_FOT
Sprite/OWN_CAV/LabelTarget      LabelTarget target=3DLabelForEncounter/3DLabelCamera/OWN_CAV
Sprite/OWN_SPE/LabelTarget      LabelTarget target=3DLabelForEncounter/3DLabelCamera/OWN_SPE
Sprite/ENE_ARC/LabelTarget      LabelTarget target=3DLabelForEncounter/3DLabelCamera/ENE_ARC
Sprite/ENE_FOT/LabelTarget      LabelTarget target=3DLabelForEncounter/3DLabelCamera/ENE_FOT
Sprite/ENE_CAV/LabelTarget      LabelTarget target=3DLabelForEncounter/3DLabelCamera/ENE_CAV
Sprite/ENE_SPE/LabelTarget      LabelTarget target=3DLabelForEncounter/3DLabelCamera/ENE_SPE
Sprite/{OWN_ARC,ENE_ARC}        Sprite_ARC
Sprite/{OWN_FOT,ENE_FOT}        Sprite_FOT
Sprite/{OWN_CAV,ENE_CAV}        Sprite_CAV
Sprite/{OWN_SPE,ENE_SPE}        Sprite_SPE
EffectManager                   EffectManager sprite=Sprite
EncouterPlayer                  EncouterPlayer sprite=Sprite lookPoint=LookPoint zone=Zone
";

    // The tutorial: the dialogue overlay over a still city HUD, the 3D hotel to tap, and the arrow over it.
    static readonly string NewbieLead = @"
UIForNewMain/UIPanelManager                         tag=UIParent
UIForNewMain/UIPanelManager/UIForNewbieLead         UIForNewbieLead
  {OnlyButton,bantouming,backGround}                UIButton
  zhishijiantou/zhishijiantou                       localScale=0,0,0 UIButton
  Item                                              NewbieLeadItem
  Item/lvbu                                         NewbieLvBu_Group
  Item/meinv                                        NewbieMeiNv_Group
  Item/pangbai                                      NewbiePangbai_Group
  Item/wanjia                                       NewbieWanJia_Group
  Item/zhangjiao                                    NewbieZhangJiao_Group
UIForNewMain/UIPanelManager/UIMainForMyCountry
  DownGroup/chuzheng            UIButton scriptWithMethodToInvoke=UIForNewMain/UIPanelManager/UIForNewbieLead methodToInvoke=OnBtn
  mianbanGroup                  UIMainForNewbieLead
  mianbanGroup/vipItem          VipItemForMyCountry
  mianbanGroup/vipItem/{vip0,vip1,vip2,vip3,vip4,vip5,vip6,vip7,vip8,vip9}   CLEmptyGroup
  mianbanGroup/zhenyingItem     ZhenyingItemForMyCountry
  mianbanGroup/zhenyingItem/{hu,long}                                         CLEmptyGroup
UICamera                        tag=UICamera Camera
MainCamera                      tag=MainCamera Camera
3DLabelForNewBie/3DLabelCamera  Camera
  zhishijiantou
MainForNewbieLead               tag=Main GameLogic MouseDispatcher MouseAnalyseForMyCountry mouseDispatcher=MainForNewbieLead
WorldForNewbieLead/Plane        layer=Ground BoxCollider
  Hotel                         layer=Build BoxCollider NewbieLeadHotel
";

    // Another player's city: the scene's GameLogic first (its UI scripts initialise in Awake), the HUD with the owner's panel,
    // the 3D labels and the production/tax buttons the buildings look up, and the buildings to tap.
    static readonly string OtherCountry = @"
MsgManagerForOther              tag=Main UIForOther_MsgManager MouseDispatcher MouseAnalyseForMyCountry mouseDispatcher=MsgManagerForOther
UIForMain/UIPanelManager        tag=UIParent
UIForMain/UIPanelManager/UIMainForOtherCountry   tag=UIMain UIMainForOtherCountry
  LabelGroup                    UIMainForOtherLabelGroup
  OthermianbanGroup             UIForOther_mianbanGroup
  OthermianbanGroup/vipItem     VipItemForMyCountry
  OthermianbanGroup/vipItem/{vip0,vip1,vip2,vip3,vip4,vip5,vip6,vip7,vip8,vip9}   CLEmptyGroup
  OthermianbanGroup/zhenyingItem                ZhenyingItemForMyCountry
  OthermianbanGroup/zhenyingItem/{hu,long}      CLEmptyGroup
UICamera                        tag=UICamera Camera
MainCamera                      tag=MainCamera Camera
3DLabelForOtherCountry/3DLabelCamera   Camera UIForOther_LabelManager
  {BingYing,CeLueFu,ChengQiang,DianJiangTai,GuanFu,JianTa1,JianTa2,JiaoChang,KeZhan,MinJu,NongTian,YiGuan,LaoFang}   CLUILabel
  {BingYing_Product,NongTian_Product,MinJu_Product,YiGuan_Product,GuanFu_Fight,wujiang/zhanlingrenname}            CLUILabel
  {yinliang,shibing,liangcao,baixing,shangbing}/shou                                                                UIButton
  wujiangtouxiang               UIButton
  wujiangtouxiang/wujiangtouxiang                UIButton
WorldForOtherCountry            tag=OtherCountry
WorldForOtherCountry/Plane      layer=Ground BoxCollider
  Goverment                     layer=Build BoxCollider UIForOther_Gover
  FolkHouse                     layer=Build BoxCollider UIForOther_Folk
  Hospital                      layer=Build BoxCollider UIForOther_Hospital
  Cropland                      layer=Build BoxCollider UIForOther_Farm
  Camp                          layer=Build BoxCollider UIForOther_Camp
";

    /// <summary>
    /// Keyed by the level name Build receives; a level with no entry gets only the objects kept
    /// across levels. In MyCountry, the 3D label camera's resourcesObject names its own child
    /// shengjidonghua, which resolves because every object exists before any field is set.
    /// </summary>
    static readonly Dictionary<string, string> Scenes = new Dictionary<string, string>
    {
        ["Logo"] = @"
UIForLogo                       localScale=0,0,0
Logo                            tag=Main Logo
",
        ["Loading"] = @"
UIParent                        tag=UIParent
UIParent/UIForLoading           UIForLoading
  JinDu                         UIButton
  Label                         CLUILabel
  NumberMaker                   NumberMaker
LoadingSenceManager             tag=Main LoadingSenceManager uiLoading=UIParent/UIForLoading
",
        ["Login"] = @"
UIParent                        tag=UIParent
UIParent/UIMainForLogin         UIMainForLogin
  DengLuKaiShiItem              DengLuKaiShiItemForLogin
  DengLuKaiShiItem/DengLuGroup  DengLuGroupForLogin
  DengLuKaiShiItem/DengLuGroup/Item                            ItemForZhanghao
  DengLuKaiShiItem/DengLuGroup/Item/{dengruzhanghao,zhucezhanghao}   CLEmptyGroup
  DengLuKaiShiItem/DengLuGroup/{zhanghaoLabel/zhanghao,mimaLabel/mima,querenmimaLabel/querenmima}  UITextField
  DengLuKaiShiItem/KaiShiYouXiGroup       KaiShiYouXiGroupForFogin
  DengLuKaiShiItem/KaiShiYouXiGroup/Xin   localScale=0,0,0
  zuoshangxinxiItem                       ZuoShangXinXiItemForLogin
  zuoshangxinxiItem/dengluzhanghao        DengLuZhangHao_Group
  zuoshangxinxiItem/qiehuanzhanghao       QieHuanZhangHao_Group
Login                           tag=Main Login
",
        ["ChuZheng"] = ChuZheng,
        ["Battle"] = Battle,
        ["NewbieLead"] = NewbieLead,
        ["OtherCountry"] = OtherCountry,
        ["MyCountry"] = @"
UIForMain/UIPanelManager        tag=UIParent
UIForMain/UIPanelManager/UIMainForMyCountry   tag=UIMain UIMainForMyCountry
  LabelGroup                    LabelGroupForMyCountry
  DownGroup                     DownGroupForMyCountry
  DownGroup/{renwu,xinxi,haoyou}/tanhao
  {gonggao,richang}/tanhao
  GongGaoParent
  mianbanGroup                  MianbanGroupForMyCountry
  mianbanGroup/vipItem          VipItemForMyCountry
  mianbanGroup/vipItem/{vip0,vip1,vip2,vip3,vip4,vip5,vip6,vip7,vip8,vip9}   CLEmptyGroup
  mianbanGroup/zhenyingItem     ZhenyingItemForMyCountry
  mianbanGroup/zhenyingItem/{hu,long}                                         CLEmptyGroup
  xinxilanGroup                 XinxilanGroupForMyCountry
  dalibao                       DaLiBaoListForMyCountry UIScrollList
  dalibao/{czdlbContainer,djdlbContainer,xsdlbContainer}                      UIListItemContainer
  shoufangItem                  ShouFangItemForMyCountry
  shoufangItem/fang             FangGroupForMyCountry UIButton
  shoufangItem/shou             ShouGroupForMyCountry UIButton
UIForMain/UIPanelManager/UIForJiantouLeadGroup                  UIForJiantouLeadGroup
  UIForJiantouLeadItem                              UIForJiantouLeadItem
  UIForJiantouLeadItem/{JiantouUp,JiantouDown,JiantouLeft,JiantouRight,JiantouEmpty}   CLEmptyGroup
Leadmonitor                     Leadmonitor
UICamera                        tag=UICamera Camera
CameraLookPoint                 Rigidbody CameraLookPointContral
CameraLookPoint/MainCamera      tag=MainCamera Camera CameraDisContral
3DLabelForMyCountry/3DLabelCamera   Camera ShengJiDongHuaManager resourcesObject=3DLabelForMyCountry/3DLabelCamera/shengjidonghua
  shengjidonghua                localScale=0,0,0
  {GuanFu,GuanFuFight,GuanfuIcon,GF/GuanfuPic/guanfuPic,GF/GuanfuPic/guanfuName,JiaoChang,JiaochangIcon,KeZhan,ChengQiang,JianTa1,JianTa2}
  {BingYing,BingyingIcon,BingYing_product/BingYing_product,MinJu,MinjuIcon,MinJu_product/MinJu_product}
  {NongTian,NongtianIcon,NongTian_product/NongTian_product,YiGuan,YiguanIcon,YiGuan_product/YiGuan_product}
  {LaoFangPic1/Pic1,LaoFangPic2/Pic2,LaoFangPic3/Pic3}
MainForMyCountry                tag=Main MainForMyCountry MouseDispatcher MouseAnalyseForMyCountry mouseDispatcher=MainForMyCountry
WorldForMyCountry/Plane         layer=Ground BoxCollider PlaneForMyCountry lookPoint=CameraLookPoint
  Goverment                     layer=Build BoxCollider Government
  FolkHouse                     layer=Build BoxCollider FolkHouse
  Hospital                      layer=Build BoxCollider Hospital
  Cropland                      layer=Build BoxCollider Cropland
  Camp                          layer=Build BoxCollider Camp
  DirllGround                   layer=Build BoxCollider DirllGround
  CityWall                      layer=Build BoxCollider CityWall
  ArrowTower                    layer=Build BoxCollider ArrowTower
  Strategy                      layer=Build BoxCollider Strategy
  Hotel                         layer=Build BoxCollider Hotel
  Platform                      layer=Build BoxCollider Platform
  Prison                        layer=Build BoxCollider Prison
  TreasureCave                  layer=Build BoxCollider TreasureCave
  JunJiYingBuild                layer=Build BoxCollider JunJiYingBuild
  Market                        layer=Build BoxCollider Market
  Smithy                        layer=Build BoxCollider Smithy
  Alliance                      layer=Build BoxCollider Alliance
",
    };

    /// <summary>
    /// FindType searches these in order, so a name found in GameLogic's assembly wins over the same
    /// name in those of GameObject or UIButton.
    /// </summary>
    static readonly Assembly[] Assemblies = { typeof(GameLogic).Assembly, typeof(GameObject).Assembly, typeof(UIButton).Assembly };

    /// <summary>
    /// One object to build: a path with every brace group expanded, and the tokens that followed it
    /// on its table line.
    /// </summary>
    class Line
    {
        public string path;
        /// <summary>
        /// Every path expanded from one table line shares this same list; Make and AddComponents
        /// only read it.
        /// </summary>
        public List<string> tokens;
    }

    // Makes the scene of that level (and, the first time, the objects kept across levels); register it as EngineHost.SceneBuilder.
    public void Build(string level)
    {
        // GMLog is the first line of the Persistent table, so finding it means an earlier Build
        // already made the kept objects, and they are not made twice.
        if (GameObject.Find("GMLog") == null)
        {
            // Each root of the Persistent table is marked to outlive level loads, with its
            // children beneath it.
            foreach (GameObject root in Make(Persistent))
                UnityEngine.Object.DontDestroyOnLoad(root);
        }
        string table;
        if (Scenes.TryGetValue(level, out table))
            Make(table);
    }

    /// <summary>
    /// Example: under "UIParent/UIPanelForEncounter", the indented
    /// "{xueliang_Zuo,xueliang_You}/Label CLUILabel" becomes
    /// "UIParent/UIPanelForEncounter/{xueliang_Zuo,xueliang_You}/Label". Expand then turns that
    /// into two Lines, both holding CLUILabel.
    /// </summary>
    static List<Line> Parse(string table)
    {
        List<Line> lines = new List<Line>();
        string basePath = null;
        foreach (string raw in table.Split('\n'))
        {
            if (raw.Trim().Length == 0)
                continue;
            // Only a leading space marks a line as indented. Such a line continues the last
            // unindented path, not the indented line above it, so the text nests one level even
            // where paths go deeper.
            bool indented = raw.StartsWith(" ");
            List<string> tokens = SplitTokens(raw.Trim());
            string path = tokens[0];
            tokens.RemoveAt(0);
            if (indented)
                path = basePath + "/" + path;
            else
                basePath = path;
            foreach (string one in Expand(path))
                lines.Add(new Line { path = one, tokens = tokens });
        }
        return lines;
    }

    // Splits on blanks outside {...}.
    static List<string> SplitTokens(string text)
    {
        List<string> tokens = new List<string>();
        int depth = 0;
        int start = 0;
        // Braces are counted, so a blank inside {...} doesn't split a group. The loop reads one
        // place past the end as a blank, which flushes the last token. Runs of blanks add nothing,
        // since a token is taken only when i > start: "Zone   EncouterZone genStart=12" gives
        // Zone, EncouterZone, genStart=12.
        for (int i = 0; i <= text.Length; i++)
        {
            char c = i < text.Length ? text[i] : ' ';
            if (c == '{') depth++;
            if (c == '}') depth--;
            if (depth == 0 && char.IsWhiteSpace(c))
            {
                if (i > start)
                    tokens.Add(text.Substring(start, i - start));
                start = i + 1;
            }
        }
        return tokens;
    }

    /// <summary>
    /// Only the first {...} is replaced here, by each comma-separated choice in turn; recursion
    /// then expands any later group. So "a/{x,y}/{1,2}" yields a/x/1, a/x/2, a/y/1, a/y/2 in that
    /// order. Groups don't nest, because a group ends at the first } after its {. A { with no }
    /// after it makes the Substring length negative, and Substring throws.
    /// </summary>
    static IEnumerable<string> Expand(string path)
    {
        int open = path.IndexOf('{');
        if (open < 0)
        {
            yield return path;
            yield break;
        }
        int close = path.IndexOf('}', open);
        foreach (string part in path.Substring(open + 1, close - open - 1).Split(','))
            foreach (string rest in Expand(path.Substring(0, open) + part + path.Substring(close + 1)))
                yield return rest;
    }

    // Objects first, with tags, layers and scales, so that fields can name any of them; then the components in the table's order.
    // Their Awake waits until the scene builder returns (EngineHost.SceneBuilder), as when Unity loads a scene.
    static List<GameObject> Make(string table)
    {
        List<Line> lines = Parse(table);
        Dictionary<string, GameObject> made = new Dictionary<string, GameObject>();
        List<GameObject> roots = new List<GameObject>();
        foreach (Line line in lines)
        {
            GameObject go = Ensure(line.path, made, roots);
            // Only the tokens before the first component name are object settings. Any such token
            // that is neither tag= nor layer= is read as a localScale vector, whatever its name.
            foreach (string token in line.tokens.TakeWhile(t => t.Contains("=")))
            {
                string value = token.Substring(token.IndexOf('=') + 1);
                if (token.StartsWith("tag="))
                    go.tag = value;
                else if (token.StartsWith("layer="))
                    go.layer = LayerMask.NameToLayer(value);
                else
                    go.transform.localScale = (Vector3)Value(typeof(Vector3), value, made);
            }
        }
        // This pass needs the first one finished: a field naming any path in the table finds it in
        // made. A field naming a component is read with GetComponent at that moment, so the line
        // adding that component must come earlier in the table. For example, XueLiangBar on
        // xueliang_Zuo is added before Sprite/OWN_GEN's xueliangBar is set.
        foreach (Line line in lines)
            AddComponents(made[line.path], line.tokens.SkipWhile(t => t.Contains("=")), made);
        // Only roots created by this call are returned; Build uses them to keep the Persistent set
        // across levels.
        return roots;
    }

    /// <summary>
    /// A path may appear on several lines, such as Sprite/OWN_ARC with BoxCollider Animation and
    /// again with Sprite_ARC. The object is made once, and each line adds its components to it.
    /// Missing parents are made on the way, so Sprite is a key of made though no line names it
    /// alone, which lets EffectManager's sprite=Sprite resolve.
    /// </summary>
    static GameObject Ensure(string path, Dictionary<string, GameObject> made, List<GameObject> roots)
    {
        GameObject go;
        if (made.TryGetValue(path, out go))
            return go;
        int cut = path.LastIndexOf('/');
        // The object's name is the last segment only; the full path is just its key in made.
        go = new GameObject(path.Substring(cut + 1));
        EngineHost.MarkEditorMade(go);
        // A path with no / is a root. Every other object goes under its parent, which is created
        // here first if no line has made it yet.
        if (cut < 0)
            roots.Add(go);
        else
            go.transform.parent = Ensure(path.Substring(0, cut), made, roots).transform;
        made[path] = go;
        return go;
    }

    /// <summary>
    /// Field tokens apply to the component named last before them, so "UIButton
    /// scriptWithMethodToInvoke=... methodToInvoke=OnBtn" sets both fields on that UIButton. Make
    /// skipped the leading setting tokens, so the first token here is always a component name, and
    /// component is set before any field is written.
    /// </summary>
    static void AddComponents(GameObject go, IEnumerable<string> tokens, Dictionary<string, GameObject> made)
    {
        Component component = null;
        foreach (string token in tokens)
        {
            int eq = token.IndexOf('=');
            if (eq < 0)
            {
                component = go.AddComponent(FindType(token));
                continue;
            }
            string name = token.Substring(0, eq);
            // GetField with only a name finds public fields; a name matching none gives null, and
            // the next line throws.
            FieldInfo field = component.GetType().GetField(name);
            field.SetValue(component, Value(field.FieldType, token.Substring(eq + 1), made));
        }
    }

    /// <summary>
    /// A bare name is tried first, then with the UnityEngine. prefix, so Camera and Animation
    /// resolve to engine types while script names resolve without a namespace. A name found nowhere
    /// stops the build with an ArgumentException.
    /// </summary>
    static Type FindType(string name)
    {
        foreach (Assembly assembly in Assemblies)
        {
            Type type = assembly.GetType(name) ?? assembly.GetType("UnityEngine." + name);
            if (type != null)
                return type;
        }
        throw new ArgumentException("no component type " + name);
    }

    /// <summary>
    /// The conversion is chosen by the field's type. A GameObject field takes the object at that
    /// path, and a component field takes that object's component of the field's type; a path not in
    /// made throws. A Vector3 takes three invariant-culture numbers, so "0,0,0" gives a zero scale.
    /// Anything else goes through Convert.ChangeType with the invariant culture, so for an int
    /// field "genStart=12" gives 12.
    /// </summary>
    static object Value(Type type, string text, Dictionary<string, GameObject> made)
    {
        if (type == typeof(GameObject))
            return made[text];
        if (typeof(Component).IsAssignableFrom(type))
            return made[text].GetComponent(type);
        if (type == typeof(Vector3))
        {
            float[] v = text.Split(',').Select(s => float.Parse(s, CultureInfo.InvariantCulture)).ToArray();
            return new Vector3(v[0], v[1], v[2]);
        }
        return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
    }
}
