using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class SplashManager : MonoBehaviour {

    public Slider loadingSlider;
    AsyncOperation loading;

	// Use this for initialization
	void Start () {
        // Keeps the slider updating while the next level replaces this scene.
        DontDestroyOnLoad(this.gameObject);
        StartCoroutine(LoadNextLevel());
	}
	
	// Update is called once per frame
	void Update () {
        if (loading != null)
        {
            // progress runs from 0 to 1 and drives the slider directly.
            loadingSlider.value = loading.progress;
            if (loading.isDone)
            {
                // Removed once loading finishes so it does not persist into the level.
                DestroyImmediate(this.gameObject);
            }
        }
	}

	IEnumerator LoadNextLevel () {
        // Start an asynchronous operation to load the selected level.
        loading = Application.LoadLevelAsync(sliderMgr.levelIndex);
        yield return new WaitForSeconds(0.01f);
	}

}
