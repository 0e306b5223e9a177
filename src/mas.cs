/*
 * Zoom buttons named "masplus" and "masminus" change ContentNA's x and y local scale by 0.1 per
 * press and play the button's Animation.
 */
using UnityEngine;
using UnityEngine.UI;

public class mas : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    void OnMouseUpAsButton()
    {

        switch (gameObject.name)
        {
            case "masplus":
                // The bound is checked before the step, so the scale can overshoot by less than
                // one step. For example, 0.95 is below 1 and grows to 1.05; minus likewise only
                // acts above 0.5.
                if (GameObject.Find("ContentNA").GetComponent<Transform>().localScale.x<1)
                {
                    gameObject.GetComponent<Animation>().Play();
                    GameObject.Find("ContentNA").GetComponent<Transform>().localScale = new Vector3((float)(GameObject.Find("ContentNA").GetComponent<Transform>().localScale.x + 0.1), (float)(GameObject.Find("ContentNA").GetComponent<Transform>().localScale.y + 0.1), 1);
                }
                break;
            case "masminus":
                if (GameObject.Find("ContentNA").GetComponent<Transform>().localScale.x>0.5)
                {
                    gameObject.GetComponent<Animation>().Play();
                    GameObject.Find("ContentNA").GetComponent<Transform>().localScale = new Vector3((float)(GameObject.Find("ContentNA").GetComponent<Transform>().localScale.x - 0.1), (float)(GameObject.Find("ContentNA").GetComponent<Transform>().localScale.y - 0.1), 1);
                }
                break;
        }
    }
}
