using UnityEngine;
using System.Xml;

/// <summary>
/// Loads a level's objects on the GameManager: the play area and the bow, which GameplayScene
/// dresses and places, and the men to save, read from Resources/Levels.xml. LevelManager sets
/// _gameLevel before OnStart; GameSceneGUI loads the level again through GamePlayObjectLoad.
/// </summary>
public class XMLHandlerScript : MonoBehaviour {

	public int _gameLevel;
	// The play area and the bow of the loaded level.
	public GameObject[] mObjectArray = new GameObject[0];
	public GameObject[] _manArray = new GameObject[0];

	public void OnStart () {
		GamePlayObjectLoad();
	}

	/// <summary>
	/// Replaces what is left of the previous level with level _gameLevel, sets the men to save on
	/// ObjectCount and starts the level.
	/// </summary>
	public void GamePlayObjectLoad () {
		foreach (GameObject obj in mObjectArray)
			Destroy(obj);
		foreach (GameObject man in _manArray)
			Destroy(man);

		GameObject lplayArea = Resources.Load("Prefab/PlayArea") as GameObject;
		GameObject lbow = Resources.Load("Prefab/Bow") as GameObject;
		mObjectArray = new GameObject[2];
		mObjectArray[0] = Instantiate(lplayArea, new Vector3(0,0,0.1f), lplayArea.transform.rotation) as GameObject;
		// Fills the camera view, as the menu backgrounds do.
		mObjectArray[0].transform.localScale = new Vector3(Screen.width/100f, Screen.height/100f, 1);
		mObjectArray[1] = Instantiate(lbow, lbow.transform.position, lbow.transform.rotation) as GameObject;
		GetComponent<GameplayScene>().GamePlayBg(mObjectArray[0], mObjectArray[1], _gameLevel);

		// Each man is a screen point on the 1024x768 layout, origin bottom-left, scaled per axis
		// and set 10 units in front of the camera like the bow.
		TextAsset llevels = Resources.Load("Levels") as TextAsset;
		XmlDocument ldoc = new XmlDocument();
		ldoc.LoadXml(llevels.text);
		XmlNodeList lmen = ldoc.SelectNodes("/Levels/Level[@no='" + _gameLevel + "']/Man");
		GameObject lmanPrefab = Resources.Load("Prefab/Man") as GameObject;
		_manArray = new GameObject[lmen.Count];
		for (int i = 0; i < lmen.Count; i++) {
			float x = int.Parse(lmen[i].Attributes["x"].Value) * Screen.width / 1024f;
			float y = int.Parse(lmen[i].Attributes["y"].Value) * Screen.height / 768f;
			_manArray[i] = Instantiate(lmanPrefab, Camera.main.ScreenToWorldPoint(new Vector3(x, y, 10)), lmanPrefab.transform.rotation) as GameObject;
		}

		GetComponent<ObjectCount>()._manCount = _manArray.Length;
		GetComponent<ObjectCount>()._levelCount = _gameLevel;
		GetComponent<ObjectCount>()._gameStartCondition = true;
	}
}
