/*
 * Draws the level-select screen with Unity's immediate-mode GUI: a grid of 50 numbered level
 * buttons, 5 per row over 10 rows, paged 4 rows at a time by up and down buttons, with lock art
 * and up to three stars per level taken from DataHandler. MainSceneManager activates this object
 * and must call OnLoadlevel before OnGUI draws, since that loads the textures, screen size and
 * background. OnGUI changes mipageCount and raises a movement flag; LateUpdate then eases
 * mfButtonsSiftValue toward that page's row offset, which OnGUI reads to place the rows. Picking a
 * level hands control to the GameManager object, and the menu button or Escape returns to
 * MainSceneManager.
 */
using UnityEngine;
public class LevelManager : MonoBehaviour {
	/// <summary>
	/// Screen size in pixels, set by OnLoadlevel; layout values are given for a 1024 by 768 screen
	/// and scaled by mfScreenwidth/1024 and mfScreenheight/768, so x 800 on a 2048-wide screen
	/// lands at 1600.
	/// </summary>
	float 					mfScreenwidth;
	float 					mfScreenheight;
	
	int						miStar;

	
	//GUISTyle
	public	GUIStyle		_levelSelectionbtnStyle;
	public	GUIStyle		_menuButtonStyle;
	public	GUIStyle		_strip1Style;
	public	GUIStyle		_strip2Style;

	//GameObject
	public GameObject 		_GameManager;
	GameObject 				mlevelSceneBG;

	//Textures
	Texture					mlevelSelectionbtnTexture;
	Texture					mLocklevelSelectionbtnTexture;
	Texture					mmenuButtonTexture;
	Texture					strip1;
	Texture					strip2;

	public	Texture			_DownTexture;
	public	Texture			_UpTexture;
	public	Texture			_tStar;
	public	Texture			_tStarbase;

	//Interger Declaration
	public int				_levelScore;

	public GameObject 		_SoundManager;
	public GameObject 		_MainSceneManger;
	//Vertical scroll button movement
	float					mfButtonsSiftValue;
	bool					mbButtonUpMovement;
	bool					mbButtonDownMovement;

	/// <summary>
	/// Running level number within one OnGUI pass; it is incremented before each button, so the
	/// first button is 1.
	/// </summary>
	int						micount;
	/// <summary>
	/// Current page, kept between 0 and 2 by the up and down buttons; page 2 puts rows 8 and 9 at
	/// the top.
	/// </summary>
	int						mipageCount;

	//GuiStyle for Up,Down button
	public GUIStyle			_sDown;
	public GUIStyle			_sUp;

	//Texture2D for Up,Down button
	public Texture2D		_sDownEnable;
	public Texture2D		_sUpEnable;

	public Texture2D		_sDownDisable;
	public Texture2D		_sUpDisable;

	/// <summary>
	/// Touch count sampled each OnGUI pass; every button here acts only when it is exactly 1.
	/// </summary>
	int 					TouchCountValue;
	// Use this for initialization
	void Start () {
		mfButtonsSiftValue		= 0;
		mipageCount = 0;

		mbButtonUpMovement		= false;
		mbButtonDownMovement	= false;
	}

	void LateUpdate()
	{
		if(mbButtonUpMovement)
		{
			// MoveTowards returns the target exactly once it is within one step, so the equality
			// test ends the movement; at 15 rows per second a 4-row page change takes about 0.27
			// s.
			mfButtonsSiftValue	= Mathf.MoveTowards(mfButtonsSiftValue,  -4*mipageCount, 15 * Time.smoothDeltaTime);
			if(mfButtonsSiftValue == -4*mipageCount)
			{
				mbButtonUpMovement = false;
			}
		}

		if(mbButtonDownMovement)
		{
			mfButtonsSiftValue	= Mathf.MoveTowards(mfButtonsSiftValue,  -4*mipageCount, 15 * Time.deltaTime);
			if(mfButtonsSiftValue == -4*mipageCount)
			{
				mbButtonDownMovement = false;
			}
		}
	}

