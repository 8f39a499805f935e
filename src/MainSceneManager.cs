/*
 * Runs the main menu with Unity's immediate-mode GUI. Awake mutes audio before the first Start and
 * calls LoadMainScene, which records the screen scale, computes the button pivots, spawns the
 * background and enables drawing through mstartGUI. Each OnGUI pass advances an intro animation
 * and draws Play, Credits, Instructions and High Score, each under its own GUI.matrix transform
 * that is reset to mdefaultValue before the next one. Play hands control to LevelManager; Credits
 * and Instructions swap the background and show a menu button until MainMenu restores the menu.
 * Each of these paths writes LoadedScreens.LoadingScreenName, which the Escape handler switches
 * on.
 */
using UnityEngine;

public class MainSceneManager : MonoBehaviour {
	/// <summary>
	/// Ratio of the screen to 1024 by 768, so layout values are multiplied directly; 2048 by 1536
	/// gives 2, placing Play at 200, 900.
	/// </summary>
	float 					mfScreenwidth;
	float 					mfScreenheight;

	// GUI Stype
	public GUIStyle			_playButtonStyle;
	public GUIStyle			_creditButtonStyle;
	public GUIStyle			_highScoreButtonStyle;
	public GUIStyle			_instructionButtonStyle;
	public GUIStyle			_soundButtonStyle;
	public GUIStyle			_menuButtonStyle;

	// Texture
	Texture					msoundButtonOnTexture;
	Texture					msoundButtonOffTexture;
	Texture					mmenuButtonTexture;

	public GameObject		_SoundManager;
	GameObject				mMainMenuBg;

	//object to load level scene
	public GameObject		_LevelManager;

	Texture					mBgTexture;
	public Texture			mCrediteTexture;
	public Texture			mMainmenuBgImage;

	//Private Values
	bool					mbGuinotCreateCondion;
	/// <summary>
	/// When true, the menu button leading back through MainMenu is drawn.
	/// </summary>
	bool 					mbMenuBtnCreateCondition;


	#region Landscape	
	/// <summary>
	/// Pivots for each button's scale or rotation; they repeat the button rects in OnGUI, so moving
	/// a button means changing both.
	/// </summary>
	Rect					mplayRect;
	Rect					mcreditRect;
	Rect					minstructionRect;
	Rect					mhighScoreRect;

	float					mheight;
	float					mwidth;
	
	float					mRwidth;
	float					mRheight;
	/// <summary>
	/// Rotation in degrees, raised by 2 per pass until it reaches 360.
	/// </summary>
	float 					mangle;
	
	
	Matrix4x4				mdefaultValue;
	#endregion Landscape
	bool					mstartGUI;

	/// <summary>
	/// Counts Start calls across all instances; Awake mutes audio only while it is 0.
	/// </summary>
	static int				miStartCount;
	int 					TouchCountValue;
	Rect					isrect;

	// Use this for initialization
	void Start () {
		miStartCount++;
#region soud
		if(miStartCount == 1 && miStartCount == 2)
		{
			AudioListener.volume=1;
		}
#endregion soud
		Application.targetFrameRate				= 100;
	}

	[SerializeField]
	GameObject				SplashScreen;
	void Awake (){
#region debug
		Debug.Log("********* MainSceneManager **********");
#endregion debug

		if(miStartCount == 0)
		{
		AudioListener.volume=0;
		}
		mwidth							= 0f;
		mheight							= 0f;
		
		mRwidth							= 1.5f;
		mRheight						= 1.5f;
		
		mangle							= 0f;
		
		mBgTexture					= Resources.Load ("all_in_one_Instr")as Texture;
		mmenuButtonTexture				= Resources.Load ("Arts/menuDown")				as Texture ;

		mstartGUI						= false;
		LoadMainScene();
		
		mdefaultValue					= GUI.matrix;
	}
	
