/// <summary>
/// Adds nothing to Region_Timer; GetComponent can pick this clock by type.
/// </summary>
public class South_America : Region_Timer { }
