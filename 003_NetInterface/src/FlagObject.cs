/*
 * City flag with four texture names for its states. Each setter stores its name and applies it to
 * the sprite at once, so the texture set last is the one shown; an empty name is stored but leaves
 * the sprite unchanged, because SetTexture ignores it.
 */
using UnityEngine;

public class FlagObject : CountryObject
{
	private string _normalTexture = string.Empty;
	private string _activeTexture = string.Empty;
	private string _disableTexture = string.Empty;
	private string _finishTexture = string.Empty;

	public FlagObject ()
	{
	}

	public string NormalTexture {
		get {
			return _normalTexture;
		}
		
		set {
			_normalTexture = value;
			SetTexture (_normalTexture);
		}
	}

	public string ActiveTexture {
		get {
			return _activeTexture;
		}
		
		set {
			_activeTexture = value;
			SetTexture (_activeTexture);
		}
	}

	public string DisableTexture {
		get {
			return _disableTexture;
		}
		
		set {
			_disableTexture = value;
			SetTexture (_disableTexture);
		}
	}

	public string FinishTexture {
		get {
			return _finishTexture;
		}
		
		set {
			_finishTexture = value;
			SetTexture (_finishTexture);
		}
	}
}