	void OnGUI () {
		TouchCountValue = Input.touchCount;
		// Up art is greyed on page 0 and down art on page 2, the same bounds the click handlers
		// enforce.
		if(mipageCount == 0)
		{_sUp.normal.background				=_sUpDisable;}else{_sUp.normal.background					=_sUpEnable;}
		if(mipageCount == 2)
		{_sDown.normal.background			=_sDownDisable;}else{_sDown.normal.background				=_sDownEnable;}
		
		// The label draws the arrow art; the invisible button shares its top-left corner but is 40
		// reference pixels wider and taller, so the tap area reaches right and below the art.
		GUI.Label(new Rect(800*mfScreenwidth/1024, 230*mfScreenheight/768, _UpTexture.width * (mfScreenwidth/1024), _UpTexture.height * (mfScreenheight/768)), string.Empty,_sUp);        
		if (GUI.Button(new Rect(800*mfScreenwidth/1024, 230*mfScreenheight/768, (_UpTexture.width+40) * (mfScreenwidth/1024), (_UpTexture.height+40) * (mfScreenheight/768)), string.Empty,GUIStyle.none)&& TouchCountValue == 1) {
			Debug.Log("PageCount");
			// The click only changes the page and raises the flag; LateUpdate performs the scroll
			// over later frames.
			if(mipageCount > 0)
			{
			mbButtonUpMovement		= true;
			mipageCount--;
			}
		}
		
		
		GUI.Label(new Rect(800*mfScreenwidth/1024, 585*mfScreenheight/768, _DownTexture.width * (mfScreenwidth/1024), _DownTexture.height * (mfScreenheight/768)), string.Empty,_sDown);        
		if (GUI.Button(new Rect(800*mfScreenwidth/1024, 585*mfScreenheight/768, (_DownTexture.width+40) * (mfScreenwidth/1024), (_DownTexture.height+40) * (mfScreenheight/768)), string.Empty,GUIStyle.none)&& TouchCountValue == 1) {
			Debug.Log("PageCount");
			if(mipageCount <2)
			{
			mbButtonDownMovement	= true;
			mipageCount++;
			}
		}


		if (GUI.Button(new Rect(800*mfScreenwidth/1024, 50*mfScreenheight/768, mmenuButtonTexture.width * mfScreenwidth/1024, mmenuButtonTexture.height * mfScreenheight/768), string.Empty,_menuButtonStyle)&& TouchCountValue == 1) {
			Debug.Log("LoadMainMenu");
			
			AudioClip spclip =  Resources.Load ("Sounds/click2")as AudioClip;	
			Camera.main.GetComponent<AudioSource>().clip = spclip;
			Camera.main.GetComponent<AudioSource>().Play();
			LoadMainMenu();
		}
		
		GUI.DrawTexture(new Rect(120 *(mfScreenwidth/1024), 195 *(mfScreenheight/768), strip1.width*(mfScreenwidth/1024),strip1.height*(mfScreenheight/768)), strip1);
		GUI.DrawTexture(new Rect(120 *(mfScreenwidth/1024), 640 *(mfScreenheight/768), strip2.width*(mfScreenwidth/1024),strip2.height*(mfScreenheight/768)), strip2);


		// Content outside the group is clipped; its height of Screen.height/1.8 fits about 3.9
		// rows of Screen.height/7, so roughly four rows show per page.
		GUI.BeginGroup(new Rect(210*mfScreenwidth/1024, 230*mfScreenheight/768, (mfScreenwidth/1.2f), mfScreenheight/1.8f));

		//10 rows
		for(int x = 0; x < 10; x++)
		{	
			//5 levels per row
			for (int y = 0; y < 5; y++) {

				micount++;
				// Level n shows as unlocked when n-1 is at most DataHandler.GetUnLockLevel(); if
				// that returns 0, level 1 passes (0 <= 0) and level 2 fails (1 <= 0).
				if(micount-1 <= DataHandler.GetUnLockLevel()){
				_levelSelectionbtnStyle.normal.background						=mlevelSelectionbtnTexture as Texture2D;}
				else{
					_levelSelectionbtnStyle.normal.background					=mLocklevelSelectionbtnTexture as Texture2D;
				}


			    // Columns are a ninth of the screen width apart and rows a seventh of its height,
			    // shifted by mfButtonsSiftValue; on page 1, row 4 sits at the group's top.
			    if(GUI.Button(new Rect((mfScreenwidth/9)*y, (mfScreenheight/7)*(x+mfButtonsSiftValue), 98 *(mfScreenwidth/1024), 93 * (mfScreenheight/768)), ""+micount, _levelSelectionbtnStyle) && TouchCountValue == 1)	
				{
					#region debug
					Debug.Log("LoadGamePlayScene");
					// Locked levels are still drawn as buttons, so the unlock test is repeated to
					// ignore taps on them.
					if(micount-1 <= DataHandler.GetUnLockLevel()){

					LoadedScreens.LoadingScreenName			= "LoadGamePlayScene";
					ExternalInterfaceHandler.Instance.ExternalBackGroundAds = eEXTERNAL_BackGround_FullAds.Deactivate; 
					ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.Show_Banner_Bottom_Ads, string.Empty , null);
					
					// The level number is passed before LoadGamePlayScene, because that method
					// calls XMLHandlerScript.OnStart, which reads it.
					_GameManager.GetComponent<XMLHandlerScript>()._gameLevel = micount;
					LoadGamePlayScene();
					AudioClip sclip =  Resources.Load ("Sounds/background")as AudioClip;	
					_SoundManager.GetComponent<AudioSource>().clip = sclip;
					_SoundManager.GetComponent<AudioSource>().Play();
					}
					#endregion debug
				}

				// The star base is drawn under every button; GetLevelStar values 3, 2 or 1 fill
				// slots at 0.05, 0.3 and 0.55 of a column, and any other value draws no stars.
				GUI.DrawTexture(new Rect((mfScreenwidth/9)*(y+0.1F), (mfScreenheight/7)*(x+0.6F+mfButtonsSiftValue), (_tStarbase.width/2.8F)* (mfScreenwidth/1024),(_tStarbase.height/2.5F)* (mfScreenheight/768)), _tStarbase);
				miStar	= DataHandler.GetLevelStar(micount);
				if(miStar == 3){
				GUI.DrawTexture(new Rect((mfScreenwidth/9)*(y+0.05F), (mfScreenheight/7)*(x+0.55F+mfButtonsSiftValue), (_tStar.width/2.8F)* (mfScreenwidth/1024),(_tStar.height/2.5F)* (mfScreenheight/768)), _tStar);
				GUI.DrawTexture(new Rect((mfScreenwidth/9)*(y+0.3F), (mfScreenheight/7)*(x+0.55F+mfButtonsSiftValue), (_tStar.width/2.8F)* (mfScreenwidth/1024),(_tStar.height/2.5F)* (mfScreenheight/768)), _tStar);
				GUI.DrawTexture(new Rect((mfScreenwidth/9)*(y+0.55F), (mfScreenheight/7)*(x+0.55F+mfButtonsSiftValue), (_tStar.width/2.8F)* (mfScreenwidth/1024),(_tStar.height/2.5F)* (mfScreenheight/768)), _tStar);
				}
				else{if(miStar == 2)
					{
							GUI.DrawTexture(new Rect((mfScreenwidth/9)*(y+0.05F), (mfScreenheight/7)*(x+0.55F+mfButtonsSiftValue), (_tStar.width/2.8F)* (mfScreenwidth/1024),(_tStar.height/2.5F)* (mfScreenheight/768)), _tStar);
				GUI.DrawTexture(new Rect((mfScreenwidth/9)*(y+0.3F), (mfScreenheight/7)*(x+0.55F+mfButtonsSiftValue), (_tStar.width/2.8F)* (mfScreenwidth/1024),(_tStar.height/2.5F)* (mfScreenheight/768)), _tStar);
					}
				else{
					if(miStar == 1)
					{
				GUI.DrawTexture(new Rect((mfScreenwidth/9)*(y+0.05F), (mfScreenheight/7)*(x+0.55F+mfButtonsSiftValue), (_tStar.width/2.8F)* (mfScreenwidth/1024),(_tStar.height/2.5F)* (mfScreenheight/768)), _tStar);
					}
					}
			}
			}
		}
		// OnGUI runs once per GUI event, so the counter is reset for the next pass to number the
		// buttons from 1 again.
		micount = 0;
		GUI.EndGroup();
	}

	/// <summary>
	/// Removes this screen's background, activates GameManager and resets ObjectCount to 10 arrows
	/// with zeroed scores before XMLHandlerScript.OnStart runs. Deactivating this object stops its
	/// OnGUI and Update, and Arrow input is permitted last.
	/// </summary>
	void LoadGamePlayScene(){

		if(mlevelSceneBG)
			Destroy(mlevelSceneBG);
				
		_GameManager.SetActive(true);
		_GameManager.GetComponent<ObjectCount>()._manCount =0;
		_GameManager.GetComponent<ObjectCount>()._arrowCount =10;
		_GameManager.GetComponent<ObjectCount>()._ScoreCount =0;
		
		_GameManager.GetComponent<ObjectCount>()._levelScore =0;
		
		_GameManager.GetComponent<ObjectCount>()._initialScore = 0;
		_GameManager.GetComponent<ObjectCount>()._scoreTimer = 0;
		//scorepopup
		_GameManager.GetComponent<ObjectCount>()._manLifeloss = false;
		
		_GameManager.GetComponent<XMLHandlerScript>().OnStart();
		
		this.gameObject.SetActive(false);
		_GameManager.GetComponent<Arrow>()._mouseClickPermission = true;
	}
	/// <summary>
	/// Called by MainSceneManager after activating this object; loads everything OnGUI draws and
	/// resets paging so the screen opens on page 0.
	/// </summary>
	public void OnLoadlevel()
	{

		mfScreenwidth					= Screen.width;
		mfScreenheight					= Screen.height;

		// Orthographic size is half the view height in world units: 768 pixels gives 3.84, a view
		// 7.68 units tall, matching the background's y scale set below.
		Camera.main.orthographicSize	= Screen.height/200f;
		mfButtonsSiftValue		= 0;
		mipageCount = 0;
		mbButtonUpMovement		= false;
		mbButtonDownMovement	= false;

		mlevelSelectionbtnTexture		= Resources.Load ("Unlock")	as Texture ;
		mLocklevelSelectionbtnTexture	= Resources.Load ("lock")	as Texture ;
		
		// The font scales with height: 32 at 768 pixels, 64 at 1536.
		_levelSelectionbtnStyle.fontSize	= (int)(32 * mfScreenheight/768);
		GameObject lScreengameObject	= Resources.Load ("Prefab/levelSceneBG")	as GameObject ;
		
		strip1							= Resources.Load ("strip1")	as Texture ;
		strip2							= Resources.Load ("strip2")	as Texture ;

		mmenuButtonTexture				= Resources.Load ("Arts/menuDown")				as Texture ;
		

		mlevelSceneBG					= Instantiate (lScreengameObject, new Vector3(0,0,0.1f),lScreengameObject.transform.rotation)as GameObject;
		// This reduces to Screen.width/100 by Screen.height/100, e.g. 10.24 by 7.68 at 1024 by
		// 768.
		mlevelSceneBG.transform.localScale = new Vector3(1024/100f *(mfScreenwidth/1024), 768/100f*(mfScreenheight/768),1);
		
	}
	/// <summary>
	/// Destroys every scene GameObject whose name is not in the list, so a kept object that is
	/// renamed would be destroyed as well. MainSceneManager then rebuilds the menu, this object is
	/// deactivated, menu music starts, and paging state is reset.
	/// </summary>
	void LoadMainMenu(){
		
		GameObject[] sceneObjects = FindObjectsOfType( typeof( GameObject ) ) as GameObject[];
		for(int i = 0; i < sceneObjects.Length; i++ ){
			if(sceneObjects[i].name != "Directional light" && sceneObjects[i].name != "Main Camera" && sceneObjects[i].name != "GameManager" && sceneObjects[i].name != "SoundManger" && sceneObjects[i].name != "LevelManager" && sceneObjects[i].name != "LifeLost")
			{
				Destroy(sceneObjects[i]);
			}
		}
		_MainSceneManger.GetComponent<MainSceneManager>().LoadMainScene();
		_MainSceneManger.SetActive(true);
		this.gameObject.SetActive(false);
		AudioClip sclip =  Resources.Load ("Sounds/MainMenuSound")as AudioClip;	
		_SoundManager.GetComponent<AudioSource>().clip = sclip;
		_SoundManager.GetComponent<AudioSource>().Play();
		mfButtonsSiftValue		= 0;
		mipageCount = 0;
		mbButtonUpMovement		= false;
		mbButtonDownMovement	= false;

		
	}


	  #region EscapeKey
	/// <summary>
	/// Escape acts only while the shared screen name is LoadLevelScene, the value MainSceneManager
	/// sets when Play is pressed.
	/// </summary>
	void Update(){
		if (Input.GetKeyUp(KeyCode.Escape))
		{
			Debug.Log(LoadedScreens.LoadingScreenName);
			switch (LoadedScreens.LoadingScreenName) 
			{
			case "LoadLevelScene":
				AudioClip sclip =  Resources.Load ("Sounds/click2")as AudioClip;	
				Camera.main.GetComponent<AudioSource>().clip	= sclip;
				Camera.main.GetComponent<AudioSource>().Play();
				LoadMainMenu();
				break;
			}
		}
	}
	#endregion EscapeKey
}
