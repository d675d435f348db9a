using UnityEngine;

/// <summary>
/// The class holds no state and no logic; cash is kept in the "HighCash" pref by ButtonClick.
/// </summary>
public class Cash : MonoBehaviour {

	// Use this for initialization
	void Start ()
	{
	
	}

	void Update () {



	}

}
