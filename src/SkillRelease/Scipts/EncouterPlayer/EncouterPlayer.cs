/*
 * Replays a precomputed battle record, built from GamePlayer.Instance.lastEncounter, as an
 * animated scene, then returns to the previous scene. PlayEncounter drives the whole replay as one
 * coroutine. For each of encounter.count rounds it sets up the duel and plays the
 * general-versus-general actions from story_PKList. When the encounter has soldiers, it also plays
 * the defeat, the troop advance and the troop actions from story_SFList. PlayFinal then decides
 * which side sends in its next general. The state shared between rounds is curOwnGenIndex,
 * curEneGenIndex and hiListIndex: PlayFinal moves them, and PlayBeginPK and SetWuJiangList read
 * them on the next round. Timing is counted in fixed-update steps that WaitForFrame turns into
 * seconds, and actors on the field are looked up by name under the sprite transform.
 */
using System.Collections;
using System.Collections.Generic;
using Encounter;
using Newtonsoft.Json.Linq;
using UnityEngine;

public class EncouterPlayer : MonoBehaviour {
    /// <summary>
    /// Static, so its value outlives this component. Awake clears it. While it is true, PlayFinal
    /// negates the round's finalLevel, and it is cleared again only on PlayFinal's positive-level
    /// branch.
    /// </summary>
    public static bool needConvert = false;

    public string msg;
    /// <summary>
    /// Root transform whose named children, such as OWN_GEN, ENE_GEN and OWN_ARC, are the actors
    /// every stage finds by path; a missing child makes the chained GetComponent call throw.
    /// </summary>
    public Transform sprite;
    public Transform lookPoint;

    /// <summary>
    /// Supplies the start, fight and end positions that each actor is placed at or walked to.
    /// </summary>
    public EncouterZone zone;
    private Encounter.Encounter encounter;

    /// <summary>
    /// Index into force.own_gene of the general now on the field. PlayFinal advances it when the
    /// round's finalLevel is zero or below, and PlayBeginPK and SetWuJiangList read it on the next
    /// round.
    /// </summary>
    private int curOwnGenIndex;
    /// <summary>
    /// Index into force.ene_gene of the enemy general on the field, advanced by PlayFinal when the
    /// round's finalLevel is positive.
    /// </summary>
    private int curEneGenIndex;

    /// <summary>
    /// Next entry of force.hiList to apply. It grows by one on every round except the last, so
    /// PlayFinal also uses it as the count of settled rounds when it compares against
    /// encounter.count.
    /// </summary>
    private int hiListIndex = 0;

    /// <summary>
    /// Counts of fixed-update steps. WaitForFrame multiplies them by Time.fixedDeltaTime, so 30
    /// steps at a 0.02 s step last 0.6 s. Being float keeps divisions such as -20 /
    /// GenMoveAnimationFrames fractional (-0.667 rather than 0).
    /// </summary>
    private readonly float GenMoveAnimationFrames = 30;
    private readonly float GenEndMoveAnimationFrames = 25;
    private readonly float SFMoveAnimationFrames = 15;

    void Awake() {
        // The replay reads and mutates this Encounter; only the fallback result at the end of
        // PlayEncounter goes back to lastEncounter directly.
        encounter = new Encounter.Encounter(GamePlayer.Instance.lastEncounter);

        curOwnGenIndex = 0;
        curEneGenIndex = 0;
        // The static flag may still hold a value from an earlier instance, so it is reset before
        // any round is settled.
        needConvert = false;
    }


    void Start() {
        AudioManager_Music.Instance.Stop();
        AudioManager_Music.Instance.QueuePlay("action_start_music");
        AudioManager_Music.Instance.QueuePlay("action_music");
        // Running the replay as a coroutine lets each stage wait for its animations without
        // blocking frames.
        StartCoroutine(PlayEncounter());
    }

