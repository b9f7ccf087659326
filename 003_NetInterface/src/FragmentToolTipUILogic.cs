/*
 * Window logic class with no members of its own; everything comes from UILogic.
 */
using UnityEngine;

public class FragmentToolTipUILogic : UILogic 
{
}
