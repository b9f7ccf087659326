/*
 * A test screen draws a button labeled with the value of IOSPlugin.GetValue() and checks keys
 * inside OnGUI. Update counts frame down from 20 and sets can back to true each time the count
 * reaches zero. As a result, the P key can clear can at most once in each 20-frame window. The T
 * key starts the menu unlock animation.
 */
using UnityEngine;

/// <summary>
/// Class Test2D effect.
/// </summary>
public class Test2DEffect : MonoBehaviour
{
    /// <summary>
    /// The frame.
    /// </summary>
    int frame = 20;

    /// <summary>
    /// The can.
    /// </summary>
    bool can = true;
    /// <summary>
    /// Use this for initialization
    /// </summary>
    void Start()
    {

    }

    /// <summary>
    /// Update is called once per frame
    /// </summary>
    void Update()
    {
        // Resetting the count to 20 at zero re-arms can every 20 frames and keeps the count from
        // going negative.
        frame--;
        if (frame == 0)
        {
            frame = 20;
            can = true;
        }
    }

    /// <summary>
    /// The on GU.
    /// </summary>
    public void OnGUI()
    {
        Rect rect = new Rect();
        rect.x = 0; ;
        rect.y = 0;
        rect.width = 200;
        rect.height = 60;
        if (GUI.Button(rect, IOSPlugin.GetValue().ToString()))
        {

        }
        // GetKeyDown stays true for the whole frame, while OnGUI may run several times in one
        // frame. This block can therefore run more than once for a single press.
        if (Input.GetKeyDown(KeyCode.P))
        {
            GameObject targetEffect = GameObject.Find("UIRoot/ChatWindow");
            if (can)
            {
                can = false;
            }
        }
        if (Input.GetKeyDown(KeyCode.O))
        {

        }
        if (Input.GetKeyDown(KeyCode.T))
        {
            UIUtil.PlayMenuUnlockAnimation("soldierhp", new Vector3(-200, 0, 100), new Vector3(200, 0, 100));
        }
    }
}
