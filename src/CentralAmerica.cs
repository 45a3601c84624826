/// <summary>
/// Adds nothing to Region_Timer; the distinct type lets GetComponent find this clock.
/// </summary>
public class CentralAmerica : Region_Timer { }
