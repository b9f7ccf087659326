/*
 * Unity entry point. Start launches the send thread and registers the login handlers, and Update
 * drains UnityMainThread each frame, so network callbacks run only while this component updates.
 * getMain returns null until Start has run.
 */
using UnityEngine;
using System.Net.Sockets;
using System.Collections;


public class Main : MonoBehaviour
{
    public static bool isDebug = true;

    private static Main instance;

    private void Awake()
    {
    }

	// Use this for initialization
	void Start () {
        instance = this;

        CommLog.system("Main start");

        ThreadMgr.getInstance().init();
        LoginMgr.getInstance().init();
	}
	
	// Update is called once per frame
    void Update()
    {
        UnityMainThread.getInstance().Update();
    }

    void FixedUpdate()
    {
    }

    public void startCoroutine(IEnumerator routine)
    {
        base.StartCoroutine(routine);
    }

    public static Main getMain()
    {
        return instance;
    }
}
