/*
 * Renders a marked-up string as a single row of separately coloured labels under this object.
 * ShowTextString throws away any earlier row by destroying its holder object, then creates a fresh
 * holder child. It splits the input on '#' into segments, and splits each segment on ASCII or
 * full-width commas into text, colour code and an optional outline code. Each segment clones the
 * DIYText prefab, and SetNextStartPost advances a shared running offset by that label's width
 * while shifting the holder, which keeps the row aligned to the chosen anchor. Outlines are black
 * copies of a label, offset by 1.5 units.
 */
using System;
using System.Collections.Generic;
using UnityEngine;




public class LabelGroupForDIYText : MonoBehaviour {
    /// <summary>
    /// Only Right gives labels a Middle_Right anchor in SetSpriteText. Left and Center both use
    /// Middle_Left, and Center differs only in how SetNextStartPost shifts the holder.
    /// </summary>
    public enum textAnchor
    {
        Left,
        Right,
        Center,

    }
    public textAnchor anchor;
    /// <summary>
    /// Local x position in the holder where the next segment's label goes. It is reset to zero by
    /// each ShowTextString call and grows by each label's width.
    /// </summary>
    Vector3 nextStartPost;
    /// <summary>
    /// Holder that owns every label and outline copy of the current row, so destroying it removes
    /// the whole row at once.
    /// </summary>
    Transform _ParentTrans;
    static Dictionary<string, int> cn = null;
    static Dictionary<string, int> co = null;
    private void ClearChild()
    {
        if (_ParentTrans != null)
        {
            GameObject.Destroy(_ParentTrans.gameObject);
            _ParentTrans = null;
        }
    }



    public void ShowTextString(string recString,float size)
    {
        CreatParentTransform();
        // Empty entries are dropped, so "a,1##b,2" yields two segments, and a leading or trailing
        // '#' adds none.
        string[] info = (recString.Split(new char[] { '#' }, StringSplitOptions.RemoveEmptyEntries)); 

        for (int i = 0; i < info.Length; i++)
        {
            CreatSubLabel(info[i], size);

        }

    }
    void CreatParentTransform()
    {
        // Destroying the old holder first stops repeated calls from stacking rows on top of each
        // other.
        ClearChild();
        nextStartPost = Vector3.zero;
        _ParentTrans = new GameObject("DIYLabelParent").transform;
        _ParentTrans.parent = transform;
        _ParentTrans.localPosition = Vector3.zero;
    }

    void CreatSubLabel(string str  ,float  size )
    {
        // Both ',' and the full-width '，' separate fields. strs[0] is the text and strs[1] the
        // colour code, so each segment must carry at least those two fields.
        string[] strs = str.Split(new char[] { ',', '，' }, StringSplitOptions.RemoveEmptyEntries);
        GameObject preFab = GUIUtils.LoadAndCloneUI("UIPrefabs/DIYText", _ParentTrans);

        CLUILabel _label = preFab.GetComponent<CLUILabel>();
        SetSpriteText(_label, strs[0], size);
        // The width is measured only after the text and size are set, so the offset matches this
        // label's own extent.
        SetNextStartPost(_label);
        SetColor(_label, strs[1]);
        // The third field picks the outline: "2" adds one black copy, "4" adds four, and any other
        // value adds none.
        if (strs.Length > 2)
        {
            switch (strs[2]) 
            {
                case "2":
                    OutLineTwo(_label);
                    break;
                case "4":
                    OutLineFour(_label);
                    break;
                default:
                   
                    break;
            }
        }
    }

    void SetSpriteText(CLUILabel _label, string str, float size)
    {
        _label.Text = str;
        _label.SetCharacterSize(size);
        _label.transform.localScale = Vector3.one ;
        _label.transform.localPosition = nextStartPost ;
        switch (anchor)
        {
            case textAnchor.Right:
                _label.Anchor = SpriteText.Anchor_Pos.Middle_Right;
                break;
            default:
                _label.Anchor = SpriteText.Anchor_Pos.Middle_Left;
                break;
        }
    }

