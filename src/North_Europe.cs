/// <summary>
/// Adds nothing to Region_Timer; GetComponent can pick this clock by type.
/// </summary>
public class North_Europe : Region_Timer { }
