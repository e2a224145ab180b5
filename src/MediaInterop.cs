/// <summary>
/// Holds the sound-related types: a wave file played to its end, and the system sounds.
/// </summary>
internal sealed class MediaInterop {

  public MediaInterop() {
  }

  internal sealed class MciCommands {

    private string currentCommand;

    /// <summary>
    /// Binds to winmm's mciSendString. CharSet.Auto makes the Unicode entry point be used on
    /// NT-based Windows.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("winmm.dll", EntryPoint = "mciSendString", 
    CharSet=System.Runtime.InteropServices.CharSet.Auto)]
    private static extern int SendMciString(
                string command, 
                System.Text.StringBuilder returnBuffer, 
                int returnLength, 
                System.IntPtr callbackWindow);

    private readonly string command1 = EmbeddedStrings.LookupString(-896262901);
    private readonly string command2 = EmbeddedStrings.LookupString(-896236876);
    private readonly string command3 = EmbeddedStrings.LookupString(-896262661);
    private readonly string command4 = EmbeddedStrings.LookupString(-896262688);
    private readonly string command5 = EmbeddedStrings.LookupString(-896217087);
    private readonly string command6 = EmbeddedStrings.LookupString(-896262675);
    private readonly string command7 = EmbeddedStrings.LookupString(-896262695); 

    /// <summary>
    /// Starts with an empty command, never null.
    /// </summary>
    internal MciCommands() {
      this.currentCommand = string.Empty;
    }

  }

  internal sealed class PlaceholderScope {

    public PlaceholderScope() {
    }

    /// <summary>
    /// Plays the system sound of the level: the exclamation for a warning, the asterisk otherwise.
    /// </summary>
    internal static void Play(NotifyLevel level) {
      if (level == NotifyLevel.Warning) {
        System.Media.SystemSounds.Exclamation.Play();
      } else {
        System.Media.SystemSounds.Asterisk.Play();
      }
    }

  }

  internal sealed class SoundCue {

    private string soundFile;

    private System.Media.SoundPlayer player;

    /// <summary>
    /// Starts with no file and no player.
    /// </summary>
    internal SoundCue() {
      this.soundFile = string.Empty;
      this.player = null;
    }

    /// <summary>
    /// Plays a wave file to its end; a file the player cannot read is skipped without a message.
    /// </summary>
    internal static void Play(string path) {
      SoundCue cue = new SoundCue();
      cue.soundFile = path;
      using (cue.player = new System.Media.SoundPlayer(cue.soundFile)) {
        try {
          cue.player.PlaySync();
        } catch {
        }
      }
    }

  }

}
