using UnityEngine;

// Plays every sound of the game. Two AudioSources on this object: one for effects (PlayOneShot),
// one for the looping music. The clips are set in the scene.
public class SoundSystem : MonoBehaviour {

	public static SoundSystem instance;

	public AudioClip batoMenu1, batoMenu2, bigBossApear, bigbossDead, bounce, bounceGrenade;
	public AudioClip bulletShell1, bulletShell2, bulletShell3, dragunBul, explotion, getWeapon;
	public AudioClip gokuAngry, motorCycle, setOnIce;
	public AudioClip sound_adictAngry, sound_adictAngry2, sound_buyShop, sound_enemyNotice;
	public AudioClip sound_killerAngry, sound_killerAngry2, sound_killerDead, sound_punch;
	public AudioClip sound_thiefAngry, sound_thiefAngry2;
	public AudioClip soundAttack, soundBigBossEat, soundBonusGet, soundFireIgnite, soundGokuTransform, soundHeadshot, soundIceBomb;

	public AudioClip mainMenuMusic, gameplayMusic, bigBossMusic, wreckingballMusic, hulingMeryXmas;
	public AudioClip edimaligayaAko, fireWave;
	// Said once per run, the first time a drug addict is killed (see nasabiNaAngBUlly).
	public AudioClip duterteBullySound;
	public AudioClip[] duterteSounds, duterteMainMenuSounds, hitSounds, dieSounds;

	// Seconds Duterte stays quiet after a voice line.
	public float duterteVoiceDelay = 3f;
	// True once the bully line was said in this run; GameVars.reset sets it back to false.
	public bool nasabiNaAngBUlly;

	private AudioSource soundSource;
	private AudioSource musicSource;

	void Awake(){
		instance = this;
		AudioSource[] sources = GetComponents<AudioSource>();
		soundSource = sources.Length > 0 ? sources[0] : gameObject.AddComponent<AudioSource>();
		musicSource = sources.Length > 1 ? sources[1] : gameObject.AddComponent<AudioSource>();
	}

	public void playAudioClip(AudioClip clip, float volume, bool loop){
		if (clip == null) {
			return;
		}
		if (loop) {
			musicSource.Stop();
			musicSource.clip = clip;
			musicSource.loop = true;
			musicSource.volume = volume;
			musicSource.Play();
		} else {
			soundSource.PlayOneShot(clip, volume);
		}
	}

	void playRandom(AudioClip[] clips){
		if (clips == null || clips.Length == 0) {
			return;
		}
		playAudioClip(clips[Random.Range(0, clips.Length)], 1f, false);
	}

	public void StopAllSounds(){
		soundSource.Stop();
		musicSource.Stop();
	}

	public void playMainMenuMusic(){ playAudioClip(mainMenuMusic, 1f, true); }
	public void playGameplayMusic(){ playAudioClip(gameplayMusic, 1f, true); }
	public void playBigBossMusic(){ playAudioClip(bigBossMusic, 1f, true); }
	public void playWreckingballMusic(){ playAudioClip(wreckingballMusic, 1f, true); }
	public void playHulingMeryXmas(){ playAudioClip(hulingMeryXmas, 1f, true); }

	public void playEdiMaligayaAko(){ playAudioClip(edimaligayaAko, 1f, false); }
	public void playFireWave(){ playAudioClip(fireWave, 1f, false); }
	public void playSoundDie(){ playRandom(dieSounds); }
	public void playRandomHit(){ playRandom(hitSounds); }
	public void playRandomDuterteMainMenu(){ playRandom(duterteMainMenuSounds); }

	// One voice line at a time: GameVars.canDuterteVoice closes for duterteVoiceDelay seconds.
	// isAdict: a drug addict was killed, which brings the bully line once per run.
	public void playRandomDuterteSound(bool isAdict){
		if (!GameVars.instance.canDuterteVoice) {
			return;
		}
		if (isAdict && !nasabiNaAngBUlly && duterteBullySound != null) {
			nasabiNaAngBUlly = true;
			playAudioClip(duterteBullySound, 1f, false);
		} else {
			playRandom(duterteSounds);
		}
		GameVars.instance.canDuterteVoice = false;
		CancelInvoke("canVoiceAgain");
		Invoke("canVoiceAgain", duterteVoiceDelay);
	}

	void canVoiceAgain(){
		GameVars.instance.canDuterteVoice = true;
	}

	public void muteAll(){
		soundSource.mute = true;
		musicSource.mute = true;
	}

	public void unMuteAll(){
		soundSource.mute = false;
		musicSource.mute = false;
	}

	public void reset(){
		nasabiNaAngBUlly = false;
		CancelInvoke("canVoiceAgain");
	}
}