    IEnumerator PlayEncounter() {
        // 播放游戏开始
        PlayStart();
        // Both health bars start from index 0 of each side, matching the indices Awake reset;
        // PlayFinal updates them after each round.
        sprite.Find("OWN_GEN").GetComponent<Sprite_GEN>().xueliangBar.SetXueLiang(encounter.force.own_gene[0].general_blood);
        sprite.Find("ENE_GEN").GetComponent<Sprite_GEN>().xueliangBar.SetXueLiang(encounter.force.ene_gene[0].general_blood);
        // Every stage is awaited with yield return StartCoroutine, so stages and rounds never
        // overlap.
        for (int count = 0; encounter != null && count < encounter.count; count++) {
            // 开始PK，表现层回合开始
            yield return StartCoroutine(PlayBeginPK(count));
            // 播放回合
            yield return StartCoroutine(PlayPK(count));
            // 播放结束PK
            if (encounter.hadSoldiers) {
                // The dead animation for the losing general is played only on this branch; without
                // soldiers a round goes straight from the duel to PlayFinal.
                yield return StartCoroutine(PlayEndPK(count));
                // 开始兵卒交战
                yield return StartCoroutine(PlayBeginSF(count));

                // 播放兵卒交战
                yield return StartCoroutine(PlaySF(count));
                // 结束兵卒交战
                // 播放兵卒交战结束
                yield return StartCoroutine(PlayEndSF());
            }

            // 播放结束
            yield return StartCoroutine(PlayFinal(count));
        }
        // 结束了游戏，进入结算页面
        if (GamePlayer.Instance.lastEncounter.force.final == 0) {
            // A final of 0 counts as unset. It is then taken from the last round's finalLevel in
            // lastEncounter's story_FinalList, which must hold at least one entry.
            GamePlayer.Instance.lastEncounter.force.final = GamePlayer.Instance.lastEncounter.story_FinalList[GamePlayer.Instance.lastEncounter.story_FinalList.Count - 1].finalLevel;
        }
        // The scene hand-over data is dropped before control returns to the previous scene.
        SencesContral.Instance.data = null;
        SencesContral.Instance.BackLastSence();
    }


    /// <summary>
    /// Fills one VS badge: dengji gets "Lv." plus the level (level 5 shows "Lv.5"), xingming gets
    /// the name, and the touxiang button gets the head texture.
    /// </summary>
    private void SetDuiZhenLabel(GameObject _go, EncouterGeneral _gen) {
        _go.transform.Find("dengji").GetComponent<SpriteText>().Text = "Lv." + _gen.general_level.ToString();
        _go.transform.Find("xingming").GetComponent<SpriteText>().Text = _gen.general_name;
        GUIUtils.SetButtonTexture(_go.transform.Find("touxiang").GetComponent<UIButton>(), _gen.general_head);
    }


    private void PlayStart() {
        // Started without being awaited, so the 20-step camera pull runs alongside the first
        // round's setup and its 1.5 s pause.
        StartCoroutine(StartCameraMove());
    }

