/// <summary>
/// Keeps one music source alive across scene loads and, every third of a second, picks its clip and
/// volume from the loaded scene name and flags in Stuff. Awake loads the saved music volume. Start
/// chooses the war map song when a save exists and the battle sounds otherwise. FreqInvoke switches
/// to the war map song on the map, title and failed-mission screens and to a random game song in
/// mission scenes, and restarts songs that have stopped. PlayMissionComplete and PlayMissionFailed
/// set the result music directly.
/// </summary>
[System.Serializable]
public class music_player : UnityEngine.MonoBehaviour {
    public UnityEngine.AudioClip[] game_songs;
    public int select;
    public int last_song_selected;
    public UnityEngine.AudioClip warmap_song;
    public UnityEngine.AudioClip mission_complete_song;
    public UnityEngine.AudioClip battle_sounds;
    public bool end_mission;
    public bool tutorial_checked;
    /// <summary>
    /// The random pick in FreqInvoke must find an index different from the last one, which needs at
    /// least two entries.
    /// </summary>
    public music_player() => game_songs = new UnityEngine.AudioClip[2];
    public virtual void Awake() {
        UnityEngine.Object.DontDestroyOnLoad(this);
        // A saved integer replaces Stuff's default when present; either way volume_music copies
        // it.
        if (UnityEngine.PlayerPrefs.HasKey("volume_music_INT")) Stuff.volume_music_INT = UnityEngine.PlayerPrefs.GetInt("volume_music_INT");
        Stuff.volume_music = Stuff.volume_music_INT;
    }
    public virtual void Start() {
        // The save file or either PlayerPrefs key counts as a save. In that branch nothing plays
        // yet; FreqInvoke starts the clip on the map or title screen once it finds the source
        // silent.
        if (EasySave.fileExists("6j7q38j1v4bh3" + Stuff.filename) || UnityEngine.PlayerPrefs.HasKey("data_ES") || UnityEngine.PlayerPrefs.HasKey("backupData")) {
            audio.clip = warmap_song;
            audio.loop = true;
        } else {
            audio.clip = battle_sounds;
            audio.loop = true;
            audio.volume = Stuff.volume_music * 1;
            audio.Play();
        }
        // From here on, every music change happens in FreqInvoke, every 0.33 s after a 0.1 s
        // delay.
        InvokeRepeating("FreqInvoke", 0.1f, 0.33f);
    }
    public virtual void FreqInvoke() {
        // The clip test holds for any clip, since one clip can't equal both songs. So end_mission
        // is set whenever the mission has ended either way.
        if (Stuff.mission_complete || Stuff.mission_failed) if (audio.clip != mission_complete_song || audio.clip != warmap_song) if (!end_mission) end_mission = true;
        // Returning to the map from a mission restarts the war map song once. Clearing
        // exit_mission stops later ticks from restarting it.
        if (UnityEngine.Application.loadedLevelName == "war_map" && Stuff.exit_mission && !Stuff.ad_showing) {
            Stuff.exit_mission = false;
            audio.Stop();
            audio.loop = true;
            audio.volume = Stuff.volume_music * 1;
            audio.clip = warmap_song;
            audio.Play();
        }
        // On the map or title screen, a silent source gets the looping war map song, and the
        // completion flags are reset.
        if (UnityEngine.Application.loadedLevelName == "war_map" || UnityEngine.Application.loadedLevelName == "title_screen") if (!audio.isPlaying && !Stuff.ad_showing) {
            Stuff.mission_complete = false;
            end_mission = false;
            audio.loop = true;
            audio.volume = Stuff.volume_music * 1;
            audio.clip = warmap_song;
            audio.Play();
        }
        // A war map song that is already playing isn't restarted, because this passes only for
        // another clip or a stopped source.
        if (UnityEngine.Application.loadedLevelName == "mission_end") if (audio.clip != warmap_song || !audio.isPlaying) if (Stuff.mission_failed) {
            end_mission = false;
            audio.Stop();
            audio.volume = Stuff.volume_music * 1;
            audio.clip = warmap_song;
            audio.Play();
        }
        // Entering a mission scene while the map or result song is still set swaps in a random
        // game song. The loop redraws until the index differs from last_song_selected, so with two
        // songs it alternates between 0 and 1.
        if (audio.clip == warmap_song || audio.clip == mission_complete_song) if (!Stuff.mission_complete && !Stuff.mission_failed) if (UnityEngine.Application.loadedLevelName == "level_airbase_A" || UnityEngine.Application.loadedLevelName == "level_alley_A" || UnityEngine.Application.loadedLevelName == "level_future_city_A" || UnityEngine.Application.loadedLevelName == "level_ruined_city_A" || UnityEngine.Application.loadedLevelName == "level_walled_city_A" || UnityEngine.Application.loadedLevelName == "level_desertbase" || UnityEngine.Application.loadedLevelName == "level_snowbase") {
            audio.Stop();
            do {
                select = UnityEngine.Random.Range(0, game_songs.Length);
            } while (select == last_song_selected);
            last_song_selected = select;
            audio.clip = game_songs[select];
            // Game songs play at 80% of the music volume, the result song at 70%, the rest at
            // full.
            audio.volume = Stuff.volume_music * 0.8f;
            audio.Play();
        }
        // A mission song that stops before the mission ends is replayed from the same index,
        // without a new draw.
        if (!audio.isPlaying && !Stuff.mission_complete && !Stuff.mission_failed) if (UnityEngine.Application.loadedLevelName == "level_airbase_A" || UnityEngine.Application.loadedLevelName == "level_alley_A" || UnityEngine.Application.loadedLevelName == "level_future_city_A" || UnityEngine.Application.loadedLevelName == "level_ruined_city_A" || UnityEngine.Application.loadedLevelName == "level_walled_city_A" || UnityEngine.Application.loadedLevelName == "level_desertbase" || UnityEngine.Application.loadedLevelName == "level_snowbase") {
            audio.Stop();
            audio.clip = game_songs[select];
            audio.volume = Stuff.volume_music * 0.8f;
            audio.Play();
        }
        // Once the tutorial is complete, a silent source on the tutorial or title scene gets the
        // looping war map song.
        if (UnityEngine.Application.loadedLevelName == "tutorial" || UnityEngine.Application.loadedLevelName == "title_screen") if (Stuff.tutorial_complete && !audio.isPlaying) {
            audio.loop = true;
            audio.volume = Stuff.volume_music * 1;
            audio.clip = warmap_song;
            audio.Play();
        }
    }
    /// <summary>
    /// Plays the result song at 70% volume and leaves the loop setting as it was.
    /// </summary>
    public virtual void PlayMissionComplete() {
        audio.clip = mission_complete_song;
        audio.volume = Stuff.volume_music * 0.7f;
        audio.Play();
    }
    /// <summary>
    /// Switches straight to the war map song at full music volume.
    /// </summary>
    public virtual void PlayMissionFailed() {
        audio.volume = Stuff.volume_music * 1;
        audio.clip = warmap_song;
        audio.Play();
    }
    public void OnGUI() => PMT.OnGUI();
}
