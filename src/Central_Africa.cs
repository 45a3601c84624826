/// <summary>
/// A bare Region_Timer; only its type tells this region's clock apart.
/// </summary>
public class Central_Africa : Region_Timer { }
