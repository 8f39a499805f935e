using UnityEngine;

/// <summary>
/// Holds per-level counters for the GameManager. LevelManager resets them each time a level starts.
/// </summary>
public class ObjectCount : MonoBehaviour {

	public int _arrowCount;
	public int _manCount;
	public int _levelCount;
	public int _ScoreCount;

	public bool _gameStartCondition;
	public bool _gamePauseCondition;

	//score
	public int _initialScore;
	public int _scoreTimer;

	public bool	 _manLifeloss;

	//Total Leve Score
	public int _totalLevelScore;
	public int _levelScore;
	// Use this for initialization
	void Start () {

		// The same starting values are also set in LoadGamePlayScene, so a new level does not
		// depend on Start having run.
		_arrowCount = 10;
		_ScoreCount =0;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
