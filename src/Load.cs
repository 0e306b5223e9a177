using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// A bootstrap scene that starts loading the main scene asynchronously on its first frame.
/// </summary>
public class Load : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
       // The scene name must be present in the build settings, or the load fails.
       SceneManager.LoadSceneAsync("First");
    }

   
}
