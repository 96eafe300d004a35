/*
 * Builds number displays from per-digit prefabs. The constructor loads NumParent and the ten
 * digits of the normal and big sets, keeping the UIButton width of digit 0 as every digit's width
 * in that set. LoadNum clones one digit per character under a new NumParent clone, centred on it,
 * and leaves the total width in objWidth for the caller.
 */
using UnityEngine;

public class EncounterNumMaker
{
    public float objWidth;

    public readonly string normalNumPath = "UIPrefabs/Encounter/Normal/";
    public readonly string bigNumPath = "UIPrefabs/Encounter/Big/";

    public float widthOfNormalNum;
    public float widthOfBigNum;

    private GameObject numObject;

    public EncounterNumMaker()
    {
        GUIUtils.LoadUI("UIPrefabs/Encounter/NumParent");

        widthOfNormalNum = (GUIUtils.LoadUI(normalNumPath + "0").GetComponent<UIButton>()).width;
        GUIUtils.LoadUI(normalNumPath + "1");
        GUIUtils.LoadUI(normalNumPath + "2");
        GUIUtils.LoadUI(normalNumPath + "3");
        GUIUtils.LoadUI(normalNumPath + "4");
        GUIUtils.LoadUI(normalNumPath + "5");
        GUIUtils.LoadUI(normalNumPath + "6");
        GUIUtils.LoadUI(normalNumPath + "7");
        GUIUtils.LoadUI(normalNumPath + "8");
        GUIUtils.LoadUI(normalNumPath + "9");

        widthOfBigNum = (GUIUtils.LoadUI(bigNumPath + "0").GetComponent<UIButton>()).width;
        GUIUtils.LoadUI(bigNumPath + "1");
        GUIUtils.LoadUI(bigNumPath + "2");
        GUIUtils.LoadUI(bigNumPath + "3");
        GUIUtils.LoadUI(bigNumPath + "4");
        GUIUtils.LoadUI(bigNumPath + "5");
        GUIUtils.LoadUI(bigNumPath + "6");
        GUIUtils.LoadUI(bigNumPath + "7");
        GUIUtils.LoadUI(bigNumPath + "8");
        GUIUtils.LoadUI(bigNumPath + "9");
    }

    public GameObject LoadNum(int num, string numPath, float numWidth)
    {
        GameObject parentObj = GUIUtils.LoadAndCloneUI("UIPrefabs/Encounter/NumParent");

        string numStr = num.ToString();
        int numSumber = numStr.Length;

        objWidth = numSumber * numWidth;

        // Example: 123 with width w gives objWidth 3w, a start of -1 and digits at -w, 0 and w,
        // centred on the parent.
        float beginNumPosition = (numSumber - 1) * -0.5f;
        for (int i = 0; i < numSumber; ++i)
        {
            // numObject holds only the latest digit; the parent keeps all of them.
            numObject = GUIUtils.LoadAndCloneUI(numPath + numStr[i]);

            numObject.transform.parent = parentObj.transform;
            numObject.transform.localPosition = new Vector3((beginNumPosition + i) * numWidth, 0, 0);
        }
        return parentObj;
    }
}
