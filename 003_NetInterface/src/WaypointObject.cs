/*
 * A country object whose TextureName setter stores the name and applies it through SetTexture.
 */
using UnityEngine;

public class WaypointObject : CountryObject
{
	private string _textureName = string.Empty;

	public WaypointObject ()
	{
	}

	public string TextureName {
		get {
			return _textureName;
		}
		
		set {
			_textureName = value;
			SetTexture (_textureName);
		}
	}
}