	/// <summary>
	/// Hides SplashScreen, builds the menu through LoadMainScene and sends the Initialize request.
	/// </summary>
	void LoadMainMenuScenu(){
		
		SplashScreen.SetActive(false);
		LoadMainScene();
		
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Initialize ,string.Empty  ,null);
	}

	void OnGUI () {
		//Rotatdion Target
	
		if(mstartGUI)
		{
			TouchCountValue = Input.touchCount;
			#region Zoom/Rotet animation
			// Counters advance per OnGUI call, and Unity makes several calls a frame, so speed
			// follows event count: mwidth passes 1 after about 100 calls and 1.5 after about 150,
			// then mRwidth reaches its floor of 1 about 50 calls later.
			if(mwidth < 1.5f)
			{
				mwidth												= mwidth+0.01f;
			}
			else
			{
				mRwidth												= mRwidth- 0.01f;
			}
			if(mheight < 1.5f)
			{
				mheight												= mheight+0.01f;
			}
			else
			{
				mRheight													= mRheight -0.01f;
			}
			if(mRwidth < 1)
			{
				mRwidth		=1;
			}
			if(mRheight < 1)
			{
				mRheight		=1;
			}
			
			// The angle is already about 200 when mwidth passes 1, so Play and Credits spin from
			// there and stop at 360 after 180 calls.
			if(mangle < 360)
			{
				mangle													+= 2;
			}
			#endregion Rotet animation
			
			//menu
			if(mbGuinotCreateCondion == false)
			{
			// Play and Credits zoom up to full size, then rotate; these calls compound GUI.matrix,
			// so the reset after each button keeps the transforms from stacking.
			if(mwidth <1)
			{
				GUIUtility.ScaleAroundPivot(new Vector3(mwidth,mheight,1),mplayRect.center);
			}
			else
			{
				GUIUtility.RotateAroundPivot(mangle, mplayRect.center);
			}
				
			if (GUI.Button(new Rect(100*mfScreenwidth, 450*mfScreenheight, 122*mfScreenwidth, 50*mfScreenheight), string.Empty,_playButtonStyle) && TouchCountValue == 1) {
				Debug.Log("LoadLevelScene");
				LoadedScreens.LoadingScreenName	= "LoadLevelScene";
				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Hide_Banner_Ads,string.Empty  ,null);
				AudioClip sclip =  Resources.Load ("Sounds/click2")as AudioClip;	
				Camera.main.GetComponent<AudioSource>().clip	= sclip;
				Camera.main.GetComponent<AudioSource>().Play();
				mstartGUI						= false;
				LoadLevelScene();
				
			}
			
			GUI.matrix						= mdefaultValue;
			
			if(mwidth <1)
			{
				GUIUtility.ScaleAroundPivot(new Vector3(mwidth,mheight,1),mcreditRect.center);
			}
			else
			{
				GUIUtility.RotateAroundPivot(mangle, mcreditRect.center);
			}
			
			if (GUI.Button(new Rect(720*mfScreenwidth, 450*mfScreenheight, 200*mfScreenwidth, 49*mfScreenheight), string.Empty,_creditButtonStyle) && TouchCountValue == 1) {
				Debug.Log("LoadCredit");
				LoadedScreens.LoadingScreenName	= "LoadCredits";
				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Banner_Bottom_Ads,string.Empty  ,null);
				LoadCredit();
				AudioClip sclip =  Resources.Load ("Sounds/click2")as AudioClip;	
				Camera.main.GetComponent<AudioSource>().clip	= sclip;
				Camera.main.GetComponent<AudioSource>().Play();
			}
			
			GUI.matrix						= mdefaultValue;
			
			
			// Instructions and High Score zoom past full size to 1.5, then settle back to 1
			// through mRwidth.
			if(mwidth <1.5f)
			{
				
				GUIUtility.ScaleAroundPivot(new Vector3(mwidth,mheight,1),minstructionRect.center);
			}
			else
			{
				GUIUtility.ScaleAroundPivot(new Vector3(mRwidth,mRheight,1),minstructionRect.center);
			}
			
			if (GUI.Button(new Rect(150*mfScreenwidth, 585*mfScreenheight, 297*mfScreenwidth, 44*mfScreenheight), string.Empty,_instructionButtonStyle) && TouchCountValue == 1) {
				Debug.Log("LoadInstruction");
				LoadedScreens.LoadingScreenName	= "LoadInstruction";
				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Hide_Banner_Ads,string.Empty  ,null);
				LoadInstruction();
				AudioClip sclip =  Resources.Load ("Sounds/click2")as AudioClip;	
				Camera.main.GetComponent<AudioSource>().clip = sclip;
				Camera.main.GetComponent<AudioSource>().Play();
			}
			
			GUI.matrix						= mdefaultValue;
			
			
			if(mwidth <1.5f)
			{
				
				GUIUtility.ScaleAroundPivot(new Vector3(mwidth,mheight,1),mhighScoreRect.center);
			}
			else
			{
				GUIUtility.ScaleAroundPivot(new Vector3(mRwidth,mRheight,1),mhighScoreRect.center);
			}
			
			if (GUI.Button(new Rect(550*mfScreenwidth, 585*mfScreenheight, 252*mfScreenwidth, 43*mfScreenheight), string.Empty,_highScoreButtonStyle) && TouchCountValue == 1) {
				Debug.Log("******* LauchGameCenter *******");
				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Score,string.Empty  ,null);
			}
			
			GUI.matrix						= mdefaultValue;
			
			GUI.Label(new Rect(870*mfScreenwidth, 550*mfScreenheight,msoundButtonOnTexture.width* mfScreenwidth, msoundButtonOnTexture.height* mfScreenheight), string.Empty,_soundButtonStyle);
				if (GUI.Button(new Rect(870*mfScreenwidth, 550*mfScreenheight,100* mfScreenwidth, 100* mfScreenheight), string.Empty,GUIStyle.none) && TouchCountValue == 1) {

					Debug.Log("Sound");
					// Toggles only between exactly 0 and 1; the label was drawn earlier in this
					// pass, so the new on/off art shows from the next pass.
					if(AudioListener.volume == 1)
					{
						AudioListener.volume	= 0;
					}
					else if(AudioListener.volume == 0)
					{
						AudioListener.volume	= 1;
						
					}
				}
				if(AudioListener.volume ==1){
					_soundButtonStyle.normal.background		= msoundButtonOnTexture as Texture2D;
				}
				else if(AudioListener.volume ==0){
					_soundButtonStyle.normal.background		= msoundButtonOffTexture as Texture2D;
				}
			}	
			// Drawn after the matrix reset and outside the hidden block, so it stays untransformed
			// while credits or instructions show.
			if(mbMenuBtnCreateCondition== true){
				if (GUI.Button(new Rect(830*mfScreenwidth, 40*mfScreenheight, mmenuButtonTexture.width * mfScreenwidth, mmenuButtonTexture.height * mfScreenheight), string.Empty,_menuButtonStyle)&& TouchCountValue == 1) {
					Debug.Log("_menuButtonStyle");
					
					MainMenu();
					}
				}
			}
		
		// Once Play clears mstartGUI, the sound textures are dropped; LoadMainScene loads them
		// again when the menu returns.
		if(!mstartGUI)
		{
		ReleaseTextures();
		}
	}
	/// <summary>
	/// LevelManager is activated before OnLoadlevel so its OnGUI can draw at once, and this object
	/// is deactivated so its own OnGUI and Update stop.
	/// </summary>
	void LoadLevelScene(){
		if(mMainMenuBg)
			Destroy(mMainMenuBg);

#region debug
		Debug.Log("********** Destroy LoadLevelScene **********");
#endregion debug
		_LevelManager.SetActive(true);
		_LevelManager.GetComponent<LevelManager>().OnLoadlevel();
		this.gameObject.SetActive(false);
	}

	//load mainMenu background texture,btn texture
	public	void LoadMainScene(){

#region debug
		Debug.Log("********* LoadMainScene **********");
#endregion debug
		// Also called by LevelManager.LoadMainMenu to rebuild the menu; it resets the animation,
		// spawns a fresh background, and sets mstartGUI last so OnGUI draws only after setup.
		LoadedScreens.LoadingScreenName	= "LoadMainScene";
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Hide_Banner_Ads,string.Empty  ,null);
		ExternalInterfaceHandler.Instance.ExternalBackGroundAds = eEXTERNAL_BackGround_FullAds.Activate;
		
		mfScreenwidth					= Screen.width/1024f;
		mfScreenheight					= Screen.height/768f;
		
		// Same sizing as LevelManager: the view is Screen.height/100 units tall, matching the
		// background's y scale below.
		Camera.main.orthographicSize		= Screen.height/200f;
		
		msoundButtonOnTexture			= Resources.Load ("Arts/MainMenuImages/MainMenuSoundOn")			as Texture ;
		msoundButtonOffTexture			= Resources.Load ("Arts/MainMenuImages/MainMenuSoundOff")			as Texture ;
		//btn rect position

		mplayRect						= new Rect(100*mfScreenwidth, 450*mfScreenheight, 122*mfScreenwidth, 50*mfScreenheight);
		mcreditRect						= new Rect(720*mfScreenwidth, 450*mfScreenheight, 200*mfScreenwidth, 49*mfScreenheight);
		minstructionRect				= new Rect(150*mfScreenwidth, 585*mfScreenheight, 297*mfScreenwidth, 44*mfScreenheight);
		mhighScoreRect					= new Rect(550*mfScreenwidth, 585*mfScreenheight, 252*mfScreenwidth, 43*mfScreenheight);	

		mwidth							= 0f;
		mheight							= 0f;
		
		mRwidth							= 1.5f;
		mRheight						= 1.5f;
		
		mangle							= 0f;
		mdefaultValue					= GUI.matrix;
		
		GameObject lMainMenuPrefab		= Resources.Load ("Prefab/MainSceneBg")	as GameObject ;
		mMainMenuBg						= Instantiate (lMainMenuPrefab, new Vector3(0,0,0.1f),lMainMenuPrefab.transform.rotation)as GameObject;
		mMainMenuBg.transform.localScale= new Vector3(1024 *mfScreenwidth/100, 768*mfScreenheight/100,1);

		mstartGUI						= true;
		
	}

	//Loadinstruction from loadmainmenu
	void LoadInstruction(){
		// Reuses the menu background object with another texture instead of spawning a screen; the
		// flags hide the menu buttons and show the back button.
		mMainMenuBg.renderer.material.mainTexture		= mBgTexture;
		mbGuinotCreateCondion 							= true;
		mbMenuBtnCreateCondition						= true;
	}

	//LoadCredit from loadmainmenu
	void LoadCredit(){
		mMainMenuBg.renderer.material.mainTexture		= mCrediteTexture;
		mbGuinotCreateCondion 							= true;
		mbMenuBtnCreateCondition						= true;
	}

	void ReleaseTextures()
	{
		msoundButtonOnTexture							= null;
		msoundButtonOffTexture							= null;
	}
	#region EscapeKey
	/// <summary>
	/// Escape quits on the main menu, goes back from instructions or credits, and does nothing for
	/// other screen names.
	/// </summary>
	void Update(){

		if (Input.GetKeyUp(KeyCode.Escape))
		{
			switch (LoadedScreens.LoadingScreenName) 
			{
			case "LoadMainScene"	:	ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.ApplicationQuit,string.Empty  ,null);		break;
			case "LoadInstruction"	:	MainMenu();		break;
			case "LoadCredits"		:	MainMenu();		break;
		}
	}

}	
	
	#endregion EscapeKey

	/// <summary>
	/// Restores the menu background, clears both flags and restarts the intro animation from zero;
	/// mstartGUI stays true, so drawing resumes on the next pass.
	/// </summary>
	void MainMenu(){
		LoadedScreens.LoadingScreenName	= "LoadMainScene";
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Hide_Banner_Ads,string.Empty  ,null);
		AudioClip sclip =  Resources.Load ("Sounds/click2")as AudioClip;	
		Camera.main.GetComponent<AudioSource>().clip	= sclip;
		Camera.main.GetComponent<AudioSource>().Play();
		mMainMenuBg.renderer.material.mainTexture		= mMainmenuBgImage;
		
		mbGuinotCreateCondion 							= false;
		mbMenuBtnCreateCondition						= false;
		mwidth											= 0f;
		mheight											= 0f;
	
		mRwidth											= 1.5f;
		mRheight										= 1.5f;
	
		mangle											= 0f;
		mdefaultValue									= GUI.matrix;
		
	}
}
