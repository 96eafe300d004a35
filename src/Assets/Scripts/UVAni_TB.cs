using UnityEngine;
using System.Collections;

/// <summary>
/// Tiled Based UV animation
/// This script manipulation the material's main texture's tiled scale and offset to animate UV
/// </summary>
public class UVAni_TB : MonoBehaviour {
	// The array includes many Rects. This script will apply set each array's value to main 
	public Rect[] materialUVs;


    public GameObject[] forceObject;//流动效果是由多个物件组成的

	// total time is execute from the first element of array's value to last element of array's value 
	public float totalTime=1.5f;


    public int loopTimes = 1;//循环次数

	// will loop
	public bool loop=false;

	// time between last offset element and current offset element is deltatime
	private float deltaTime;

	/// <summary>
	/// Scale comes only from the first Rect; later Rects change only the offset.
	/// </summary>
	IEnumerator Start(){
    
		if(materialUVs.Length>0){
			// Example: totalTime 1.5 with 6 Rects gives 0.25 s per Rect. Both values are read once
			// here.
			deltaTime = totalTime / materialUVs.Length;
            //对每一个物件执行效果

            for (int i = 0; i < forceObject.Length; i++)
                forceObject[i].renderer.material.mainTextureScale = new Vector2(materialUVs[0].width, materialUVs[0].height);   
           

			// Post-decrement: loopTimes 1 runs one pass, and 0 or less runs none unless loop is
			// true. While loop is true, loopTimes is not decremented.
			while(loop || loopTimes-- > 0){
				foreach (Rect materialUV in materialUVs) {
                    for (int i = 0; i < forceObject.Length; i++)
                    {
                        forceObject[i].renderer.material.mainTextureOffset = new Vector2(materialUV.x, materialUV.y);
                    }
					yield return new WaitForSeconds(deltaTime);
				}
			}
		}
	}


    /// <summary>
    /// Rects and totalTime take effect only if set before Start runs; loop and loopTimes are read
    /// again on every pass.
    /// </summary>
    public void SetVaules(Rect[] _rects, bool _loop,int _loopTimes,float _totalTime)
    {
        materialUVs = _rects;
        loop = _loop;
        loopTimes = _loopTimes;
        totalTime = _totalTime;
    }
}
