using UnityEngine;

/// <summary>
/// Shooting, on the GameManager. A press on the bow draws it with a new arrow; the release fires
/// that arrow from the release point through the bow, the faster the longer the pull. A flying
/// arrow that meets a man's rope cuts it and saves him; one that meets a man sticks in him and
/// raises his danger meter.
/// </summary>
public class Arrow : MonoBehaviour {

	// Set while a level may be played; LevelManager and GameSceneGUI switch it.
	public bool _mouseClickPermission;
	// True from the press on the bow until the arrow is fired.
	public bool _arrowcreation;
	// The bow that was pressed; its collider is off while it is drawn.
	public GameObject _collidingObject;

	GameObject mArrowObj;
	// World units a second of arrow speed for each world unit of pull.
	float mfPower = 10f;

	void Update () {
		ObjectCount lcount = GetComponent<ObjectCount>();
		if (_mouseClickPermission && lcount._gameStartCondition && !lcount._gamePauseCondition) {
			Vector3 lpoint = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10));
			if (Input.GetMouseButtonDown(0) && !_arrowcreation && lcount._arrowCount > 0) {
				foreach (GameObject obj in GetComponent<XMLHandlerScript>().mObjectArray) {
					if (obj.collider && obj.collider.enabled && obj.collider.bounds.Contains(lpoint)) {
						_collidingObject = obj;
						obj.collider.enabled = false;
						GameObject larrow = Resources.Load("Prefab/Arrow") as GameObject;
						mArrowObj = Instantiate(larrow, obj.transform.position, larrow.transform.rotation) as GameObject;
						obj.renderer.material.mainTexture = Resources.Load("Arts/bowDrawn") as Texture;
						_arrowcreation = true;
					}
				}
			}
			if (Input.GetMouseButtonUp(0) && _arrowcreation) {
				Vector3 lpull = _collidingObject.transform.position - lpoint;
				lpull.z = 0;
				mArrowObj.rigidbody.isKinematic = false;
				mArrowObj.rigidbody.velocity = lpull * mfPower;
				lcount._arrowCount--;
				_arrowcreation = false;
				BowInitialTexture();
				_collidingObject.collider.enabled = true;
			}
		}

		// Flying arrows are followed after the level has ended too, so that the last arrow fired
		// can still save a man while GameSceneGUI waits to call the level failed.
		foreach (GameObject larrow in GameObject.FindGameObjectsWithTag("arrow")) {
			if (larrow.rigidbody.isKinematic)
				continue;
			foreach (GameObject lman in GetComponent<XMLHandlerScript>()._manArray) {
				Transform lrope = lman.transform.FindChild("Rope");
				if (lrope != null && lrope.collider.bounds.Intersects(larrow.collider.bounds)) {
					Destroy(lrope.gameObject);
					lcount._manCount--;
					lcount._ScoreCount += 100;
					lcount._levelScore += 100;
				}
				else if (lman.transform.FindChild("man").FindChild("body").collider.bounds.Intersects(larrow.collider.bounds)) {
					lman.transform.FindChild("Meter").GetComponent<Health>()._manhitted = true;
					larrow.rigidbody.isKinematic = true;
					break;
				}
			}
		}
	}

	/// <summary>
	/// Shows the bow undrawn again.
	/// </summary>
	public void BowInitialTexture () {
		_collidingObject.renderer.material.mainTexture = Resources.Load("Arts/bow") as Texture;
	}
}
