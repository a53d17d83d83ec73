// Stand-in for the audio device: each call writes what would be heard as one line to standard
// output.
using System;

public class EvilAudioManager {
	public static readonly EvilAudioManager Self = new EvilAudioManager();

	public void Initialize(){ Console.WriteLine("audio initialize"); }
	public void ReleaseAllResources(){ Console.WriteLine("audio release"); }
	public void PlayMusic(string name){ Console.WriteLine("music " + name); }
	public void PlaySFX(string name){ Console.WriteLine("sfx " + name); }
}