    /// <summary>
    /// Rebuilds the stage for a duel from the current indices: VS badges and animation, general
    /// positions and models, skill lists, roster lists and, when there are soldiers, troop
    /// positions and Hp. It then waits and walks the generals in.
    /// </summary>
    IEnumerator PlayBeginPK(int count) {

        SetDuiZhenLabel(GameObject.Find("VSZuo"), encounter.force.own_gene[curOwnGenIndex]);
        SetDuiZhenLabel(GameObject.Find("VSYou"), encounter.force.ene_gene[curEneGenIndex]);
        GameObject.Find("VS").GetComponent<Animation>().Play();

        EncouterGeneral ownGeneral = encounter.force.own_gene[curOwnGenIndex];
        EncouterGeneral eneGeneral = encounter.force.ene_gene[curEneGenIndex];

        // Generals go back to their start points each round, because the previous round left them
        // at their fight or end positions.
        sprite.Find("OWN_GEN").transform.localPosition = zone.OwnGenStart;
        sprite.Find("ENE_GEN").transform.localPosition = zone.EneGenStart;
        // gender 0 shows the nanwujiang model and hides nvwujiang; any other value does the
        // reverse, so exactly one model is active.
        if (ownGeneral.gender == 0) {
            sprite.Find("OWN_GEN/nvwujiang").gameObject.SetActive(false);
            sprite.Find("OWN_GEN/nanwujiang").gameObject.SetActive(true);
        } else {
            sprite.Find("OWN_GEN/nvwujiang").gameObject.SetActive(true);
            sprite.Find("OWN_GEN/nanwujiang").gameObject.SetActive(false);
        }
        if (eneGeneral.gender == 0) {
            sprite.Find("ENE_GEN/nvwujiang").gameObject.SetActive(false);
            sprite.Find("ENE_GEN/nanwujiang").gameObject.SetActive(true);
        } else {
            sprite.Find("ENE_GEN/nvwujiang").gameObject.SetActive(true);
            sprite.Find("ENE_GEN/nanwujiang").gameObject.SetActive(false);
        }

        UIScrollList ownSkillList = GameObject.Find("UIPanelForEncounter/JiNengBiao_Zuo").GetComponent<UIScrollList>();
        UIScrollList eneSkillList = GameObject.Find("UIPanelForEncounter/JiNengBiao_You").GetComponent<UIScrollList>();

        // ClearList(true) empties the list before one cloned jineng item is added per skill of the
        // current general; an empty skillList leaves the list empty.
        ownSkillList.ClearList(true);
        for (int i = 0; i < ownGeneral.skillList.Count; i++) {
            GameObject _go = GUIUtils.LoadAndCloneUI("UIPrefabs/Encounter/jineng");
            GUIUtils.SetButtonTexture(_go.GetComponentInChildren<UIButton>(), ownGeneral.skillList[i].icon);
            ownSkillList.AddItem(_go);
        }

        eneSkillList.ClearList(true);
        for (int i = 0; i < eneGeneral.skillList.Count; i++) {
            GameObject _go = GUIUtils.LoadAndCloneUI("UIPrefabs/Encounter/jineng");
            GUIUtils.SetButtonTexture(_go.GetComponentInChildren<UIButton>(), eneGeneral.skillList[i].icon);
            eneSkillList.AddItem(_go);
        }

        // Called after the indices have been set for this round, because the roster order depends
        // on them.
        SetWuJiangList();

        // Troop Hp is reset from the current general's archers_num, infantry_num, sowar_num and
        // special_num, so each new general brings a fresh troop count.
        if (encounter.hadSoldiers) {
            sprite.Find("OWN_ARC").transform.localPosition = zone.OwnArcStart;
            sprite.Find("OWN_FOT").transform.localPosition = zone.OwnFotStart;
            sprite.Find("OWN_CAV").transform.localPosition = zone.OwnCavStart;
            sprite.Find("OWN_SPE").transform.localPosition = zone.OwnSpeStart;
            sprite.Find("OWN_ARC").GetComponent<Sprite_Solider>().Hp = ownGeneral.archers_num;
            sprite.Find("OWN_FOT").GetComponent<Sprite_Solider>().Hp = ownGeneral.infantry_num;
            sprite.Find("OWN_CAV").GetComponent<Sprite_Solider>().Hp = ownGeneral.sowar_num;
            sprite.Find("OWN_SPE").GetComponent<Sprite_Solider>().Hp = ownGeneral.special_num;

            sprite.Find("ENE_ARC").transform.localPosition = zone.EneArcStart;
            sprite.Find("ENE_FOT").transform.localPosition = zone.EneFotStart;
            sprite.Find("ENE_CAV").transform.localPosition = zone.EneCavStart;
            sprite.Find("ENE_SPE").transform.localPosition = zone.EneSpeStart;
            sprite.Find("ENE_ARC").GetComponent<Sprite_Solider>().Hp = eneGeneral.archers_num;
            sprite.Find("ENE_FOT").GetComponent<Sprite_Solider>().Hp = eneGeneral.infantry_num;
            sprite.Find("ENE_CAV").GetComponent<Sprite_Solider>().Hp = eneGeneral.sowar_num;
            sprite.Find("ENE_SPE").GetComponent<Sprite_Solider>().Hp = eneGeneral.special_num;
        }

        // Waits 1.5 s of scaled time before the walk-in starts.
        yield return new WaitForSeconds(1.5f);
        yield return StartCoroutine(GenFightMove());
    }

