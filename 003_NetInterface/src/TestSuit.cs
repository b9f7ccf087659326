/*
 * Runs a small reflection-based test harness. AddTestFixture stores fixture instances, and Run
 * visits them in insertion order, invoking each fixture's public non-virtual methods as test cases
 * and logging start and end lines.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Reflection;

public class TestSuit
{
    List<object> _fixtureList = new List<object>();

    public virtual void Setup()
    {

    }

    public virtual void Cleanup()
    {

    }

    /// <summary>
    /// Needs a public parameterless constructor; the instance is built at this call, not when Run
    /// executes.
    /// </summary>
    public void AddTestFixture<T>() where T : new()
    {
        _fixtureList.Add(new T());
    }

    public void Clear()
    {
        _fixtureList.Clear();
    }

    public void Run()
    {
        Debug.Log("----------------------------------- 开始单元测试 -------------");

        foreach (var o in _fixtureList)
        {
            Execute(o);
        }

        Debug.Log("----------------------------------- 结束单元测试 ----------------");
    }

    void Execute(object obj)
    {
        if (obj == null)
            return;

        Type me = obj.GetType();

        string simpleName = me.Name;
        string fullName = me.FullName;

        Debug.Log("\n");

        Debug.Log(string.Format("[测试固件开始:] {0}", fullName));
        int cnt = ExecuteMethods(obj);
        if (cnt == 0)
        {
            Debug.Log("没有包含测试用例");
            Debug.Log(string.Format("[测试固件结束] {0}", fullName));
        }
        else
        {
            Debug.Log(string.Format("[测试固件结束: 总共 {0} 测试用例] {1}", cnt, fullName));
        }
    }

    int ExecuteMethods(object obj)
    {
        int totalExecuted = 0;
        Type type = obj.GetType();
        // GetMethods returns public instance and static methods, including inherited ones. The
        // filters below drop virtual ones such as ToString, Equals and GetHashCode, and drop
        // GetType by name.
        MethodInfo[] methods = type.GetMethods();

        foreach (MethodInfo methodInfo in methods)
        {
            if (methodInfo.IsAbstract) continue;
			if (methodInfo.IsVirtual) continue;
			if (methodInfo.IsConstructor) continue;
            if (methodInfo.Name == "GetType") continue;

            Debug.Log(string.Format("$$$$$[测试用例开始] {0}", methodInfo.Name));
            // Each method is called with no arguments, and an exception from it ends the loop and
            // the whole Run.
            methodInfo.Invoke(obj, null);

            totalExecuted += 1;

            Debug.Log(string.Format("[测试用例结束] {0}", methodInfo.Name));
        }

        return  totalExecuted;
    }
}
