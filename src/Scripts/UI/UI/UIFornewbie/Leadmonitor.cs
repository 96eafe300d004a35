using UnityEngine;

/// <summary>
/// Tutorial guide that runs every frame in LateUpdate. It scans GamePlayer.Instance.leadList from
/// the last entry back for the first target that exists and is not scaled to zero, then moves an
/// arrow next to that target. For entries with a positive flag, it takes over the target button's
/// callback and stores the original, so a click runs the original handler and also reports progress
/// to the server. The arrow is drawn by one item of UIForJiantouLeadGroup, which shows a direction
/// group or JiantouEmpty to hide it.
/// </summary>
public class Leadmonitor : MonoBehaviour{
    private GameLogic gamelogic;
    /// <summary>
    /// _go is the target found by GetMonitorStep, which Monitor positions the arrow against in the
    /// same frame.
    /// </summary>
    private GameObject _go;
    private UIForJiantouLeadGroup jiantou;
    /// <summary>
    /// orgScript, orgMethod and flaggedButton hold the callback that was replaced on the one button
    /// currently taken over.
    /// </summary>
    private MonoBehaviour orgScript;
    private string orgMethod;
    private UIButton flaggedButton;
    /// <summary>
    /// Step is the index of the active leadList entry, and -1 means that no arrow is shown.
    /// </summary>
    private int Step = -1;
    /// <summary>
    /// These codes are compared with each entry's arrow field in Monitor.
    /// </summary>
    private const int m_nArrowUp = 2;
    private const int m_nArrowDown = 1;
    private const int m_nArrowLeft = 4;
    private const int m_nArrowRight = 3;
    private const int m_n3DArrowDown = 5;
    void Start() {
        gamelogic = GameObject.FindWithTag("Main").GetComponentInChildren<GameLogic>();
        jiantou = GameObject.Find("UIForJiantouLeadGroup").GetComponent<UIForJiantouLeadGroup>();
        jiantou.Initialize();
        // The arrow starts hidden until an entry matches.
        DeleteJiantou();
    }
    void LateUpdate()
    {
        if (GamePlayer.Instance.leadList != null && GamePlayer.Instance.leadList.Length > 0)
        {
            Step = GetMonitorStep();
            if (Step == -1)
            {
                DeleteJiantou();
            }
            else
            {
                Monitor();
            }
        }
        else
        {
            // When the list is empty or null, the arrow is hidden once and Step is reset, so later
            // frames do nothing.
            if ( Step != -1)
            {
                DeleteJiantou();
                Step = -1;
            }
        }
    }
    /// <summary>
    /// 根据指引链 设置检测步数
    /// </summary>
    int GetMonitorStep()
    {
        // The scan runs backward, so later entries win when several targets are visible at once.
        for (int i = GamePlayer.Instance.leadList.Length - 1; i >= 0; i--)
        {
            _go = GameObject.Find(GamePlayer.Instance.leadList[i].target);
            // The panels in this code hide buttons by scaling them to zero, so such targets are
            // skipped here.
            if (_go != null && _go.transform.lossyScale != Vector3.zero)
            {
                if (GamePlayer.Instance.leadList[i].flag > 0 )
                {
                    // A flagged target is expected to carry a UIButton; GetComponent returns null
                    // otherwise, and the next line would then throw.
                    UIButton uiButton = _go.GetComponent<UIButton>();
                    // This check stops the method from saving OnFlagArr as the "original" when the
                    // same button is found again on a later frame.
                    if (uiButton.scriptWithMethodToInvoke != this)
                    {
                        // The previous button gets its own callback back before a new one is taken
                        // over, so at most one button is redirected at a time.
                        if (flaggedButton != null)
                        {
                            flaggedButton.scriptWithMethodToInvoke = orgScript;
                            flaggedButton.methodToInvoke = orgMethod;
                        }
                        orgScript = uiButton.scriptWithMethodToInvoke;
                        orgMethod = uiButton.methodToInvoke;
                        uiButton.scriptWithMethodToInvoke = this;
                        uiButton.methodToInvoke = "OnFlagArr";
                        flaggedButton = uiButton;
                    }
                }
                // The first visible entry is returned whether or not it is flagged.
                return i;
            }
        }
        return -1;
    }
    /// <summary>
    /// 调用原来的方法并向服务器发送消息
    /// </summary>
    void OnFlagArr()
    {
        // Invoke runs the saved handler by name with zero delay. The button still points here
        // afterwards, until another flagged button takes over.
        orgScript.Invoke(orgMethod, 0);
        gamelogic.SendMsg(new NetNewbie.Changefish());
        DeleteJiantou();
    }
    /// <summary>
    /// 检测方向并显示箭头
    /// </summary>
    void Monitor()
    {
        // The offsets put the arrow beside the target and 2 units nearer in z. For a target at
        // (100, 200, 10), code 2 puts the up arrow at (100, 150, 8), and code 4 shows the
        // right-pointing arrow 80 units to the left.
        switch (GamePlayer.Instance.leadList[Step].arrow)
        {
            case m_nArrowUp://箭头朝上
                jiantou.GetSprite<CLUIItem>("UIForJiantouLeadItem").ShowSprite("JiantouUp", true);
                jiantou.transform.position = new Vector3(_go.transform.position.x, _go.transform.position.y - 50, _go.transform.position.z - 2);
                break;
            case m_nArrowDown://箭头朝下
                jiantou.GetSprite<CLUIItem>("UIForJiantouLeadItem").ShowSprite("JiantouDown", true);
                jiantou.transform.position = new Vector3(_go.transform.position.x, _go.transform.position.y + 50, _go.transform.position.z - 2);
                break;
            case m_nArrowLeft:
                jiantou.GetSprite<CLUIItem>("UIForJiantouLeadItem").ShowSprite("JiantouRight", true);
                jiantou.transform.position = new Vector3(_go.transform.position.x - 80, _go.transform.position.y, _go.transform.position.z - 2);
                break;
            case m_nArrowRight:
                jiantou.GetSprite<CLUIItem>("UIForJiantouLeadItem").ShowSprite("JiantouLeft", true);
                jiantou.transform.position = new Vector3(_go.transform.position.x + 80, _go.transform.position.y, _go.transform.position.z - 2);
                break;
            case m_n3DArrowDown:
                jiantou.GetSprite<CLUIItem>("UIForJiantouLeadItem").ShowSprite("JiantouDown", true);
                // The 3D target's world position is turned into a screen point by the main camera
                // and then back into the UI ray camera's space, with z fixed at 1998.
                Vector3 v_3d = UIManager.instance.rayCamera.ScreenToWorldPoint(Camera.mainCamera.WorldToScreenPoint(_go.transform.position));
                jiantou.transform.position = new Vector3(v_3d.x, v_3d.y + 50, 2000 - 2);
                Check3DJianTou();
                break;
        }
        
    }
    /// <summary>
    /// 防止箭头跑到可见区域外
    /// </summary>
    void Check3DJianTou()
    {
        if (jiantou.transform.position.y > 1275)
        {
            jiantou.GetSprite<CLUIItem>("UIForJiantouLeadItem").ShowSprite("JiantouUp", true);
            jiantou.transform.position = new Vector3(jiantou.transform.position.x, 1275, 2000 - 2);
        }
        else if (jiantou.transform.position.y < 725)
        {
            jiantou.GetSprite<CLUIItem>("UIForJiantouLeadItem").ShowSprite("JiantouDown", true);
            jiantou.transform.position = new Vector3(jiantou.transform.position.x, 725, 2000 - 2);
        }
        if (jiantou.transform.position.x < 575)
        {
            jiantou.GetSprite<CLUIItem>("UIForJiantouLeadItem").ShowSprite("JiantouLeft", true);
            jiantou.transform.position = new Vector3(575, jiantou.transform.position.y, 2000 - 2);
        }
        else if (jiantou.transform.position.x > 1425)
        {
            jiantou.GetSprite<CLUIItem>("UIForJiantouLeadItem").ShowSprite("JiantouRight", true);
            jiantou.transform.position = new Vector3(1425, jiantou.transform.position.y, 2000 - 2);
        }
    }
    void DeleteJiantou()
    {
        // The arrow is hidden by switching the item to its empty group rather than by disabling
        // the object.
        jiantou.GetSprite<CLUIItem>("UIForJiantouLeadItem").ShowSprite("JiantouEmpty", true);
    }
}
