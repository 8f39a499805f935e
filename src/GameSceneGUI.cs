/*
 * Draws the in-game HUD and the pause, level-complete and level-failed popups with immediate-mode
 * GUI, and runs the end-of-level flow. Start scales every position and font from a 1024x768 layout
 * to the real screen. Update reads counters on the sibling ObjectCount and Arrow components to
 * decide completion or failure, and slides the popup buttons in. OnGUI draws everything and reacts
 * to buttons. The flags mblevelComplete, mblevelFailure and mpopupbtmCreationcondition and the
 * static LoadedScreens.LoadingScreenName string serve as the screen state that Update, the Escape
 * handler and OnGUI all read, while restart, next level and level select reset ObjectCount and
 * reload objects through XMLHandlerScript.
 */
using UnityEngine;
using System.Collections;

public class GameSceneGUI : MonoBehaviour
{
	/// <summary>
	/// Ratios of the screen to the 1024x768 reference layout, set in Start. For example, a
	/// 2048x1536 screen gives 2.0 for both. Many rects scale their width by the height ratio as
	/// well, so square art stays square on screens that are not 4:3.
	/// </summary>
	private float mfScreenwidth;
	private float mfScreenheight;
	public GUIStyle _pauseBtnStyle, _restartButtonzstyle, _soundButtonStyle, _levelLablestyle,_Scorelablestyle, _arrowCountLableStyle;
	public Texture2D _pauseBg;
	public GUIStyle _pauseBtnBg1Style,_pauseBtnBg2Style,_menuBtnStyle, _levelsBtnStyle,_nextBtnStyle, _retryBtnStyle,_mainmenuBtnStyle;
	public GUIStyle _freeAppDownStyle,_challengeFriendDownStyle;
	public GUIStyle _highScoreStyle,_newhighScoreStyle, _levelCompleteScoreStyle;
	/// <summary>
	/// Base font size in reference pixels, picked by screen width in Start and then multiplied by
	/// the height ratio.
	/// </summary>
	private int mfontSize;
	private Texture mrestartButtonTexture,mrestartButtonTexture1,msoundButtonTexture,
					msoundButtonOffTexture,mpauseButtonTexture,mplayButtonTexture;

	/// <summary>
	/// Rects of the rotating rings, stored so their centers can serve as rotation pivots in OnGUI.
	/// Each one matches a rect drawn there.
	/// </summary>
	private Rect mpauseBg1Rect,mpauseBg2Rect,mpopupBg1Rect,mpopupBg2Rect;
	/// <summary>
	/// Ring rotation in degrees, raised by 2 on every Update call and never wrapped. Update keeps
	/// running while Time.timeScale is 0, so the rings also spin on the pause popup.
	/// </summary>
	private float mfangle;
	
	public GameObject _levelManager;
	
	//Gui Control Variables
	private bool mpopupbtmCreationcondition,mnewhsLableCreation,mblevelComplete,mblevelFailure;
	
	private Texture mpopup_base;
	private Texture mlevelcopleteTexture,mGameoverTexture,mStar;

	public GameObject _SoundManager;
	
	private Texture mStarbase;
	/// <summary>
	/// Animated positions of the popup buttons. AnimationInitialValue parks left and down at 0 and
	/// right and up at the screen edge. Update moves them toward their targets once an end popup is
	/// showing.
	/// </summary>
	private float miupMove, midownMove, mirightMove, mileftMove ;
	/// <summary>
	/// Stars earned for the finished level, 0 to 3, taken from LevelStarCount. OnGUI draws that
	/// many stars.
	/// </summary>
	private int miStar;
	
	/// <summary>
	/// The GUI matrix before any rotation. OnGUI restores it after each rotated draw so that the
	/// rotation does not carry into later controls.
	/// </summary>
	private Matrix4x4 mdefaultValue;
	/// <summary>
	/// Frame counter for the wait before the failure popup. OnRestart and GoNextLevel reset it to
	/// 0.
	/// </summary>
	private int midelay;
	
	/// <summary>
	/// Per-resolution sizes, in reference pixels, for the top-bar buttons and labels, chosen in
	/// Start.
	/// </summary>
	private float restarttexheight;
	private float soundtexheight;
	private float arrowcnttexheight;
	private float scorecnttexheight;
	private float levelcnttexheight;

	/// <summary>
	/// Guards the one-time end-of-level requests in Update so they fire once per popup.
	/// AnimationInitialValue clears it.
	/// </summary>
	private bool mbOnce;
	public GameObject _gamePauseBg;
	/// <summary>
	/// Touch count read at the start of each OnGUI call. Every button acts only when it equals 1.
	/// </summary>
	private int TouchCountValue;


