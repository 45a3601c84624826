/// <summary>
/// Adds nothing to Region_Timer; the type alone names this region's clock.
/// </summary>
public class South_East_Asia : Region_Timer { }
