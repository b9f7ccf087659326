/*
 * Road piece on the map; setting RoadTexture stores the name and applies it to the sprite.
 */
using UnityEngine;

public class RoadObject : CountryObject
{
	private string _roadTexture = string.Empty;

	public RoadObject ()
	{
	}

	public string RoadTexture {
		get {
			return _roadTexture;
		}
		
		set {
			_roadTexture = value;
			SetTexture (_roadTexture);
		}
	}
}
