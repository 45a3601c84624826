/// <summary>
/// A bare Region_Timer; only its type tells this region's clock apart.
/// </summary>
public class North_Asia : Region_Timer { }
