/*
 * Static UI helpers: loading and cloning prefabs, fitting label text, setting button textures,
 * fading object trees, opening nested panels by path and calling the Android activity. Head images
 * are cached on disk under the last segment of their url. A cached file is loaded at once.
 * Otherwise the image is downloaded to a .tmp file that is renamed when done, or, if the cache
 * folder cannot be used, the network stream is read into memory. Both async paths end by handing a
 * state object to GamePlayer rather than setting the texture themselves.
 */
using UnityEngine;
using System.Net;
using System.IO;
using System.Collections.Generic;

public class GUIUtils
{
    public const float deltaTimeToMoveItem                = 1f;
		
	/// <summary>
	/// Shortens the name until the rendered width fits maxSize, dropping one more character each
	/// pass and adding "..."; the first cut removes two characters. For example, a too-wide
	/// "Zhangsan" becomes "Zhangs...", then "Zhang...", and so on.
	/// </summary>
	public	static	void	SetNameLabel( SpriteText _sp, string name, float maxSize)
	{
		int	a	= 2;
		
		_sp.Text	= name;
		while(_sp.BottomRight.x-_sp.TopLeft.x >maxSize)
		{
			_sp.Text	= name.Substring(0,name.Length - a) + "...";
			a++;
		}
	}
	
	public static GameObject LoadUI(string pathForUI)
	{		
		// Returns the prefab asset, not an instance; the cast gives null when nothing exists at
		// the path.
		return (GameObject) Resources.Load(pathForUI, typeof(GameObject));	
	}	

	public static GameObject CloneUI(GameObject resources)
	{		
		// The clone is parented under the object tagged UIParent.
		return CloneUI(resources,GameObject.FindGameObjectWithTag("UIParent").transform);	
	}	
	public static GameObject CloneUI(GameObject resources,Transform parentTransform)
	{				
		GameObject go = (GameObject)GameObject.Instantiate(resources);
		
		// Cuts the name at the first "(Clone)", so "Panel(Clone)(Clone)" becomes "Panel".
		while(go.name.Contains("(Clone)"))
		{
			go.name = go.name.Substring(0,go.name.IndexOf("(Clone)"));
		}
		
		go.transform.parent = parentTransform;
		// Keeps the prefab's own local position, now relative to the new parent.
		go.transform.localPosition = resources.transform.localPosition;
		
		return go;	
	}
	public static GameObject LoadAndCloneUI(string pathForUI)
	{				
		return GUIUtils.CloneUI(LoadUI(pathForUI));
	}
	public static GameObject LoadAndCloneUI(string pathForUI,Transform parentTransform)
	{				
		return GUIUtils.CloneUI(LoadUI(pathForUI),parentTransform);
	}
	
	
	/// <summary>
	/// Loads the texture from Resources under Icon/ and maps the whole image onto the button with
	/// UVs from 0 to 1.
	/// </summary>
	public static void SetButtonTexture(UIButton _btn,string path)
	{
		( _btn as SpriteRoot).SetTexture( (Texture2D) Resources.Load("Icon/" + path,typeof(Texture2D )) );
		(_btn as SpriteRoot).SetUVs( new Rect(0,0,1,1) );
	}
	
