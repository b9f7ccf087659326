/*
 * Clears the console, then calls a new suite's Setup, Run, Cleanup and Clear in that order.
 */
using UnityEngine;




public class UnitTest
{
    public static void Run<T>() where T : TestSuit, new ()
    {
        Debug.ClearDeveloperConsole();

        TestSuit ts = new T();
        ts.Setup();
        ts.Run();
        ts.Cleanup();
        ts.Clear();
    }
}