    /// <summary>
    /// Rebuilds both roster lists so that the general on the field is always item 0. The list holds
    /// the generals from the current index to the end, followed by the earlier ones, whose lineup
    /// text is grayed and whose zhenwang child is scaled to one. For example, with three generals
    /// and index 1, the order is 1, 2, 0. A null lineup shows as empty text and is not grayed.
    /// </summary>
    private void SetWuJiangList() {
        UIScrollList _leftWuJiangList = GameObject.Find("UIPanelForEncounter/WuJiangBiao_Zuo").GetComponent<UIScrollList>();
        UIScrollList _rightWuJiangList = GameObject.Find("UIPanelForEncounter/WuJiangBiao_You").GetComponent<UIScrollList>();

        //左边武将列表
        _leftWuJiangList.ClearList(true);
        // Starts at the current index, so the general on the field comes first.
        for (int i = curOwnGenIndex; i < encounter.force.own_gene.Length; i++) { //生成未上场的武将
            GameObject _item = GUIUtils.LoadAndCloneUI("UIPrefabs/Encounter/wujiang");
            GUIUtils.SetButtonTexture(_item.transform.Find("touxiang").GetComponent<UIButton>(), encounter.force.own_gene[i].general_head);
            if (encounter.force.own_gene[i].lineup != null) {

                _item.transform.Find("zhenfa").GetComponent<SpriteText>().Text = encounter.force.own_gene[i].lineup;
            } else {

                _item.transform.Find("zhenfa").GetComponent<SpriteText>().Text = "";
            }
            _leftWuJiangList.AddItem(_item);
        }
        for (int i = 0; i < curOwnGenIndex; i++) { //生成已经下场的武将
            GameObject _item = GUIUtils.LoadAndCloneUI("UIPrefabs/Encounter/wujiang");
            GUIUtils.SetButtonTexture(_item.transform.Find("touxiang").GetComponent<UIButton>(), encounter.force.own_gene[i].general_head);
            if (encounter.force.own_gene[i].lineup != null) {
                _item.transform.Find("zhenfa").GetComponent<SpriteText>().Text = encounter.force.own_gene[i].lineup;
                _item.transform.Find("zhenfa").GetComponent<SpriteText>().Color = UnityEngine.Color.gray;
            } else {
                _item.transform.Find("zhenfa").GetComponent<SpriteText>().Text = "";
            }
            _item.transform.Find("zhenwang").localScale = Vector3.one;
            _leftWuJiangList.AddItem(_item);
        }
        // The highlight frame is offset by (0, 5, -1) from item 0, the general on the field; this
        // needs the list to hold at least one item.
        GameObject.Find("UIPanelForEncounter/_Static/touxiangxuanzhongZuo").transform.position = _leftWuJiangList.GetItem(0).transform.position + new Vector3(0, 5, -1);


        //右边武将列表
        _rightWuJiangList.ClearList(true);
        for (int i = curEneGenIndex; i < encounter.force.ene_gene.Length; i++) { //生成未上场的武将
            GameObject _item = GUIUtils.LoadAndCloneUI("UIPrefabs/Encounter/wujiang");
            GUIUtils.SetButtonTexture(_item.transform.Find("touxiang").GetComponent<UIButton>(), encounter.force.ene_gene[i].general_head);
            if (encounter.force.ene_gene[i].lineup != null) {
                _item.transform.Find("zhenfa").GetComponent<SpriteText>().Text = encounter.force.ene_gene[i].lineup;
            } else {
                _item.transform.Find("zhenfa").GetComponent<SpriteText>().Text = "";
            }
            _rightWuJiangList.AddItem(_item);
        }
        for (int i = 0; i < curEneGenIndex; i++) { //生成已经下场的武将
            GameObject _item = GUIUtils.LoadAndCloneUI("UIPrefabs/Encounter/wujiang");
            GUIUtils.SetButtonTexture(_item.transform.Find("touxiang").GetComponent<UIButton>(), encounter.force.ene_gene[i].general_head);
            if (encounter.force.ene_gene[i].lineup != null) {
                _item.transform.Find("zhenfa").GetComponent<SpriteText>().Text = encounter.force.ene_gene[i].lineup;
                _item.transform.Find("zhenfa").GetComponent<SpriteText>().Color = UnityEngine.Color.gray;
            } else {
                _item.transform.Find("zhenfa").GetComponent<SpriteText>().Text = "";
            }
            _item.transform.Find("zhenwang").localScale = UnityEngine.Vector3.one;
            _rightWuJiangList.AddItem(_item);
        }
        GameObject.Find("UIPanelForEncounter/_Static/touxiangxuanzhongYou").transform.position = _rightWuJiangList.GetItem(0).transform.position + new Vector3(0, 5, -1);
    }

    /// <summary>
    /// Walks both generals to their fight points over 30 steps while the camera moves -20/30 per
    /// step, -20 in total, then crossfades them to idle. The troops are only set to idle here.
    /// </summary>
    IEnumerator GenFightMove() {
        sprite.Find("OWN_GEN").GetComponent<PersonBase>()._animation.Play("walk");
        sprite.Find("ENE_GEN").GetComponent<PersonBase>()._animation.Play("walk");
        sprite.Find("OWN_ARC").GetComponent<PersonBase>()._animation.Play("idle");
        sprite.Find("OWN_FOT").GetComponent<PersonBase>()._animation.Play("idle");
        sprite.Find("OWN_CAV").GetComponent<PersonBase>()._animation.Play("idle");
        sprite.Find("OWN_SPE").GetComponent<PersonBase>()._animation.Play("idle");
        sprite.Find("ENE_ARC").GetComponent<PersonBase>()._animation.Play("idle");
        sprite.Find("ENE_FOT").GetComponent<PersonBase>()._animation.Play("idle");
        sprite.Find("ENE_CAV").GetComponent<PersonBase>()._animation.Play("idle");
        sprite.Find("ENE_SPE").GetComponent<PersonBase>()._animation.Play("idle");

        sprite.Find("OWN_GEN").GetComponent<PersonBase>().MoveTo(zone.OwnGenFight, GenMoveAnimationFrames);
        sprite.Find("ENE_GEN").GetComponent<PersonBase>().MoveTo(zone.EneGenFight, GenMoveAnimationFrames);

        // MoveTo is called without being awaited, so this loop paces both the camera and the wait
        // to the same 30 steps.
        for (int i = 0; i < GenMoveAnimationFrames; i++) {
            yield return new WaitForFixedUpdate();
            Camera.mainCamera.SendMessage("SetDeltaDis", -20 / GenMoveAnimationFrames);
        }

        sprite.Find("OWN_GEN").GetComponent<PersonBase>()._animation.CrossFade("idle");
        sprite.Find("ENE_GEN").GetComponent<PersonBase>()._animation.CrossFade("idle");

        yield return new WaitForFixedUpdate();
    }

