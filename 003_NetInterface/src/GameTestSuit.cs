/*
 * Test suite whose setup registers JsonTestFixture and whose cleanup does nothing.
 */
using UnityEngine;

public class GameTestSuit : TestSuit {

	public override void Setup()
	{
        AddTestFixture<JsonTestFixture>();
	}

	public override void Cleanup()
	{
	}
}
