/*
 * Keeps one model preview per tag, creating it on first request and lining previews up side by
 * side. Destroying a preview releases its character through CharacterManager, then its camera
 * object and its render texture, before dropping the tag.
 */
using UnityEngine;
using System.Collections.Generic;

public class ModelPreviewManager : Singleton<ModelPreviewManager>
{
	public Dictionary<string, ModelPreview> modelPreviweDict = new Dictionary<string, ModelPreview>();

	public ModelPreviewManager()
	{
	}

	/// <summary>
	/// Returns the existing preview for a known tag without recreating it, so repeated calls are
	/// cheap.
	/// </summary>
	public ModelPreview CreateModelPreview(string tag)
	{
		if (modelPreviweDict.ContainsKey(tag))
		{
			return modelPreviweDict[tag];
		}

		ModelPreview modelPreview = new ModelPreview();
		modelPreview.tag = tag;
		modelPreview.CreateModelPreview();
		modelPreviweDict[tag] = modelPreview;

		return modelPreview;
	}

	public void UpdateModelPreview()
	{
		int index = 0;
		foreach (ModelPreview modelPreview in modelPreviweDict.Values)
		{
			// Offsets previews by 500 units on x in dictionary enumeration order; for example, the
			// third preview goes to (1000, 0).
			Vector2 pos = new Vector2(index * 500, 0);
			modelPreview.SetModelPreviewPos(pos);
			index++;
		}
	}

	public ModelPreview GetModelPreview(string tag)
	{
		if (!modelPreviweDict.ContainsKey(tag))
		{
			return null;
		}

		return modelPreviweDict[tag];
	}

	public void DestroyModelPreview(string tag)
	{
		if (!modelPreviweDict.ContainsKey(tag))
		{
			return;
		}

		Singleton<CharacterManager>.Instance.DestroyCharacter(modelPreviweDict[tag].ModelCharacter);
		GameObject.Destroy(modelPreviweDict[tag].GetCamera.gameObject);
		GameObject.Destroy(modelPreviweDict[tag].GetRenderTexture);
		modelPreviweDict.Remove(tag);
	}

	public void DestroyAllModelPreview()
	{
		foreach (ModelPreview modelPreview in modelPreviweDict.Values)
		{
			Singleton<CharacterManager>.Instance.DestroyCharacter(modelPreview.ModelCharacter);
			GameObject.Destroy(modelPreview.GetCamera.gameObject);
			GameObject.Destroy(modelPreview.GetRenderTexture);
		}

		modelPreviweDict.Clear();
	}

}
