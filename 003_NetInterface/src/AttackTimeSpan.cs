using System;
using System.Collections.Generic;
using UnityEngine;

public class AttackTimeSpan : TimeSpan {
    public int skill_id;
    public bool isHero;
    public int gpos; // whose managed by hero
    
    public bool isCast;
    public int castTime;
    public int hitTime; // and it is endtime if isCast
    
    public bool isMultitarget;
    public bool isAttacker; // with one target will raise this flag

    public List<TargetData> targets = new List<TargetData>();
    
    public AttackTimeSpan() {}
    
    public bool HasReflectHurt() {
    	foreach (var targetGroup in targets) {
    		if (targetGroup.reflectHurt != 0) {
    			return true;
    		}
    	}
    	return false;
    }
    
    public bool HasAbsorbHp() {
    	foreach (var targetGroup in targets) {
    		if (targetGroup.absorbHp != 0) {
    			return true;
    		}
    	}
    	return false;
    }
}
