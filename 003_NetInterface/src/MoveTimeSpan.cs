/*
 * Battle time span carrying movement start and end positions.
 */
using UnityEngine;

public class MoveTimeSpan : TimeSpan
{
    public Vector3 startPos = Vector3.zero;
    public Vector3 endPos = Vector3.zero;
}
