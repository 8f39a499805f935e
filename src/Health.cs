/*
 * Grows this object's height from zero back to its starting y scale while the game runs unpaused:
 * slowly each frame, and by 0.2 whenever _manhitted is set. Once it is full, it makes each arrow's
 * rigidbody kinematic. Twenty frames later, if a Rope sibling remains, it flags a life loss on
 * ObjectCount, stops the game and shows a growing "Life Lost" label.
 */
using UnityEngine;

public class Health : MonoBehaviour {

	public GUIText mlifeLosttext;
	private float mscaleFactor;
	private float mscalelimit;
	private GameObject mGuiObj;
	private bool mbfontCreation;
	private int mcount;
	private float mFontSize;
	public bool _manhitted;
	private GameObject mLifelossObj;
	private int mframecount;

	void Start () {
		GameObject.Find("LifeLost").guiText.text = string.Empty;
		mcount = 1;
		mscaleFactor = 0;
		// The authored y scale is saved as the limit before it is zeroed, so the bar fills toward
		// its original size.
		mscalelimit = transform.localScale.y;
		transform.localScale = new Vector3(transform.localScale.x, mscaleFactor, transform.localScale.z);
	}

	void Update () {
		if (GameObject.Find ("GameManager").GetComponent<ObjectCount> ()._gameStartCondition && !GameObject.Find ("GameManager").GetComponent<ObjectCount> ()._gamePauseCondition) {

			if (_manhitted) {
				// Random.Range with ints excludes the upper bound, so this loads Sounds/1 or
				// Sounds/2. The slow growth is added once per frame, so fill speed depends on
				// frame rate.
				AudioClip hit = Resources.Load("Sounds/"+Random.Range(1,3)) as AudioClip;
				Camera.main.transform.audio.clip = hit;
				Camera.main.transform.audio.Play();
				mscaleFactor = mscaleFactor + 0.20f;
				_manhitted = false;
			}
			else
			mscaleFactor = mscaleFactor + 0.00045f;

			if (transform.localScale.y < mscalelimit) {
				transform.localScale = new Vector3(transform.localScale.x, mscaleFactor, transform.localScale.z);
			} else {
				mframecount++;
				if (mcount == 1) {
					mcount ++;
					foreach (GameObject obj in GameObject.FindGameObjectsWithTag("arrow"))
					{
						if(obj.rigidbody)
						obj.rigidbody.isKinematic = true;
					}
				}
				if (mframecount == 20 && transform.parent.FindChild("Rope")!=null) {
					GameObject.Find ("GameManager").GetComponent<ObjectCount> ()._manLifeloss = true;
					GameObject.Find ("GameManager").GetComponent<ObjectCount> ()._gameStartCondition = false;
					mGuiObj = GameObject.Find ("LifeLost");
					mGuiObj.transform.position = Camera.main.WorldToViewportPoint (transform.parent.FindChild ("man").FindChild ("body").position);
					mGuiObj.guiText.material.color = Color.red;
					mGuiObj.guiText.text = "Life Lost";
					mbfontCreation = true;
				}
			}
		}
		
		if (mbfontCreation) {
			// Font size rises 0.5 per frame but is applied only up to 30. The text clears when it
			// reaches 80, about 160 frames after the label appears.
			if (mFontSize <= 30) {
					mGuiObj.guiText.fontSize = (int)mFontSize;
					
			}
			mFontSize = mFontSize + 0.5f;
			if (mFontSize >= 80)
				mGuiObj.guiText.text = string.Empty;
		}
	}

}
