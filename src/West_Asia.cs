/// <summary>
/// A bare Region_Timer subtype; it has the same clock with a distinct type.
/// </summary>
public class West_Asia : Region_Timer { }
