/*
 * Keeps a single audio object alive across scene loads, with its AudioSource components indexed by
 * the Audio enum and slot 0 used for music. The music and sound-effect switches are stored through
 * PersistenceManager. Turning music on or off only sets MusicVolume as a target, and Update fades
 * the music source toward it. Any later copy destroys itself, so the first instance keeps playing.
 */
using UnityEngine;

public class AudioController : MonoBehaviour {
  const float MUSIC_VOLUME = 1.0f;
  public enum Audio{MUSIC, SFX_SUCCESS, SFX_MOVE_DOWN, SFX_BUTTON};
  static private AudioController instance;
  public AudioSource[] sounds;
  public float MusicVolume;

  void Awake(){
    if(instance){
      Destroy(gameObject);
    }else{
      instance = this;
      DontDestroyOnLoad(gameObject);
      Initialize();
    }
  }

  void Initialize(){
    sounds = gameObject.GetComponents<AudioSource>();
    if(!GetMusicEnabled()){
      MusicVolume = 0.0f;
      sounds[0].volume = 0.0f;
    }else{
      MusicVolume = 1.0f;
      sounds[0].volume = 1.0f;
    }
    sounds[0].Play();
  }

  void Update(){
    // Each frame closes a deltaTime*4 share of the gap, about 0.067 at 60 fps. So 0 rises to about
    // 0.067 on the first frame, and the value snaps to the target once within 0.05, because
    // lerping alone never lands on it exactly.
    if(sounds[0].volume != MusicVolume){
      sounds[0].volume = Mathf.Lerp(sounds[0].volume, MusicVolume, Time.deltaTime * 4);
      if(Mathf.Abs(sounds[0].volume - MusicVolume) < 0.05){
        sounds[0].volume = MusicVolume;
      }
    }

  }
  static public bool GetMusicEnabled(){
    return PersistenceManager.GetMusicOn();
  }

  static public void SetMusicEnabled(bool enable){
    PersistenceManager.SetMusicOn(enable);
    if(instance){
      instance.MusicVolume =  enable ? MUSIC_VOLUME : 0.0f;
    }
  }

  static public bool GetSfxEnabled(){
    return PersistenceManager.GetSfxOn();
  }
  static public void SetSfxEnabled(bool enable){
    PersistenceManager.SetSfxOn(enable);
  }

  static public void Play(AudioController.Audio clip){
    if(instance && GetSfxEnabled())
      instance.sounds[(int)clip].Play();
  }
}
