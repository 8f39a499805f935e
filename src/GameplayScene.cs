/*
 * Sets up the play area for a numbered level. It loads one background texture from Resources, puts
 * it on the given background object's material, and moves the given bow to a spot chosen for that
 * level. Each spot is a pixel position on a 1024×768 reference screen. That position is scaled to
 * the real screen size and turned into a world position by the main camera at depth 10. The
 * component keeps no state between calls, so calling GamePlayBg again simply overwrites the
 * texture and the position.
 */
using UnityEngine;

public class GameplayScene : MonoBehaviour {

	/// <summary>
	/// Left empty: nothing is prepared at startup, and all work happens when another script calls
	/// GamePlayBg with the objects to change.
	/// </summary>
	void Start () {
	}

	/// <summary>
	/// Needs bg to have a renderer and a camera tagged MainCamera to exist, since both are used
	/// without checks. Only levels 1 to 50 are handled; any other number matches no case, so the
	/// texture and the bow position stay as they were.
	/// </summary>
	public void GamePlayBg (GameObject bg, GameObject bow, int levelNo) {
		float scaleX;
		float scaleY;
		// These are the ratios of the real screen to the 1024×768 layout the positions are written
		// for. X and Y scale separately. On a 2048×1536 screen both are 2, and the level 1 point
		// (650, 200) becomes (1300, 400). On 1280×720 they are 1.25 and 0.9375, and that point
		// becomes (812.5, 187.5). Either way the bow stays at the same fraction of the screen
		// width and height.
		scaleX = Screen.width / 1024f;
		scaleY = Screen.height / 768f;
		// Camera.main is looked up on each call, and the bow's world position depends on this
		// camera's current position and projection.
		Camera cam = Camera.main;
		Texture level;
		// Each case repeats the same three steps with its own texture path and reference-screen
		// point. A new level needs its own case, because there is no default branch.
		switch(levelNo) {
		case 1 :
			// Resources.Load takes a path under a Resources folder, without the file extension. If
			// the asset is missing or is not a texture, the as cast yields null and the material
			// gets no main texture instead of throwing.
			level = Resources.Load("Arts/PlayArea/color_themes3") as Texture;
			// Assigning through renderer.material gives this renderer its own material instance,
			// so other objects sharing the original material keep their texture.
			bg.renderer.material.mainTexture = level;
			// ScreenToWorldPoint reads x and y as pixels from the bottom-left corner and z as the
			// distance in front of the camera in world units, so the bow sits on a plane 10 units
			// from the camera. Here y 200 is about a quarter of the way up the screen.
			bow.transform.position = cam.ScreenToWorldPoint(new Vector3(650 * scaleX,200 * scaleY,10));
			break;
		case 2 :
			level = Resources.Load("Arts/PlayArea/color_themes2") as Texture;
			bg.renderer.material.mainTexture = level;
			bow.transform.position = cam.ScreenToWorldPoint(new Vector3(550 * scaleX,250 * scaleY,10));
			break;
		case 3 :
			level = Resources.Load("Arts/PlayArea/color_themes4") as Texture;
			bg.renderer.material.mainTexture = level;
			bow.transform.position = cam.ScreenToWorldPoint(new Vector3(500 * scaleX,350 * scaleY,10));
			break;
		case 4 :
			// Levels 4 and 5 are the only ones using backgroundBG1; every other level uses one of
			// color_themes2, color_themes3 or color_themes4.
			level = Resources.Load("Arts/PlayArea/backgroundBG1") as Texture;
			bg.renderer.material.mainTexture = level;
			// The point 512, 384 is exactly half of 1024 by 768, so on level 4 the bow lands at
			// the screen centre at any resolution.
			bow.transform.position = cam.ScreenToWorldPoint(new Vector3(512 * scaleX,384 * scaleY,10));
			break;
		case 5 :
			level = Resources.Load("Arts/PlayArea/backgroundBG1") as Texture;
			bg.renderer.material.mainTexture = level;
			bow.transform.position = cam.ScreenToWorldPoint(new Vector3(510 * scaleX,330 * scaleY,10));
			break;
		case 6 :
			level = Resources.Load("Arts/PlayArea/color_themes3") as Texture;
			bg.renderer.material.mainTexture = level;
			// An x of 900 out of 1024 puts the bow near the right edge, at about 88% of the width
			// on any screen.
			bow.transform.position = cam.ScreenToWorldPoint(new Vector3(900 * scaleX,300 * scaleY,10));
			break;
		case 7 :
			level = Resources.Load("Arts/PlayArea/color_themes2") as Texture;
			bg.renderer.material.mainTexture = level;
			bow.transform.position = cam.ScreenToWorldPoint(new Vector3(750 * scaleX,300 * scaleY,10));
			break;
		case 8 :
			level = Resources.Load("Arts/PlayArea/color_themes4") as Texture;
			bg.renderer.material.mainTexture = level;
			bow.transform.position = cam.ScreenToWorldPoint(new Vector3(550 * scaleX,200 * scaleY,10));
			break;
		case 9 :
			level = Resources.Load("Arts/PlayArea/color_themes2") as Texture;
			bg.renderer.material.mainTexture = level;
			bow.transform.position = cam.ScreenToWorldPoint(new Vector3(100 * scaleX,300 * scaleY,10));
			break;
		case 10 :
			level = Resources.Load("Arts/PlayArea/color_themes3") as Texture;
			bg.renderer.material.mainTexture = level;
			bow.transform.position = cam.ScreenToWorldPoint(new Vector3(500 * scaleX,500 * scaleY,10));
			break;
		case 11 :
			level = Resources.Load("Arts/PlayArea/color_themes4") as Texture;
			bg.renderer.material.mainTexture = level;
			bow.transform.position = cam.ScreenToWorldPoint(new Vector3(300 * scaleX,400 * scaleY,10));
			break;
		case 12 :
			level = Resources.Load("Arts/PlayArea/color_themes2") as Texture;
			bg.renderer.material.mainTexture = level;
			bow.transform.position = cam.ScreenToWorldPoint(new Vector3(534 * scaleX,330 * scaleY,10));
			break;
		case 13 :
			level = Resources.Load("Arts/PlayArea/color_themes3") as Texture;
			bg.renderer.material.mainTexture = level;
			bow.transform.position = cam.ScreenToWorldPoint(new Vector3(350 * scaleX,350 * scaleY,10));
			break;
		case 14 :
			level = Resources.Load("Arts/PlayArea/color_themes4") as Texture;
			bg.renderer.material.mainTexture = level;
			bow.transform.position = cam.ScreenToWorldPoint(new Vector3(500 * scaleX,420 * scaleY,10));
			break;
		case 15 :
			level = Resources.Load("Arts/PlayArea/color_themes2") as Texture;
			bg.renderer.material.mainTexture = level;
			bow.transform.position = cam.ScreenToWorldPoint(new Vector3(590 * scaleX,350 * scaleY,10));
			break;
		case 16 :
			level = Resources.Load("Arts/PlayArea/color_themes3") as Texture;
			bg.renderer.material.mainTexture = level;
			bow.transform.position = cam.ScreenToWorldPoint(new Vector3(180 * scaleX,330 * scaleY,10));
			break;
		case 17 :
			level = Resources.Load("Arts/PlayArea/color_themes4") as Texture;
			bg.renderer.material.mainTexture = level;
			bow.transform.position = cam.ScreenToWorldPoint(new Vector3(150 * scaleX,320 * scaleY,10));
			break;
		case 18 :
			level = Resources.Load("Arts/PlayArea/color_themes2") as Texture;
			bg.renderer.material.mainTexture = level;
			bow.transform.position = cam.ScreenToWorldPoint(new Vector3(450 * scaleX,400 * scaleY,10));
			break;
		case 19 :
			level = Resources.Load("Arts/PlayArea/color_themes3") as Texture;
			bg.renderer.material.mainTexture = level;
			bow.transform.position = cam.ScreenToWorldPoint(new Vector3(560 * scaleX,450 * scaleY,10));
			break;
		case 20 :
			level = Resources.Load("Arts/PlayArea/color_themes4") as Texture;
			bg.renderer.material.mainTexture = level;
			bow.transform.position = cam.ScreenToWorldPoint(new Vector3(860 * scaleX,430 * scaleY,10));
			break;
		case 21 :
			level = Resources.Load("Arts/PlayArea/color_themes3") as Texture;
			bg.renderer.material.mainTexture = level;
			bow.transform.position = cam.ScreenToWorldPoint(new Vector3(450 * scaleX,350 * scaleY,10));
			break;
		case 22 :
			level = Resources.Load("Arts/PlayArea/color_themes2") as Texture;
			bg.renderer.material.mainTexture = level;
			bow.transform.position = cam.ScreenToWorldPoint(new Vector3(350 * scaleX,350 * scaleY,10));
			break;
		case 23 :
			level = Resources.Load("Arts/PlayArea/color_themes4") as Texture;
			bg.renderer.material.mainTexture = level;
			bow.transform.position = cam.ScreenToWorldPoint(new Vector3(250 * scaleX,250 * scaleY,10));
			break;
		case 24 :
			level = Resources.Load("Arts/PlayArea/color_themes2") as Texture;
			bg.renderer.material.mainTexture = level;
			bow.transform.position = cam.ScreenToWorldPoint(new Vector3(550 * scaleX,350 * scaleY,10));
			break;
		case 25 :
			level = Resources.Load("Arts/PlayArea/color_themes3") as Texture;
			bg.renderer.material.mainTexture = level;
			bow.transform.position = cam.ScreenToWorldPoint(new Vector3(500 * scaleX,250 * scaleY,10));
			break;
		case 26 :
			level = Resources.Load("Arts/PlayArea/color_themes4") as Texture;
			bg.renderer.material.mainTexture = level;
			bow.transform.position = cam.ScreenToWorldPoint(new Vector3(80 * scaleX,200 * scaleY,10));
			break;
		case 27 :
			level = Resources.Load("Arts/PlayArea/color_themes2") as Texture;
			bg.renderer.material.mainTexture = level;
			bow.transform.position = cam.ScreenToWorldPoint(new Vector3(630 * scaleX,250 * scaleY,10));
			break;
		case 28 :
			level = Resources.Load("Arts/PlayArea/color_themes3") as Texture;
			bg.renderer.material.mainTexture = level;
			bow.transform.position = cam.ScreenToWorldPoint(new Vector3(560 * scaleX,350 * scaleY,10));
			break;
		case 29 :
			level = Resources.Load("Arts/PlayArea/color_themes4") as Texture;
			bg.renderer.material.mainTexture = level;
			bow.transform.position = cam.ScreenToWorldPoint(new Vector3(100 * scaleX,200 * scaleY,10));
			break;
		case 30 :
			level = Resources.Load("Arts/PlayArea/color_themes2") as Texture;
			bg.renderer.material.mainTexture = level;
			// Level 30 uses x 50, close to the left edge, at about 5% of the screen width.
			bow.transform.position = cam.ScreenToWorldPoint(new Vector3(50 * scaleX,300 * scaleY,10));
			break;
		case 31 :
			level = Resources.Load("Arts/PlayArea/color_themes3") as Texture;
			bg.renderer.material.mainTexture = level;
			bow.transform.position = cam.ScreenToWorldPoint(new Vector3(830 * scaleX,300 * scaleY,10));
			break;
		case 32 :
			level = Resources.Load("Arts/PlayArea/color_themes4") as Texture;
			bg.renderer.material.mainTexture = level;
			bow.transform.position = cam.ScreenToWorldPoint(new Vector3(800 * scaleX,550 * scaleY,10));
			break;
		case 33 :
			level = Resources.Load("Arts/PlayArea/color_themes2") as Texture;
			bg.renderer.material.mainTexture = level;
			bow.transform.position = cam.ScreenToWorldPoint(new Vector3(500 * scaleX,400 * scaleY,10));
			break;
		case 34 :
			level = Resources.Load("Arts/PlayArea/color_themes3") as Texture;
			bg.renderer.material.mainTexture = level;
			bow.transform.position = cam.ScreenToWorldPoint(new Vector3(800 * scaleX,300 * scaleY,10));
			break;
		case 35 :
			level = Resources.Load("Arts/PlayArea/color_themes4") as Texture;
			bg.renderer.material.mainTexture = level;
			bow.transform.position = cam.ScreenToWorldPoint(new Vector3(850 * scaleX,200 * scaleY,10));
			break;
		case 36 :
			level = Resources.Load("Arts/PlayArea/color_themes2") as Texture;
			bg.renderer.material.mainTexture = level;
			bow.transform.position = cam.ScreenToWorldPoint(new Vector3(500 * scaleX,400 * scaleY,10));
			break;
		case 37 :
			level = Resources.Load("Arts/PlayArea/color_themes3") as Texture;
			bg.renderer.material.mainTexture = level;
			bow.transform.position = cam.ScreenToWorldPoint(new Vector3(730 * scaleX,450 * scaleY,10));
			break;
		case 38 :
			level = Resources.Load("Arts/PlayArea/color_themes4") as Texture;
			bg.renderer.material.mainTexture = level;
			bow.transform.position = cam.ScreenToWorldPoint(new Vector3(550 * scaleX,350 * scaleY,10));
			break;
		case 39 :
			level = Resources.Load("Arts/PlayArea/color_themes2") as Texture;
			bg.renderer.material.mainTexture = level;
			bow.transform.position = cam.ScreenToWorldPoint(new Vector3(900 * scaleX,320 * scaleY,10));
			break;
		case 40 :
			level = Resources.Load("Arts/PlayArea/color_themes3") as Texture;
			bg.renderer.material.mainTexture = level;
			bow.transform.position = cam.ScreenToWorldPoint(new Vector3(50 * scaleX,250 * scaleY,10));
			break;
		case 41 :
			level = Resources.Load("Arts/PlayArea/color_themes4") as Texture;
			bg.renderer.material.mainTexture = level;
			bow.transform.position = cam.ScreenToWorldPoint(new Vector3(550 * scaleX,400 * scaleY,10));
			break;
		case 42 :
			level = Resources.Load("Arts/PlayArea/color_themes2") as Texture;
			bg.renderer.material.mainTexture = level;
			bow.transform.position = cam.ScreenToWorldPoint(new Vector3(900 * scaleX,460 * scaleY,10));
			break;
		case 43 :
			level = Resources.Load("Arts/PlayArea/color_themes3") as Texture;
			bg.renderer.material.mainTexture = level;
			bow.transform.position = cam.ScreenToWorldPoint(new Vector3(450 * scaleX,350 * scaleY,10));
			break;
		case 44 :
			level = Resources.Load("Arts/PlayArea/color_themes4") as Texture;
			bg.renderer.material.mainTexture = level;
			bow.transform.position = cam.ScreenToWorldPoint(new Vector3(150 * scaleX,250 * scaleY,10));
			break;
		case 45 :
			level = Resources.Load("Arts/PlayArea/color_themes2") as Texture;
			bg.renderer.material.mainTexture = level;
			bow.transform.position = cam.ScreenToWorldPoint(new Vector3(600 * scaleX,450 * scaleY,10));
			break;
		case 46 :
			level = Resources.Load("Arts/PlayArea/color_themes3") as Texture;
			bg.renderer.material.mainTexture = level;
			bow.transform.position = cam.ScreenToWorldPoint(new Vector3(550 * scaleX,250 * scaleY,10));
			break;
		case 47 :
			level = Resources.Load("Arts/PlayArea/color_themes4") as Texture;
			bg.renderer.material.mainTexture = level;
			// A y of 565 is the highest bow position of all levels, about 74% of the way up the
			// screen.
			bow.transform.position = cam.ScreenToWorldPoint(new Vector3(500 * scaleX,565 * scaleY,10));
			break;
		case 48 :
			level = Resources.Load("Arts/PlayArea/color_themes3") as Texture;
			bg.renderer.material.mainTexture = level;
			bow.transform.position = cam.ScreenToWorldPoint(new Vector3(550 * scaleX,400 * scaleY,10));
			break;
		case 49 :
			level = Resources.Load("Arts/PlayArea/color_themes4") as Texture;
			bg.renderer.material.mainTexture = level;
			bow.transform.position = cam.ScreenToWorldPoint(new Vector3(500 * scaleX,350 * scaleY,10));
			break;
		case 50 :
			level = Resources.Load("Arts/PlayArea/color_themes2") as Texture;
			bg.renderer.material.mainTexture = level;
			bow.transform.position = cam.ScreenToWorldPoint(new Vector3(500 * scaleX,400 * scaleY,10));
			break;
		}
	}
	
}
