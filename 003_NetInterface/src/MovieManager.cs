/*
 * Plays short timed cutscenes loaded as prefabs from Resources. MovieManager.PlayMovie stops any
 * current movie, instantiates the named prefab under SceneRoot, gives its MovieBehavior the end
 * callback and records it in movieList. On Start, MovieBehavior hides UIRoot and the other
 * SceneRoot children. Update counts elapsed milliseconds, and on reaching play_time it calls Stop,
 * which unregisters the movie, restores the hidden objects and destroys it before the callback
 * fires. MovieSound plays clips configured in a table when OnPlaySound is called.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class MovieBehavior : MonoBehaviour
{
    public delegate void MovieEndDelegate();

    /// <summary>
    /// Movie length in milliseconds. Update clamps time to this value so the equality check still
    /// matches when a frame overshoots.
    /// </summary>
    public int play_time = 3000;
    public bool playing;
    public int time;

    public MovieEndDelegate EndEvent;
    public GameObject uiRoot;
    public GameObject sceneRoot;

    public void Start()
    {
        time = 0;
        playing = true;
        uiRoot = GameObject.Find("UIRoot");
        
        if (uiRoot != null)
        {
            uiRoot.SetActive(false);
        }
        sceneRoot = GameObject.Find("SceneRoot");

        if (sceneRoot != null)
        {
            // Children are compared by name, so the movie itself, which PlayMovie parents here,
            // stays active; any other child with the same name also stays visible.
            for (int i = 0; i < sceneRoot.transform.childCount; i++)
            {
                if (sceneRoot.transform.GetChild(i).name != this.name)
                {
                    sceneRoot.transform.GetChild(i).gameObject.SetActive(false);
                }
            }
        }

    }

    /// <summary>
    /// Called both by the timer and by MovieManager.StopMovie. It removes itself from movieList
    /// first, which is why StopMovie iterates over a copy.
    /// </summary>
    public void Stop()
    {
        MovieManager.Instance.RemoveMovie(this.gameObject);
        playing = false;
        if (uiRoot != null)
        {
            uiRoot.SetActive(true);
            uiRoot = null;
        }

        if (sceneRoot != null)
        {
            for (int i = 0; i < sceneRoot.transform.childCount; i++)
            {
                if (sceneRoot.transform.GetChild(i).name != this.name)
                {
                    sceneRoot.transform.GetChild(i).gameObject.SetActive(true);
                }
                // Runs once for each child inside the loop, right after that child is reactivated.
                ex2DRenderer.instance.ForceRenderScene();
            }
            sceneRoot = null;
        }

        // Unity defers Destroy to the end of the frame, so the Update that called Stop can still
        // invoke EndEvent afterwards.
        GameObject.Destroy(this.gameObject);
    }

    public void Update()
    {
        if (playing)
        {
            // Example: at 60 fps deltaTime is about 0.0167 s, which adds 17 ms per frame, so the
            // default 3000 ms reaches 3009, is clamped and ends on about frame 177.
            time += (int)Math.Round(Time.deltaTime * 1000);
            if (time > play_time)
            {
                time = play_time;
            }
            if (time == play_time)
            {
                Stop();

                if (EndEvent != null)
                {
                    // Fires only when the timer runs out; a movie stopped through StopMovie never
                    // calls its EndEvent.
                    EndEvent();                    
                }
            }
        }
    }
}
public class MovieManager : Singleton<MovieManager> 
{
    MovieBehavior.MovieEndDelegate d;
    List<GameObject> movieList = new List<GameObject>();
    List<GameObject> tempMovieList = new List<GameObject>();



    public bool IsPlaying
    {
        get { return movieList.Count > 0; }
    }

    public bool PlayMovie(string movieName,MovieBehavior.MovieEndDelegate d = null)
    {
        // Only one movie plays at a time: a movie that is already playing is stopped without its
        // end callback.
        StopMovie();
        UnityEngine.Object movie = Resources.Load(movieName);
        if (movie == null)
        {
            Debug.LogError(string.Format("Movie {0} Does not Exists !", movieName));
            return false;
        }
        GameObject objInstance = UnityEngine.Object.Instantiate(movie) as GameObject;
        if (objInstance == null)
        {
            Debug.LogError(string.Format("Instantiate Movie({0}) Instance Failed !", movieName));
            return false;
        }
        GameObject sceneRoot = GameObject.Find("SceneRoot");
        // Without a SceneRoot the instance stays at the top of the hierarchy, and MovieBehavior
        // then hides only UIRoot.
        if (sceneRoot != null)
        {
            objInstance.transform.parent = sceneRoot.transform;
        }
        MovieBehavior behavior = objInstance.GetComponent<MovieBehavior>();
        // If the prefab has no MovieBehavior, the callback is dropped, but the object is still
        // added to movieList and counts toward IsPlaying.
        if (behavior != null)
        {
            behavior.EndEvent = d;
        }
        movieList.Add(objInstance);
        
        return true;
    }

    public void StopMovie()
    {
        // The copy is needed because each Stop call removes its own object from movieList, which
        // would invalidate a foreach over movieList itself.
        tempMovieList.Clear();
        foreach (GameObject obj in movieList)
        {
            tempMovieList.Add(obj);
        }
        foreach (GameObject obj in tempMovieList)
        {
            obj.GetComponent<MovieBehavior>().Stop();
        }
        movieList.Clear();
    }

    public void RemoveMovie(GameObject movieObj)
    {
        if (movieObj == null)
        {
            return;
        }
        movieList.Remove(movieObj);
    }
}
public class MovieSound : MonoBehaviour {

    public void OnPlaySound(int soundId)
    {
        // The config row's Name is loaded as a Resources path, and its Volumn becomes the
        // PlayOneShot volume scale.
        item_moviesound data = TableManager.GetMovieSoundConfig(soundId);
        if (data == null)
        {
            Debug.LogError(string.Format("Movie Sound {0} Does not Exists !", soundId));
            return;
        }
        AudioSource audioSource = GetComponent<AudioSource>();
        // An AudioSource is added on first use and reused by later calls on the same object.
        if (audioSource == null)
        {
            audioSource = gameObject.AddComponent<AudioSource>();
        }
        string sound = data.Name;
        
        float volume = data.Volumn;
        AudioClip clip = (AudioClip)Resources.Load(sound);
        if (clip == null)
        {
            Debug.LogError(string.Format("Sound Clip {0} Does Not Exists !", sound));
            return;
        }
        audioSource.PlayOneShot(clip, volume);
        Debug.LogError(string.Format("[Animation Event] value={0}", volume));
    }
}
