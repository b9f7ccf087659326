/*
 * Shows a character in an off-screen preview. CreateModelPreview must run first: it clones the
 * camera template under SceneRoot and gives it a 512x512 render texture, which UI code reads
 * through GetRenderTexture. SetModelPreview then spawns a hero or soldier once, and later calls
 * only change its equipment, animations or horizontal position. Methods other than
 * SetModelPreviewPos and the coroutine use model directly, so they expect SetModelPreview to have
 * created it.
 */
using System.Collections;
using UnityEngine;

public class ModelPreview
{
    protected const int RandomPlayerAniTime = 5;
    public    string tag = string.Empty;

    protected Camera       modelPreview_Camera    = null;
    protected Character    model                  = null;

    protected RenderTexture renderTexture;
    protected Vector2      renderTextureSize       = new Vector2(512, 512);                                             //渲染图片大小
    /// <summary>
    /// Clip pool for PlayRandomAnimation. SetModelPreview replaces it by character type, so heroes
    /// get the hero victory clip and soldiers have no hero-only clip.
    /// </summary>
    protected string[]     modelAnimationArray     = new string[] { "Standby_01", "Attack_Slash_01", "Move_01", "Victory_01", "Direct_Hero" };     //随机动画列表

    public Camera GetCamera
    {
        get
        { return modelPreview_Camera; }
    }

    public RenderTexture GetRenderTexture
    {
        get
        { return renderTexture; }
    }
    
    public Character ModelCharacter
    {
        get
        { return model; }
    }
    
    // 创建模型预览
    public void CreateModelPreview()
    {
        GameObject template = ResourcesEx.LoadModelPreviewTemplate("ModelPreviewCamera");
        
        GameObject uiCameraGO = (GameObject.Instantiate(template) as GameObject);
        modelPreview_Camera = uiCameraGO.GetComponent<Camera>();
        modelPreview_Camera.transform.parent = GameObject.Find("SceneRoot").transform;

        // The texture is created locally, attached to the camera and then read back into the
        // field, so the field and the camera share one texture with a 24-bit depth buffer.
        RenderTexture renderTexture = new RenderTexture((int)renderTextureSize.x, (int)renderTextureSize.y, 24);

        modelPreview_Camera.targetTexture = renderTexture;

        this.renderTexture = modelPreview_Camera.targetTexture;
    }

    // 设置预览的模型
    public void SetModelPreview(int modelID, CharacterType type)
    {
        // Only the first successful call creates a model. Once model is set, later calls do
        // nothing whatever the ID or type, and types other than HERO and SOLIDER are ignored.
        if (model == null)
        {
            if (type == CharacterType.HERO)
            {
                modelAnimationArray = new string[] { "Standby_01", "Attack_Slash_01", "Move_01", "Victory_Hero", "Direct_Hero" };

                model = CharacterManager.Instance.CreateCharacter(CharacterType.HERO, modelID, false);
                if (model == null)
                {
                    Debug.LogError(string.Format("生成模型失败.模型ID:{0}", modelID));
                    return;
                }
                // The model is centered at x 0 at the camera's local height, then the camera is
                // raised by half the model height. For example, camera y 10 and model height 2
                // give camera y 11.
                model.Position = new Vector3(0, modelPreview_Camera.transform.localPosition.y, model.Position.z);
                model.Role.PlayAnim("Standby_01", true);
                model.Pet.PlayAnim("Standby_01", true);

                Vector3 modelPosition = modelPreview_Camera.transform.localPosition;
                modelPosition.x = 0;
                modelPosition.y += model.Height / 2;
                modelPreview_Camera.transform.localPosition = modelPosition;
            }
            else if (type == CharacterType.SOLIDER)
            {
                modelAnimationArray = new string[] { "Standby_01", "Attack_Slash_01", "Move_01", "Victory_01" };

                model = CharacterManager.Instance.CreateCharacter(CharacterType.SOLIDER, modelID, false);
                if (model == null)
                {
                    Debug.LogError(string.Format("生成模型失败.模型ID:{0}", modelID));
                    return;
                }
                // Soldiers take z from their role object's world position instead of from
                // model.Position.
                model.Position = new Vector3(0, modelPreview_Camera.transform.localPosition.y, model.Role.GetGameObject.transform.position.z);
                model.Role.PlayAnim("Standby_01", true);

                Vector3 modelPosition = modelPreview_Camera.transform.localPosition;
                modelPosition.x = 0;
                modelPosition.y += model.Height / 2;
                modelPreview_Camera.transform.localPosition = modelPosition;
            }
        }
    }
    
    public void SetModelPreviewPos(Vector2 pos)
    {
        if (modelPreview_Camera == null)
        {
            return;
        }

        // Only x moves, for the camera, the role and the pet alike, so the y and z placement from
        // SetModelPreview stays as it was.
        Vector3 vec = modelPreview_Camera.transform.position;
        vec.x = pos.x;
        modelPreview_Camera.transform.position = vec;


        if (model == null) 
        { 
            return; 
        }

        vec = model.Role.GetGameObject.transform.position;
        vec.x = pos.x;
        model.Role.GetGameObject.transform.position = vec;

        if (model.Pet != null && model.Pet.GetGameObject != null)
        {
            vec = model.Pet.GetGameObject.transform.position;
            vec.x = pos.x;
            model.Pet.GetGameObject.transform.position = vec;
        }
    }

