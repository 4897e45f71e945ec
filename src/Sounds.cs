/// <summary>
/// Lists six sound cues, from a button press to a loss.
/// </summary>
public enum Sounds { BUTTON, WARNING,COIN,PAUSE,WON,LOSE };