    /// <summary>
    /// Plays the round's duel actions from story_PKList[count] in order, each one finished before
    /// the next starts.
    /// </summary>
    IEnumerator PlayPK(int count) {
        Story_PK story_pk = encounter.story_PKList[count];
        for (int i = 0; i < story_pk.pkActionList.Count; i++) {
            yield return StartCoroutine(PlayPKAction(story_pk.pkActionList[i]));
        }
    }

    /// <summary>
    /// One duel action takes 15 steps of attack plus 25 steps of hit reaction, 40 steps or 0.8 s at
    /// a 0.02 s fixed step. The single defender is passed as a one-element array, with null as the
    /// join object.
    /// </summary>
    IEnumerator PlayPKAction(PK_Action pk_action) {
        // 表现层进行攻击动作
        sprite.Find(pk_action.attObj).GetComponent<PersonBase>().AttAction(pk_action.attAction, new string[] { pk_action.defObj }, pk_action.isCRI, null, pk_action.attSKAction);
        // 15帧出招
        yield return StartCoroutine(WaitForFrame(SFMoveAnimationFrames));

        // 表现层进行防御动作(受击)
        sprite.Find(pk_action.defObj).GetComponent<PersonBase>().DefAction(pk_action.defAction, pk_action.damageNum, pk_action.isCRI, pk_action.defSKAction);
        // 25帧受击
        yield return StartCoroutine(WaitForFrame(GenEndMoveAnimationFrames));
    }

    /// <summary>
    /// Only a failAction of DEAD or KILL plays the dead animation on failObj and holds for 30
    /// steps; any other value returns at once. failAction must not be null, because Equals is
    /// called on it.
    /// </summary>
    IEnumerator PlayEndPK(int count) {
        Story_ENDPK story_endPK = encounter.story_EndPKList[count];
        if (story_endPK.failAction.Equals("DEAD") || story_endPK.failAction.Equals("KILL")) {
            sprite.Find(story_endPK.failObj).GetComponent<PersonBase>()._animation.Play("dead");
            yield return StartCoroutine(WaitForFrame(30));
        }
    }

