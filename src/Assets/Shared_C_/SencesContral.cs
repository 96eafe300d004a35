/*
 * Global object that routes scene changes through the scene named Loading. LoadSence records the
 * target name and its LoadingData, then loads Loading, whose manager reads them back through
 * wantSenceName and loadingData. Passing saveLastSence keeps the current scene and its data so
 * BackLastSence can repeat that transition.
 */
using UnityEngine;

public class SencesContral
{
	private static SencesContral _sencesContral;
	private LoadingData lastSenceData;
	private string lastSenceName;
	private string _wantSenceName;
	private LoadingData _loadingData;
	public object data;
	public static SencesContral Instance
	{
		get
		{
			if (SencesContral._sencesContral == null)
			{
				SencesContral._sencesContral = new SencesContral();
			}
			return SencesContral._sencesContral;
		}
	}
	public string wantSenceName
	{
		get
		{
			return this._wantSenceName;
		}
	}
	public LoadingData loadingData
	{
		get
		{
			return this._loadingData;
		}
	}
	private SencesContral()
	{
		this.lastSenceName = null;
	}
	public void LoadSence(string senceName, LoadingData lData = null, bool saveLastSence = false)
	{
		if (saveLastSence)
		{
			this.lastSenceName = Application.loadedLevelName;
			// Saves the data used to reach the current scene, not lData, so going back resends the
			// messages that built it.
			this.lastSenceData = this._loadingData;
		}
		this._loadingData = lData;
		this._wantSenceName = senceName;
		Application.LoadLevel("Loading");
	}
	public void BackLastSence()
	{
		// Passes false, so the saved record stays and repeated calls return to the same scene.
		this.LoadSence(this.lastSenceName, this.lastSenceData, false);
	}
}