	void Start()
	{
//Find Out Screenwidth&ScreenHeight Ratio
 		mfScreenwidth = Screen.width/1024.0f;
		mfScreenheight = Screen.height/768.0f;
		
		// Time.timeScale is global across scene loads, so this starts play unpaused whatever value
		// it had before.
		Time.timeScale = 1;
		//Initial Animation variables
		miupMove = Screen.height;
		midownMove = 0;
		mileftMove = 0 ;
		mirightMove = Screen.width;
		
		midelay = 0;
		// Captured before OnGUI has applied any rotation.
		mdefaultValue = GUI.matrix;


	// Picks HUD sizes by screen width. Widths from 1136 up to 2047 use the larger set, 1024 to
	// 1135 or exactly 2048 use the smaller set, and any other width falls to the else branch,
	// which has the same values as the first. For example, a 1280x720 screen takes font 43, which
	// becomes (int)(43 * 0.9375) = 40.
	if(( Screen.width >= 1136) && (Screen.width < 2048))
	{
	    restarttexheight = 75 ;
		soundtexheight = 75 ;
		arrowcnttexheight = 74 ;
		scorecnttexheight = 69 ;
		levelcnttexheight = 67 ;
		mfontSize = 43;
	}
	else if(((Screen.width >= 1024) && (Screen.width < 1136))||(Screen.width == 2048))
	{
		restarttexheight = 45 ;
		soundtexheight = 45 ;
		arrowcnttexheight = 49 ;
		scorecnttexheight = 44 ;
		levelcnttexheight = 42 ;
		mfontSize = 28;
	}
	else 
	{
		restarttexheight = 75 ;
		soundtexheight = 75 ;
		arrowcnttexheight = 74 ;
		scorecnttexheight = 69 ;
		levelcnttexheight = 67 ;
		mfontSize = 43;
	}


//Load Texture
		mrestartButtonTexture = Resources.Load("Arts/restart_off")as Texture;
		// Resources.Load returns null for a missing path, and the as cast gives null for an asset
		// that is not a Texture. The later casts to Texture2D likewise give null for a texture
		// that is not 2D.
		mrestartButtonTexture1 = Resources.Load("Arts/restart_on")as Texture;
		msoundButtonTexture = Resources.Load("Arts/sound_on")as Texture;
		msoundButtonOffTexture = Resources.Load("Arts/sound_off")as Texture;
		mpauseButtonTexture = Resources.Load("Arts/pauseBtn")as Texture;
		mplayButtonTexture = Resources.Load("Arts/play")as Texture;


		// Scaled font sizes and offsets are cut to whole pixels by the int casts.
		_arrowCountLableStyle.fontSize =  (int)(mfontSize*mfScreenheight);
		_Scorelablestyle.fontSize = (int)(mfontSize*mfScreenheight);
		_levelLablestyle.fontSize =  (int)(mfontSize*mfScreenheight);
		
		_levelCompleteScoreStyle.fontSize = (int)(36*mfScreenheight);
		_highScoreStyle.fontSize = (int)(36*mfScreenheight);
		_newhighScoreStyle.fontSize = (int)(36*mfScreenheight);
		
		
		// Keeps the style's existing vertical offset and replaces only the horizontal one.
		_arrowCountLableStyle.contentOffset = new Vector2((int)(20*mfScreenwidth),_arrowCountLableStyle.contentOffset.y);
		_Scorelablestyle.contentOffset = new Vector2((int)(100*mfScreenwidth), (int)(3*mfScreenheight));
		_levelLablestyle.contentOffset = new Vector2((int)(128*mfScreenwidth), (int)(3*mfScreenheight));
		
		_levelCompleteScoreStyle.contentOffset = new Vector2((int)(160*mfScreenwidth), (int)(5*mfScreenheight));
		_highScoreStyle.contentOffset = new Vector2((int)(270*mfScreenwidth), (int)(0*mfScreenheight));
		_newhighScoreStyle.contentOffset = new Vector2((int)(370*mfScreenwidth), (int)(0*mfScreenheight));



		// X and y scale by their own ratios, but width and height both use the height ratio, so
		// ring size follows screen height only.
		mpauseBg1Rect = new Rect( 37*mfScreenwidth,32*mfScreenheight,101*mfScreenheight,99*mfScreenheight);
		mpauseBg2Rect = new Rect( 45*mfScreenwidth,40*mfScreenheight,85*mfScreenheight,84*mfScreenheight);
		mpopupBg1Rect = new Rect( 367*mfScreenwidth,222*mfScreenheight,341*mfScreenheight,339*mfScreenheight);
		mpopupBg2Rect = new Rect( 385*mfScreenwidth,240*mfScreenheight,305*mfScreenheight,304*mfScreenheight);

	}
	void Update()
	{	
	
		mfangle = mfangle + 2;
	
	
		if(mblevelComplete)
		{
			// Slides the complete-popup buttons. Left goes from 0 toward 400 reference px at 1440
			// px per second, down goes toward 370, and right comes in from the screen edge at 2160
			// px per second. At 60 fps smoothDeltaTime is about 0.0167, so the left button moves
			// about 24 px per frame and arrives in roughly 17 frames on a 1024-wide screen.
			mileftMove = Mathf.MoveTowards(mileftMove, 400*mfScreenwidth, 1440 * Time.smoothDeltaTime);
			midownMove = Mathf.MoveTowards(midownMove, 370*mfScreenheight, 1440 * Time.smoothDeltaTime);
		
			mirightMove = Mathf.MoveTowards(mirightMove, 400*mfScreenwidth, 2160 * Time.smoothDeltaTime);
			miupMove = Mathf.MoveTowards(miupMove, 350*mfScreenheight, 1440 * Time.smoothDeltaTime);
				// MoveTowards returns the target exactly on arrival, so the equality holds. The
				// block then runs once: it sets the Escape state to LevelComplete and sends the
				// background-ad, banner, score and rating requests.
				if((mileftMove == 400*mfScreenwidth)&&(!mbOnce))

				{	
					mbOnce = true;

					LoadedScreens.LoadingScreenName = "LevelComplete";

					ExternalInterfaceHandler.Instance.ExternalBackGroundAds = eEXTERNAL_BackGround_FullAds.Activate;
					ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Banner_Bottom_Ads , string.Empty , null);
					ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Score ,string.Empty + GetComponent<ObjectCount>()._ScoreCount , null);
					ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.RateApplication ,string.Empty , null);

					Debug.Log("-----OnLevelComplete-----" +GetComponent<ObjectCount>()._ScoreCount);
				}
	
		}
		if(mblevelFailure)
		{
			// On failure only the left and right buttons slide, and the one-time block waits for
			// both of them to arrive.
			mileftMove = Mathf.MoveTowards(mileftMove	, 400*mfScreenwidth, 1440 * Time.smoothDeltaTime);
			mirightMove = Mathf.MoveTowards(mirightMove	, 400*mfScreenwidth, 2160 * Time.smoothDeltaTime);
			if((mileftMove == 400*mfScreenwidth)  &&  (mirightMove == 400*mfScreenwidth) && (!mbOnce))
			{
				LoadedScreens.LoadingScreenName = "LevelFail";
				mbOnce = true;

				ExternalInterfaceHandler.Instance.ExternalBackGroundAds = eEXTERNAL_BackGround_FullAds.Activate;
				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Banner_Bottom_Ads , string.Empty , null);
				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Send_Score ,string.Empty +GetComponent<ObjectCount>()._ScoreCount , null);
			
				Debug.Log("-----OnLevelFail-----" +GetComponent<ObjectCount>()._ScoreCount);
			}
			
		}
	

		// Completion means no men remain while clicks are still allowed. OnLevelComplete turns
		// _mouseClickPermission off, so this block runs only in the frame the last man goes.
		if(((GetComponent<ObjectCount>()._manCount == 0)&& GetComponent<Arrow>()._mouseClickPermission) || ((GetComponent<ObjectCount>()._manCount == 0)&&( GetComponent<ObjectCount>()._arrowCount == 0) && (GetComponent<Arrow>()._mouseClickPermission)))
		{
			// Arrows used out of the 10 each level starts with. For example, 7 left means 3 used.
			int sArrowUse = 10- GetComponent<ObjectCount>()._arrowCount;

			miStar = LevelStarCount(GetComponent<XMLHandlerScript>()._gameLevel,sArrowUse);
			// Keeps the best rating, because the saved star count is only overwritten by a higher
			// one. The table is looked up by XMLHandlerScript._gameLevel, while the saved rating
			// is keyed by ObjectCount._levelCount.
			if(miStar  > DataHandler.GetLevelStar(GetComponent<ObjectCount>()._levelCount))
			{
				DataHandler.SetLevelStar(GetComponent<ObjectCount>()._levelCount , miStar);
			}

			OnLevelComplete();
		}

		// Failure means the arrows are gone, or a man life was lost, while men remain.
		// _gameStartCondition is cleared at once, which stops pause, restart and sound toggling.
		// midelay then counts frames, and on the 241st frame with men still left the failure popup
		// opens. OnLevelFailure blocks clicks, which ends the counting. If the last man falls
		// during the wait, the completion check above fires instead, because clicks are still
		// allowed.
		if(((GetComponent<ObjectCount>()._arrowCount == 0)&& (GetComponent<ObjectCount>()._manCount > 0))||((GetComponent<ObjectCount>()._manLifeloss)&& (GetComponent<ObjectCount>()._manCount > 0)))
		{
			if( GetComponent<Arrow>()._mouseClickPermission ==true)
			{
				GetComponent<ObjectCount>()._gameStartCondition = false;
				midelay++;
				if(midelay > 240 && GetComponent<ObjectCount>()._manCount > 0)
				{
					OnLevelFailure();
				}
			}
		}	