    /// <summary>
    /// Moves one general off the field at the start of the troop phase. A general named as failObj
    /// with DEAD or KILL sinks 0.05 per fixed step for 30 steps, 1.5 units in all. Any other
    /// general walks to its end point with a 30-step move, and after a 25-step wait turns toward
    /// the origin and crossfades to idle.
    /// </summary>
    IEnumerator PlayBeginSf_GenMove(int count, string genName) {

        if (genName.Equals(encounter.story_EndPKList[count].failObj) && (encounter.story_EndPKList[count].failAction.Equals("DEAD") || encounter.story_EndPKList[count].failAction.Equals("KILL"))) {
            // 死掉的武将
            for (int i = 0; i < GenMoveAnimationFrames; i++) {
                yield return new WaitForFixedUpdate();
                sprite.Find(genName).localPosition -= Vector3.up * 0.05f;
            }
        } else {
            sprite.Find(genName).GetComponent<PersonBase>()._animation.CrossFade("walk");
            if (genName.Equals("OWN_GEN")) {
                sprite.Find(genName).GetComponent<PersonBase>().MoveTo(zone.OwnGenEnd, GenMoveAnimationFrames);
            } else {
                sprite.Find(genName).GetComponent<PersonBase>().MoveTo(zone.EneGenEnd, GenMoveAnimationFrames);
            }
            yield return StartCoroutine(WaitForFrame(GenEndMoveAnimationFrames));
            sprite.Find(genName).GetComponent<PersonBase>().LookAt(Vector3.zero);
            sprite.Find(genName).GetComponent<PersonBase>()._animation.CrossFade("idle");
        }
    }
    /// <summary>
    /// Both generals retreat in parallel without being awaited, then the troops walk to their fight
    /// points over 15 steps and go idle.
    /// </summary>
    IEnumerator PlayBeginSF(int count) {

        // 回退,全员移动到战斗的位置
        StartCoroutine(PlayBeginSf_GenMove(count, "OWN_GEN"));
        StartCoroutine(PlayBeginSf_GenMove(count, "ENE_GEN"));

        // 主角移动的时间比下面的兵团长,故先停一下
        for (int i = 0; i < GenMoveAnimationFrames; i++) {
            yield return new WaitForFixedUpdate();
            // Each of the 30 steps moves the camera by 20 / 25 = 0.8, for +24 in total.
            Camera.mainCamera.SendMessage("SetDeltaDis", 20 / GenEndMoveAnimationFrames);
        }

        // 兵的移动表现
        sprite.Find("OWN_ARC").GetComponent<PersonBase>()._animation.CrossFade("walk");
        sprite.Find("OWN_FOT").GetComponent<PersonBase>()._animation.CrossFade("walk");
        sprite.Find("OWN_CAV").GetComponent<PersonBase>()._animation.CrossFade("walk");
        sprite.Find("OWN_SPE").GetComponent<PersonBase>()._animation.CrossFade("walk");
        sprite.Find("ENE_ARC").GetComponent<PersonBase>()._animation.CrossFade("walk");
        sprite.Find("ENE_FOT").GetComponent<PersonBase>()._animation.CrossFade("walk");
        sprite.Find("ENE_CAV").GetComponent<PersonBase>()._animation.CrossFade("walk");
        sprite.Find("ENE_SPE").GetComponent<PersonBase>()._animation.CrossFade("walk");

        sprite.Find("OWN_ARC").GetComponent<PersonBase>().MoveTo(zone.OwnArcFight, SFMoveAnimationFrames);
        sprite.Find("OWN_FOT").GetComponent<PersonBase>().MoveTo(zone.OwnFotFight, SFMoveAnimationFrames);
        sprite.Find("OWN_CAV").GetComponent<PersonBase>().MoveTo(zone.OwnCavFight, SFMoveAnimationFrames);
        sprite.Find("OWN_SPE").GetComponent<PersonBase>().MoveTo(zone.OwnSpeFight, SFMoveAnimationFrames);
        sprite.Find("ENE_ARC").GetComponent<PersonBase>().MoveTo(zone.EneArcFight, SFMoveAnimationFrames);
        sprite.Find("ENE_FOT").GetComponent<PersonBase>().MoveTo(zone.EneFotFight, SFMoveAnimationFrames);
        sprite.Find("ENE_CAV").GetComponent<PersonBase>().MoveTo(zone.EneCavFight, SFMoveAnimationFrames);
        sprite.Find("ENE_SPE").GetComponent<PersonBase>().MoveTo(zone.EneSpeFight, SFMoveAnimationFrames);

        yield return StartCoroutine(WaitForFrame(SFMoveAnimationFrames));

        sprite.Find("OWN_ARC").GetComponent<PersonBase>()._animation.CrossFade("idle");
        sprite.Find("OWN_FOT").GetComponent<PersonBase>()._animation.CrossFade("idle");
        sprite.Find("OWN_CAV").GetComponent<PersonBase>()._animation.CrossFade("idle");
        sprite.Find("OWN_SPE").GetComponent<PersonBase>()._animation.CrossFade("idle");
        sprite.Find("ENE_ARC").GetComponent<PersonBase>()._animation.CrossFade("idle");
        sprite.Find("ENE_FOT").GetComponent<PersonBase>()._animation.CrossFade("idle");
        sprite.Find("ENE_CAV").GetComponent<PersonBase>()._animation.CrossFade("idle");
        sprite.Find("ENE_SPE").GetComponent<PersonBase>()._animation.CrossFade("idle");
    }

