/*
 * Declares a class with no members, so it carries no behaviour.
 */
using UnityEngine;

public class BattleSettlementUtility
{

}
