/*
 * Wraps a battle figure made of a role Ragdoll and an optional pet Ragdoll and keeps the two in
 * step. Load reads the hero or soldier model table, creates the role through SceneObjectManager,
 * releases the old models, equips weapons (and a pet for heroes) and sets base radius and height.
 * Setters for scale, position, depth and facing pass the value to both ragdolls, while MoveSpeed
 * reaches only the role.
 */
using UnityEngine;

/// <summary>
/// 战斗中的实体人类
/// </summary>
public class Character
{
	private Ragdoll 		_role 			= null;
	private Ragdoll 		_pet 			= null;
	private string 			_number			= null;
	private CharacterType 	_type			= CharacterType.NONE;
	private int 			_id 			= 0;
	private int				_radius			= 0;
	private int				_height			= 0;
	private int				_baseRadius		= 0;
	private int				_baseHeight		= 0;
	private int				_depth			= 0;
	private float			_scale			= 1f;
	
	public Character()
	{
	}
	
	public float Scale
	{
		get { return _scale; }
		set
		{
			// Size is recomputed from the base values, rounded by Math.Round's to-even rule: base
			// radius 40 at scale 1.5 gives 60, and base 35 gives 52.5, which rounds to 52.
			_scale = value;
			_radius = (int)System.Math.Round(_baseRadius * _scale);
			_height = (int)System.Math.Round(_baseHeight * _scale);
			if(_role != null)
				_role.Scale = _scale;
			if(_pet != null)
				_pet.Scale = _scale;
		}
	}
	
	//实体人的动画体
	public Ragdoll Role 
	{
		get { return _role; }
	}
	
	//实体人的Pet
	public Ragdoll Pet
	{
		get { return _pet; }
	}
	
	//实体人的类型
	public CharacterType Type 
	{
		get { return _type; }
	}
	
	//实体人的ID
	public int Id
	{
		get { return _id; }
	}
	
	//实体人的半径
	public int Radius 
	{
		// Returns the stored radius after BattleUtility's X conversion, not _radius itself; Height
		// uses the Y conversion the same way.
		get { return (int)BattleUtility.GetX_960x640_to_1280x800(_radius); }
	}
	
	//实体人的高度
	public int Height
	{
		get { return (int)BattleUtility.GetY_960x640_to_1280x800(_height); }
	}
	
	//实体人的位置
	public Vector3 Position
	{
		// With no role the position reads as zero even when a pet exists; the setter puts the pet
		// on the same point as the role.
		get { return _role != null ? _role.Position : Vector3.zero; }
		set 
		{
			if(_role!=null)
            {
				_role.Position = value;
            }
			if(_pet != null)
            {
				_pet.Position = value;
            }
		}
	}
	
	//渲染深度
	public int Depth
	{
		get { return _depth; }
		set 
		{
			// Ragdolls are touched only on a real change, so the same order set again each frame
			// makes no ragdoll calls.
			if (_depth != value)
			{
				_depth = value;
				
				if (_role != null)
				{
					_role.Depth = _depth;
				}
				if (_pet != null)
				{
					_pet.Depth = _depth;
				}
			}
		}
	}

	public void EqueimentItemToModel(int itemID)
	{
		item_item item = TableManager.GetItemConfig(itemID);
		if(item == null)
		{
			DebugEx.LoadError_ItemTable(itemID);
			return;
		}
		if(Role == null) return;
		// Only body type 1, which swaps the right weapon part, and type 7, which loads the texture
		// into the pet and loops Standby_01, change the model; with no role, neither applies.
		switch (item.Body_type)
		{
		case 1:
			Role.ChangePart("Weapon_R", item.Texture_name);
			break;
		case 2:
			break;
		case 3:
			break;
		case 4:
			break;
		case 5:
			break;
		case 6:
			break;
		case 7:
			if(Pet == null) break;
			Pet.Load(item.Texture_name);
			Pet.PlayAnim("Standby_01", true);
			break;
		default :
			break;
		}
		
	
		
	}
	
	/// <summary>
	/// 装备Hero武器
	/// </summary>
	public void EquipHero(string leftWeaponID, string rightWeaponID, string petPrefab)
	{
		if((leftWeaponID != string.Empty) && (_role != null))       
		{
            _role.ChangePart("Weapon_L", leftWeaponID);
		}
		
		if((rightWeaponID != string.Empty) && (_role != null))
		{
            _role.ChangePart("Weapon_R", rightWeaponID);
		}
		
		if (petPrefab != string.Empty)
		{
			// A new pet prefab replaces the old pet, which is destroyed first; if creation fails
			// the character has no pet.
			if (_pet != null)
            {
				Singleton<SceneObjectManager>.Instance.DestroySceneObject(_pet);
				_pet = null;
			}
			
			_pet = Singleton<SceneObjectManager>.Instance.CreateSceneObject<Pet>(petPrefab, true, 0);
			
			if (_pet != null) {
				_pet.PlayAnim("Standby_01", true);
			}
		}
	}
	
