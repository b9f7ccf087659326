/*
 * Keeps one NoviceGuide per int id in a dictionary. CreateNoviceGuild returns the existing guide
 * for a known id instead of replacing it. Lookups of unknown ids return null, and removing an
 * unknown id does nothing. Update ticks every stored guide.
 */
using System.Collections.Generic;
using UnityEngine;

public class NoviceGuideManager : Singleton<NoviceGuideManager>
{
    Dictionary<int, NoviceGuide> _dictNoviceGuilds = new Dictionary<int, NoviceGuide>();

    public bool Exists(int id)
    { 
        return _dictNoviceGuilds.ContainsKey(id);
    }

    public NoviceGuide GetNoviceGuild(int id)
    {
        if (Exists(id))
        {
            return _dictNoviceGuilds[id];
        }

        return null;
    }

    public NoviceGuide CreateNoviceGuild(int id)
    {
        if (Exists(id))
        {
            return _dictNoviceGuilds[id];
        }

        NoviceGuide nguild = new NoviceGuide();
        _dictNoviceGuilds[id] = nguild;
        return nguild;
    }

    public void DestroyNoviceGuild(int id)
    {
        if (Exists(id))
        {
            _dictNoviceGuilds.Remove(id);
        }
    }

    public void Clear()
    { 
        _dictNoviceGuilds.Clear();
    }

    public void Update()
    {
        // A guide's Update must not create or destroy guides, because changing the dictionary
        // during this foreach throws.
        foreach (KeyValuePair<int, NoviceGuide> kvp in _dictNoviceGuilds)
        {
            kvp.Value.Update();
        }
    }
}
