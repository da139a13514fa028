/*
 * Plays sound effects and looping background music through three AudioSources added to this
 * GameObject in Awake, published through the static Instance. Turning IsPlaySound off stops all
 * three sources; turning it on starts the background music, and PlayMusic does nothing while sound
 * is off.
 */
using UnityEngine;


public class MusicManager : MonoBehaviour {

    public static MusicManager Instance;

    private AudioSource cellSource;/* 切换cell */
    private AudioSource btnSource;/* 按钮按下 */
    private AudioSource bgmSourcel;/* 背景音乐 */

    private bool isPlaySound = true;

    public bool IsPlaySound {
        get {
            return isPlaySound;
        }
        set {
            this.isPlaySound = value;
            // Awake must have run before this setter is used, since it calls the sources created
            // there.
            if (!isPlaySound) {
                this.cellSource.Stop();
                this.btnSource.Stop();
                this.bgmSourcel.Stop();
            }
            else {
                PlayMusic(SoundType.SoundType_bgm);//自动 播放背景音乐
            }
        }
    }

    void Awake() {
        // Each instance overwrites Instance, so the most recently awakened one wins.
        Instance = this;
        cellSource = this.gameObject.AddComponent<AudioSource>();
        btnSource = this.gameObject.AddComponent<AudioSource>();
        bgmSourcel = this.gameObject.AddComponent<AudioSource>();
        bgmSourcel.loop = true;
    }

    /* 播放音乐 文件名 */
    public void PlayMusic(SoundType type) {
        if(IsPlaySound == false) {
            return;
        }
        switch (type) {
            case SoundType.SoundType_cell: {
                // The clip is loaded and assigned on every call, restarting the cell sound from
                // the beginning.
                AudioClip clip = Resources.Load<AudioClip>("sound/click");
                cellSource.clip = clip;
                cellSource.Play();
            }
            break;
            case SoundType.SoundType_btn: {

            }
            break;
            case SoundType.SoundType_refresh: {

            }
            break;
            case SoundType.SoundType_bgm: {
                // Skips an already playing track, so turning sound on again does not restart the
                // music.
                if (bgmSourcel.isPlaying == false) {
                    AudioClip clip = Resources.Load<AudioClip>("sound/bgm_1");
                    bgmSourcel.clip = clip;
                    bgmSourcel.Play();
                }
            }
            break;

            default:
                break;
        }


    }

	void Start () {
		
	}

	void Update () {
		
	}
}