    /// <summary>
    /// Splits the round's troop actions at the archers. Leading archer actions play first, then
    /// surviving archers fall back while the other troops advance to their end points, and the
    /// remaining actions play from index i on.
    /// </summary>
    IEnumerator PlaySF(int count) {
        Story_SF storySF = encounter.story_SFList[count];
        int i = 0;
        // 播放弓
        for (int isEne = 0; isEne < 2; isEne++) {
            if (storySF.sfActionList[i].attObj.Equals("OWN_ARC") || storySF.sfActionList[i].attObj.Equals("ENE_ARC")) {
                yield return StartCoroutine(PlaySFAction(storySF.sfActionList[i]));
                i++;
            }
        }
        // 弓向后走, 假如没死的话
        if (sprite.Find("OWN_ARC").GetComponent<PersonBase>().hp > 0) {
            sprite.Find("OWN_ARC").GetComponent<PersonBase>()._animation.CrossFade("walk");
            sprite.Find("OWN_ARC").GetComponent<PersonBase>().MoveTo(zone.OwnArcEnd, SFMoveAnimationFrames);
        }
        if (sprite.Find("ENE_ARC").GetComponent<PersonBase>().hp > 0) {
            sprite.Find("ENE_ARC").GetComponent<PersonBase>()._animation.CrossFade("walk");
            sprite.Find("ENE_ARC").GetComponent<PersonBase>().MoveTo(zone.EneArcEnd, SFMoveAnimationFrames);
        }


        // 全体开始行动
        sprite.Find("OWN_FOT").GetComponent<PersonBase>()._animation.CrossFade("walk");
        sprite.Find("OWN_CAV").GetComponent<PersonBase>()._animation.CrossFade("walk");
        sprite.Find("OWN_SPE").GetComponent<PersonBase>()._animation.CrossFade("walk");
        sprite.Find("ENE_FOT").GetComponent<PersonBase>()._animation.CrossFade("walk");
        sprite.Find("ENE_CAV").GetComponent<PersonBase>()._animation.CrossFade("walk");
        sprite.Find("ENE_SPE").GetComponent<PersonBase>()._animation.CrossFade("walk");

        sprite.Find("OWN_FOT").GetComponent<PersonBase>().MoveTo(zone.OwnFotEnd, SFMoveAnimationFrames);
        sprite.Find("OWN_CAV").GetComponent<PersonBase>().MoveTo(zone.OwnCavEnd, SFMoveAnimationFrames);
        sprite.Find("OWN_SPE").GetComponent<PersonBase>().MoveTo(zone.OwnSpeEnd, SFMoveAnimationFrames);
        sprite.Find("ENE_FOT").GetComponent<PersonBase>().MoveTo(zone.EneFotEnd, SFMoveAnimationFrames);
        sprite.Find("ENE_CAV").GetComponent<PersonBase>().MoveTo(zone.EneCavEnd, SFMoveAnimationFrames);
        sprite.Find("ENE_SPE").GetComponent<PersonBase>().MoveTo(zone.EneSpeEnd, SFMoveAnimationFrames);

        // A single 15-step wait covers every move started above, the archers' included.
        yield return StartCoroutine(WaitForFrame(SFMoveAnimationFrames));

        // 弓站住, 假如没死的话
        if (sprite.Find("OWN_ARC").GetComponent<PersonBase>().hp > 0) {
            sprite.Find("OWN_ARC").GetComponent<PersonBase>()._animation.CrossFade("idle");
        }
        if (sprite.Find("ENE_ARC").GetComponent<PersonBase>().hp > 0) {
            sprite.Find("ENE_ARC").GetComponent<PersonBase>()._animation.CrossFade("idle");
        }
        // 全体停止行动
        sprite.Find("OWN_FOT").GetComponent<PersonBase>()._animation.CrossFade("idle");
        sprite.Find("OWN_CAV").GetComponent<PersonBase>()._animation.CrossFade("idle");
        sprite.Find("OWN_SPE").GetComponent<PersonBase>()._animation.CrossFade("idle");
        sprite.Find("ENE_FOT").GetComponent<PersonBase>()._animation.CrossFade("idle");
        sprite.Find("ENE_CAV").GetComponent<PersonBase>()._animation.CrossFade("idle");
        sprite.Find("ENE_SPE").GetComponent<PersonBase>()._animation.CrossFade("idle");

        // 播放弓以外的兵种
        for (; i < storySF.sfActionList.Count; i++) {
            yield return StartCoroutine(PlaySFAction(storySF.sfActionList[i]));
        }
    }