//Hardware_Backbutton

		if(Input.GetKeyUp(KeyCode.Escape))
		{
			
		// LoadingScreenName is the state that Escape acts on. During gameplay it pauses, on the
		// pause popup it resumes, and on either end popup it requests a full-screen ad and loads
		// scene index 1. Any other value does nothing.
		switch (LoadedScreens.LoadingScreenName)
		{
		 	case "LoadGamePlayScene":
				GamePause();
		 		break;
		 	case "PauseScreen":
				GameResume();
				break;
			case "LevelFail":
				Debug.Log("Application.LoadLevel(0)");
				LoadedScreens.LoadingScreenName = "LoadMainScene";
				
				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_FullScreen_Ads , "3" , null);	

				Application.LoadLevel(1);
				break;
			case "LevelComplete":
				Debug.Log("Application.LoadLevel(0)");
				LoadedScreens.LoadingScreenName = "LoadMainScene";
				
				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_FullScreen_Ads , "3" , null);	

				AudioClip clickSnd = Resources.Load("Sounds/click2")as AudioClip;//back sound
				Camera.main.transform.audio.clip = clickSnd;
				Camera.main.transform.audio.Play();
				Application.LoadLevel(1);

		 		break;
		default:
		 		break;
		
		}

		}


	}				
		
	
	
	void GamePause()
	{
		// Acts only while play is running and not already paused. Both end-of-level paths clear
		// _gameStartCondition, so an end popup cannot be paused.
		if((GetComponent<ObjectCount>()._gameStartCondition==true)&&(Time.timeScale == 1))
		{
			LoadedScreens.LoadingScreenName = "PauseScreen";

			ExternalInterfaceHandler.Instance.ExternalBackGroundAds = eEXTERNAL_BackGround_FullAds.Activate ;

			Time.timeScale =	0;
			GetComponent<ObjectCount>()._gamePauseCondition = true;
			// The pause button switches to the play texture. The same style is reused for the
			// large resume button on the popup.
			_pauseBtnStyle.normal.background = mplayButtonTexture as Texture2D;
			_pauseBtnStyle.active.background = mplayButtonTexture as Texture2D;

			mpopupbtmCreationcondition = true;
			// Resets the slide positions and mbOnce. The pause popup itself does not slide.
			AnimationInitialValue();
		}
	}
	void GameResume()
	{
		// The timeScale == 0 check means resuming only acts while paused.
		if((GetComponent<ObjectCount>()._gameStartCondition==true)&&(Time.timeScale == 0))
		{	
			LoadedScreens.LoadingScreenName = "LoadGamePlayScene";

			ExternalInterfaceHandler.Instance.ExternalBackGroundAds = eEXTERNAL_BackGround_FullAds.Deactivate ;
			

			Time.timeScale =	1;
			GetComponent<ObjectCount>()._gamePauseCondition = false ;
			// Only the normal background goes back here. The pressed background stays the play
			// texture until OnGUI resets it while _gameStartCondition is false.
			_pauseBtnStyle.normal.background = mpauseButtonTexture as Texture2D;
			mpopupbtmCreationcondition = false;
			AnimationInitialValue();
		}		
	}
	
	void OnGUI()
	{
		// OnGUI runs several times per frame, once for each layout, repaint and input event, so
		// the touch count is refreshed on every call.
		TouchCountValue = Input.touchCount;

		// While play is stopped or paused, the pressed look of restart uses the off texture,
		// matching the fact that restart ignores presses then. During running play it uses the on
		// texture.
		if((GetComponent<ObjectCount>()._gameStartCondition == false)||(GetComponent<ObjectCount>()._gamePauseCondition == true))
		{
			if(GetComponent<ObjectCount>()._gameStartCondition == false)
			{
				_pauseBtnStyle.active.background = mpauseButtonTexture as Texture2D;
			}

			_restartButtonzstyle.active.background = mrestartButtonTexture as Texture2D;
		}
		else
		{
			_restartButtonzstyle.active.background = mrestartButtonTexture1 as Texture2D;
		}

		//Draw Pause Background with Rotation
			GUIUtility.RotateAroundPivot(mfangle,  mpauseBg1Rect.center);
		
		// The outer ring turns by +mfangle and the inner by -mfangle around their own centers, so
		// they spin opposite ways. RotateAroundPivot multiplies into GUI.matrix, which is reset
		// right after each draw.
		GUI.Label( new Rect(37 * mfScreenwidth,32 * mfScreenheight,101 * mfScreenheight,99 * mfScreenheight),"",_pauseBtnBg1Style);
		GUI.matrix = mdefaultValue;

			GUIUtility.RotateAroundPivot(-mfangle,  mpauseBg2Rect.center);
		
		GUI.Label( new Rect(45 * mfScreenwidth,40 * mfScreenheight,85 * mfScreenheight,84 * mfScreenheight),"",_pauseBtnBg2Style);
		GUI.matrix = mdefaultValue;



		//Pause_Button
		GUI.Label( new Rect(53 * mfScreenwidth,50 * mfScreenheight,66 * mfScreenheight,66 * mfScreenheight),"",_pauseBtnStyle);
	
		// The visible pause icon is the label above. This larger, style-less button laid over it
		// takes the press.
		if(GUI.Button(new Rect(43 * mfScreenwidth,40 * mfScreenheight,80 * mfScreenheight,80 * mfScreenheight),"", GUIStyle.none) && TouchCountValue == 1)
		{
			Debug.Log("_pauseBtnStyle");
			
			GamePause();
		}
		
			//Restart Button
		if(GUI.Button(new Rect(840 * mfScreenwidth,35 * mfScreenheight,restarttexheight * mfScreenwidth,restarttexheight * mfScreenheight),"",_restartButtonzstyle) && TouchCountValue == 1)
		{
			// Restart acts only during running, unpaused play.
			if((GetComponent<ObjectCount>()._gameStartCondition == true) && (GetComponent<ObjectCount>()._gamePauseCondition == false))
			{
				Debug.Log("OnRestart");
				OnRestart();
				AnimationInitialValue();
			}
		}

		//Sound On
		if(AudioListener.volume == 1)
		{
			_soundButtonStyle.normal.background = msoundButtonTexture as Texture2D;
		}//Sound_Off
		else if(AudioListener.volume == 0)	
			{
				_soundButtonStyle.normal.background = msoundButtonOffTexture as Texture2D;
			}
		//Sound_Controller
		if(GUI.Button(new Rect(955 * mfScreenwidth,35 * mfScreenheight,soundtexheight * mfScreenwidth,soundtexheight * mfScreenheight),"",_soundButtonStyle) && TouchCountValue == 1)
		{
			Debug.Log("Sound");
			if((GetComponent<ObjectCount>()._gameStartCondition == true) && (GetComponent<ObjectCount>()._gamePauseCondition == false))
			{
				// Toggles only between exactly 1 and 0. Any other volume matches neither branch
				// and stays as it is, and so does the button texture chosen above.
				if(AudioListener.volume == 1)
				{
					AudioListener.volume = 0;
				}
				else if(AudioListener.volume == 0)
				{
					AudioListener.volume = 1;
				}
			}
		}
		
		//Level_Count
		GUI.Label( new Rect(150* mfScreenwidth,35 * mfScreenheight,190 * mfScreenwidth, levelcnttexheight * mfScreenheight),""+ GetComponent<ObjectCount>()._levelCount,_levelLablestyle);
		//Score_Count
		GUI.Label( new Rect(385* mfScreenwidth,35 * mfScreenheight,194 * mfScreenwidth,scorecnttexheight * mfScreenheight),""+ GetComponent<ObjectCount>()._ScoreCount,_Scorelablestyle);
		//Arrow_Count

		GUI.Label( new Rect(650* mfScreenwidth,35 * mfScreenheight,86 * mfScreenwidth,arrowcnttexheight * mfScreenheight),""+ GetComponent<ObjectCount>()._arrowCount,_arrowCountLableStyle);
		
		
		// Pause popup. The full-screen backdrop is drawn first so it lies over the HUD, then the
		// rings at popup size, then the buttons.
		if(mpopupbtmCreationcondition)
		{
			GUI.DrawTexture( new Rect( 0 * mfScreenwidth , 0 * mfScreenheight, 1024 * mfScreenwidth , 768 * mfScreenheight),_pauseBg);


				GUIUtility.RotateAroundPivot(mfangle,  mpopupBg1Rect.center);
				GUI.Label( new Rect(367 * mfScreenwidth,222 * mfScreenheight,341 * mfScreenheight,339 * mfScreenheight),"",_pauseBtnBg1Style);
			GUI.matrix = mdefaultValue;    
				GUIUtility.RotateAroundPivot(-mfangle,  mpopupBg2Rect.center);
				GUI.Label( new Rect(385 * mfScreenwidth,240 * mfScreenheight,305 * mfScreenheight,304 * mfScreenheight),"",_pauseBtnBg2Style);

			GUI.matrix = mdefaultValue;      
	
			//Resume_Button
			if(GUI.Button(new Rect(410 * mfScreenwidth,263 * mfScreenheight,255 * mfScreenheight,255 * mfScreenheight),"",_pauseBtnStyle) && TouchCountValue == 1)
			{
				Debug.Log("OnRestart");
				GameResume();
			}
			
			
			//Mainmenu_Button
			if(GUI.Button(new Rect(120 * mfScreenwidth,520 * mfScreenheight,200 * mfScreenwidth,150 * mfScreenheight),"",_menuBtnStyle)&& TouchCountValue == 1)
			{
				Debug.Log("LoadLevel(0);");
				
				// Time.timeScale is global and survives the scene load, so it is set back to 1
				// before leaving the pause state.
				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_FullScreen_Ads , "2" , null);	
				
				Time.timeScale =	1;
				
				AudioClip clickSnd = Resources.Load("Sounds/click2")as AudioClip;
				Camera.main.transform.audio.clip = clickSnd;
				Camera.main.transform.audio.Play();
				Application.LoadLevel(1);
			}
			
			//Level_Button
			if(GUI.Button(new Rect( 720 * mfScreenwidth,520 * mfScreenheight,200 * mfScreenwidth,150 * mfScreenheight),"",_levelsBtnStyle)&& TouchCountValue == 1)
			{
				Debug.Log("LoadingLevelScene");
				// Switches to the level-select view inside this scene instead of loading another
				// scene. LoadingLevelScene turns this object off, so the AnimationInitialValue
				// call after it only resets fields.
				LoadedScreens.LoadingScreenName = "LoadLevelScene";
				Time.timeScale =	1;
				AudioClip clickSnd = Resources.Load("Sounds/click2")as AudioClip;
				Camera.main.transform.audio.clip = clickSnd;
				Camera.main.transform.audio.Play();
				LoadingLevelScene();
				AnimationInitialValue();
			}
		}
		
		// Level-complete popup. Its textures were loaded by OnLevelComplete before the 2-second
		// delay set this flag.
		if(mblevelComplete)
		{

			
			GUI.DrawTexture( new Rect( 0 * mfScreenwidth , 0 * mfScreenheight, 1024 * mfScreenwidth , 768 * mfScreenheight),mpopup_base);
			GUI.DrawTexture(new Rect(325 * mfScreenwidth,110 * mfScreenheight,373 * mfScreenwidth,75 * mfScreenheight),mlevelcopleteTexture);
			GUI.DrawTexture(new Rect(395 * mfScreenwidth,530 * mfScreenheight,219 * mfScreenwidth,54 * mfScreenheight),mStarbase);
			// Draws miStar stars left to right over the star base, and none when miStar is 0. Star
			// sizes are the texture's pixel size scaled to the screen.
			if(miStar == 3)
			{
				GUI.DrawTexture(new Rect(380 * mfScreenwidth,515 * mfScreenheight,mStar.width*mfScreenwidth,mStar.height*mfScreenheight),mStar);
				GUI.DrawTexture(new Rect(465 * mfScreenwidth,515 * mfScreenheight,mStar.width*mfScreenwidth,mStar.height*mfScreenheight),mStar);
				GUI.DrawTexture(new Rect(540 * mfScreenwidth,515 * mfScreenheight,mStar.width*mfScreenwidth,mStar.height*mfScreenheight),mStar);
			}
			else if(miStar == 2)
			{
				GUI.DrawTexture(new Rect(380 * mfScreenwidth,515 * mfScreenheight,mStar.width*mfScreenwidth,mStar.height*mfScreenheight),mStar);
				GUI.DrawTexture(new Rect(465 * mfScreenwidth,515 * mfScreenheight,mStar.width*mfScreenwidth,mStar.height*mfScreenheight),mStar);
			}
			else if(miStar == 1)
			{
				GUI.DrawTexture(new Rect(380 * mfScreenwidth,515 * mfScreenheight,mStar.width*mfScreenwidth,mStar.height*mfScreenheight),mStar);
			}

			
			
				
					
			// Main menu slides in from the left through mileftMove, retry drops from the top
			// through midownMove, and next comes in from the right through mirightMove.
			if(GUI.Button(new Rect(mileftMove ,300*mfScreenheight,203*mfScreenwidth,70*mfScreenheight),"",_mainmenuBtnStyle)&& TouchCountValue == 1)
			{
				Debug.Log("Application.LoadLevel(0)");
				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_FullScreen_Ads , "3" , null);	

				AudioClip clickSnd = Resources.Load("Sounds/click2")as AudioClip;
				Camera.main.transform.audio.clip = clickSnd;
				Camera.main.transform.audio.Play();
				Application.LoadLevel(1);
			}
			if(GUI.Button(new Rect( 400*mfScreenwidth,midownMove ,203*mfScreenwidth,70*mfScreenheight),"",_retryBtnStyle)&& TouchCountValue == 1)
			{
				Debug.Log("SoundButton");
				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_FullScreen_Ads , "3" , null);	
				ExternalInterfaceHandler.Instance.ExternalBackGroundAds  = eEXTERNAL_BackGround_FullAds.Deactivate ;			
				AudioClip clickSnd = Resources.Load("Sounds/click2")as AudioClip;
				Camera.main.transform.audio.clip = clickSnd;
				Camera.main.transform.audio.Play();
				     // If Arrow's _arrowcreation is set while clicks are blocked, this clears it,
				     // calls BowInitialTexture and re-enables the collider of _collidingObject
				     // before the level is reset.
				     if((GetComponent<Arrow>()._arrowcreation) &&(!GetComponent<Arrow>()._mouseClickPermission))
				{
					GetComponent<Arrow>()._arrowcreation = false;
					GetComponent<Arrow>().BowInitialTexture();
					GetComponent<Arrow>()._collidingObject.collider.enabled = true;
				}
				OnRestart();
				AnimationInitialValue();
				ReleaseTextures();
				// Ends this OnGUI call, so the score labels below are not drawn after the popup
				// state has just been cleared.
				return; 
			}
			// No next button after level 50. OnLevelComplete also loads a different heading for
			// that level.
			if(GetComponent<ObjectCount>()._levelCount != 50)
			{
				if(GUI.Button(new Rect( mirightMove,440*mfScreenheight,203*mfScreenwidth,70*mfScreenheight),"",_nextBtnStyle)&& TouchCountValue == 1)
				{
					Debug.Log("NextLevel");
					ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_FullScreen_Ads , "3" , null);	
					ExternalInterfaceHandler.Instance.ExternalBackGroundAds  = eEXTERNAL_BackGround_FullAds.Deactivate ;	
					AudioClip clickSnd = Resources.Load("Sounds/click2")as AudioClip;
					Camera.main.transform.audio.clip = clickSnd;
					Camera.main.transform.audio.Play();
					// Carries the current score into the next level. GoNextLevel sets _ScoreCount
					// back to _initialScore, so this assignment must come first, and a later
					// restart also returns to this score.
					GetComponent<ObjectCount>()._initialScore = GetComponent<ObjectCount>()._ScoreCount;
				if((GetComponent<Arrow>()._arrowcreation) &&(!GetComponent<Arrow>()._mouseClickPermission))
				{
					GetComponent<Arrow>()._arrowcreation = false;
					GetComponent<Arrow>().BowInitialTexture();
					GetComponent<Arrow>()._collidingObject.collider.enabled = true;
				}
					GoNextLevel();
					AnimationInitialValue();
					ReleaseTextures();
					return;
				}	
			}
			GUI.Label(new Rect(400*mfScreenwidth,180*mfScreenheight,157*mfScreenwidth,52*mfScreenheight),""+GetComponent<ObjectCount>()._ScoreCount,_levelCompleteScoreStyle); 
			// Read after OnLevelComplete has stored any higher score, so when mnewhsLableCreation
			// is set this equals the level's score.
			GUI.Label(new Rect(340*mfScreenwidth,230*mfScreenheight,267*mfScreenwidth,59*mfScreenheight),""+DataHandler.GetHighScore(),_highScoreStyle);
			if(mnewhsLableCreation)
			{
				GUI.Label(new Rect(300*mfScreenwidth,590*mfScreenheight,375*mfScreenwidth,59*mfScreenheight),""+DataHandler.GetHighScore(),_newhighScoreStyle);
			}
			
		}
		
		
		
		if(mblevelFailure)
		{
					
			// Failure popup. Main menu slides in from the left and retry from the right, over the
			// game-over art.
			GUI.DrawTexture(new Rect(195*mfScreenwidth,150*mfScreenheight,623*mfScreenwidth,450*mfScreenheight),mGameoverTexture);
			if(GUI.Button(new Rect( mileftMove,400*mfScreenheight,203*mfScreenwidth,70*mfScreenheight),"",_mainmenuBtnStyle)&& TouchCountValue == 1)
			{
				Debug.Log("Application.LoadLevel(0)");
				ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_FullScreen_Ads , "3" , null);	
				Application.LoadLevel(1);
			}
			if(GUI.Button(new Rect( mirightMove,480*mfScreenheight,203*mfScreenwidth,70*mfScreenheight),"",_retryBtnStyle)&& TouchCountValue == 1)
			{
				Debug.Log("OnLoad");
					ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_FullScreen_Ads , "3" , null);	
					ExternalInterfaceHandler.Instance.ExternalBackGroundAds  = eEXTERNAL_BackGround_FullAds.Deactivate ;
				// Same Arrow cleanup as the complete popup's retry, done before the reset.
				if((GetComponent<Arrow>()._arrowcreation) &&(!GetComponent<Arrow>()._mouseClickPermission))
				{
					GetComponent<Arrow>()._arrowcreation = false;
					GetComponent<Arrow>().BowInitialTexture();
					GetComponent<Arrow>()._collidingObject.collider.enabled = true;
				}
				OnRestart();
				AnimationInitialValue();
				ReleaseTextures();
				return; 
			}
		}
		
		
		
		
	}
	/// <summary>
	/// Resets the current level in place. It clears arrows and men, restores 10 arrows, rolls the
	/// score back to the level's starting score, and reloads level objects. The man count starts at
	/// 0 until GamePlayObjectLoad sets it from the loaded men.
	/// </summary>
	void OnRestart()
	{
		// Hides the failure popup first. The complete flag is cleared at the end.
		mblevelFailure = false;
		LoadedScreens.LoadingScreenName = "LoadGamePlayScene";
	//Destroy all Arrow & Man Instantiate
		//Destroy all the Arrow Instantiate
		foreach(GameObject Obj in GameObject.FindGameObjectsWithTag("arrow"))
		{
			Destroy(Obj);
		}
		// Men are destroyed from XMLHandlerScript._manArray rather than by tag. Destroy takes
		// effect at the end of the frame.
		foreach(GameObject Obj in GetComponent<XMLHandlerScript>()._manArray)
		{
			Destroy(Obj);
		}	
		//Intial Condition Update
		GetComponent<ObjectCount>()._arrowCount  = 10;
		GetComponent<ObjectCount>()._manCount  = 0;
		GetComponent<ObjectCount>()._scoreTimer = 0;
		// Rolls the score back to what it was when this level began, which the next button sets.
		GetComponent<ObjectCount>()._ScoreCount	=	GetComponent<ObjectCount>()._initialScore;

		GetComponent<ObjectCount>()._levelScore	=	0;
		
	//Load Current Level Objects
		GetComponent<XMLHandlerScript>().GamePlayObjectLoad();
	//Mouse Events Update
		GetComponent<ObjectCount>()._manLifeloss = false ;
		GetComponent<Arrow>()._mouseClickPermission = true ;
		mnewhsLableCreation	=	false;
		mblevelComplete = false;
		// A later failure waits the full frame count again.
		midelay =0;
		
	}
	
	void GoNextLevel()
	{
	//Intial Condition Update	
		LoadedScreens.LoadingScreenName = "LoadGamePlayScene";
		GetComponent<ObjectCount>()._arrowCount  = 10;
		GetComponent<ObjectCount>()._manCount  = 0;
		GetComponent<ObjectCount>()._scoreTimer = 0;
		// _gameLevel is raised before GamePlayObjectLoad runs, so it is already advanced during
		// the load.
		GetComponent<XMLHandlerScript>()._gameLevel++;
		GetComponent<ObjectCount>()._manLifeloss = false;
		GetComponent<ObjectCount>()._gameStartCondition = true;
	//Load Current Level Objects
		GetComponent<XMLHandlerScript>().GamePlayObjectLoad();
	//Mouse Events Update
		GetComponent<Arrow>()._mouseClickPermission = true ;
		// _initialScore holds the finished level's score, set by the next button, so the total
		// carries over while _levelScore restarts at 0.
		GetComponent<ObjectCount>()._ScoreCount	=	GetComponent<ObjectCount>()._initialScore;
		GetComponent<ObjectCount>()._levelScore	=	0;
		mblevelComplete = false;
		mblevelFailure 	= 	false;
		mnewhsLableCreation	=	false;
		midelay =0;
			
	}
	
		
	void LoadingLevelScene()
	{
		// FindObjectsOfType returns only active objects. Every one is destroyed except those with
		// the five listed names, and Destroy is deferred to the end of the frame.
		GameObject [] sceneObjects = FindObjectsOfType(typeof(GameObject)) as GameObject[];
		
		for (int i = 0; i < sceneObjects.Length; i++)
		{
			if(sceneObjects[i].name!="Directional light" && sceneObjects[i].name!="Main Camera" && 
				sceneObjects[i].name!="GameManager" && sceneObjects[i].name != "SoundManger" && sceneObjects[i].name != "LifeLost")	
			{
				Destroy(sceneObjects[i]);
			}
			
		}
		 
		//Destroy All Arrows
		foreach(GameObject Obj in GameObject.FindGameObjectsWithTag("arrow"))
		{
			Destroy(Obj);
		}
		
		//Intialize Animation Variable
		
		GetComponent<ObjectCount>()._gamePauseCondition = false ;
		// Undoes the pause state, since this is reached from the pause popup with timeScale at 0.
		mpopupbtmCreationcondition = false;
		Time.timeScale =	1;
		_pauseBtnStyle.normal.background = mpauseButtonTexture as Texture2D;
		
		// The level manager is activated before OnLoadlevel is called on it.
		_levelManager.SetActive(true );
		_levelManager.GetComponent<LevelManager>().OnLoadlevel();
		// Deactivates the object named GameManager last. This script sits on it, so its updates
		// and GUI stop here.
		GameObject.Find("GameManager").SetActive(false);
	}
	
	
	IEnumerator OnLevelCompleteDelay()
	{
		// WaitForSeconds uses scaled time, so the 2 seconds count only while timeScale is above 0.
		yield return new WaitForSeconds(2);
		// The popup flag is set before the level objects, arrows and men are destroyed, all in the
		// same step.
		mblevelComplete = true;
		foreach(GameObject Obj in GetComponent<XMLHandlerScript>().mObjectArray)
		{
			Destroy(Obj);
		}
		foreach(GameObject arr in GameObject.FindGameObjectsWithTag("arrow"))
		{
			Destroy(arr);
		}
		foreach(GameObject man in GetComponent<XMLHandlerScript>()._manArray)
		{
			Destroy(man);
		}
	}
	
	void OnLevelFailure()
	{
		// Re-checks that men remain. It then blocks clicks, which stops Update's failure counter
		// and keeps this method from being called again.
		if(GetComponent<ObjectCount>()._manCount > 0)
		{
			mGameoverTexture = Resources.Load("Arts/gameOverNew")as Texture;
			GetComponent<Arrow>()._mouseClickPermission = false;
			GetComponent<ObjectCount>()._gameStartCondition = false;
			mblevelFailure = true;
		}
	}
	
	void OnLevelComplete()
	{
		// Loads the popup art now, ahead of the delayed flag that makes OnGUI draw it.
		mpopup_base = Resources.Load("Arts/popup_base") as Texture;
		
		if(GetComponent<ObjectCount>()._levelCount == 50)
		{
			mlevelcopleteTexture = Resources.Load("Arts/gameCompleted") as Texture;
		}
		else
		{
			mlevelcopleteTexture = Resources.Load("Arts/levelCompletedFont") as	Texture;
		}
			
		mStarbase = Resources.Load("starBase") as	Texture;
		mStar = Resources.Load("star") as	Texture;

		// Unlocks further play when the level just finished is the highest one unlocked. For
		// example, with _gameLevel 5 and a stored unlock level of 4 it stores 5. Otherwise the
		// stored value is left alone.
		if((GetComponent<XMLHandlerScript>()._gameLevel-1)==DataHandler.GetUnLockLevel())
		{
			DataHandler.SetUnLockLevel(GetComponent<XMLHandlerScript>()._gameLevel);
		}
		//Check High Score
		if(DataHandler.GetHighScore()<	GetComponent<ObjectCount>()._ScoreCount)
		{	
			mnewhsLableCreation		=	true;
			
			DataHandler.SetHighScore(GetComponent<ObjectCount>()._ScoreCount);
		}
		
		
		// Blocking clicks makes Update's completion test false from the next frame.
		GetComponent<Arrow>()._mouseClickPermission = false;
		GetComponent<ObjectCount>()._gameStartCondition = false;	
		// Started by name, so the popup appears 2 seconds later.
		StartCoroutine("OnLevelCompleteDelay");
		
	}
	
	void ReleaseTextures()
	{
		// Drops the references to the popup art. OnLevelFailure and OnLevelComplete load it again
		// before each popup.
		mGameoverTexture = null;
		mpopup_base =null;
		mlevelcopleteTexture = null;
		mStarbase = null;
		mStar = null;

	}
	
	float ScorePercentage()
	{
		// Share of the level's total score, in percent: 30 of 120 gives 25. The division is on
		// floats, so a zero total gives infinity or NaN instead of throwing.
		return (float)GetComponent<ObjectCount>()._levelScore/(float)GetComponent<ObjectCount>()._totalLevelScore * 100f;
	}
	
	/// <summary>
	/// Puts the popup buttons back at their starting points and clears mbOnce, so the one-time
	/// end-of-level block in Update can run again.
	/// </summary>
	void AnimationInitialValue()
	{
	//Intialize for Animation
		miupMove = Screen.height;
		midownMove = 0;
		mileftMove = 0 ;
		mirightMove = Screen.width;
		mbOnce = false;
		
	}
	
	/// <summary>
	/// Rates a level by the arrows used. Each level has a limit: at or under it gives 3 stars, one
	/// over gives 2, two over gives 1, and more gives 0. For example, level 10 has a limit of 4, so
	/// 5 arrows gives 2 stars and 7 gives 0. Levels outside 1 to 50 give 0.
	/// </summary>
	int LevelStarCount(int islevelno,int isArrowUsed)
	{
		int iStar = 0;

		switch (islevelno) 
		{
		case 1:	//Max Arrow UsedCount
			// Level 1 matches exact counts. 1, 2 or 3 arrows give 3, 2 or 1 stars, and any other
			// count, 0 included, gives 0.
			if(isArrowUsed == 1)
			{
				iStar = 3 ;
			}else if(isArrowUsed == 2)
			{
				iStar = 2 ;
			}else if(isArrowUsed == 3)
			{
				iStar = 1 ;
			}
			else{
				iStar = 0 ;
			}
			break;
		case 2:
			// Level 2 has a limit of 2, so up to 2 arrows gives 3 stars and 4 gives 1.
			if(isArrowUsed <= 2)
			{
				iStar = 3 ;
			}else if(isArrowUsed == 3)
			{
				iStar = 2 ;
			}else if(isArrowUsed == 4)
			{
				iStar = 1 ;
			}
			else{
				iStar = 0 ;
			}
			break;
		case 3:
			if(isArrowUsed <= 3)
			{
				iStar = 3 ;
			}else if(isArrowUsed == 4)
			{
				iStar = 2 ;
			}else if(isArrowUsed == 5)
			{
				iStar = 1 ;
			}
			else{
				iStar = 0 ;
			}
			break;
		case 4:
			if(isArrowUsed <= 2)
			{
				iStar = 3 ;
			}else if(isArrowUsed == 3)
			{
				iStar = 2 ;
			}else if(isArrowUsed == 4)
			{
				iStar = 1 ;
			}
			else{
				iStar = 0 ;
			}
			break;
		case 5:
			if(isArrowUsed <= 2)
			{
				iStar = 3 ;
			}else if(isArrowUsed == 3)
			{
				iStar = 2 ;
			}else if(isArrowUsed == 4)
			{
				iStar = 1 ;
			}
			else{
				iStar = 0 ;
			}
			break;
		case 6:
            // Level 6 has a limit of 1, the lowest in the table apart from level 1's exact match.
            if(isArrowUsed <= 1)
			{
				iStar = 3 ;
			}else if(isArrowUsed == 2)
			{
				iStar = 2 ;
			}else if(isArrowUsed == 3)
			{
				iStar = 1 ;
			}
			else{
				iStar = 0 ;
			}
			break;
		case 7:
			if(isArrowUsed <= 3)
			{
				iStar = 3 ;
			}else if(isArrowUsed == 4)
			{
				iStar = 2 ;
			}else if(isArrowUsed == 5)
			{
				iStar = 1 ;
			}
			else{
				iStar = 0 ;
			}
			break;
		case 8:
			if(isArrowUsed <= 2)
			{
				iStar = 3 ;
			}else if(isArrowUsed == 3)
			{
				iStar = 2 ;
			}else if(isArrowUsed == 4)
			{
				iStar = 1 ;
			}
			else{
				iStar = 0 ;
			}
			break;
		case 9:
			if(isArrowUsed <= 2)
			{
				iStar = 3 ;
			}else if(isArrowUsed == 3)
			{
				iStar = 2 ;
			}else if(isArrowUsed == 4)
			{
				iStar = 1 ;
			}
			else{
				iStar = 0 ;
			}
			break;
		case 10:
			// Level 10 has a limit of 4, the example worked above.
			if(isArrowUsed <= 4)
			{
				iStar = 3 ;
			}else if(isArrowUsed == 5)
			{
				iStar = 2 ;
			}else if(isArrowUsed == 6)
			{
				iStar = 1 ;
			}
			else{
				iStar = 0 ;
			}
			break;
		case 11:
			if(isArrowUsed <= 3)
			{
				iStar = 3 ;
			}else if(isArrowUsed == 4)
			{
				iStar = 2 ;
			}else if(isArrowUsed == 5)
			{
				iStar = 1 ;
			}
			else{
				iStar = 0 ;
			}
			break;
		case 12:
			if(isArrowUsed <= 2)
			{
				iStar = 3 ;
			}else if(isArrowUsed == 3)
			{
				iStar = 2 ;
			}else if(isArrowUsed == 4)
			{
				iStar = 1 ;
			}
			else{
				iStar = 0 ;
			}
			break;
		case 13:
			if(isArrowUsed <= 3)
			{
				iStar = 3 ;
			}else if(isArrowUsed == 4)
			{
				iStar = 2 ;
			}else if(isArrowUsed == 5)
			{
				iStar = 1 ;
			}
			else{
				iStar = 0 ;
			}
			break;
		case 14:
			// Level 14 has a limit of 5, the highest in the table, shared with levels 19, 24, 28,
			// 37, 46, 47 and 49.
			if(isArrowUsed <= 5)
			{
				iStar = 3 ;
			}else if(isArrowUsed == 6)
			{
				iStar = 2 ;
			}else if(isArrowUsed == 7)
			{
				iStar = 1 ;
			}
			else{
				iStar = 0 ;
			}
			break;
		case 15:
			if(isArrowUsed <= 3)
			{
				iStar = 3 ;
			}else if(isArrowUsed == 4)
			{
				iStar = 2 ;
			}else if(isArrowUsed == 5)
			{
				iStar = 1 ;
			}
			else{
				iStar = 0 ;
			}
			break;
		case 16:
			if(isArrowUsed <= 2)
			{
				iStar = 3 ;
			}else if(isArrowUsed == 3)
			{
				iStar = 2 ;
			}else if(isArrowUsed == 4)
			{
				iStar = 1 ;
			}
			else{
				iStar = 0 ;
			}
			break;
		case 17:
			if(isArrowUsed <= 3)
			{
				iStar = 3 ;
			}else if(isArrowUsed == 4)
			{
				iStar = 2 ;
			}else if(isArrowUsed == 5)
			{
				iStar = 1 ;
			}
			else{
				iStar = 0 ;
			}
			break;
		case 18:
			if(isArrowUsed <= 3)
			{
				iStar = 3 ;
			}else if(isArrowUsed == 4)
			{
				iStar = 2 ;
			}else if(isArrowUsed == 5)
			{
				iStar = 1 ;
			}
			else{
				iStar = 0 ;
			}
			break;
		case 19:
			if(isArrowUsed <= 5)
			{
				iStar = 3 ;
			}else if(isArrowUsed == 6)
			{
				iStar = 2 ;
			}else if(isArrowUsed == 7)
			{
				iStar = 1 ;
			}
			else{
				iStar = 0 ;
			}
			break;
		case 20:
			if(isArrowUsed <= 3)
			{
				iStar = 3 ;
			}else if(isArrowUsed == 4)
			{
				iStar = 2 ;
			}else if(isArrowUsed == 5)
			{
				iStar = 1 ;
			}
			else{
				iStar = 0 ;
			}
			break;
		case 21:
			if(isArrowUsed <= 2)
			{
				iStar = 3 ;
			}else if(isArrowUsed == 3)
			{
				iStar = 2 ;
			}else if(isArrowUsed == 4)
			{
				iStar = 1 ;
			}
			else{
				iStar = 0 ;
			}
			break;
		case 22:
			if(isArrowUsed <= 4)
			{
				iStar = 3 ;
			}else if(isArrowUsed == 5)
			{
				iStar = 2 ;
			}else if(isArrowUsed == 6)
			{
				iStar = 1 ;
			}
			else{
				iStar = 0 ;
			}
			break;
		case 23:
			if(isArrowUsed <= 3)
			{
				iStar = 3 ;
			}else if(isArrowUsed == 4)
			{
				iStar = 2 ;
			}else if(isArrowUsed == 5)
			{
				iStar = 1 ;
			}
			else{
				iStar = 0 ;
			}
			break;
		case 24:
			if(isArrowUsed <= 5)
			{
				iStar = 3 ;
			}else if(isArrowUsed == 6)
			{
				iStar = 2 ;
			}else if(isArrowUsed == 7)
			{
				iStar = 1 ;
			}
			else{
				iStar = 0 ;
			}
			break;
		case 25:
			if(isArrowUsed <= 4)
			{
				iStar = 3 ;
			}else if(isArrowUsed == 5)
			{
				iStar = 2 ;
			}else if(isArrowUsed == 6)
			{
				iStar = 1 ;
			}
			else{
				iStar = 0 ;
			}
			break;
		case 26:
			if(isArrowUsed <= 3)
			{
				iStar = 3 ;
			}else if(isArrowUsed == 4)
			{
				iStar = 2 ;
			}else if(isArrowUsed == 5)
			{
				iStar = 1 ;
			}
			else{
				iStar = 0 ;
			}
			break;
		case 27:
			if(isArrowUsed <= 4)
			{
				iStar = 3 ;
			}else if(isArrowUsed == 5)
			{
				iStar = 2 ;
			}else if(isArrowUsed == 6)
			{
				iStar = 1 ;
			}
			else{
				iStar = 0 ;
			}
			break;
		case 28:
			if(isArrowUsed <= 5)
			{
				iStar = 3 ;
			}else if(isArrowUsed == 6)
			{
				iStar = 2 ;
			}else if(isArrowUsed == 7)
			{
				iStar = 1 ;
			}
			else{
				iStar = 0 ;
			}
			break;
		case 29:
			if(isArrowUsed <= 2)
			{
				iStar = 3 ;
			}else if(isArrowUsed == 3)
			{
				iStar = 2 ;
			}else if(isArrowUsed == 4)
			{
				iStar = 1 ;
			}
			else{
				iStar = 0 ;
			}
			break;
		case 30:
			if(isArrowUsed <= 3)
			{
				iStar = 3 ;
			}else if(isArrowUsed == 4)
			{
				iStar = 2 ;
			}else if(isArrowUsed == 5)
			{
				iStar = 1 ;
			}
			else{
				iStar = 0 ;
			}
			break;
		case 31:
			if(isArrowUsed <= 4)
			{
				iStar = 3 ;
			}else if(isArrowUsed == 5)
			{
				iStar = 2 ;
			}else if(isArrowUsed == 6)
			{
				iStar = 1 ;
			}
			else{
				iStar = 0 ;
			}
			break;
		case 32:
			if(isArrowUsed <= 3)
			{
				iStar = 3 ;
			}else if(isArrowUsed == 4)
			{
				iStar = 2 ;
			}else if(isArrowUsed == 5)
			{
				iStar = 1 ;
			}
			else{
				iStar = 0 ;
			}
			break;
		case 33:
			if(isArrowUsed <= 4)
			{
				iStar = 3 ;
			}else if(isArrowUsed == 5)
			{
				iStar = 2 ;
			}else if(isArrowUsed == 6)
			{
				iStar = 1 ;
			}
			else{
				iStar = 0 ;
			}
			break;
		case 34:
			if(isArrowUsed <= 3)
			{
				iStar = 3 ;
			}else if(isArrowUsed == 4)
			{
				iStar = 2 ;
			}else if(isArrowUsed == 5)
			{
				iStar = 1 ;
			}
			else{
				iStar = 0 ;
			}
			break;
		case 35:
			if(isArrowUsed <= 4)
			{
				iStar = 3 ;
			}else if(isArrowUsed == 5)
			{
				iStar = 2 ;
			}else if(isArrowUsed == 6)
			{
				iStar = 1 ;
			}
			else{
				iStar = 0 ;
			}
			break;
		case 36:
			if(isArrowUsed <= 3)
			{
				iStar = 3 ;
			}else if(isArrowUsed == 4)
			{
				iStar = 2 ;
			}else if(isArrowUsed == 5)
			{
				iStar = 1 ;
			}
			else{
				iStar = 0 ;
			}
			break;
		case 37:
			if(isArrowUsed <= 5)
			{
				iStar = 3 ;
			}else if(isArrowUsed == 6)
			{
				iStar = 2 ;
			}else if(isArrowUsed == 7)
			{
				iStar = 1 ;
			}
			else{
				iStar = 0 ;
			}
			break;
		case 38:
			if(isArrowUsed <= 4)
			{
				iStar = 3 ;
			}else if(isArrowUsed == 5)
			{
				iStar = 2 ;
			}else if(isArrowUsed == 6)
			{
				iStar = 1 ;
			}
			else{
				iStar = 0 ;
			}
			break;
		case 39:
			if(isArrowUsed <= 4)
			{
				iStar = 3 ;
			}else if(isArrowUsed == 5)
			{
				iStar = 2 ;
			}else if(isArrowUsed == 6)
			{
				iStar = 1 ;
			}
			else{
				iStar = 0 ;
			}
			break;
		case 40:
			if(isArrowUsed <= 3)
			{
				iStar = 3 ;
			}else if(isArrowUsed == 4)
			{
				iStar = 2 ;
			}else if(isArrowUsed == 5)
			{
				iStar = 1 ;
			}
			else{
				iStar = 0 ;
			}
			break;
		case 41:
			if(isArrowUsed <= 4)
			{
				iStar = 3 ;
			}else if(isArrowUsed == 5)
			{
				iStar = 2 ;
			}else if(isArrowUsed == 6)
			{
				iStar = 1 ;
			}
			else{
				iStar = 0 ;
			}
			break;
		case 42:
			if(isArrowUsed <= 3)
			{
				iStar = 3 ;
			}else if(isArrowUsed == 4)
			{
				iStar = 2 ;
			}else if(isArrowUsed == 5)
			{
				iStar = 1 ;
			}
			else{
				iStar = 0 ;
			}
			break;
		case 43:
			if(isArrowUsed <= 4)
			{
				iStar = 3 ;
			}else if(isArrowUsed == 5)
			{
				iStar = 2 ;
			}else if(isArrowUsed == 6)
			{
				iStar = 1 ;
			}
			else{
				iStar = 0 ;
			}
			break;
		case 44:
			if(isArrowUsed <= 4)
			{
				iStar = 3 ;
			}else if(isArrowUsed == 5)
			{
				iStar = 2 ;
			}else if(isArrowUsed == 6)
			{
				iStar = 1 ;
			}
			else{
				iStar = 0 ;
			}
			break;
		case 45:
			if(isArrowUsed <= 3)
			{
				iStar = 3 ;
			}else if(isArrowUsed == 4)
			{
				iStar = 2 ;
			}else if(isArrowUsed == 5)
			{
				iStar = 1 ;
			}
			else{
				iStar = 0 ;
			}
			break;
		case 46:
			if(isArrowUsed <= 5)
			{
				iStar = 3 ;
			}else if(isArrowUsed == 6)
			{
				iStar = 2 ;
			}else if(isArrowUsed == 7)
			{
				iStar = 1 ;
			}
			else{
				iStar = 0 ;
			}
			break;
		case 47:
			if(isArrowUsed <= 5)
			{
				iStar = 3 ;
			}else if(isArrowUsed == 6)
			{
				iStar = 2 ;
			}else if(isArrowUsed == 7)
			{
				iStar = 1 ;
			}
			else{
				iStar = 0 ;
			}
			break;
		case 48:
			if(isArrowUsed <= 4)
			{
				iStar = 3 ;
			}else if(isArrowUsed == 5)
			{
				iStar = 2 ;
			}else if(isArrowUsed == 6)
			{
				iStar = 1 ;
			}
			else{
				iStar = 0 ;
			}
			break;
		case 49:
			if(isArrowUsed <= 5)
			{
				iStar = 3 ;
			}else if(isArrowUsed == 6)
			{
				iStar = 2 ;
			}else if(isArrowUsed == 7)
			{
				iStar = 1 ;
			}
			else{
				iStar = 0 ;
			}
			break;
		case 50:
			// Level 50, the last case, has a limit of 4, so 4 or fewer arrows gives 3 stars and 6
			// gives 1.
			if(isArrowUsed <= 4)
			{
				iStar = 3 ;
			}else if(isArrowUsed == 5)
			{
				iStar = 2 ;
			}else if(isArrowUsed == 6)
			{
				iStar = 1 ;
			}
			else{
				iStar = 0 ;
			}
			break;
			
		}
		// iStar stays 0 when no case matches.
		return iStar;
	}

}
