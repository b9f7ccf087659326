using UnityEngine;

public class ResolutionManager : MonoBehaviour {
	public float width = 1280f;
	public float height = 800f;

	void Awake()
	{
		AdjustResolution();
	}
	// Use this for initialization
	void Start () 
	{
		AdjustResolution();
	}
	
	// Update is called once per frame
	void Update () 
	{
		AdjustResolution();
    }

	private void AdjustResolution()
	{
		if (Camera.main != null)
        {
        }
		HotScreen.DetectResolution();
	}
}