    /// <summary>
    /// Plays one troop action. The attacker strikes every defender in defObjList at once. After 15
    /// steps, each defender reacts with the entry at the same index of defActionList, damageNumList
    /// and defSKActionList, so those lists must be at least as long as defObjList. After 25 more
    /// steps the attackers return, then 5 steps pass.
    /// </summary>
    IEnumerator PlaySFAction(SF_Action sf_action) {
        // 播放攻击动作
        sprite.Find(sf_action.attObj).GetComponent<PersonBase>().AttAction(sf_action.attAction, sf_action.defObjList.ToArray(), false, sf_action.attJAAction.joinObj, sf_action.attSKAction);
        yield return StartCoroutine(WaitForFrame(SFMoveAnimationFrames));

        // 播放所有受击动作
        for (int i = 0; i < sf_action.defObjList.Count; i++) {
            sprite.Find(sf_action.defObjList[i]).GetComponent<Sprite_Solider>().DefAction(sf_action.defActionList[i], sf_action.damageNumList[i], false, sf_action.defSKActionList[i]);
        }
        yield return StartCoroutine(WaitForFrame(GenEndMoveAnimationFrames));
        // General attackers are skipped, so only troop attackers get MoveBack.
        if (!sf_action.attObj.Equals("OWN_GEN") && !sf_action.attObj.Equals("ENE_GEN")) {
            sprite.Find(sf_action.attObj).GetComponent<Sprite_Solider>().MoveBack();
        }
        // For a JA attack, the joined unit named by joinObj is also moved back.
        if (sf_action.attAction.Equals("JA")) {
            sprite.Find(sf_action.attJAAction.joinObj).GetComponent<Sprite_Solider>().MoveBack();
        }
        yield return StartCoroutine(WaitForFrame(5));
    }

    /// <summary>
    /// Yields a single frame and does nothing else.
    /// </summary>
    IEnumerator PlayEndSF() {
        yield return null;
    }

    /// <summary>
    /// Applies one round's result. If needConvert is set, finalLevel is negated first. Every round
    /// except the last updates the indices, the carried-over general and the bars. The last round
    /// stores finalLevel in force.final and switches to the main interface music.
    /// </summary>
    IEnumerator PlayFinal(int count) {
        if (needConvert) {
            encounter.story_FinalList[count].finalLevel = -encounter.story_FinalList[count].finalLevel;
        }
        // With count 3, rounds 0 and 1 see hiListIndex 0 and 1, both below 2, and advance it;
        // round 2 sees 2 and takes the final branch.
        if (hiListIndex < encounter.count - 1) {
            // 对该武将血量等进行修正, 设置为final表示的值
            if (encounter.story_FinalList[count].finalLevel > 0) {
                needConvert = false;
                curEneGenIndex++;
                // The own general's values are replaced from hiList before its bar is set with
                // SetCurXueLiang, so the bar shows the carried-over blood; the incoming enemy's
                // bar is set with SetXueLiang.
                encounter.force.own_gene[curOwnGenIndex].SetValue(encounter.force.hiList[hiListIndex++]);
                sprite.Find("OWN_GEN").GetComponent<Sprite_GEN>().xueliangBar.SetCurXueLiang(encounter.force.own_gene[curOwnGenIndex].general_blood);
                sprite.Find("ENE_GEN").GetComponent<Sprite_GEN>().xueliangBar.SetXueLiang(encounter.force.ene_gene[curEneGenIndex].general_blood);
            } else {
                // Zero or below advances the own side instead, and the enemy general is the one
                // updated from hiList.
                curOwnGenIndex++;
                encounter.force.ene_gene[curEneGenIndex].SetValue(encounter.force.hiList[hiListIndex++]);
                sprite.Find("OWN_GEN").GetComponent<Sprite_GEN>().xueliangBar.SetXueLiang(encounter.force.own_gene[curOwnGenIndex].general_blood);
                sprite.Find("ENE_GEN").GetComponent<Sprite_GEN>().xueliangBar.SetCurXueLiang(encounter.force.ene_gene[curEneGenIndex].general_blood);
            }
        } else {
            encounter.force.final = encounter.story_FinalList[count].finalLevel;
            AudioManager_Music.Instance.SinglePlay("main_interface_music");
        }

        yield return null;
    }
    /// <summary>
    /// Pulls the camera by -1 per fixed step for 20 steps, -20 in total.
    /// </summary>
    IEnumerator StartCameraMove() {
        for (int i = 0; i < 20; i++) {
            yield return new WaitForFixedUpdate();
            Camera.mainCamera.SendMessage("SetDeltaDis", -1);
        }
    }

    /// <summary>
    /// Waits the given number of fixed steps as scaled seconds; a count of 15 at a 0.02 s fixed
    /// step waits 0.3 s, and Time.timeScale stretches it.
    /// </summary>
    IEnumerator WaitForFrame(float count) {
        yield return new WaitForSeconds(GetTimeFromFrame(count));
    }

    float GetTimeFromFrame(float count) {
        return count * Time.fixedDeltaTime;
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    public static string ConverObj(string _obj) {
        return _obj;
    }
}
