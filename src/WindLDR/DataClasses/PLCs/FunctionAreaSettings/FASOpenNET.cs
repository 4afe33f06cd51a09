namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    /// <summary>
    /// Function area settings of the OpenNet controllers. No dialog, serializer or simulator
    /// reads settings of its own, so it holds only what FAS holds.
    /// </summary>
    public class FASOpenNET : FAS
    {
    }
}