    void SetNextStartPost(CLUILabel _label)
    {
        // Only the x span between the label's corners is used, so labels are laid out along one
        // horizontal line.
        Vector3 t = new Vector3(_label.BottomRight.x - _label.TopLeft.x, 0);
        switch (anchor)
        {
            case textAnchor.Left:
                nextStartPost += t;
                break;
            // For Right, each label is pushed right by its own width and the holder moves left by
            // the same amount. With widths 30 then 20, the labels end at x=30 and x=50 in holder
            // space and the holder sits at -50, so the row ends at the owner's origin.
            case textAnchor.Right:
                _label.transform.localPosition += t;
                nextStartPost += t;
                _ParentTrans.localPosition -= t;
                break;
            // For Center, the holder moves left by half of each width. The total shift is half the
            // row width, so the row straddles the origin.
            default:
                nextStartPost += t;
                _ParentTrans.localPosition -= t / 2;
                break;
        }
    }
    void SetColor(CLUILabel _label, string str)
    {
        _label.NormalColor = GetColor(str);
    }
    void OutLineTwo(CLUILabel _label)
    {
        // The copy is parented to the holder, so it goes away with the row. It is shifted in world
        // space by (1.5, -1.5) and by 0.1 in z from the label.
        GameObject preFabOut = GUIUtils.CloneUI(_label.gameObject,_ParentTrans);
        preFabOut.transform.position += new Vector3(1.5f,-1.5f,0.1f);
        preFabOut.GetComponent<CLUILabel>().NormalColor = CLUILabel.Enum_NormalColor.Black;
    }

    void OutLineFour(CLUILabel _label)
    {
        // Same first copy as OutLineTwo, plus three more copies, one toward each remaining
        // diagonal.
        GameObject preFabOut = GUIUtils.CloneUI(_label.gameObject, _ParentTrans);
        preFabOut.transform.position += new Vector3(1.5f, -1.5f, 0.1f);
        preFabOut.GetComponent<CLUILabel>().NormalColor = CLUILabel.Enum_NormalColor.Black;

        GameObject preFabOut2 = GUIUtils.CloneUI(_label.gameObject, _ParentTrans);
        preFabOut2.transform.position += new Vector3(-1.5f, -1.5f, 0.1f);
        preFabOut2.GetComponent<CLUILabel>().NormalColor = CLUILabel.Enum_NormalColor.Black;

        GameObject preFabOut3 = GUIUtils.CloneUI(_label.gameObject, _ParentTrans);
        preFabOut3.transform.position += new Vector3(-1.5f, 1.5f, 0.1f);
        preFabOut3.GetComponent<CLUILabel>().NormalColor = CLUILabel.Enum_NormalColor.Black;

        GameObject preFabOut4 = GUIUtils.CloneUI(_label.gameObject, _ParentTrans);
        preFabOut4.transform.position += new Vector3(1.5f, 1.5f, 0.1f);
        preFabOut4.GetComponent<CLUILabel>().NormalColor = CLUILabel.Enum_NormalColor.Black;

    }

    /// <summary>
    /// Maps codes "1" to "10" to label colours. Any other string falls back to Mi, the same colour
    /// as "6".
    /// </summary>
    CLUILabel.Enum_NormalColor GetColor(string str)
    {
        switch (str) 
        {
            case "1":
                return CLUILabel.Enum_NormalColor.Black;
            case "2":
                return CLUILabel.Enum_NormalColor.Hong;
            case "3":
                return CLUILabel.Enum_NormalColor.Lan;
            case "4":
                return CLUILabel.Enum_NormalColor.Green;
            case "5":
                return CLUILabel.Enum_NormalColor.baise;
            case "6":
                return CLUILabel.Enum_NormalColor.Mi;
            case "7":
                return CLUILabel.Enum_NormalColor.Huang;
             case "8":
                return CLUILabel.Enum_NormalColor.ChunLv;
            case "9":
                return CLUILabel.Enum_NormalColor.ShiLv;
            case "10":
                return CLUILabel.Enum_NormalColor.ShenHong;
            default:
                return CLUILabel.Enum_NormalColor.Mi;
        }
    }

}
