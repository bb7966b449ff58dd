using System;

namespace CalraNex
{

    // Serviços que a página pede ao DependencyService

    /// <summary>
    /// Speech service; the page looks it up and calls nothing on it.
    /// </summary>
    public interface ISpeech
    {
    }

    /// <summary>
    /// Plays a sound file through the phone's speaker; each platform brings its own.
    /// </summary>
    public interface IAudio
    {
	void PlayAudioFile(string fileName);
    }

    public interface IAdvancedTimer
    {
	void InitTimer(int interval, EventHandler e, bool autoReset);
	void StartTimer();
    }

    /// <summary>
    /// Level and extra flags, kept as "level;extraFlag".
    /// </summary>
    public interface IPlatformPreferences
    {
	string GetLevel();
	void SaveLevel(string level, string extraFlag);
    }

}
