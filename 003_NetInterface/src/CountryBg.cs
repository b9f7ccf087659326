/*
 * Country background whose texture name, when set, is applied to its sprite at once.
 */
using UnityEngine;

public class CountryBg : CountryObject
{
	private string _bgTexture = string.Empty;

	public CountryBg ()
	{
	}

	public string BgTexture {
		get {
			return _bgTexture;
		}
		
		set {
			_bgTexture = value;
			SetTexture (_bgTexture);
		}
	}
}
