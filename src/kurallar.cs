/*
 * Handles menu buttons: Load opens a scene by build index, and Info shows the info object on its
 * first call and then alternates hiding and showing it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class kurallar : MonoBehaviour {

    public GameObject info_gameobject;
    bool setting = true;
    // Use this for initialization
    void Start () {
		
	}

    public void Load(int value)

    {
        SceneManager.LoadScene(value);
    }
    public void Info()
    {
        info_gameobject.SetActive(setting);
        setting = !setting;
     
  
            }
}
