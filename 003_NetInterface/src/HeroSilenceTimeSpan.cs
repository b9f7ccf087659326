/*
 * Hero silence interval; HeroData creates these tagged with TimeSpanType.HeroSilence.
 */
using UnityEngine;
public class HeroSilenceTimeSpan : TimeSpan
{
   
}
