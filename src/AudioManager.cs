/*
 * Plays music and sound effects through AudioSources that Awake adds to this GameObject: one for
 * music, a pool of 16 for effects and one for voice. Awake also indexes the inspector clip lists
 * by clip name. The enum overloads turn an ID into a name through bgm_names or se_names, and the
 * string overloads then fetch the clip. Update reapplies mute and the volume levels to every
 * source each frame, with music at volume.BGM times the track level last given to PlayBGM or
 * ChangeBGMVolume. Play calls made before Awake fail, because the sources and dictionaries do not
 * exist yet.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class AudioManager : SingletonMonoBehaviour<AudioManager>
{


	/// <summary>
	/// Player-facing mute flag and per-category levels that Update copies onto the sources; Init
	/// restores full volume and unmutes.
	/// </summary>
	[System.Serializable]
	public class SoundVolume
	{
		public bool Mute = false;
		public float BGM = 1;
		public float VOICE = 1;
		public float SE = 1;

        public void Init()
        {
            BGM = 1f;
            VOICE = 1f;
            SE = 1f;

            Mute = false;
        }
	}


	public List<AudioClip> BGMList;
	public List<AudioClip> SEList;

	/// <summary>
	/// Size of the effect pool: when all 16 pooled sources are busy, PlaySE by name returns null
	/// instead of cutting one off.
	/// </summary>
	const int MaxSE = 16;
	const int MaxVoice = 1;

	public SoundVolume volume = new SoundVolume();

	AudioSource bgmSource;
	/// <summary>
	/// Per-track level kept so Update can recompute music volume each frame; e.g. volume.BGM 0.5
	/// and a track level 0.8 give 0.4.
	/// </summary>
	float bgmDefaultVolume = 1;
	List<AudioSource> seSources = new List<AudioSource>();
	List<AudioSource> voiceSources = new List<AudioSource>();

	private Dictionary<string, AudioClip> bgmDict;
	private Dictionary<string, AudioClip> seDict;

    /// <summary>
    /// Names must equal the AudioClip.name of an entry in BGMList; an ID missing here makes
    /// PlayBGM(BGM_ID) throw KeyNotFoundException.
    /// </summary>
    private Dictionary<BGM_ID, string> bgm_names = new Dictionary<BGM_ID, string>()
    {
        { BGM_ID.TITLE, "Fanfale1" },
        { BGM_ID.GAMEOVER, "Gameover" },
        { BGM_ID.RESULT, "Title" },
        { BGM_ID.RESULT2, "Title2" },
    };

    /// <summary>
    /// Names must equal the AudioClip.name of an entry in SEList, since PlaySE looks them up in
    /// seDict.
    /// </summary>
    private Dictionary<SE_ID, string> se_names = new Dictionary<SE_ID, string>()
    {
        { SE_ID.BREAK_STONE, "break_stone" },
        { SE_ID.COMMON_BUTTON, "common_button" },
        { SE_ID.DEATH_ENEMY, "death_enemy" },
        { SE_ID.EQUIP_CHANGE, "equip_change" },
        { SE_ID.FIELD_LV_UP, "field_lv_up" },
        { SE_ID.GET_POTION, "get_potion" },
        { SE_ID.HIT_C_ENEMY, "hit_c_enemy" },
        { SE_ID.HIT_ENEMY, "hit_enemy" },
        { SE_ID.HIT_PLAYER, "hit_player" },
        { SE_ID.HIT_STONE, "hit_stone" },
        { SE_ID.LEAGUE_WINDOW_OPEN, "leaguewindow_open" },
        { SE_ID.MOVE, "move" },
        { SE_ID.RANK_UP, "rank_up" },
        { SE_ID.RESULT_SOUL_ADD, "result_soul_add" },
        { SE_ID.SKILL_UP, "skill_up" },
        { SE_ID.SKILL_WINDOW_OPEN, "skillwindow_open" },
        { SE_ID.SLASH, "slash" },
        { SE_ID.SLASH_STONE, "slash_stone" },
        { SE_ID.SOUL_MOVE, "soul_move" },
        { SE_ID.TREASURE_OPEN, "treasure_open" },
        { SE_ID.GAME_START, "game_start" },
        { SE_ID.ATTACK_ENEMY_BOSS, "attack_enemy_boss" },
        { SE_ID.BUY_EXTEND, "buy_extend" },
        { SE_ID.CHEER, "cheer" },
        { SE_ID.COMBINE_FAILED, "combine_failed" },
        { SE_ID.CONBINE_SUCCESS, "combine_success" },
        { SE_ID.COMMON_BUTTON_CANCEL, "common_button_cancel" },
        { SE_ID.COMMON_BUTTON_TOGGLE, "common_button_toggle" },
        { SE_ID.COMMON_WINDOW, "common_window" },
        { SE_ID.CRAFT, "craft" },
        { SE_ID.DAMAGE_ENEMY_BOSS, "damage_enemy_boss" },
        { SE_ID.DEATH_ENEMY_BOSS, "death_enemy_boss" },
        { SE_ID.ENEMY_BUFFER, "enemy_buffer" },
        { SE_ID.ENEMY_DIVIDE, "enemy_divide" },
        { SE_ID.ENEMY_MOVE, "enemy_move" },
        { SE_ID.FOOD_DROP, "food_drop" },
        { SE_ID.MISSION_PUT, "mission_put" },
        { SE_ID.NPC_FAILED, "npc_failed" },
        { SE_ID.NPC_GREAT_SUCCESS, "npc_great_success" },
        { SE_ID.NPC_OPEN, "npc_open" },
        { SE_ID.NPC_SUCCESS, "npc_success" },
        { SE_ID.POTION_MOVE, "potion_move" },
        { SE_ID.SELL, "sell" },
        { SE_ID.STAB, "stab" },
        { SE_ID.STATUS_RANK_UP, "status_rank_up" },
        { SE_ID.WARNING, "warning" },
        { SE_ID.ATTACK_ENEMY_BIRD, "attack_enemy_bird" },
        { SE_ID.ATTACK_ENEMY_GHOST, "attack_enemy_ghost" },
        { SE_ID.ATTACK_ENEMY_GOBLIN, "attack_enemy_goblin" },
        { SE_ID.ATTACK_ENEMY_INSECT, "attack_enemy_insect" },
        { SE_ID.DEATH_ENEMY_BIRD, "death_enemy_bird" },
        { SE_ID.DEATH_ENEMY_GHOST, "death_enemy_ghost" },
        { SE_ID.DEATH_ENEMY_GOBLIN, "death_enemy_goblin" },
        { SE_ID.DEATH_ENEMY_INSECT, "death_enemy_insect" },
        { SE_ID.ARROW_RELEASE, "arrow_release" },
        { SE_ID.FAIRY_AA, "fairy_aa" },
        { SE_ID.FAIRY_EI, "fairy_ei" },
        { SE_ID.FAIRY_FU, "fairy_fu" },
        { SE_ID.FAIRY_HEE, "fairy_hee" },
        { SE_ID.FAIRY_IKUWAYO, "fairy_ikuwayo" },
        { SE_ID.FAIRY_KONO, "fairy_kono" },
        { SE_ID.FAIRY_KYAHA, "fairy_kyaha" },
        { SE_ID.FAIRY_MOU, "fairy_mou" },
        { SE_ID.FAIRY_SOKONE, "fairy_sokone" },
        { SE_ID.FAIRY_UU, "fairy_uu" },
        { SE_ID.EXPLOSION, "explosion" },
        { SE_ID.CRYSTAL, "crystal" },
        { SE_ID.ELECTRIC, "electric" },
        { SE_ID.DARKNESS, "darkness" },
        { SE_ID.LIGHT, "light" },
        { SE_ID.WIND, "wind" },
        { SE_ID.SPELL, "spell" },
        { SE_ID.CAT, "cat" },
        { SE_ID.EAT, "eat" },
        { SE_ID.SKILL_CAST, "skill_cast" },
    };

	public void Awake()
	{
		// Pool sizes are fixed here; the shown code adds or removes no sources later.
		bgmSource = gameObject.AddComponent<AudioSource>();
		for (int i = 0; i < MaxSE; i++)
		{
			seSources.Add(gameObject.AddComponent<AudioSource>());
		}

		for (int i = 0; i < MaxVoice; i++)
		{
			voiceSources.Add(gameObject.AddComponent<AudioSource>());
		}
		bgmDict = new Dictionary<string,AudioClip>();
		seDict = new Dictionary<string, AudioClip>();

        // Clips are keyed by name; when two clips share a name, the first in list order wins and
        // later ones are skipped.
        var addClipDict = new System.Action<Dictionary<string, AudioClip>, AudioClip>((dict, c) =>
        {
            if (!dict.ContainsKey(c.name))
            {
                dict.Add(c.name, c);  
            }
        });

        // A null or empty list leaves its dictionary empty, so every lookup by name then fails.
        if (BGMList != null)
		{
			if (BGMList.Count > 0)
			{
				BGMList.ForEach(bgm => addClipDict(bgmDict,bgm));
			}
		}

		if (SEList != null)
		{
			if (SEList.Count > 0)
			{
                SEList.ForEach(se => addClipDict(seDict, se));

            }
		}
	}

	void Update()
	{

		// Runs every frame, so any volume or mute set directly on these sources, including by
		// PlaySE, lasts at most until the next Update.
		bgmSource.mute = volume.Mute;
		foreach(var s in seSources)
		{
			s.mute = volume.Mute;
		}

		foreach (var s in voiceSources)
		{
			s.mute = volume.Mute;
		}

		bgmSource.volume = volume.BGM*bgmDefaultVolume;

		foreach(var s in seSources)
		{
			s.volume = volume.SE;
		}

		foreach (var s in voiceSources)
		{
			s.volume = volume.VOICE;
		}
	}

    private IEnumerator<YieldInstruction> updatePlaySE(SE_ID id, AudioSource source, float delay,float pitch)
    {
        // Waits in scaled time, so a time scale of zero holds the sound back until time resumes.
        yield return new WaitForSeconds(delay);
        PlaySE(id, source,pitch);

    }

    public void PlaySEDelay(SE_ID id, float delay, AudioSource source = null,float pitch = 1)
    {
        // The coroutine belongs to this manager, so disabling or destroying it drops pending
        // delayed sounds; the caller gets no handle to the source used.
        StartCoroutine(updatePlaySE(id, source, delay, pitch));
      
    }

    public AudioSource PlaySE(SE_ID id, AudioSource source = null, float pitch = 1)
    {
        // Negative IDs return null before se_names is consulted.
        if((int)id < 0)
        {
            return null;

        }

        // An ID absent from se_names throws KeyNotFoundException here.
        var seName = se_names[id];

        // Without a source, the sound takes a free pool slot; with one, it is layered onto that
        // source.
        if (source == null)
        {
            return PlaySE(seName, pitch);
        }
        else
        {
            return PlaySE(seName, source, pitch);
        }


    }

    /// <summary>
    /// AudioClip名を指定して、SE再生
    /// </summary>
    public AudioSource PlaySE(string seName, float pitch = 1)
    {
        // Zero pitch is refused with a warning and an empty name is ignored quietly, both
        // returning null; an unknown name throws, unlike in the overload that takes a source.
        if(pitch == 0)
        {
            Debug.LogWarning("sound ptich = 0");
            return null;
        }
        if (seName == string.Empty)
        {
            return null;
        }
        if (!seDict.ContainsKey(seName))
        {
            throw new System.ArgumentException(seName + " not found", "seName");
        }


        // Pool slots are scanned in creation order, and the first one not playing is reused,
        // replacing its clip.
        var source = seSources.FirstOrDefault(s => !s.isPlaying); // 空いてるAudioSource
        if (source == null)
        {
            //全部再生中
            Debug.LogWarning("SE AudioSource is null");
            return null;
        }

        source.pitch = pitch;
        source.clip = seDict[seName];
        source.Play();
        source.volume = volume.SE;
        return source;
    }

    public AudioSource PlaySE(string seName, AudioSource source, float pitch = 1)
    {
        if (pitch == 0)
        {
            Debug.LogWarning("sound ptich = 0");
            return null;
        }

        if (seName == string.Empty)
        {
            return null;
        }

        // PlayOneShot lets several clips overlap on the caller's source without changing its clip;
        // an unknown name only warns, and the source is still returned.
        if (source != null)
        {
            source.volume = volume.SE;
            source.pitch = pitch;
            if (seDict.ContainsKey(seName))
            {
                source.PlayOneShot(seDict[seName]);
            }
            else
            {
                Debug.LogWarning(seName + " not found");
            }
            return source;
        }
        // A null source falls back to a free pool slot.
        return PlaySE(seName, pitch);

    }

    public void StopSE()
    {
        // Stops the pooled sources only; one-shots on caller-supplied sources keep playing.
        seSources.ForEach(s => s.Stop());
    }


    public void PlayBGM(AudioClip clip, float volume = 1, float pitch = 1, bool loop = true)
    {
        // Restarts from the beginning even when the same clip is already playing.
        bgmSource.Stop();
        bgmSource.clip = clip;
        bgmSource.loop = loop;
        bgmSource.pitch = pitch;
        bgmSource.volume = this.volume.BGM * volume;
        // Stored so the track level survives Update's per-frame recalculation.
        bgmDefaultVolume = volume;
        bgmSource.Play();
    }

    /// <summary>
    /// AudioClip名を指定して、BGM再生
    /// </summary>
    public void PlayBGM(string bgmName, float volume = 1, float pitch = 1, bool loop = true)
    {
        if (pitch == 0)
        {
            Debug.LogWarning("sound ptich = 0");
            return;
        }
        if (bgmName == string.Empty)
        {
            return;
        }
        // Unknown names throw; zero pitch and empty names return without playing or stopping the
        // current music.
        if (!bgmDict.ContainsKey(bgmName))
        {
            throw new System.ArgumentException(bgmName + " not found", "bgmName");
        }

        PlayBGM(bgmDict[bgmName],volume,pitch,loop);

    }

    public void ChangeBGMPitch(float pitch)
    {
        bgmSource.pitch = pitch;
    }

    public float GetBGMPitch()
    {
        return bgmSource.pitch;
    }

    public void ChangeBGMVolume(float volume)
    {

        // Same product as in PlayBGM, applied at once and kept for Update.
        bgmSource.volume = this.volume.BGM * volume;
        bgmDefaultVolume = volume;

    }

    public void StopBGM()
    {
        bgmSource.Stop();
        // With the clip cleared, music cannot resume from this source until PlayBGM assigns one.
        bgmSource.clip = null;
    }



    public void PlayBGM(BGM_ID id, float volume = 1, float pitch = 1, bool loop = true)
    {
        // Resolves ID to name and then name to clip, so both lookups must succeed.
        PlayBGM(bgm_names[id], volume, pitch,loop);
    }

    public void ClickVolumeMeter()
    {
        Debug.Log("click");
    }



}
