/*
 * Counts kills and maps them to a stage from 1 to 6 in steps of 20 kills. It shows the score times
 * 100 with the stage, or MAX at stage 6, on its GUIText; holding Escape loads Scene0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Score : MonoBehaviour
{
    public int score = 0;
    int stage = 1;
    // Update is called once per frame
    void Update()
    {
        if(Input.GetKey(KeyCode.Escape))
        {
            SceneManager.LoadScene("Scene0");
        }
        if(score>=20&&score<40)
        {
            stage = 2;
        }
        else if(score >= 40 && score < 60)
        {
            stage=3;
        }
        else if (score >= 60 && score < 80)
        {
            stage=4;
        }
        else if (score >= 80 && score < 100)
        {
            stage=5;
        }
        else if(score>=100)
        {
            stage=6;
        }
        // For example, 45 kills shows SCORE:4500 STAGE:3.
        if (stage < 6)
        {
            GetComponent<GUIText>().text = "SCORE:" + score * 100 + "      STAGE:" + stage;
        }
        else
        {
            GetComponent<GUIText>().text = "SCORE:" + score * 100 + "      STAGE:MAX";
        }
    }
}
