/// <summary>
/// Adds nothing to Region_Timer; the type alone names this region's clock.
/// </summary>
public class Regions_Australia : Region_Timer { }
