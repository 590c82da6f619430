using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class sPALASHsCREEN : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(LoadMainLevel());
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    IEnumerator LoadMainLevel()
    {
        // Waits three seconds of scaled time, then loads MainLevel, which must be listed in the
        // build settings.
        yield return new WaitForSeconds(3);
        SceneManager.LoadScene("MainLevel");
    }
}
