/// <summary>
/// Adds nothing to Region_Timer; Program reads this clock through GetComponent&lt;North_Africa&gt;.
/// </summary>
public class North_Africa : Region_Timer { }
