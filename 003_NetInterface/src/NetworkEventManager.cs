/*
 * Declares an empty class that holds no state and has no members.
 */
using UnityEngine;

public class NetworkEventManager
{

}
