/*
 * Logs true or false for whether TimeUtil converts 1 January 1970 to -28800 and back to the
 * expected date text; TestCase2 is empty.
 */
using UnityEngine;

public class TestFixture
{

    public void TestTimeUtil()
    {
        System.DateTime orig = new System.DateTime(1970, 1, 1);
        int r = TimeUtil.ToUTC(orig);
        Debug.Log(r == -28800);
        // The text comparison depends on the current culture's date format.
        Debug.Log(TimeUtil.FromUTC(r).ToString() == "1/1/1970 12:00:00 AM");
    }

    public void TestCase2()
    {
    }
}