    //开始随机播放动作
    public void StartRandomAnimation()
    {
        // The coroutine runs on the stage manager's MonoBehaviour because this plain class cannot
        // start coroutines itself.
        StageManager.myStageManager.StartCoroutine(PlayRandomAnimation(RandomPlayerAniTime));
    }

    //随机播放动作
    public IEnumerator PlayRandomAnimation(float _time)
    {
        // Loops until model becomes null: it waits _time seconds, plays a random clip on the role
        // and pet, waits for the clip's length, then returns both to looping standby.
        while(model != null)
        {
            yield return new WaitForSeconds(_time);

            string animName = modelAnimationArray[Random.Range(0, modelAnimationArray.Length)];

            if (model.Role != null)
            {
                model.Role.PlayAnim(animName);

                if (model.Pet != null)
                {
                    model.Pet.PlayAnim(animName);
                }

                // GetAnimTime is scaled by 0.001, so it is treated as milliseconds; 1500 gives a
                // 1.5 second wait.
                yield return new WaitForSeconds(model.Role.GetAnimTime(animName) * 0.001f);

                if (model.Role != null)
                {
                    model.Role.PlayAnim("Standby_01", true);
                }

                if (model.Pet != null)
                {
                    model.Pet.PlayAnim("Standby_01", true);
                }
            }
        }
    }

    //控制主模型动作
    public void PlayerModelAnimation(string anim, bool loop = false)
    {
        if (model.Role != null)
        {
            model.Role.PlayAnim(anim, loop);
        }
    }
    //控制宠物动作
    public void PlayerPetAniamtion(string anim, bool loop = false)
    {
        if (model.Pet != null)
        {
            model.Pet.PlayAnim(anim, loop);
        }
    }
    public void EqueimentItemToModel(int itemID)
    {

        item_item item = TableManager.GetItemConfig(itemID);
        if (item == null)
        {
            DebugEx.LoadError_ItemTable(itemID);
            return;
        }

        if (model.Role == null)
        {
            return;
        }
        // Only body types 1 (the right-hand weapon) and 7 (the pet) change the model. The other
        // listed types and unknown values are accepted and ignored.
        switch (item.Body_type)
        {
            //武器
            case 1: model.Role.ChangePart("Weapon_R", item.Texture_name); break;

            //衣服
            case 2: break;

            //1件套衣服
            case 3: break;

            //头盔
            case 4: break;

            //护腿
            case 5: break;

            //左饰品
            case 6: break;

            //宠物
            case 7: EqueimentPetToModel(item.Texture_name); break;
            default: break;
        }
    }

    /// <summary>
    /// Unlike the overload that takes only an item ID, this one applies the item's texture to any
    /// named part without checking its body type.
    /// </summary>
    public void EqueimentItemToModel(int _itemID, string _bodyPart)
    {
        item_item item = TableManager.GetItemConfig(_itemID);
        if (item == null)
        {
            DebugEx.LoadError_ItemTable(_itemID);
            return;
        }

        if (model.Role == null) { return; }
      
        model.Role.ChangePart(_bodyPart, item.Texture_name);        
    }

    //卸下装备
    public void UnEqueimentItemToModel()
    {
        if (model.Role == null)
        {
            return;
        }

        // Resets the model to the current hero's default gear. The hero's class leads to an avatar
        // config, which names a model config whose weapons and pet are applied again. An empty
        // weapon ID leaves that hand unchanged, and a missing config skips the reset.
        HeroInfo heroInfo = GameData.globalData.playerData.heroInfoData.CurHeroInfo;

        item_chooseavatar chooseAvatarConfig = TableManager.GetChooseAvatarConfig(heroInfo.classID);
        if (chooseAvatarConfig != null)
        {
            item_hero_model heroModel = TableManager.GetHeroModelConfig(chooseAvatarConfig.Model_ID);
            if (heroModel != null)
            {
                if (heroModel.left_weapon_id != string.Empty)
                {
                    model.Role.ChangePart("Weapon_L", heroModel.left_weapon_id);
                }

                if (heroModel.right_weapon_id != string.Empty)
                {
                    model.Role.ChangePart("Weapon_R", heroModel.right_weapon_id);
                }

                EqueimentPetToModel(heroModel.pet_prefable);
            }
        }
    }

    public void EqueimentPetToModel(int _itemID)
    {
        item_item item = TableManager.GetItemConfig(_itemID);
        if (item == null)
        {
            DebugEx.LoadError_ItemTable(_itemID);
            return;
        }

        EqueimentPetToModel(item.Texture_name);
    }

    protected void EqueimentPetToModel(string prefabName)
    {
        model.Pet.Load(prefabName);
        model.Pet.PlayAnim("Standby_01", true);

        
        // Repeats the placement from SetModelPreview. The camera's y is raised from its current
        // value, so each pet change lifts it by another half of model.Height.
        model.Position = new Vector3(0, modelPreview_Camera.transform.localPosition.y, model.Position.z);

         Vector3 modelPosition = modelPreview_Camera.transform.localPosition;
         modelPosition.x = 0;
         modelPosition.y += model.Height / 2;

         modelPreview_Camera.transform.localPosition = modelPosition;
    }
}