	/// <summary>
	/// 装备小兵武器
	/// </summary>
	public void EquipSolider(int leftWeaponID, int rightWeaponID)  
	{
		// Zero means no weapon for that hand; an ID missing from the item table is logged and
		// leaves that hand unchanged.
		if(leftWeaponID != 0)
		{
			item_item itemCfg = TableManager.GetItemConfig(leftWeaponID);
			if(itemCfg == null)
			{
				Debug.LogError("Left Weapon " + leftWeaponID + " Does not Exists !");
			}
			else
			{
				if(_role != null)
				{
					_role.ChangePart("Weapon_L", itemCfg.Texture_name);
				}
			}
		}
		
		if(rightWeaponID != 0)
		{
			item_item itemCfg = TableManager.GetItemConfig(rightWeaponID);
			if(itemCfg == null)
			{
				Debug.LogError("Right Weapon " + rightWeaponID + " Does not Exists !");
			}
			else
			{
				if(_role != null)
				{
					_role.ChangePart("Weapon_R", itemCfg.Texture_name);
				}
			}
		}
	}
	
	
	
	/// <summary>
	/// 加载并且初始化角色
	/// </summary>
	public bool Load(CharacterType type, int id, bool boss)
	{
		switch (type)
		{
		case CharacterType.HERO:
			item_hero_model heroModelCfg = TableManager.GetHeroModelConfig(id);
			if(heroModelCfg == null)
			{
				Debug.LogError("item_hero_model id "+id+" is null");
				return false;
			}
			Ragdoll lRagdoll = Singleton<SceneObjectManager>.Instance.CreateSceneObject<Ragdoll>(heroModelCfg.prefable, false, 0);
			if (lRagdoll == null)
			{
				return false;
			}

			// Old models are released only after the new role exists, so a failed lookup or
			// creation returns false and leaves the previous role, type and id in place. Unload
			// also drops the pet, which EquipHero then recreates from the model's pet prefab.
			lRagdoll.Parent = this;
			Unload();
			_role = lRagdoll;			
			
			EquipHero(heroModelCfg.left_weapon_id, heroModelCfg.right_weapon_id, heroModelCfg.pet_prefable);

			_radius = _baseRadius = heroModelCfg.hero_radius;
			_height = _baseHeight = heroModelCfg.hero_height;			
			break;
		case CharacterType.SOLIDER:               
			item_soldier_model soldierCfg = TableManager.GetSoldierModelConfig(id);
			if(soldierCfg == null)
			{
				Debug.LogError("item_solider_model id "+id+" is null");
				return false;
			}
			Ragdoll sRagdoll = null;
			// Boss and normal soldiers differ only in the last argument to CreateSceneObject.
			if (boss) {
				sRagdoll = Singleton<SceneObjectManager>.Instance.CreateSceneObject<Ragdoll>(soldierCfg.prefab, true, 1);
			} else {
				sRagdoll = Singleton<SceneObjectManager>.Instance.CreateSceneObject<Ragdoll>(soldierCfg.prefab, true, 0);
			}
			if (sRagdoll == null)
			{
				return false;
			}         
			
			sRagdoll.Parent = this;
			Unload();
			_role = sRagdoll;
			
			EquipSolider(soldierCfg.left_weapon, soldierCfg.right_weapon);
			
			_radius = _baseRadius = soldierCfg.solider_radius;
			_height = _baseHeight = soldierCfg.solider_height;
			break;
		default:
			return false;
		}
		
		// Type and id are set last because Unload above resets them to NONE and 0.
		_type = type;
		_id = id;
		return true;
	}

	public void Unload()
	{
		// Type and id are reset only when a role exists; the pet is released either way.
		if (_role != null)
		{
			_role.Unload();
			_role 	= null;
			_type 	= CharacterType.NONE;
			_id 	= 0;
		}
		
		if(_pet != null)
		{
			_pet.Unload();
			_pet = null;
		}
	}
	
	public bool IsForwardRight 
	{
		get { return _role != null ? _role.IsForwardRight : true; }
		set 
		{ 
			if (_role != null)
			{
				_role.IsForwardRight = value;
			}
			
			if (_pet != null)
			{
				_pet.IsForwardRight = value;
			}
		}
	}
	
	public float MoveSpeed
	{
		get { return _role != null ? _role.MoveSpeed : 0; }
		set 
		{ 
			// Speed is kept on the role only; the pet does not receive it.
			if(_role != null)
			{
				_role.MoveSpeed = value;
			}
		}
	}
	
	public void Update() 
	{
		if (_role != null)
		{
			_role.Update();
		}
		
		if(_pet != null)
		{
			_pet.Update();
		}
	}
}