	/// <summary>
	/// State for a file download: the button to update and the final cache path, which the
	/// completion handler uses to find the .tmp file.
	/// </summary>
	public class HeadAsyncClass
	{
		public GameObject   Btn_Head;
		public string picPath;
		public HeadAsyncClass(GameObject _btnHead, string _picPath)
		{
			Btn_Head = _btnHead;
			picPath  = _picPath;
		}
	}
	/// <summary>
	/// State for a stream read: the button, plus the bytes that the completion handler fills in.
	/// </summary>
	public class StreamAsyncClass
	{
		public GameObject Btn_Head;
		public byte[] picBytes;
		public StreamAsyncClass(GameObject _btnHead)
		{
			Btn_Head = _btnHead;
		}
	}
	/// <summary>
	/// Chooses a path from CreatPic's result. Any exception, including one from a url that splits
	/// into nothing, is swallowed and leaves the button unchanged.
	/// </summary>
	public static void SetHeadTexture(GameObject Btn_Head, string httpPath)
	{
		try
		{
			//截取图片名
			string[] stTemp = httpPath.Split(new char[] { '/' }, System.StringSplitOptions.RemoveEmptyEntries);
			stTemp = stTemp[stTemp.Length - 1].Split(new char[] { '?'}, System.StringSplitOptions.RemoveEmptyEntries);
			string PicName = stTemp[0];
			string picPath;
			Texture2D HeadTexture = new Texture2D(0,0);
			int isExistPic = CreatPic(PicName, out picPath);
			switch(isExistPic)
			{
			//第一次创建图片 下载图片保存到本地文件中
			case 0:
				WebClient wc0 = new WebClient();
				try
				{
			        wc0.Headers.Add("User-Agent", "application/x-www-form-urlencoded");
					wc0.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(HandleWcDownloadFileCompleted);
				    // Downloads into picPath.tmp, the placeholder that CreatPic created.
				    // HandleWcDownloadFileCompleted later turns it into the cached file.
				    wc0.DownloadFileAsync(new System.Uri(httpPath),  picPath + ".tmp",new HeadAsyncClass(Btn_Head, picPath));
				}
				finally
				{
				    if (wc0 != null)
				        ((System.IDisposable)wc0).Dispose();
				}
				break;
			//图片已经存在，直接设置Texture
			case 1:
				// The texture starts at 0 by 0 and LoadImage resizes it to the image.
				HeadTexture.LoadImage(File.ReadAllBytes(picPath)); 
		    	(Btn_Head.GetComponent<UIButton>() as SpriteRoot).SetTexture(HeadTexture);
				break;
			//图片创建失败 直接读取网络流
			default:
				// Reached when CreatPic returns 2 and no cache path exists, so the image bytes are
				// read straight from the network.
				WebClient wc1 = new WebClient();
				try
				{
			        wc1.Headers.Add("User-Agent", "application/x-www-form-urlencoded");
					wc1.OpenReadCompleted += new OpenReadCompletedEventHandler(HandleWcOpenReadCompleted);
					wc1.OpenReadAsync(new System.Uri(httpPath), new StreamAsyncClass(Btn_Head));
				}
				finally
				{
				    if (wc1 != null)
				        ((System.IDisposable)wc1).Dispose();
				}
				break;
			}
		}
		catch(System.Exception)
		{
		}		
	}
	
