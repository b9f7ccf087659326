using UnityEngine;
using Engine.Utility;
using Rentarel.Def;



public class SoldiersToolUILogic : UILogic 
{
}
