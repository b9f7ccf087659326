/*
 * Runs GameTestSuit once, when this component starts in a scene.
 */
using UnityEngine;

public class UnitTestMonitor : MonoBehaviour
{
    public void Start()
    {
        UnitTest.Run<GameTestSuit>();
    }
}