	//通过异步方式读取网络流
	static void HandleWcOpenReadCompleted(object sender, OpenReadCompletedEventArgs e)
	{
		Stream stream = e.Result;
		List<byte> listAB = new List<byte>();
		int i ;
		// Copies the response one byte at a time until ReadByte returns -1 at the end of the
		// stream, then queues the filled state object on GamePlayer.
		while ( (i = stream.ReadByte()) != -1 )
		{
			listAB.Add((byte)i);
		}
		(e.UserState as StreamAsyncClass).picBytes = listAB.ToArray();
		GamePlayer.Instance.AddStreamClass(e.UserState as StreamAsyncClass);
	}
	//异步保存图片到文件中
	static void HandleWcDownloadFileCompleted(object sender,  System.ComponentModel.AsyncCompletedEventArgs e)
	{
		HeadAsyncClass head = e.UserState as HeadAsyncClass;
		string tmpPath = head.picPath + ".tmp";
		try
		{
			// On error or cancel the partial .tmp file is deleted and nothing is queued.
			if(e.Error != null || e.Cancelled)
			{
				File.Delete(tmpPath);
				return;
			}
			// If another download already produced the final file, the new .tmp is dropped instead
			// of replacing it; either way the head is then queued.
			if(!File.Exists(head.picPath))
				File.Move(tmpPath, head.picPath);
			else
				File.Delete(tmpPath);
		}
		catch(System.Exception)
		{
			// A failed move or delete ends silently, without queuing the head.
			return;
		}
		GamePlayer.Instance.AddHeadClass(head);
	}
	
	
	/// <summary>
	/// 创建图片
	/// </summary>
	/// <returns>0 创建图片 , 1 已经存在图片 , 2 出现异常</returns>
	static int CreatPic(string picName, out string picPath)
	{
		try
		{
			string dirPath = CreatDirectory();
			picPath = dirPath + "/" + picName;
			if(!File.Exists(picPath)) 
			{
				//创建图片
				File.Create(picPath + ".tmp").Close();
				return 0;
			}
			return 1;
		}
		catch(System.Exception)
		{
			picPath = string.Empty;
			return 2;
		}
	}
	/// <summary>
	/// 创建存放头像的文件夹
	/// </summary>
	/// <returns>文件夹路径</returns>
	static string CreatDirectory()
	{
		try
		{
			string dirPath;
			if(Application.platform == RuntimePlatform.Android)
			{
				dirPath = "/mnt/sdcard/haowangsanguo/usershead";
			}
			else
			{
				dirPath = Application.streamingAssetsPath + "/usershead";
			}
			if(!Directory.Exists(dirPath))
			{
				Directory.CreateDirectory(dirPath);
			}
			return dirPath;
		}
		catch(System.Exception e)
		{
			throw e;
		}
	}	
	/// <summary>
	/// Builds a one-element EZTransition that animates obj from start to end after delayTime,
	/// lasting durationTime. The Color overload below is the same but sets color and color2.
	/// </summary>
	public static void PlayAnimation(GameObject obj,  EZAnimation.ANIM_TYPE animType, float delayTime, float durationTime, EZAnimation.EASING_TYPE easingType, Vector3 start, Vector3 end)
	{
		EZTransition transition = new EZTransition("");	
		transition.MainSubject 	= obj;
		AnimParams 	para 		= transition.AddElement(animType);
		
		para.delay 				= delayTime;
		para.duration 			= durationTime;
		para.easing 			= easingType;
		para.mode 				= EZAnimation.ANIM_MODE.FromTo;
		para.vec 				= start; 
		para.vec2 				= end;
		
		transition.Start();
	}
	public static void PlayAnimation(GameObject obj,  EZAnimation.ANIM_TYPE animType, float delayTime, float durationTime, EZAnimation.EASING_TYPE easingType, Color start, Color end)
	{
		EZTransition transition = new EZTransition("");	
		transition.MainSubject 	= obj;
		AnimParams 	para 		= transition.AddElement(animType);
		
		para.delay 				= delayTime;
		para.duration 			= durationTime;
		para.easing 			= easingType;
		para.mode 				= EZAnimation.ANIM_MODE.FromTo;
		para.color 				= start; 
		para.color2 			= end;
		
		transition.Start();
	}
	public static void PlayFadeInAni(GameObject gObject)
	{
		// Fades from 80% white to full white over 0.2 seconds, then recurses into each transform
		// that GetComponentsInChildren returns, other than gObject itself.
		PlayAnimation(gObject,EZAnimation.ANIM_TYPE.FadeSprite,0f,0.2f,EZAnimation.EASING_TYPE.Linear,Color.white*0.8f,Color.white);
		
		foreach(Transform t in gObject.GetComponentsInChildren<Transform>())
		{
			if(t.gameObject != gObject)
			{
				PlayFadeInAni(t.gameObject);
			}
		}
	}
	
	public static void PlayFadeOutAni(GameObject gObject, float durationTime = 0.1f)
	{
		// Fades to clear over durationTime, 0.1 seconds by default, recursing the same way as
		// PlayFadeInAni.
		PlayAnimation(gObject,EZAnimation.ANIM_TYPE.FadeSprite,0f,durationTime,EZAnimation.EASING_TYPE.Linear,Color.white,Color.clear);
		foreach(Transform t in gObject.GetComponentsInChildren<Transform>())
		{
			if(t.gameObject != gObject)
			{
				PlayFadeOutAni(t.gameObject, durationTime);
			}
		}
	}
	
	/// <summary>
	/// Walks a slash-separated path of sprite names, starting from the UIMainForMyCountry component
	/// on the object tagged UIMain. When Load returns true for a name, that child is initialized,
	/// and each child becomes the root for the next name; for example "a/b" opens a under the main
	/// UI, then b under a. Returns false only when that main UI is not found.
	/// </summary>
	public static bool GoMission(string strMsg)
	{
		GameObject UIMain=GameObject.FindWithTag("UIMain");
		CLUIBase Curr=null;
		if(UIMain!=null)
			Curr=UIMain.GetComponent<UIMainForMyCountry>();
		if(Curr!=null)
		{
			string[] strs=strMsg.Split(new char[] { '/' }, System.StringSplitOptions.RemoveEmptyEntries);
			
			
			foreach(string s in strs)
			{
				
				if(Curr.Load(s))
				{
					Curr.GetSprite<CLUIBase>(s).Initialize();
				}
				Curr=Curr.GetSprite<CLUIBase>(s);
			}
			return true;
		}
		return false;

	}
	//调用java
	public static void callAndroidJava(string methodName, params object[] args)
    {   
        // Calls methodName with args on the current Unity Android activity, so this is only
        // meaningful on Android.
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"); //获取jni函数的类    
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"); 
        jo.Call(methodName, args); 
    }
}
