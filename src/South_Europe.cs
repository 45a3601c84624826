/// <summary>
/// A bare Region_Timer; only its type tells this region's clock apart.
/// </summary>
public class South_Europe : Region_Timer { }
